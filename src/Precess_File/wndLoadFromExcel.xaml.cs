/*
 * Loads an Excel workbook with ExcelDataReader, lets the user pick a sheet and shows it in a grid,
 * and treats each row as a rename pair: column 0 is the old name and column 1 is the new name. On
 * the rename button, the path and sheet checks run first. Check_Excel_List then rebuilds two
 * parallel lists of ALSADEX_FileInfo inside the shared FileInfo_List, leaving out rows whose names
 * hold reserved characters and recording those rows for Show_Error. Complete_Extension then fills
 * in missing extensions from the source folder, and a modal progress window consumes the lists.
 * Curr_State._Is_Rename_SrcFile picks between saving renamed copies into a destination folder and
 * renaming in place, and it also decides whether the destination controls are shown.
 */
using EasyNamer.Data;
using EasyNamer.Etc;
using ExcelDataReader;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;

using System.Windows.Controls;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// Interaction logic for wndLoadFromExcel.xaml
    /// </summary>
    public partial class wndLoadFromExcel : Window
    {
        /// <summary>
        /// Object supplied by the caller; Check_Excel_List refills its two FromExcel lists, and the
        /// same object is handed to the progress windows.
        /// </summary>
        private FileInfo_List _fileinfo_list;
        /// <summary>
        /// Every sheet of the last workbook read, looked up by TableName when cbSheet changes.
        /// </summary>
        private DataTableCollection _dbCollection;
        /// <summary>
        /// Sheet currently selected in cbSheet and shown in dataGrid1; its rows are the rename
        /// pairs.
        /// </summary>
        private DataTable _dt;

        /// <summary>
        /// Offending old-name texts, with the 1-based row number of each kept at the same index in
        /// the list below; Show_Error pairs them by index.
        /// </summary>
        List<string> _Error_Original_List;
        List<int> _Error_Original_LineNumber;

        /// <summary>
        /// Same pairing as above, for names in the new-name column.
        /// </summary>
        List<string> _Error_Destination_List;
        List<int> _Error_Destination_LineNumber;

        /// <summary>
        /// Kept as fields so each click can preset the dialog to the folder stored in
        /// Program_Setting.
        /// </summary>
        System.Windows.Forms.FolderBrowserDialog _Folder_SrcPath = new System.Windows.Forms.FolderBrowserDialog();
        System.Windows.Forms.FolderBrowserDialog _Folder_DestPath = new System.Windows.Forms.FolderBrowserDialog();
        OpenFileDialog dlg = new OpenFileDialog();


        public wndLoadFromExcel(FileInfo_List fileinfo_list)
        {
            InitializeComponent();

            _Error_Original_List = new List<string>();
            _Error_Original_LineNumber = new List<int>();

            _Error_Destination_List = new List<string>();
            _Error_Destination_LineNumber = new List<int>();

            _fileinfo_list = fileinfo_list;

            // Limits the picker to .xls and .xlsx workbooks.
            dlg.Filter = "Excel 文件 | *.xls;*.xlsx";

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Hides the destination controls when renaming in place, because that branch never
            // reads a destination folder.
            Set_DestPath_Visibility();
        }

        private void btSelect_SrcPath_Click(object sender, RoutedEventArgs e)
        {
            // Starts from the last-used folder; on OK the choice is saved back to Program_Setting
            // and shown in txtSrcPath, which Check_Excel_List later combines with each old name.
            _Folder_SrcPath.SelectedPath = Program_Setting.Src_Folder_Path;

            if (_Folder_SrcPath.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Program_Setting.Src_Folder_Path = _Folder_SrcPath.SelectedPath;
                txtSrcPath.Text = Program_Setting.Src_Folder_Path;
            }
        }

        private void btSelect_DestPath_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as the source picker; txtDestPath is what new names are combined with.
            _Folder_DestPath.SelectedPath = Program_Setting.Dest_Saving_Path;

            if (_Folder_DestPath.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Program_Setting.Dest_Saving_Path = _Folder_DestPath.SelectedPath;
                txtDestPath.Text = Program_Setting.Dest_Saving_Path;
            }
        }

        private void btSelect_Excel_Click(object sender, RoutedEventArgs e)
        {
            if ((bool)dlg.ShowDialog())
            {
                try
                {
                    using (var stream = File.Open(dlg.FileName, FileMode.Open, FileAccess.Read))
                    {
                        // CreateReader detects the workbook format from the stream, so both .xls
                        // and .xlsx go through this one path.
                        using (var reader = ExcelReaderFactory.CreateReader(stream))
                        {
                            // Cleared before reading, so if the read throws the list stays empty
                            // and the rename button reports that no workbook is loaded.
                            cbSheet.Items.Clear();
                            //choose there config
                            var conf = new ExcelDataSetConfiguration
                            {
                                ConfigureDataTable = _ => new ExcelDataTableConfiguration
                                {
                                    UseHeaderRow = false
                                }
                            };

                            // With UseHeaderRow false the top sheet row stays as data instead of
                            // becoming column names, so every row, the first included, is a rename
                            // pair, and row index i is sheet row i+1.
                            var result = reader.AsDataSet(conf);
                            // The DataSet holds its own copy of the data, so the tables stay
                            // usable after the reader and stream are disposed.
                            _dbCollection = result.Tables;

                            foreach (DataTable tabl in _dbCollection)
                            {
                                cbSheet.Items.Add(tabl.TableName);
                            }

                            // Selecting the first sheet raises SelectionChanged, which loads it
                            // into _dt and the grid.
                            cbSheet.SelectedIndex = 0;
                        }

                    }

                }
                catch (Exception ex)
                {
                    // Any failure while opening or parsing, such as a file locked by another
                    // program, ends here with the full exception text.
                    System.Windows.MessageBox.Show("讀取Excel發生錯誤：" + ex.ToString());
                }
            }
        }

        private void cbSheet_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Items.Clear on a reload raises this event with no selection, so there is nothing to
            // look up.
            if (cbSheet.SelectedItem == null)
                return;

            if (_dt != null)
                _dt.Dispose();

            // The sheet is found by the name shown in the combo box; DefaultView binds it to the
            // grid.
            _dt = _dbCollection[cbSheet.SelectedItem.ToString()];
            dataGrid1.ItemsSource = _dt.DefaultView;
        }

        private void btnNamer_Click(object sender, RoutedEventArgs e)
        {
            //========= 原始檔不改名，儲存至新檔名位置（另存新檔） ========
            if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.No)
            {
                // Checks run in order (source folder, destination folder, workbook loaded, at
                // least two columns), and each failure returns before any list is rebuilt.
                if (txtSrcPath.Text == "")
                {
                    System.Windows.MessageBox.Show("未設定原始檔案的目錄位置。");
                    txtSrcPath.Text = "";
                    btSelect_SrcPath.Focus();
                    return;
                }

                if (txtDestPath.Text == "")
                {
                    System.Windows.MessageBox.Show("未設定檔案更名後的新儲存位置");
                    txtDestPath.Text = "";
                    btSelect_DestPath.Focus();
                    return;
                }

                // A non-empty cbSheet means a workbook was read and SelectionChanged has set _dt.
                if (cbSheet.Items.Count <= 0)
                {
                    System.Windows.MessageBox.Show("未讀入Excel檔");
                    return;
                }

                // Check_Excel_List reads columns 0 and 1 of every row.
                if (_dt.Columns.Count < 2)
                {
                    System.Windows.MessageBox.Show("Excel工作表須有原檔名與新檔名兩欄");
                    return;
                }

                // Rebuilds both FromExcel lists and the error lists from the current sheet and
                // folders.
                Check_Excel_List();

                // A bad old or new name raises this prompt; the rows it lists are dropped.
                if (_Error_Original_List.Count > 0 || _Error_Destination_List.Count > 0)
                {
                    // Enlarges the window so the lbError list has room.
                    this.Height = 700;
                    Show_Error();

                    if (System.Windows.MessageBox.Show("檔名中含有不合法的字元，這些列將被略過，是否繼續？", "警告", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                        return;
                }

                // Must run after Check_Excel_List, because it edits the entries just built.
                Complete_Extension();

                // Modal, so the code below waits until the progress window is closed; it works
                // from the FromExcel lists filled above.
                wndProgress wndProgressRenameCopy = new wndProgress(ProgressBarDataSource.FromExcel, _fileinfo_list);
                wndProgressRenameCopy.ShowDialog();

                // Opens the destination folder in the shell once copying is done, if the setting
                // asks for it.
                if (Program_Setting.Is_Open_SavinfFolder)
                    Process.Start(Program_Setting.Dest_Saving_Path + "/");
            }
            //========= 原始檔更名，不改變儲存路徑 ========
            else if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.Yes)
            {
                // No destination folder is checked in this branch; txtDestPath is hidden, and
                // Path.Combine with an empty first part returns the new name alone, so destination
                // paths are relative unless txtDestPath already holds a folder.
                if (txtSrcPath.Text == "")
                {
                    System.Windows.MessageBox.Show("未設定原始檔案的目錄位置。");
                    txtSrcPath.Text = "";
                    btSelect_SrcPath.Focus();
                    return;
                }

                if (cbSheet.Items.Count <= 0)
                {
                    System.Windows.MessageBox.Show("未讀入Excel檔");
                    return;
                }

                // Check_Excel_List reads columns 0 and 1 of every row.
                if (_dt.Columns.Count < 2)
                {
                    System.Windows.MessageBox.Show("Excel工作表須有原檔名與新檔名兩欄");
                    return;
                }

                Check_Excel_List();

                if (_Error_Original_List.Count > 0 || _Error_Destination_List.Count > 0)
                {
                    this.Height = 700;
                    Show_Error();

                    if (System.Windows.MessageBox.Show("檔名中含有不合法的字元，這些列將被略過，是否繼續？", "警告", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                        return;
                }

                Complete_Extension();

                wndProgress_RenameSrc wndProgressRenameOnly = new wndProgress_RenameSrc(ProgressBarDataSource.FromExcel, _fileinfo_list);
                wndProgressRenameOnly.ShowDialog();
                // Curr_State._Is_Stopped_AllRename is set back to false after the dialog returns,
                // so the next run starts with it cleared.
                Curr_State._Is_Stopped_AllRename = false;
            }
        }

        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to false tells whoever called ShowDialog that the window was
            // dismissed.
            this.DialogResult = false;
            this.Close();
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                btClose_Click(new Object(), new RoutedEventArgs());
        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Opens the help page in the default browser through the shell.
            Process.Start("https://help.example/howto");
        }

        #region "Method"
        /// <summary>
        /// 讀取Excel清單，檢查檔名並建立檔案資訊
        /// </summary>
        private void Check_Excel_List()
        {
            // Reassigned on every row before it is read.
            bool is_error_dest = false;

            // All four error lists are cleared so Show_Error only reports rows from this run.
            _Error_Original_List.Clear();
            _Error_Original_LineNumber.Clear();
            _Error_Destination_List.Clear();
            _Error_Destination_LineNumber.Clear();

            string ori_pure_filename = "";
            string ori_filename_extension = "";
            string ori_path = "";
            string ori_path_filename = "";
            string dest_pure_filename = "";
            string dest_filename_extension = "";
            string dest_path = "";
            string dest_path_filename = "";

            // Both lists are cleared so running again replaces the entries rather than appending
            // to them.
            _fileinfo_list._Ori_ALSADEX_FileInfo_List_FromExcel.Clear();
            _fileinfo_list._ALSADEX_FileInfo_List_FromExcel.Clear();

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                // Both checks run even when the first fails, so a row with two bad names appears
                // in both sections of the error list.
                bool is_error_ori = Is_SpecialText_Ori(_dt.Rows[i][0].ToString(), i);
                is_error_dest = Is_SpecialText_Dest(_dt.Rows[i][1].ToString(), i);

                if (!is_error_ori && !is_error_dest)
                {
                    // Example: source C:\in and cell "report.txt" give Ori_Path_Filename
                    // C:\in\report.txt, Ori_Path C:\in, Ori_Filename_Extension "report.txt" (the
                    // whole file name), and Ori_Pure_Filename "report". Since separators and ':'
                    // are rejected, Ori_Path is always the source folder.
                    ori_path_filename = System.IO.Path.Combine(txtSrcPath.Text, _dt.Rows[i][0].ToString());
                    ori_path = System.IO.Path.GetDirectoryName(ori_path_filename);
                    ori_filename_extension = System.IO.Path.GetFileName(ori_path_filename);
                    ori_pure_filename = System.IO.Path.GetFileNameWithoutExtension(ori_path_filename);

                    dest_path_filename = System.IO.Path.Combine(txtDestPath.Text, _dt.Rows[i][1].ToString());
                    dest_path = System.IO.Path.GetDirectoryName(dest_path_filename);
                    dest_filename_extension = System.IO.Path.GetFileName(dest_path_filename);
                    dest_pure_filename = System.IO.Path.GetFileNameWithoutExtension(dest_path_filename);

                    // Two separate objects are built with the same values, so the lists don't
                    // share entries; Complete_Extension updates both at the same index, which
                    // relies on the two lists having equal length and order.
                    _fileinfo_list._Ori_ALSADEX_FileInfo_List_FromExcel.Add(new ALSADEX_FileInfo
                    {
                        Ori_Pure_Filename = ori_pure_filename,
                        Ori_Filename_Extension = ori_filename_extension,
                        Ori_Path = ori_path,
                        Ori_Path_Filename = ori_path_filename,
                        Dest_Pure_Filename = dest_pure_filename,
                        Dest_Filename_Extension = dest_filename_extension,
                        Dest_Path = dest_path,
                        Dest_Path_Filename = dest_path_filename
                    });

                    _fileinfo_list._ALSADEX_FileInfo_List_FromExcel.Add(new ALSADEX_FileInfo
                    {
                        Ori_Pure_Filename = ori_pure_filename,
                        Ori_Filename_Extension = ori_filename_extension,
                        Ori_Path = ori_path,
                        Ori_Path_Filename = ori_path_filename,
                        Dest_Pure_Filename = dest_pure_filename,
                        Dest_Filename_Extension = dest_filename_extension,
                        Dest_Path = dest_path,
                        Dest_Path_Filename = dest_path_filename
                    });
                }
            }
        }

        /// <summary>
        /// 根據是否更名原始檔選項進行UI控制
        /// </summary>
        private void Set_DestPath_Visibility()
        {
            // Only the two listed values change visibility; any other value leaves the controls as
            // they are.
            if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.No)
            {
                tbDestPath.Visibility = System.Windows.Visibility.Visible;
                txtDestPath.Visibility = System.Windows.Visibility.Visible;
                btSelect_DestPath.Visibility = System.Windows.Visibility.Visible;
            }
            else if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.Yes)
            {
                tbDestPath.Visibility = System.Windows.Visibility.Collapsed;
                txtDestPath.Visibility = System.Windows.Visibility.Collapsed;
                btSelect_DestPath.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 確認檔名是否有副檔名
        /// </summary>
        private bool Has_Extension(string filename)
        {
            // GetExtension gives "" when there is no dot or the dot is last: "report" and
            // "report." return false, "a.txt" returns true.
            if (System.IO.Path.GetExtension(filename) == "")
                return false;

            return true;
        }

        /// <summary>
        /// 清單中沒有副檔名的檔案，從原始目錄中找出同名檔案補上副檔名
        /// </summary>
        private void Complete_Extension()
        {
            bool has_extension = true;
            bool is_found = false;
            string extension = "";

            // Without this return, reading entry 0 below would throw on an empty list.
            if (_fileinfo_list._Ori_ALSADEX_FileInfo_List_FromExcel.Count == 0)
                return;

            // Every entry shares one folder, because names with separators were dropped, so
            // listing the first entry's Ori_Path covers all rows. GetFiles lists only the top
            // level.
            DirectoryInfo dir = new DirectoryInfo(_fileinfo_list._Ori_ALSADEX_FileInfo_List_FromExcel[0].Ori_Path);
            FileInfo[] files = dir.GetFiles();

            for (int i = 0; i < _fileinfo_list._Ori_ALSADEX_FileInfo_List_FromExcel.Count; i++)
            {
                // Ori_Filename_Extension holds the whole file name, so this is false when the
                // Excel cell had no extension.
                has_extension = Has_Extension(_fileinfo_list._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Filename_Extension);

                if (!has_extension)
                {
                    is_found = false;

                    // First pass: a file whose FullName equals the stored name counts as found and
                    // leaves the entry unchanged.
                    for (int j = 0; j < files.Length; j++)
                    {
                        if (_fileinfo_list._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Filename_Extension == files[j].FullName)
                        {
                            is_found = true;
                            break;
                        }
                    }

                    if (!is_found)
                    {
                        for (int j = 0; j < files.Length; j++)
                        {
                            // The stem is compared exactly, including case. If several files share
                            // the stem, such as a.jpg and a.png, only the first match found in the
                            // folder gives its extension.
                            if (_fileinfo_list._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Pure_Filename == System.IO.Path.GetFileNameWithoutExtension(files[j].Name))
                            {
                                // Example: old "report", new "final", folder holds report.pdf: the
                                // old name becomes "report.pdf", Ori_Path_Filename becomes the
                                // file's full path, and the new name and path both gain ".pdf", so
                                // the destination keeps the source's extension.
                                extension = System.IO.Path.GetExtension(files[j].Name);

                                _fileinfo_list._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Filename_Extension += extension;
                                _fileinfo_list._Ori_ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename = files[j].FullName;
                                _fileinfo_list._Ori_ALSADEX_FileInfo_List_FromExcel[i].Dest_Filename_Extension += extension;
                                _fileinfo_list._Ori_ALSADEX_FileInfo_List_FromExcel[i].Dest_Path_Filename += extension;

                                _fileinfo_list._ALSADEX_FileInfo_List_FromExcel[i].Ori_Filename_Extension += extension;
                                _fileinfo_list._ALSADEX_FileInfo_List_FromExcel[i].Ori_Path_Filename = files[j].FullName;
                                _fileinfo_list._ALSADEX_FileInfo_List_FromExcel[i].Dest_Filename_Extension += extension;
                                _fileinfo_list._ALSADEX_FileInfo_List_FromExcel[i].Dest_Path_Filename += extension;
                                // Stops at the first match, so each entry gets one extension.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 確認是否有特殊檔名
        /// </summary>
        public bool Is_SpecialText(string checking_string)
        {
            // The characters Windows forbids in file names; one occurrence anywhere makes the text
            // invalid, which also keeps names from pointing into subfolders.
            string[] strAry = new string[] { "/", @"\", ":", "*", "?", "\"", "<", ">", "|" };

            for (int i = 0; i < strAry.Length; i++)
            {
                if (checking_string.Contains(strAry[i]))
                {
                    return true;
                }
            }

            return false;
        }

        private bool Is_SpecialText_Ori(string org, int linenumber)
        {
            if (Is_SpecialText(org))
            {
                _Error_Original_List.Add(org);
                // Converts the zero-based loop index into the sheet's row number, which matches
                // because no header row is skipped.
                _Error_Original_LineNumber.Add(linenumber + 1);

                return true;
            }

            return false;
        }

        private bool Is_SpecialText_Dest(string dest, int linenumber)
        {
            if (Is_SpecialText(dest))
            {
                _Error_Destination_List.Add(dest);
                _Error_Destination_LineNumber.Add(linenumber + 1);

                return true;
            }

            return false;
        }

        private void Show_Error()
        {
            // The list shows a header for old names, then two lines per bad row (the row number,
            // then the indented text), a blank line, and the same layout for new names.
            lbError.Items.Clear();

            lbError.Items.Add("====== 舊・");

            for (int i = 0; i < _Error_Original_List.Count; i++)
            {
                lbError.Items.Add("第 " + _Error_Original_LineNumber[i]);
                lbError.Items.Add("       " + _Error_Original_List[i]);
            }

            lbError.Items.Add("");

            lbError.Items.Add("====== 新・");

            for (int i = 0; i < _Error_Destination_List.Count; i++)
            {
                lbError.Items.Add("第 " + _Error_Destination_LineNumber[i]);
                lbError.Items.Add("       " + _Error_Destination_List[i]);
            }
        }
        #endregion
    }
}
