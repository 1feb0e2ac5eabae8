/*
 * Copies each listed file into the configured destination folder under its new name, shows
 * progress, and lists the items that failed. The window is built with a data-source value and a
 * FileInfo_List, and once it first renders, that value picks one of three copy loops. The loops
 * run on the UI thread and record each failure in three parallel lists by index. Read-only sources
 * are either skipped or, when the rename-readonly option is on, made writable, copied and marked
 * read-only again. After the loop the close button is enabled, Rename_Err turns the failure lists
 * into report lines, and the window closes itself when auto-close is on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Security.Permissions;
using System.Windows.Threading;

using EasyNamer.Data;
using ExcelDataReader;

namespace EasyNamer.Etc
{
    /// <summary>
    /// wndProgress.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndProgress : Window
    {
        /// <summary>
        /// Item source: Rename_File reads _ALSADEX_FileInfo_List, while both the Excel and Txt
        /// loops read _ALSADEX_FileInfo_List_FromExcel.
        /// </summary>
        public FileInfo_List _FileInfo_List;
        /// <summary>
        /// This list and the next two are parallel: index i in each refers to the same failed item,
        /// so every failure path must add to all three or Rename_Err will pair the wrong rows.
        /// </summary>
        public List<string> _NotRename_Src_Path_Filename;
        public List<string> _NotRename_Dest_Path_Filename;
        public List<int> _NotRename_Error_Cause;

        /// <summary>
        /// Destination of the item being processed; it is a field so the catch block can still
        /// report it after an exception.
        /// </summary>
        public string _One_Dest_PathFilename;
        public ProgressBarDataSource _ProgressBar_DataSource;
        /// <summary>
        /// Matches DependencyObject.SetValue(DependencyProperty, object), so progressBar1.SetValue
        /// can be passed to Dispatcher.Invoke.
        /// </summary>
        private delegate void ControlDelegate(DependencyProperty dp, Object value);

        /// <summary>
        /// Scratch fields, overwritten for every item; bReadonly tells the post-copy step whether
        /// read-only must be set again.
        /// </summary>
        private FileInfo moFileInfo;
        private bool bReadonly;

        /// <summary>
        /// The lists are created before InitializeComponent, and the inputs are only stored here;
        /// no copying starts until the content is rendered.
        /// </summary>
        public wndProgress(ProgressBarDataSource progressbar_datasource, FileInfo_List fileinfo_list)
        {
            _NotRename_Src_Path_Filename = new List<string>();
            _NotRename_Dest_Path_Filename = new List<string>();
            _NotRename_Error_Cause = new List<int>();

            _One_Dest_PathFilename = "";

            InitializeComponent();

            _ProgressBar_DataSource = progressbar_datasource;
            _FileInfo_List = fileinfo_list;
        }

        /// <summary>
        /// ContentRendered fires after the window is first drawn, so the window is already on
        /// screen before the loop takes over the UI thread; any other data-source value runs no
        /// loop.
        /// </summary>
        private void wndProgress_ContentRendered(object sender, EventArgs e)
        {
            if (_ProgressBar_DataSource == ProgressBarDataSource.FromCommon)
                Rename_File();
            else if (_ProgressBar_DataSource == ProgressBarDataSource.FromExcel)
                Rename_File_FromExcel();
            else if (_ProgressBar_DataSource == ProgressBarDataSource.FromTxt)
                Rename_File_FromTxt();
        }

        /// <summary>
        /// Per item: build the destination, check that the source exists, apply the read-only rule,
        /// copy, restore read-only, then advance the bar. Any exception is recorded as OTHERS, and
        /// the loop moves on to the next item.
        /// </summary>
        public void Rename_File()
        {
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            progressBar1.Minimum = 0.0;
            progressBar1.Maximum = _FileInfo_List._ALSADEX_FileInfo_List.Count;
            progressBar1.Value = 0.0;
            // Counts only successful copies. Skipped and failed items never advance it, so with 10
            // items and 2 failures the bar reaches 8 during the loop.
            double progress = 0;
            // 이번 작업에서 복사한 대상 - 같은 이름의 다음 항목은 덮어쓰지 않고 실패로 남김
            HashSet<string> copied_set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            ControlDelegate moUpdator = new ControlDelegate(this.progressBar1.SetValue);

            for (int mnI = 0; mnI < _FileInfo_List._ALSADEX_FileInfo_List.Count; mnI++)
            {
                try
                {
                    // For example, a saving path of C:\out and a new name of b.jpg give
                    // C:\out\b.jpg.
                    _One_Dest_PathFilename = Program_Setting.Dest_Saving_Path + @"\" + _FileInfo_List._ALSADEX_FileInfo_List[mnI].Dest_Filename_Extension;

                    //원본 파일 존재 유무 판별
                    if (!File.Exists(_FileInfo_List._ALSADEX_FileInfo_List[mnI].Ori_Path_Filename))
                    {
                        // The continue skips the progress update, so this item leaves the bar
                        // where it was.
                        _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List[mnI].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add((int)ERROR_CAUSE.NO_FILE);

                        continue;
                    }

                    //읽기전용 파일 판별
                    bReadonly = IsReadOnlyFile(_FileInfo_List._ALSADEX_FileInfo_List[mnI].Ori_Path_Filename);
                    // With the option off, a read-only source is only reported and is never
                    // touched.
                    if (bReadonly && !Curr_State._Is_Rename_ReadonlyFile)
                    {
                        _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List[mnI].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add((int)ERROR_CAUSE.READONLY);

                        continue;
                    }
                    else if(bReadonly)
                    {
                        // This clears every attribute on the source, not only read-only; read-only
                        // alone is set on the source again after the copy.
                        SetFileAttribute_ToNormal(_FileInfo_List._ALSADEX_FileInfo_List[mnI].Ori_Path_Filename);
                    }

                    // A file left at the destination by an earlier run is replaced without any
                    // prompt; one this run already copied is not, and the item fails. A read-only
                    // copy left by an earlier run is made writable first.
                    if (Curr_State._Is_Rename_ReadonlyFile && File.Exists(_One_Dest_PathFilename) && IsReadOnlyFile(_One_Dest_PathFilename)) SetFileAttribute_ToNormal(_One_Dest_PathFilename);
                    // The overwrite flag is true only for a destination not yet copied in this
                    // run. A repeat of the same name within the run (letter case ignored by the
                    // set) passes false, File.Copy throws IOException because the file exists, and
                    // the catch records OTHERS.
                    File.Copy(_FileInfo_List._ALSADEX_FileInfo_List[mnI].Ori_Path_Filename, _One_Dest_PathFilename, !copied_set.Contains(_One_Dest_PathFilename));
                    // Added only after the copy succeeds, so a failed copy does not block a later
                    // item with the same destination.
                    copied_set.Add(_One_Dest_PathFilename);

                    //대상 파일 읽기전용 속성 복원
                    if (bReadonly)
                    {
                        // The destination is copied from the now-normal source, so both files are
                        // marked read-only again here. SetAttributes replaces every attribute,
                        // leaving only ReadOnly on each.
                        SetFileAttribute_ToReadOnly(_One_Dest_PathFilename);
                        SetFileAttribute_ToReadOnly(_FileInfo_List._ALSADEX_FileInfo_List[mnI].Ori_Path_Filename);
                        bReadonly = false;
                    }

                    progress++;
                    // Invoke runs synchronously at Background priority, so the dispatcher first
                    // handles pending higher-priority work such as rendering; this lets the bar
                    // repaint while the loop still holds the UI thread.
                    this.Dispatcher.Invoke(moUpdator, DispatcherPriority.Background, ProgressBar.ValueProperty, progress);
                }
                catch
                {
                    // A failure after the source's attributes were cleared leaves the source
                    // without its read-only flag, because the restore step is never reached.
                    _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List[mnI].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add((int)ERROR_CAUSE.OTHERS);
                }
            }

            // Forces the bar to full whatever the number of failures, since the counter above
            // never counts skipped or failed items.
            progressBar1.Value = _FileInfo_List._ALSADEX_FileInfo_List.Count;

            txbStatus.Text = "작업이 완료 되었습니다.";
            btClose.IsEnabled = true;

            // The report is built only when at least one item failed; otherwise the window keeps
            // its original height.
            if (_NotRename_Src_Path_Filename.Count >= 1)
            {
                Rename_Err();
            }

            // With auto-close on, the window closes right after the report is filled, so the
            // report stays visible only when auto-close is off.
            if (Curr_State._Is_AutoClose_ProgressbarWindow)
                btClose_Click(new object(), new RoutedEventArgs());
        }

        /// <summary>
        /// Runs the same per-item steps as Rename_File, over the Excel-sourced list
        /// _ALSADEX_FileInfo_List_FromExcel.
        /// </summary>
        public void Rename_File_FromExcel()
        {
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            progressBar1.Minimum = 0.0;
            progressBar1.Maximum = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0.0;
            double progress = 0;
            // 이번 작업에서 복사한 대상 - 같은 이름의 다음 항목은 덮어쓰지 않고 실패로 남김
            HashSet<string> copied_set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            ControlDelegate moUpdator = new ControlDelegate(this.progressBar1.SetValue);

            for (int mnI = 0; mnI < _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; mnI++)
            {
                try
                {
                    _One_Dest_PathFilename = Program_Setting.Dest_Saving_Path + @"\" + _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Dest_Filename_Extension;

                    //원본 파일 존재 유무 판별
                    if (!File.Exists(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename))
                    {
                        _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add((int)ERROR_CAUSE.NO_FILE);

                        continue;
                    }

                    //읽기전용 파일 판별
                    bReadonly = IsReadOnlyFile(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename);
                    if (bReadonly && !Curr_State._Is_Rename_ReadonlyFile)
                    {
                        _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add((int)ERROR_CAUSE.READONLY);

                        continue;
                    }
                    else if (bReadonly)
                    {
                        SetFileAttribute_ToNormal(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename);
                    }

                    if (Curr_State._Is_Rename_ReadonlyFile && File.Exists(_One_Dest_PathFilename) && IsReadOnlyFile(_One_Dest_PathFilename)) SetFileAttribute_ToNormal(_One_Dest_PathFilename);
                    File.Copy(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename, _One_Dest_PathFilename, !copied_set.Contains(_One_Dest_PathFilename));
                    copied_set.Add(_One_Dest_PathFilename);

                    //대상 파일 읽기전용 속성 복원
                    if (bReadonly)
                    {
                        SetFileAttribute_ToReadOnly(_One_Dest_PathFilename);
                        SetFileAttribute_ToReadOnly(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename);
                        bReadonly = false;
                    }

                    progress++;
                    this.Dispatcher.Invoke(moUpdator, DispatcherPriority.Background, ProgressBar.ValueProperty, progress);
                }
                catch
                {
                    _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add((int)ERROR_CAUSE.OTHERS);
                }
            }

            progressBar1.Value = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;

            txbStatus.Text = "작업이 완료 되었습니다.";
            btClose.IsEnabled = true;

            if (_NotRename_Src_Path_Filename.Count >= 1)
            {
                Rename_Err();
            }

            if (Curr_State._Is_AutoClose_ProgressbarWindow)
                btClose_Click(new object(), new RoutedEventArgs());
        }

        /// <summary>
        /// Runs the same steps over _ALSADEX_FileInfo_List_FromExcel, plus one extra check that
        /// skips items whose source and destination are the same path.
        /// </summary>
        public void Rename_File_FromTxt()
        {
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            progressBar1.Minimum = 0.0;
            progressBar1.Maximum = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0.0;
            double progress = 0;
            // 이번 작업에서 복사한 대상 - 같은 이름의 다음 항목은 덮어쓰지 않고 실패로 남김
            HashSet<string> copied_set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            ControlDelegate moUpdator = new ControlDelegate(this.progressBar1.SetValue);

            for (int mnI = 0; mnI < _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; mnI++)
            {
                try
                {
                    _One_Dest_PathFilename = Program_Setting.Dest_Saving_Path + @"\" + _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Dest_Filename_Extension;

                    // An exact string match skips the item silently. It is not reported and does
                    // not advance the bar, and a copy onto itself is never attempted.
                    if (_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename == _One_Dest_PathFilename)
                    {
                        continue;
                    }

                    //원본 파일 존재 유무 판별
                    if (!File.Exists(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename))
                    {
                        _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add((int)ERROR_CAUSE.NO_FILE);

                        continue;
                    }

                    //읽기전용 파일 판별
                    bReadonly = IsReadOnlyFile(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename);
                    if (bReadonly && !Curr_State._Is_Rename_ReadonlyFile)
                    {
                        _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add((int)ERROR_CAUSE.READONLY);

                        continue;
                    }
                    else if (bReadonly)
                    {
                        SetFileAttribute_ToNormal(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename);
                    }

                    // With the option off, a read-only file left at the destination stays
                    // read-only, File.Copy throws UnauthorizedAccessException when overwriting it,
                    // and the item is recorded as OTHERS.
                    if (Curr_State._Is_Rename_ReadonlyFile && File.Exists(_One_Dest_PathFilename) && IsReadOnlyFile(_One_Dest_PathFilename)) SetFileAttribute_ToNormal(_One_Dest_PathFilename);
                    File.Copy(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename, _One_Dest_PathFilename, !copied_set.Contains(_One_Dest_PathFilename));
                    copied_set.Add(_One_Dest_PathFilename);

                    //대상 파일 읽기전용 속성 복원
                    if (bReadonly)
                    {
                        SetFileAttribute_ToReadOnly(_One_Dest_PathFilename);
                        SetFileAttribute_ToReadOnly(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename);
                        bReadonly = false;
                    }

                    progress++;
                    this.Dispatcher.Invoke(moUpdator, DispatcherPriority.Background, ProgressBar.ValueProperty, progress);
                }
                catch
                {
                    _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[mnI].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add((int)ERROR_CAUSE.OTHERS);
                }
            }

            progressBar1.Value = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;

            txbStatus.Text = "작업이 완료 되었습니다.";
            btClose.IsEnabled = true;

            if (_NotRename_Src_Path_Filename.Count >= 1)
            {
                Rename_Err();
            }

            if (Curr_State._Is_AutoClose_ProgressbarWindow)
                btClose_Click(new object(), new RoutedEventArgs());
        }

        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult is set to true on every close path, including the keys and auto-close,
            // whether or not any item failed. A window already closed mid-run takes no result.
            if (!this.IsVisible) return;
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Enter, Space and Escape all close the window. These keys work only once the close
        /// button is enabled, so a key handled during the copy loop cannot close the window mid-run.
        /// </summary>
        private void wndProgress_KeyDown(object sender, KeyEventArgs e)
        {
            if (!btClose.IsEnabled) return;
            if (e.Key == Key.Enter)
                btClose_Click(new object(), new RoutedEventArgs());
            if (e.Key == Key.Space)
                btClose_Click(new object(), new RoutedEventArgs());
            if (e.Key == Key.Escape)
                btClose_Click(new object(), new RoutedEventArgs());
        }

        /// <summary>
        /// Stores the FileInfo in moFileInfo, replacing the previous one on each call.
        /// </summary>
        private Boolean IsReadOnlyFile(string strPath_Filename)
        {
            moFileInfo = new FileInfo(strPath_Filename);
            return moFileInfo.IsReadOnly;
        }

        /// <summary>
        /// Normal replaces all attributes at once; read-only, hidden and any others are cleared
        /// together.
        /// </summary>
        private void SetFileAttribute_ToNormal(string strPath_Filename)
        {
            File.SetAttributes(strPath_Filename, FileAttributes.Normal);
        }

        /// <summary>
        /// Sets ReadOnly as the only attribute, replacing whatever the file had before.
        /// </summary>
        private void SetFileAttribute_ToReadOnly(string strPath_Filename)
        {
            File.SetAttributes(strPath_Filename, FileAttributes.ReadOnly);
        }

        /// <summary>
        /// Enlarges the window to fit the list box, then adds five rows per failure: a header, the
        /// source, the destination, the cause and a blank separator.
        /// </summary>
        private void Rename_Err()
        {
            this.Height = 393;
            lbError_Report.Visibility = Visibility.Visible;
            lbError_Report.Items.Clear();

            for (int mnI = 0; mnI < _NotRename_Src_Path_Filename.Count; mnI++)
            {
                lbError_Report.Items.Add("[이름 바꾸기 실패]");
                lbError_Report.Items.Add(" - " + _NotRename_Src_Path_Filename[mnI]);
                lbError_Report.Items.Add(" - " + _NotRename_Dest_Path_Filename[mnI]);

                // The int codes were stored from ERROR_CAUSE by the loops; a code matching none of
                // these cases adds no cause row.
                switch (_NotRename_Error_Cause[mnI])
                {
                    case (int)ERROR_CAUSE.NO_FILE:
                        lbError_Report.Items.Add(" 원인: 파일 없음");
                        break;
                    case (int)ERROR_CAUSE.READONLY:
                        lbError_Report.Items.Add(" 원인: 읽기 전용 파일");
                        break;
                    case (int)ERROR_CAUSE.OTHERS:
                        lbError_Report.Items.Add(" 원인: 기타");
                        break;
                }

                lbError_Report.Items.Add("");
            }
        }
    }
}
