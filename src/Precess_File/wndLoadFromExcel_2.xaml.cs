/*
 * Lets the user pick a source folder, a target folder and two workbooks (one sheet of source
 * filenames and one of new names), then builds a rename list from them. Each workbook is read
 * whole into a DataSet with no header row. Picking a sheet stores it in tbl_Src_Filename or
 * tbl_Dest_Filename and lists its first column. On Load, Check_Excel_List pairs the two sheets row
 * by row into two lists on the shared FileInfo_List, FindingExtensionFromSrcFiles adds missing
 * extensions from files on disk, and a progress window does the copy or rename. The global
 * rename-mode state decides whether a target folder is asked for and which progress window runs.
 */
using EasyNamer.Data;
using EasyNamer.Data.Excel;
using EasyNamer.Etc;
using ExcelDataReader;
using HtmlAgilityPack;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Navigation;

namespace EasyNamer.Precess_File
{
    public partial class wndLoadFromExcel_2 : Window
    {
        /// <summary>
        /// Replaced by the caller's instance in the constructor; the Excel-derived lists on it are
        /// what the progress windows receive.
        /// </summary>
        FileInfo_List _FileInfo_List = new FileInfo_List();
        /// <summary>
        /// Every sheet of the last workbook loaded on each side, keyed by sheet name; reading a
        /// workbook replaces the whole collection.
        /// </summary>
        DataTableCollection tableCollection, dest_tableCollection;
        /// <summary>
        /// The sheet currently chosen on each side; selecting index 0 after a workbook is read
        /// fills these, which is why Load only checks the sheet-list counts before using them.
        /// </summary>
        DataTable tbl_Src_Filename, tbl_Dest_Filename;
        List<One_Excel_Filename> list_Excel_Filename = new List<One_Excel_Filename>();
        /// <summary>
        /// Rejected source cells and their sheet row numbers, added in step by Is_SpecialText_Ori
        /// so the two lists stay index-aligned for ShowingErrorFilesAfterLoad.
        /// </summary>
        List<string> List_Path_Error_Filename = new List<string>();
        List<int> List_Path_Error_RowIndex = new List<int>();
        /// <summary>
        /// The same pairing for rejected target cells, filled by Is_SpecialText_Dest.
        /// </summary>
        List<string> List_Dest_Filename_Error_Filename = new List<string>();
        List<int> List_Dest_Filename_Error_RowIndex = new List<int>();
        FolderBrowserDialog fbd_Src_Path = new FolderBrowserDialog();
        FolderBrowserDialog fbd_Dest_Path = new FolderBrowserDialog();
        /// <summary>
        /// One file dialog serves both workbook buttons, so both share its .xlsx filter and its
        /// last chosen file name.
        /// </summary>
        Microsoft.Win32.OpenFileDialog ofd_Excel = new Microsoft.Win32.OpenFileDialog();


        public wndLoadFromExcel_2(FileInfo_List fileinfo_list)
        {
            InitializeComponent();
            // The window works on the caller's list object directly, so entries built here are
            // visible to the caller after the window closes.
            _FileInfo_List = fileinfo_list;
            ofd_Excel.Filter = "엑셀파일|*.xlsx";
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Hides or shows the target-folder controls according to the rename mode before the
            // user can act.
            Set_DestPath_Visibility();
        }

        private void btSelect_SrcPath_Click(object sender, RoutedEventArgs e)
        {
            // The dialog starts at the stored folder, and a confirmed choice is written back to
            // Program_Setting as well as to the text box; cancelling leaves both unchanged.
            fbd_Src_Path.SelectedPath = Program_Setting.Src_Folder_Path;
            if (fbd_Src_Path.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Program_Setting.Src_Folder_Path = fbd_Src_Path.SelectedPath;
                txtSrcPath.Text = Program_Setting.Src_Folder_Path;
            }
        }

        private void btSelect_DestPath_Click(object sender, RoutedEventArgs e)
        {
            // Same flow for the target folder, stored in Program_Setting.Dest_Saving_Path, which
            // btLoad_Click later opens.
            fbd_Dest_Path.SelectedPath = Program_Setting.Dest_Saving_Path;
            if (fbd_Dest_Path.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Program_Setting.Dest_Saving_Path = fbd_Dest_Path.SelectedPath;
                txtDestPath.Text = Program_Setting.Dest_Saving_Path;
            }
        }

        private void btSelect_SrcExcel_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog returns a nullable bool; Value is false on cancel, so nothing is read.
            if (ofd_Excel.ShowDialog().Value)
            {
                try
                {   
                    // File.Open with only an access argument opens the file without sharing, so a
                    // workbook held open by another process can fail here and reach the catch.
                    using (var _FileStream = File.Open(ofd_Excel.FileName, FileMode.Open, FileAccess.Read))
                    {
                        using (var reader = ExcelReaderFactory.CreateReader(_FileStream))
                        {
                            cbSrc_Sheet.Items.Clear();
                            // UseHeaderRow false keeps the first sheet row as data, so table row i
                            // is sheet row i + 1 and the very first row is already a filename.
                            var conf = new ExcelDataSetConfiguration
                            {
                                ConfigureDataTable = _ => new ExcelDataTableConfiguration()
                                {                                    
                                    UseHeaderRow = false                                    
                                }
                            };
                            DataSet ds = reader.AsDataSet(conf);
                            tableCollection = ds.Tables;

                            foreach (DataTable t in tableCollection)
                            {
                                cbSrc_Sheet.Items.Add(t.TableName);
                            }
                            // Selecting the first sheet raises cbSrc_Sheet_SelectionChanged, which
                            // sets tbl_Src_Filename and fills the filename list.
                            cbSrc_Sheet.SelectedIndex = 0;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed open or parse shows the full exception text; tableCollection is
                    // assigned only after AsDataSet succeeds, so it keeps its previous value.
                    System.Windows.MessageBox.Show("파일 Load오류: " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Mirrors btSelect_SrcExcel_Click for the target-name workbook, filling
        /// dest_tableCollection and cbDest_Sheet instead.
        /// </summary>
        private void btSelect_DestExcel_Click(object sender, RoutedEventArgs e)
        {
            if (ofd_Excel.ShowDialog().Value)
            {
                try
                {   
                    using (var _FileStream = File.Open(ofd_Excel.FileName, FileMode.Open, FileAccess.Read))
                    {
                        using (var reader = ExcelReaderFactory.CreateReader(_FileStream))
                        {
                            cbDest_Sheet.Items.Clear();
                            var conf = new ExcelDataSetConfiguration
                            {
                                ConfigureDataTable = _ => new ExcelDataTableConfiguration()
                                {
                                    UseHeaderRow = false
                                }
                            };
                            DataSet ds = reader.AsDataSet(conf);
                            dest_tableCollection = ds.Tables;

                            foreach (DataTable t in dest_tableCollection)
                            {
                                cbDest_Sheet.Items.Add(t.TableName);
                            }
                            cbDest_Sheet.SelectedIndex = 0;
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show("파일 Load오류: " + ex.ToString());
                }
            }
        }


        private void cbSrc_Sheet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing the items for a new workbook raises this with no selection.
            if (cbSrc_Sheet.SelectedItem == null) { return; }
            if (tbl_Src_Filename != null) { tbl_Src_Filename.Dispose(); }

            // The sheet is looked up by name in tableCollection, the collection read from the
            // current source workbook.
            tbl_Src_Filename = tableCollection[cbSrc_Sheet.SelectedItem.ToString()];
            
            lbSrc_Filename.Items.Clear();
            for (int i = 0; i < tbl_Src_Filename.Rows.Count; i++)
            {
                // Only column 0 is shown and later used; other columns in the sheet are ignored.
                lbSrc_Filename.Items.Add(tbl_Src_Filename.Rows[i][0]);
            }
        }

        /// <summary>
        /// Same as the source handler, for the target-name sheet and lbDest_Filename.
        /// </summary>
        private void cbDest_Sheet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbDest_Sheet.SelectedItem == null) { return; }
            if (tbl_Dest_Filename != null) { tbl_Dest_Filename.Dispose(); }

            tbl_Dest_Filename = dest_tableCollection[cbDest_Sheet.SelectedItem.ToString()];

            lbDest_Filename.Items.Clear();
            for (int i = 0; i < tbl_Dest_Filename.Rows.Count; i++)
            {
                lbDest_Filename.Items.Add(tbl_Dest_Filename.Rows[i][0]);
            }
        }

        /// <summary>
        /// Validates input for the current rename mode, builds the pair lists, lets the user accept
        /// or cancel when rows were rejected, then runs the matching progress window modally.
        /// </summary>
        private void btLoad_Click(object sender, RoutedEventArgs e)
        {
            // In copy mode a target folder is required; in rename mode the target controls are
            // hidden and that check is skipped.
            if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.No)
            {
                if (txtSrcPath.Text == "")
                {
                    System.Windows.MessageBox.Show("원본 파일 경로를 지정해주세요.");
                    txtSrcPath.Text = "";
                    btSelect_SrcPath.Focus();
                    return;

                }
                if (txtDestPath.Text == "")
                {
                    System.Windows.MessageBox.Show("저장 경로를 지정해주세요.");
                    txtDestPath.Text = "";
                    btSelect_DestPath.Focus();
                    return;
                }
                // Empty sheet lists mean no workbook has been read on that side, so the chosen
                // table for that side would still be unset.
                if (cbSrc_Sheet.Items.Count <= 0)
                {
                    System.Windows.MessageBox.Show("원본 파일이름이 있는 파일을 읽어 주세요.");
                    return;
                }
                if (cbDest_Sheet.Items.Count <= 0)
                {
                    System.Windows.MessageBox.Show("바꿀 파일이름이 있는 파일을 읽어 주세요.");
                    return;
                }

                // Must run before FindingExtensionFromSrcFiles, which works on the lists this
                // fills, and before the error check below, which reads the error lists this
                // refills.
                Check_Excel_List();
                // A source-path or target-name error triggers the prompt and the error display.
                // Choosing OK continues with the rejected rows left out.
                if (List_Path_Error_Filename.Count > 0 || List_Dest_Filename_Error_Filename.Count > 0)
                {
                    // Sets a taller window height, fills lbError, and only then asks whether to
                    // continue.
                    this.Height = 670;
                    ShowingErrorFilesAfterLoad();
                    if (System.Windows.MessageBox.Show("위의 파일이 Excel에 입력되지 않았습니다.\r\n무시한채로 처리를 하시겠습니까?", "확인", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                }

                // Runs after the prompt, so only accepted rows get extensions from disk.
                FindingExtensionFromSrcFiles();

                // The progress window receives the same FileInfo_List, and ShowDialog blocks until
                // it closes, so the saving folder is opened only after the work is done.
                wndProgress wndPr = new wndProgress(ProgressBarDataSource.FromExcel, _FileInfo_List);
                wndPr.ShowDialog();
                if (Program_Setting.Is_Open_SavinfFolder)
                {
                    // A trailing separator is appended to the saving path before it is handed to
                    // Process.Start.
                    System.Diagnostics.Process.Start(Program_Setting.Dest_Saving_Path + "\\");
                }

            }
            else if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.Yes)
            {
                // Rename mode repeats the source checks and the error prompt without a target
                // folder and opens no folder afterwards.
                if (txtSrcPath.Text == "")
                {
                    System.Windows.MessageBox.Show("원본 파일 경로를 지정해주세요.");
                    txtSrcPath.Text = "";
                    btSelect_SrcPath.Focus();
                    return;

                }
                if (cbSrc_Sheet.Items.Count <= 0)
                {
                    System.Windows.MessageBox.Show("원본 파일이름이 있는 파일을 읽어 주세요.");
                    return;
                }
                if (cbDest_Sheet.Items.Count <= 0)
                {
                    System.Windows.MessageBox.Show("바꿀 파일이름이 있는 파일을 읽어 주세요.");
                    return;
                }

                Check_Excel_List();
                if (List_Path_Error_Filename.Count > 0 || List_Dest_Filename_Error_Filename.Count > 0)
                {
                    this.Height = 670;
                    ShowingErrorFilesAfterLoad();
                    if (System.Windows.MessageBox.Show("위의 파일이 Excel에 입력되지 않았습니다.\r\n무시한채로 처리를 하시겠습니까?", "확인", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                }

                FindingExtensionFromSrcFiles();


                // wndProgress_RenameSrc gets the same data source flag and list as the copy path.
                wndProgress_RenameSrc _RenameSrc = new wndProgress_RenameSrc(ProgressBarDataSource.FromExcel, _FileInfo_List);


                _RenameSrc.ShowDialog();

            }


        }

        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to false tells a ShowDialog caller that the window was
            // dismissed.
            this.DialogResult = false;
            this.Close();
        }

        private void Window_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                // Escape goes through the exit handler so it closes with the same DialogResult;
                // the sender and args are placeholders, since that handler ignores them.
                btExit_Click(new object(), new System.Windows.RoutedEventArgs());
            }
        }

        /// <summary>
        /// Opens the help page through Process.Start; the event's own Uri is not used.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("https://filetool.example/help/renaming-via-an-excel-file");
        }
        #region ----------- ■ 1. Function ■ -----------
        /// <summary>
        /// Rebuilds both Excel lists and all four error lists from scratch, so pressing Load twice
        /// does not duplicate entries.
        /// </summary>
        private void Check_Excel_List()
        {
            bool IsError_Ori = false;
            bool IsError_Dest = false;
            List_Path_Error_Filename.Clear();
            List_Path_Error_RowIndex.Clear();
            List_Dest_Filename_Error_Filename.Clear();
            List_Dest_Filename_Error_RowIndex.Clear();


            string pureFileName_Ori = "", filename_Ori = "";
            string path_Ori = "", path_filename_Ori = "";
            string path_filename_Dest = "";
            string path_Dest = "", filename_Dest = "", pureFilename_Dest = "";

            _FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel.Clear();
            _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Clear();

            // For example, 10 source rows and 8 target rows give 8 candidate pairs, indexes 0 to
            // 7.
            for (int i = 0; i < Math.Min(tbl_Src_Filename.Rows.Count, tbl_Dest_Filename.Rows.Count); i++)
            {
                // Row i of the source sheet is paired with row i of the target sheet by position
                // alone, so rows past the end of the shorter sheet have no pair and are left out.
                // A banned character in either cell drops the whole pair.
                IsError_Ori = Is_SpecialText_Ori(tbl_Src_Filename.Rows[i][0].ToString(), i);
                // Both checks run even when the first fails, so one row can be reported in both
                // error lists.
                IsError_Dest = Is_SpecialText_Dest(tbl_Dest_Filename.Rows[i][0].ToString(), i);
                if (!IsError_Ori && !IsError_Dest)
                {
                    // Banned characters include both slashes and the colon, so an accepted cell
                    // cannot be rooted or name a subfolder, and Path.Combine keeps it directly in
                    // the chosen folder.
                    path_filename_Ori = System.IO.Path.Combine(txtSrcPath.Text, tbl_Src_Filename.Rows[i][0].ToString());
                    path_Ori = System.IO.Path.GetDirectoryName(path_filename_Ori);
                    filename_Ori = System.IO.Path.GetFileName(path_filename_Ori);
                    // Ori_Filename_Extension holds the name with any extension and
                    // Ori_Pure_Filename the name without it; for cell "a.txt" they are "a.txt" and
                    // "a".
                    pureFileName_Ori = System.IO.Path.GetFileNameWithoutExtension(path_filename_Ori);

                    // Target values are split into folder, full name and pure name in the same way
                    // as the source values.
                    path_filename_Dest = System.IO.Path.Combine(txtDestPath.Text, tbl_Dest_Filename.Rows[i][0].ToString());
                    path_Dest = System.IO.Path.GetDirectoryName(path_filename_Dest);
                    filename_Dest = System.IO.Path.GetFileName(path_filename_Dest);
                    pureFilename_Dest = System.IO.Path.GetFileNameWithoutExtension(path_filename_Dest);

                    // Two separate objects with equal values go into the two lists, so
                    // FindingExtensionFromSrcFiles has to update both, using the same index.
                    _FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel.Add(new ALSADEX_FileInfo() { Ori_Pure_Filename = pureFileName_Ori, Ori_Filename_Extension = filename_Ori, Ori_Path = path_Ori, 
                        Ori_Path_Filename = path_filename_Ori, Dest_Pure_Filename = pureFilename_Dest, Dest_Filename_Extension = filename_Dest, Dest_Path = path_Dest, Dest_Path_Filename = path_filename_Dest });

                    _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Add(new ALSADEX_FileInfo() { Ori_Pure_Filename = pureFileName_Ori, Ori_Filename_Extension = filename_Ori, Ori_Path = path_Ori,
                        Ori_Path_Filename = path_filename_Ori,  Dest_Pure_Filename = pureFilename_Dest, Dest_Filename_Extension = filename_Dest, Dest_Path = path_Dest, Dest_Path_Filename = path_filename_Dest });
                }
            }
        }


        /// <summary>
        /// Hidden rather than Collapsed, so the layout keeps the space of the target-folder
        /// controls.
        /// </summary>
        private void Set_DestPath_Visibility()
        {
            if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.No)
            {
                tbDestPath.Visibility = Visibility.Visible;
                txtDestPath.Visibility = Visibility.Visible;
                btSelect_DestPath.Visibility = Visibility.Visible;

            }
            else if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.Yes)
            {
                tbDestPath.Visibility = Visibility.Hidden;
                txtDestPath.Visibility = Visibility.Hidden;
                btSelect_DestPath.Visibility = Visibility.Hidden;

            }
        }


        /// <summary>
        /// Path.GetExtension decides: "report" gives false, "report.pdf" gives true, and "v1.2"
        /// also gives true because ".2" counts as an extension.
        /// </summary>
        private bool CheckExtension(string filename)
        {
            if (System.IO.Path.GetExtension(filename) == "")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// For each entry whose name has no extension, looks for a file in the source folder with
        /// the same pure name and appends that file's extension to the entries at that index in
        /// both lists.
        /// </summary>
        private void FindingExtensionFromSrcFiles()
        {
            bool HasExtension = true;
            bool IsFound_File = false;
            string extension = "";
            // When every row was rejected or the sheets are empty, there is no folder to list.
            if (_FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel.Count == 0) { return; }
            // Every accepted name sits directly in one folder, so listing the folder of the first
            // entry covers every row; the listing is read once and reused for all entries.
            DirectoryInfo dir = new DirectoryInfo(_FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[0].Ori_Path);
            System.IO.FileInfo[] temp_file_Infos = dir.GetFiles();
            for (int i = 0; i < _FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel.Count; i++)
            {
                HasExtension = CheckExtension(_FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Filename_Extension);
                if (!HasExtension)
                {
                    IsFound_File = false;
                    //파일 존재유무 체크 dir의 모든 파일들을 for문으로 체크
                    for (int j = 0; j < temp_file_Infos.Length; j++)
                    {
                        if (_FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Filename_Extension == temp_file_Infos[j].FullName)
                        {
                            IsFound_File = true;
                            break;
                        }
                    }
                    if (!IsFound_File)
                    {
                        // The pure name is matched against files in the source folder, and the
                        // extension of the first match is appended to both the source and target
                        // names.
                        // For example, cell "report" with "report.pdf" on disk and target cell
                        // "new" gives "report.pdf" and "new.pdf". The copy or rename then keeps
                        // the real file type.
                        for (int j = 0; j < temp_file_Infos.Length; j++)
                        {
                            // If no file in the listing matches, both entries keep their
                            // extensionless names and unchanged paths.
                            if (_FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Pure_Filename == System.IO.Path.GetFileNameWithoutExtension(temp_file_Infos[j].Name))
                            {
                                extension = System.IO.Path.GetExtension(temp_file_Infos[j].Name);
                                _FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Filename_Extension += extension;
                                // The source path is replaced with the found file's real path,
                                // while the target name and path only get the extension appended.
                                _FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename = temp_file_Infos[j].FullName;                            
                                
                                _FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[i].Dest_Filename_Extension += extension;
                                _FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel[i].Dest_Path_Filename += extension;

                                _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Filename_Extension += extension; 
                                _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename = temp_file_Infos[j].FullName;
                                _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Dest_Filename_Extension += extension;
                                _FileInfo_List._ALSADEX_FileInfo_List_FromExcel[i].Dest_Path_Filename += extension;
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when the text contains any of the nine characters Windows forbids in file
        /// names, for example "a:b" or "x/y"; an empty string passes.
        /// </summary>
        public bool Is_SpecialText(string checking_string)
        {
            string[] banned_strings = { "*", "\"", "\\", "/", ":", "?", "<", ">", "|" };
            for (int i = 0; i < banned_strings.Length; i++)
            {
                if (checking_string.Contains(banned_strings[i])) { return true; }
            }
            return false;
        }



        /// <summary>
        /// Records a rejected source cell with its sheet row number: table row 4 is stored as 5,
        /// which matches the sheet because no header row is skipped.
        /// </summary>
        private bool Is_SpecialText_Ori(string checking_string, int _i)
        {

            if (Is_SpecialText(checking_string))
            {
                List_Path_Error_Filename.Add(checking_string);
                List_Path_Error_RowIndex.Add(_i + 1);
                return true;
            }

            return false;
        }
        /// <summary>
        /// Same as Is_SpecialText_Ori, recording into the target error lists.
        /// </summary>
        private bool Is_SpecialText_Dest(string checking_string, int _i)
        {

            if (Is_SpecialText(checking_string))
            {
                List_Dest_Filename_Error_Filename.Add(checking_string);
                List_Dest_Filename_Error_RowIndex.Add(_i + 1);
                return true;
            }
            return false;

        }

        /// <summary>
        /// Writes both section headings even when a section has no entries, then a row-number line
        /// and a value line for each rejected cell, read from the index-aligned lists.
        /// </summary>
        private void ShowingErrorFilesAfterLoad()
        {
            lbError.Items.Clear();
            lbError.Items.Add("원본 경로에서 특수기호가 발견되었습니다.");
            for (int i = 0; i < List_Path_Error_Filename.Count; i++)
            {
                lbError.Items.Add($"행 번호는: {List_Path_Error_RowIndex[i]}");
                lbError.Items.Add($"바꿀 값은 : {List_Path_Error_Filename[i]}");

            }
            lbError.Items.Add("");
            lbError.Items.Add("바꿀 파일이름에서 특수기호가 발견되었습니다.");

            for (int i = 0; i < List_Dest_Filename_Error_Filename.Count; i++)
            {
                lbError.Items.Add($"행 번호는: {List_Dest_Filename_Error_RowIndex[i]}");
                lbError.Items.Add($"바꿀 값은 : {List_Dest_Filename_Error_Filename[i]}");
            }
        }
        #endregion
    }
}
