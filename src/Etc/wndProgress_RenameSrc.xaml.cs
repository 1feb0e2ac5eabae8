/*
 * Runs a batch of file renames inside a progress window and reports the files it could not rename.
 * The ContentRendered handler picks one of three routines by the ProgressBarDataSource passed in.
 * The FromExcel and FromTxt routines both work on the _FromExcel lists of the shared
 * FileInfo_List, and the other routine works on _ALSADEX_FileInfo_List. Each routine first scans
 * for two entries that would get the same name in one folder; if it finds any, it shows them in
 * wndError_List and closes with DialogResult false. Otherwise it moves aside files that hold a
 * name another entry needs, then renames entry by entry. Failures go into three parallel lists
 * that Show_Error_List prints, and all the work runs on the UI thread, with the bar repainted
 * through the dispatcher between steps.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.IO;

using EasyNamer.Data;

namespace EasyNamer.Etc
{
    public partial class wndProgress_RenameSrc : Window
    {
        #region Member variables
        /// <summary>
        /// Shared with the caller. The rename loops read the working and _Ori_ lists from it by
        /// index, and the move-aside passes rewrite entries of the working lists in place.
        /// </summary>
        public FileInfo_List _FileInfo_List;
        /// <summary>
        /// One of three parallel lists: index i in each describes the same failed entry, and
        /// Show_Error_List walks them together, so every Add to one needs a matching Add to the
        /// other two.
        /// </summary>
        public List<string> _NotRename_Src_Path_Filename;
        public List<string> _NotRename_Dest_Path_Filename;
        /// <summary>
        /// Cause codes as Show_Error_List prints them are 0 for a missing source file, 1 for a
        /// duplicate target name, 2 for a read-only file and 100 for any other failure. The rename
        /// loops here add only 0, 2 and 100, and any other code prints no cause line.
        /// </summary>
        public List<int> _NotRename_Error_Cause;
        /// <summary>
        /// Kept as a field rather than a loop local so the catch block can report the target
        /// computed for the failing entry; if computing it throws, the catch reports the value left
        /// from the previous entry.
        /// </summary>
        public string _One_Dest_PathFilename;
        public ProgressBarDataSource _ProgressBar_DataSource;
        /// <summary>
        /// Filled by the duplicate scans, which stop at five paths, and handed to wndError_List.
        /// </summary>
        public List<string> _Overlaped_Dest_PathFilename;

        /// <summary>
        /// Matches DependencyObject.SetValue(DependencyProperty, object), so progressBar1.SetValue
        /// can be queued through Dispatcher.Invoke.
        /// </summary>
        private delegate void ProgressBarDelegate(DependencyProperty dp, Object value);

        /// <summary>
        /// Read-only state of the file being handled, set again for each entry; when true, the
        /// attribute is cleared before the move and put back on the new path after it.
        /// </summary>
        bool _is_ReadOnly_File;
        /// <summary>
        /// Written only by CheckReadOnly.
        /// </summary>
        System.IO.FileInfo _fileinfo;
        #endregion
        #region Initial configuration
        public wndProgress_RenameSrc(
            ProgressBarDataSource progressbar_datasource,
            FileInfo_List fileinfo_list)
        {
            _NotRename_Src_Path_Filename = new List<string>();
            _NotRename_Dest_Path_Filename = new List<string>();
            _NotRename_Error_Cause = new List<int>();
            _One_Dest_PathFilename = "";
            _Overlaped_Dest_PathFilename = new List<string>();

            InitializeComponent();

            // Both values are only read later, when a rename routine starts; the constructor
            // itself touches no file.
            _ProgressBar_DataSource = progressbar_datasource;
            _FileInfo_List = fileinfo_list;
        }
        #endregion

        #region User-defined functions
        /// <summary>
        /// Picks the rename routine from the data source given to the constructor. A data source
        /// matching none of the three does nothing and leaves the window open.
        /// </summary>
        void wndProgress_RenameSrc_ContentRendered(object sender, EventArgs e)
        {
            if (_ProgressBar_DataSource == ProgressBarDataSource.FromCommon)
            {
                Rename_File();
                return;
            }
            if (_ProgressBar_DataSource == ProgressBarDataSource.FromExcel)
            {
                Rename_File_FromExcel();
                return;
            }
            if (_ProgressBar_DataSource == ProgressBarDataSource.FromTxt)
            {
                Rename_File_FromTxt();
                return;
            }
        }

        /// <summary>
        /// Renames each entry in _ALSADEX_FileInfo_List to its Dest_Filename_Extension inside its
        /// original folder. It first runs the duplicate check, which may close the window. Files
        /// that are missing, read-only without permission, or that throw are collected for the
        /// error report instead of stopping the batch.
        /// </summary>
        public void Rename_File()
        {
            // Each run starts with empty error lists, since Show_Error_List prints everything they
            // hold.
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            // On false the duplicate check has already closed the window with DialogResult false
            // and nothing has been renamed; the move-aside pass has run only when this returns
            // true.
            if (!SearchAnd_Or_ReName_OverlaPath_PathFilename()) return;

            // The scan and move-aside passes used the bar last, so it is reset here to count this
            // loop, one step per entry.
            progressBar1.Minimum = 0.0;
            progressBar1.Maximum = _FileInfo_List._ALSADEX_FileInfo_List.Count;
            progressBar1.Value = 0.0;
            double val = 0.0;
            ProgressBarDelegate update_pb = new ProgressBarDelegate(progressBar1.SetValue);
            this.txbStatus.Text = "Source File Renaming...";

            for (int i = 0; i < _FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
            {
                try
                {
                    // The folder comes from the _Ori_ list at the same index while the source path
                    // comes from the working list, so both lists must stay index-aligned. For
                    // Ori_Path "C:\pics" and Dest_Filename_Extension "b.jpg" the target is
                    // "C:\pics\b.jpg".
                    _One_Dest_PathFilename = _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Path +
                        "\\" + _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                    // An entry whose target equals its current path is skipped without moving the
                    // bar. The compare is case-sensitive, so a change of letter case alone still
                    // goes on to File.Move.
                    if (_FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename == _One_Dest_PathFilename) continue;

                    // A source that is not on disk, including one moved or deleted after the list
                    // was built, is recorded as cause 0.
                    if (!System.IO.File.Exists(_FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename))
                    {
                        _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0);
                        continue;
                    }

                    // Checked for each entry, so the flag does not carry over from an earlier
                    // file.
                    _is_ReadOnly_File = CheckReadOnly(_FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                    // Read-only files are renamed only when Curr_State._Is_Rename_ReadonlyFile
                    // allows it; otherwise they are recorded as cause 2.
                    if (_is_ReadOnly_File && !Curr_State._Is_Rename_ReadonlyFile)
                    {
                        _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(2);

                        continue;
                    }

                    // The attribute is removed before the move and set again on the new name
                    // afterwards, so the file ends read-only as it began.
                    if (_is_ReadOnly_File)
                    {
                        RemoveReadOnlySetting(_FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                    }

                    // File.Move throws when, for example, the target name already exists; the
                    // catch records that as cause 100 and the batch goes on.
                    System.IO.File.Move(_FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename,
                        _One_Dest_PathFilename);

                    if (_is_ReadOnly_File)
                    {
                        SetReadOnlySetting(_One_Dest_PathFilename);
                        _is_ReadOnly_File = false;  // Reset
                    }

                    // Only successful moves advance the bar, so it can stop short of Maximum until
                    // it is filled after the loop.
                    val = val + 1.0;
                    // The loop runs on the UI thread, so the bar would not repaint until the loop
                    // ended. Invoking at Background priority from that thread first lets queued
                    // work of higher priority, rendering included, run, which redraws the bar at
                    // each step.
                    this.Dispatcher.Invoke(update_pb,
                        System.Windows.Threading.DispatcherPriority.Background,
                        new object[] { System.Windows.Controls.ProgressBar.ValueProperty, val });
                }
                catch
                {
                    // Any exception from the attribute calls or the move lands here as cause 100,
                    // with whatever target _One_Dest_PathFilename holds.
                    _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(100);

                    continue;
                }
            }

            // Fills the bar, since skipped and failed entries never advanced it.
            progressBar1.Value = _FileInfo_List._ALSADEX_FileInfo_List.Count;
            this.txbStatus.Text = "Source File Renaming Completed";

            // Enabling the button also lets KeyDown close the window from here on.
            btClose.IsEnabled = true;

            // The report list is shown only when at least one entry failed.
            if (_NotRename_Src_Path_Filename.Count >= 1)
            {
                Show_Error_List();
            }

            // Closes through the button handler, so DialogResult is true here even when some files
            // were not renamed.
            if (Curr_State._Is_AutoClose_ProgressbarWindow)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Same flow as Rename_File, driven by _ALSADEX_FileInfo_List_FromExcel and its _Ori_
        /// counterpart.
        /// </summary>
        public void Rename_File_FromExcel()
        {
            // Same order of steps as Rename_File: clear the error lists, check for duplicates,
            // then rename.
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            // The _FromExcel check scans and moves aside within the _FromExcel list, the same list
            // this loop renames.
            if (!SearchAnd_Or_ReName_OverlaPath_PathFilename_FromExcel()) return;

            // Unlike Rename_File, this routine does not change the status text, so it keeps the
            // text the scan set until the loop ends.
            progressBar1.Minimum = 0.0;
            progressBar1.Maximum = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0.0;
            double val = 0.0;
            ProgressBarDelegate update_pb = new ProgressBarDelegate(progressBar1.SetValue);

            for (int i = 0; i < _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; i++)
            {
                try
                {
                    // Target folder from _Ori_ALSADEX_FileInfo_List_FromExcel and name from the
                    // working _FromExcel list, matched by index, so both lists must stay aligned.
                    _One_Dest_PathFilename = _FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Path +
                        "\\" + _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Dest_Filename_Extension;
                    if (_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename == _One_Dest_PathFilename) continue;

                    if (!System.IO.File.Exists(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename))
                    {
                        _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0);
                        continue;
                    }

                    // Checked again for each entry, as in Rename_File.
                    _is_ReadOnly_File = CheckReadOnly(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                    if (_is_ReadOnly_File && !Curr_State._Is_Rename_ReadonlyFile)
                    {
                        _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(2);

                        continue;
                    }

                    if (_is_ReadOnly_File)
                    {
                        RemoveReadOnlySetting(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                    }

                    System.IO.File.Move(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename,
                        _One_Dest_PathFilename);

                    if (_is_ReadOnly_File)
                    {
                        SetReadOnlySetting(_One_Dest_PathFilename);
                        _is_ReadOnly_File = false;  // Reset  
                    }

                    // Only successful moves advance the bar; the dispatcher call lets it repaint
                    // mid-loop.
                    val = val + 1.0;
                    this.Dispatcher.Invoke(update_pb,
                        System.Windows.Threading.DispatcherPriority.Background,
                        new object[] { System.Windows.Controls.ProgressBar.ValueProperty, val });
                }
                catch
                {
                    // Any exception in the steps above is recorded as cause 100 and the loop goes
                    // on with the next entry.
                    _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(100);
                    continue;
                }
            }

            progressBar1.Value = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            this.txbStatus.Text = "Source File Renaming Completed";
            btClose.IsEnabled = true;

            if (_NotRename_Src_Path_Filename.Count >= 1)
            {
                Show_Error_List();
            }

            // Closing through the button handler sets DialogResult true even when the report lists
            // failures.
            if (Curr_State._Is_AutoClose_ProgressbarWindow)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Runs the same steps as Rename_File_FromExcel, on the same _FromExcel lists and with the
        /// same duplicate check.
        /// </summary>
        public void Rename_File_FromTxt()
        {
            _NotRename_Src_Path_Filename.Clear();
            _NotRename_Dest_Path_Filename.Clear();
            _NotRename_Error_Cause.Clear();

            // The check is the _FromExcel one, matching the lists this loop renames.
            if (!SearchAnd_Or_ReName_OverlaPath_PathFilename_FromExcel()) return;

            progressBar1.Minimum = 0.0;
            progressBar1.Maximum = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0.0;
            double val = 0.0;
            ProgressBarDelegate update_pb = new ProgressBarDelegate(progressBar1.SetValue);

            for (int i = 0; i < _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; i++)
            {
                try
                {
                    // The target is built as in the other loops: the _Ori_ entry's folder plus the
                    // working entry's Dest_Filename_Extension, matched by index.
                    _One_Dest_PathFilename = _FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Path +
                        "\\" + _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Dest_Filename_Extension;
                    if (_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename == _One_Dest_PathFilename) continue;

                    if (!System.IO.File.Exists(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename))
                    {
                        _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(0);
                        continue;
                    }

                    _is_ReadOnly_File = CheckReadOnly(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                    if (_is_ReadOnly_File && !Curr_State._Is_Rename_ReadonlyFile)
                    {
                        _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                        _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                        _NotRename_Error_Cause.Add(2);

                        continue;
                    }

                    if (_is_ReadOnly_File)
                    {
                        RemoveReadOnlySetting(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                    }

                    System.IO.File.Move(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename,
                        _One_Dest_PathFilename);

                    if (_is_ReadOnly_File)
                    {
                        SetReadOnlySetting(_One_Dest_PathFilename);
                        _is_ReadOnly_File = false;  // Reset
                    }

                    val = val + 1.0;
                    this.Dispatcher.Invoke(update_pb,
                        System.Windows.Threading.DispatcherPriority.Background,
                        new object[] { System.Windows.Controls.ProgressBar.ValueProperty, val });
                }
                catch
                {
                    _NotRename_Src_Path_Filename.Add(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename);
                    _NotRename_Dest_Path_Filename.Add(_One_Dest_PathFilename);
                    _NotRename_Error_Cause.Add(100);
                    continue;
                }
            }

            // Fills the bar, since skipped and failed entries never advanced it.
            progressBar1.Value = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            this.txbStatus.Text = "Source File Renaming Completed";
            btClose.IsEnabled = true;

            if (_NotRename_Src_Path_Filename.Count >= 1)
            {
                Show_Error_List();
            }

            if (Curr_State._Is_AutoClose_ProgressbarWindow)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Called by the Close button, by KeyDown and by the rename routines when auto-close is on.
        /// Whenever it closes the window it reports DialogResult true.
        /// </summary>
        void btClose_Click(object sender, RoutedEventArgs e)
        {
            // A window already closed mid-run, e.g. from its title bar, takes no result.
            if (!this.IsVisible) return;
            // Setting DialogResult is valid only for a window shown with ShowDialog, and setting
            // it closes that window.
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Enter, Space and Escape all close the window, but only once btClose is enabled, so a key
        /// handled during the renaming loop cannot close the window mid-batch.
        /// </summary>
        private void wndProgress_RenameSrc_KeyDown(object sender, KeyEventArgs e)
        {
            if (!btClose.IsEnabled) return;
            // The three keys are tested one by one; each event carries a single Key value, so at
            // most one branch runs.
            if (e.Key == Key.Return)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }
            if (e.Key == Key.Space)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }
            if (e.Key == Key.Escape)
            {
                btClose_Click(new object(), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Builds a new FileInfo on each call, so the value reflects the disk at that moment rather
        /// than a cached state.
        /// </summary>
        bool CheckReadOnly(string filePath)
        {
            _fileinfo = new FileInfo(filePath);
            return _fileinfo.IsReadOnly;
        }

        /// <summary>
        /// SetAttributes replaces the whole attribute set, so Normal drops every other attribute as
        /// well, not only ReadOnly.
        /// </summary>
        void RemoveReadOnlySetting(string filePath)
        {
            File.SetAttributes(filePath, FileAttributes.Normal);
        }

        /// <summary>
        /// Leaves ReadOnly as the file's only attribute; attributes dropped by
        /// RemoveReadOnlySetting are not restored.
        /// </summary>
        void SetReadOnlySetting(string filePath)
        {
            File.SetAttributes(filePath, FileAttributes.ReadOnly);
        }

        /// <summary>
        /// Grows the window, shows lbError_Report and writes one block per failed entry: a
        /// separator, the original path, the target path, a line for the cause code and a closing
        /// marker. Codes 0, 1, 2 and 100 each have a text, and any other code prints no cause line.
        /// </summary>
        void Show_Error_List()
        {
            this.Height = 393;

            lbError_Report.Visibility = Visibility.Visible;
            // Cleared first so the list shows only the failures of the current run.
            lbError_Report.Items.Clear();

            // Relies on the three error lists having equal length.
            for (int i = 0; i < _NotRename_Src_Path_Filename.Count; i++)
            {
                lbError_Report.Items.Add("----- --------------------------------------------------");
                lbError_Report.Items.Add("애초의 path_filename : " + _NotRename_Src_Path_Filename[i]);
                lbError_Report.Items.Add("수정할 path_filename : " + _NotRename_Dest_Path_Filename[i]);

                switch (_NotRename_Error_Cause[i])
                {
                    case (0):
                        lbError_Report.Items.Add("지정한 파일이 존재하지않습니다");
                        break;
                    case (1):
                        lbError_Report.Items.Add("수정할 파일명이 중복입니다");
                        break;
                    case (2):
                        lbError_Report.Items.Add("읽기 전용 파일입니다");
                        break;
                    case (100):
                        lbError_Report.Items.Add("존재하지만 알 수 없는 오류입니다");
                        break;
                }

                lbError_Report.Items.Add("-----");
            }
        }

        /// <summary>
        /// Reports, without touching any file, whether two entries would end up with the same name
        /// in the same folder. Names are compared ignoring case but Ori_Path with ==, so folders
        /// that differ only in letter case count as different. Each clash adds a path from both
        /// sides: entries 0 and 1 both targeting "x.txt" in one folder add that path at find_index
        /// 0 and again at find_index 1.
        /// </summary>
        bool Is_Overlaped_PathFilename()
        {
            _Overlaped_Dest_PathFilename.Clear();

            string Find_PathFilename = "";

            progressBar1.Minimum = 0.0;
            progressBar1.Maximum = _FileInfo_List._ALSADEX_FileInfo_List.Count;
            progressBar1.Value = 0.0;
            double val = 0.0;
            ProgressBarDelegate update_pb = new ProgressBarDelegate(progressBar1.SetValue);
            this.txbStatus.Text = "Scanning Overlaped PathFilename...";

            for (int find_index = 0; find_index < _FileInfo_List._ALSADEX_FileInfo_List.Count; find_index++)
            {
                Find_PathFilename = _FileInfo_List._ALSADEX_FileInfo_List[find_index].Dest_Filename_Extension;

                for (int j = 0; j < _FileInfo_List._ALSADEX_FileInfo_List.Count; j++)
                {
                    if (find_index == j) continue;

                    if (string.Equals(Find_PathFilename,
                        _FileInfo_List._ALSADEX_FileInfo_List[j].Dest_Filename_Extension, StringComparison.OrdinalIgnoreCase))
                    {
                        if (_FileInfo_List._ALSADEX_FileInfo_List[find_index].Ori_Path ==
                            _FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path)
                        {
                            // The reported path is built from Dest_Path, while the rename loop
                            // places files in Ori_Path.
                            _Overlaped_Dest_PathFilename.Add(System.IO.Path.Combine(
                                _FileInfo_List._ALSADEX_FileInfo_List[find_index].Dest_Path,
                                _FileInfo_List._ALSADEX_FileInfo_List[find_index].Dest_Filename_Extension));
                        }
                    }

                    // Checked after every inner step, so the scan can return true before the bar
                    // reaches its end.
                    if (_Overlaped_Dest_PathFilename.Count >= 5)
                    {
                        return true;
                    }
                }
                val = val + 1.0;
                this.Dispatcher.Invoke(update_pb,
                    System.Windows.Threading.DispatcherPriority.Background,
                    new object[] { System.Windows.Controls.ProgressBar.ValueProperty, val });
            }

            progressBar1.Value = _FileInfo_List._ALSADEX_FileInfo_List.Count;

            // Fewer than five clashes still count; any path found means the batch stops.
            if (_Overlaped_Dest_PathFilename.Count > 0) return true;

            return false;
        }
        /// <summary>
        /// Moves aside every file whose current name equals another entry's target name, so the
        /// main loop's File.Move never finds that name taken. A read-only file the main loop will
        /// skip, and a file that cannot be moved, keep their names. The file at index j becomes
        /// "DUPLICATED_Index_&lt;find_index&gt;_&lt;j&gt;" plus its old extension in its own
        /// folder. For example, with find_index 3 and j 7, "a.txt" becomes
        /// "DUPLICATED_Index_3_7.txt". Entry j is then updated in place, so later comparisons and
        /// the rename loop use the new name.
        /// </summary>
        void Process_of_PathFilename_Overlapped()
        {
            string new_filename = "";
            string extension = "";
            string final_path_filename = "";

            string Find_PathFilename = "";

            // The bar is reused: the scan, this pass and the rename loop each reset it to their
            // own count.
            progressBar1.Minimum = 0.0;
            progressBar1.Maximum = _FileInfo_List._ALSADEX_FileInfo_List.Count;
            progressBar1.Value = 0.0;
            double val = 0.0;
            ProgressBarDelegate update_pb = new ProgressBarDelegate(progressBar1.SetValue);
            this.txbStatus.Text = "Scanning Overlaped PathFilename...";

            for (int find_index = 0; find_index < _FileInfo_List._ALSADEX_FileInfo_List.Count; find_index++)
            {
                // Each target name is compared with the current names (Ori_Filename_Extension) of
                // the other entries, not with their targets.
                Find_PathFilename = _FileInfo_List._ALSADEX_FileInfo_List[find_index].Dest_Filename_Extension;

                for (int j = 0; j < _FileInfo_List._ALSADEX_FileInfo_List.Count; j++)
                {
                    if (find_index == j) continue;

                    // File names are compared ignoring case, as the file system does.
                    if (string.Equals(Find_PathFilename,
                        _FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Filename_Extension, StringComparison.OrdinalIgnoreCase))
                    {
                        if (find_index != j)
                        {
                            // A read-only file that the rename loop will skip keeps its own name.
                            if (CheckReadOnly(_FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path_Filename) && !Curr_State._Is_Rename_ReadonlyFile) continue;

                            new_filename = "DUPLICATED_Index_" + find_index.ToString() + "_" + j.ToString();
                            // GetExtension keeps the leading dot and gives an empty string for a
                            // name without one, so the new name then has no extension.
                            extension = Path.GetExtension(_FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Filename_Extension);

                            // The file stays in its own folder, which is why Ori_Path is left
                            // unchanged below.
                            final_path_filename = _FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path +
                                "\\" + new_filename + extension;

                            // If this Move fails, the file keeps its name and the rename loop reports
                            // it, or the entry whose target it holds.
                            try
                            {
                                System.IO.File.Move(
                                    _FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path_Filename, final_path_filename);
                            }
                            catch
                            {
                                continue;
                            }

                            _FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Pure_Filename = new_filename;
                            _FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Filename_Extension = new_filename + extension;
                            _FileInfo_List._ALSADEX_FileInfo_List[j].Ori_Path_Filename = final_path_filename;
                        }
                    }
                }
                // One bar step per target name, whether or not anything was moved.
                val = val + 1.0;
                this.Dispatcher.Invoke(update_pb,
                    System.Windows.Threading.DispatcherPriority.Background,
                    new object[] { System.Windows.Controls.ProgressBar.ValueProperty, val });
            }

            progressBar1.Value = _FileInfo_List._ALSADEX_FileInfo_List.Count;
        }

        /// <summary>
        /// Gate for Rename_File. The scan runs first and touches no file, so when it finds clashes
        /// the window closes with nothing moved; only when there are none does the move-aside pass
        /// run and true come back.
        /// </summary>
        bool SearchAnd_Or_ReName_OverlaPath_PathFilename()
        {
            if (Is_Overlaped_PathFilename())
            {
                // The stop is flagged in the shared Curr_State before the window closes.
                Curr_State._Is_Stopped_AllRename = true;

                wndError_List dialog = new wndError_List(_Overlaped_Dest_PathFilename);
                // ShowDialog blocks until the error list is closed, so this window stays open
                // behind it until then.
                dialog.ShowDialog();

                // DialogResult is set only while the window is still shown, and the caller then
                // reads false.
                if (this.IsVisible) this.DialogResult = false;
                this.Close();
                return false;
            }
            else
            {
                Process_of_PathFilename_Overlapped();
            }
            return true;
        }

        /// <summary>
        /// Same scan as Is_Overlaped_PathFilename over _ALSADEX_FileInfo_List_FromExcel, with the same
        /// cap of 5 paths.
        /// </summary>
        bool Is_Overlaped_PathFilename_FromExcel()
        {
            _Overlaped_Dest_PathFilename.Clear();

            string Find_PathFilename = "";

            progressBar1.Minimum = 0.0;
            progressBar1.Maximum = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0.0;
            double val = 0.0;
            ProgressBarDelegate update_pb = new ProgressBarDelegate(progressBar1.SetValue);
            this.txbStatus.Text = "Scanning Overlaped PathFilename...";

            for (int find_index = 0; find_index < _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; find_index++)
            {
                Find_PathFilename = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[find_index].Dest_Filename_Extension;

                for (int j = 0; j < _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; j++)
                {
                    if (find_index == j) continue;

                    if (string.Equals(Find_PathFilename,
                        _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Dest_Filename_Extension, StringComparison.OrdinalIgnoreCase))
                    {
                        if (_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[find_index].Ori_Path ==
                            _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Path)
                        {
                            // Reported with Dest_Path, as in the other scan.
                            _Overlaped_Dest_PathFilename.Add(System.IO.Path.Combine(
                                _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[find_index].Dest_Path,
                                _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[find_index].Dest_Filename_Extension));
                        }
                    }

                    if (_Overlaped_Dest_PathFilename.Count >= 5)
                    {
                        return true;
                    }
                }
                val = val + 1.0;
                this.Dispatcher.Invoke(update_pb,
                    System.Windows.Threading.DispatcherPriority.Background,
                    new object[] { System.Windows.Controls.ProgressBar.ValueProperty, val });
            }

            progressBar1.Value = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;

            // Any path found, even fewer than five, stops the batch.
            if (_Overlaped_Dest_PathFilename.Count > 0) return true;

            return false;
        }

        /// <summary>
        /// Same move-aside pass as Process_of_PathFilename_Overlapped, run over
        /// _ALSADEX_FileInfo_List_FromExcel and updating its entries in place. A clashing file is
        /// renamed in its own folder to DUPLICATED_Index_ followed by find_index, an underscore, j
        /// and its old extension.
        /// </summary>
        void Process_of_PathFilename_Overlapped_FromExcel()
        {
            string new_filename = "";
            string extension = "";
            string final_path_filename = "";

            string Find_PathFilename = "";

            progressBar1.Minimum = 0.0;
            progressBar1.Maximum = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
            progressBar1.Value = 0.0;
            double val = 0.0;
            ProgressBarDelegate update_pb = new ProgressBarDelegate(progressBar1.SetValue);
            this.txbStatus.Text = "Scanning Overlaped PathFilename...";

            for (int find_index = 0; find_index < _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; find_index++)
            {
                Find_PathFilename = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[find_index].Dest_Filename_Extension;

                for (int j = 0; j < _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count; j++)
                {
                    if (find_index == j) continue;

                    if (string.Equals(Find_PathFilename,
                        _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Filename_Extension, StringComparison.OrdinalIgnoreCase))
                    {
                        if (find_index != j)
                        {
                            // A read-only file the rename loop will skip keeps its name, as in the
                            // other pass.
                            if (CheckReadOnly(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Path_Filename) && !Curr_State._Is_Rename_ReadonlyFile) continue;

                            new_filename = "DUPLICATED_Index_" + find_index.ToString() + "_" + j.ToString();
                            extension = Path.GetExtension(_FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Filename_Extension);

                            final_path_filename = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Path +
                                "\\" + new_filename + extension;

                            // If this move fails, the entry is left unchanged and keeps its
                            // original name for the rename loop.
                            try
                            {
                                System.IO.File.Move(
                                    _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Path_Filename,
                                    final_path_filename);
                            }
                            catch
                            {
                                continue;
                            }

                            // Ori_Path is not touched, since the file remains in its folder.
                            _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Pure_Filename = new_filename;
                            _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Filename_Extension = new_filename + extension;
                            _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[j].Ori_Path_Filename = final_path_filename;
                        }
                    }
                }
                // One bar step per target name, whether or not anything was moved.
                val = val + 1.0;
                this.Dispatcher.Invoke(update_pb,
                    System.Windows.Threading.DispatcherPriority.Background,
                    new object[] { System.Windows.Controls.ProgressBar.ValueProperty, val });
            }

            progressBar1.Value = _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Count;
        }

        /// <summary>
        /// Same gate as SearchAnd_Or_ReName_OverlaPath_PathFilename, for the _FromExcel list; both
        /// Rename_File_FromExcel and Rename_File_FromTxt call it.
        /// </summary>
        bool SearchAnd_Or_ReName_OverlaPath_PathFilename_FromExcel()
        {
            if (Is_Overlaped_PathFilename_FromExcel())
            {
                Curr_State._Is_Stopped_AllRename = true;

                wndError_List dialog = new wndError_List(_Overlaped_Dest_PathFilename);
                dialog.ShowDialog();

                // As in the other gate, DialogResult false is set only while the window is still
                // shown, and no file has been moved at this point.
                if (this.IsVisible) this.DialogResult = false;
                this.Close();
                return false;
            }
            else
            {
                Process_of_PathFilename_Overlapped_FromExcel();
            }
            return true;
        }
        #endregion
    }
}
