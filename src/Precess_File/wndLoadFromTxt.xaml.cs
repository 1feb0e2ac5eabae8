/*
 * Loads a CSV of source and destination relative paths into a two-column table shown in a grid. It
 * then joins each row with the chosen source and destination folders and fills two lists in the
 * shared FileInfo_List. A modal progress window then does the work on that list. The CSV must be
 * loaded before Add is pressed, because Add_ReNamerData reads only dt and the two path text boxes.
 * Curr_State._Is_Rename_SrcFile is read both when the window loads, to hide the destination
 * controls, and on Add, to pick which progress window runs. The folder pickers write their choice
 * back into Program_Setting, so it becomes the dialog's starting folder next time.
 */
using System;
using System.Data;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Windows.Forms;
using Microsoft.Win32;

using ExcelDataReader;
using EasyNamer.Data;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// wndLoadFromTxt.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndLoadFromTxt : Window
    {
        /// <summary>
        /// Owned by the caller; Add_ReNamerData clears and refills its two FromExcel lists, which
        /// the progress windows receive.
        /// </summary>
        FileInfo_List _FileInfo_List;
        /// <summary>
        /// Rows come only from btCSV_Load_Click and are read by position: column 0 is the source
        /// and column 1 is the destination.
        /// </summary>
        DataTable dt = new DataTable();
        
        FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
        FolderBrowserDialog folderBrowserDialog_DestPath = new FolderBrowserDialog();
        Microsoft.Win32.OpenFileDialog openFileDialog1 = new Microsoft.Win32.OpenFileDialog();


        public wndLoadFromTxt(FileInfo_List fileinfo_list)
        {
            
            InitializeComponent();
            _FileInfo_List = fileinfo_list;

           
            // Column order matters, because rows are added positionally as (field 0, field 1) and
            // read back by index.
            dt.Columns.Add("원본경로", typeof(string));
            dt.Columns.Add("변경경로", typeof(string));

            openFileDialog1.Filter = "소스파일 경로와 파일명.확장자|*.csv";
        }


        #region [Control Event]


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Set_DestPath_Visibility();
        }

        private void btSrcPath_Click(object sender, RoutedEventArgs e)
        {
            // Seeding SelectedPath makes the dialog open at the last saved folder. On OK, the
            // choice also goes into txtSrcPath, which is the value Add_ReNamerData actually
            // combines with.
            folderBrowserDialog1.SelectedPath = Program_Setting.Src_Folder_Path;
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Program_Setting.Src_Folder_Path = folderBrowserDialog1.SelectedPath;
                txtSrcPath.Text = Program_Setting.Src_Folder_Path;
            }
        }

        private void btDestPath_Click(object sender, RoutedEventArgs e)
        {
            // The destination text box is still read by Add_ReNamerData even when it is collapsed
            // in rename-source mode.
            folderBrowserDialog_DestPath.SelectedPath = Program_Setting.Dest_Saving_Path;
            if (folderBrowserDialog_DestPath.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Program_Setting.Dest_Saving_Path = folderBrowserDialog_DestPath.SelectedPath;
                txtDestPath.Text = Program_Setting.Dest_Saving_Path;
            }
        }


        private void btCSV_Load_Click(object sender, RoutedEventArgs e)
        {
            // The table is emptied before the file dialog opens, so cancelling the dialog still
            // leaves an empty table.
            dt.Rows.Clear();

            if (openFileDialog1.ShowDialog() == true)
            {
                try
                {
                    using (StreamReader File_Connect = new StreamReader(openFileDialog1.FileName))
                    {
                        // 첫 행은 컬럼명(원본경로, 변경경로)이므로 건너뛴다.
                        File_Connect.ReadLine();
                        while (!File_Connect.EndOfStream)
                        {
                            // Splitting on every comma, with no quoting: "a.txt,b.txt" gives two
                            // fields, and any fields past the second are ignored. A blank or
                            // single-field line has no index 1 and throws, which lands in the
                            // catch below. Rows added before the failing line remain in dt.
                            string[] array_name = File_Connect.ReadLine().Split(',');
                            dt.Rows.Add(array_name[0], array_name[1]);
                        }

                    }

                    // This is skipped when reading fails, so a grid not yet bound stays empty.
                    dataGrid1.ItemsSource = dt.DefaultView;
                }
                catch
                {
                    // Every failure, from opening the file to a short line, shows this same header
                    // message.
                    System.Windows.MessageBox.Show("텍스트파일 첫 행에 원본경로, 변경경로의 컬럼명이 기입되었는지 확인해주십시오.", "불러오기 오류", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        private void btAdd_Click(object sender, RoutedEventArgs e)
        {
            if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.No)
            {
                // The lists must be filled before the progress window is built, since it is handed
                // _FileInfo_List together with the FromTxt source.
                Add_ReNamerData();

                Etc.wndProgress wnd_progress = new Etc.wndProgress(ProgressBarDataSource.FromTxt, _FileInfo_List);
                wnd_progress.ShowDialog();

                if (Program_Setting.Is_Open_SavinfFolder)
                {
                    // Opens the destination folder in the shell, with a trailing backslash
                    // appended to the saved path.
                    System.Diagnostics.Process.Start(Program_Setting.Dest_Saving_Path + @"\");
                }
            }

            else if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.Yes)
            {
                Add_ReNamerData();

                Etc.wndProgress_RenameSrc wnd_progress = new Etc.wndProgress_RenameSrc(ProgressBarDataSource.FromTxt, _FileInfo_List);
                wnd_progress.ShowDialog();
                // This runs only after the modal progress window returns, and the flag is cleared
                // only in this branch.
                Curr_State._Is_Stopped_AllRename = false;
            }
        }

        private void btCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Setting DialogResult is valid only when the window was opened with ShowDialog.
            DialogResult = false;
            Close();
        }

        private void Window_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                btCancel_Click(new object(), new RoutedEventArgs());
            }
        }
        private void linkHowTo_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start("https://howto.example/46");
        }

        #endregion


        #region [Method]

        /// <summary>
        /// Rebuilds both FromExcel lists from dt. For example, with txtSrcPath "C:\src", row
        /// ("a\b.txt", "x\y.txt") and txtDestPath "D:\out", it yields Ori_Path_Filename
        /// "C:\src\a\b.txt", Ori_Path "C:\src\a", "b.txt", "b", then "D:\out\x\y.txt", "D:\out\x",
        /// "y.txt", "y". Path.Combine returns a rooted row value unchanged, so "E:\z.txt" ignores
        /// the chosen folder.
        /// </summary>
        private void Add_ReNamerData()
        {
            string filename_without_Extension = "";
            string filename_extension = "";
            string path = "";
            string path_filename = "";
            string destpathfilename = "";
            string destpath = "";
            string destfilename_extension = "";
            string destfilename_withoutextension = "";

            // Clearing first keeps repeated Add clicks from stacking up duplicate entries.
            _FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel.Clear();
            _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Clear();


            for (int i = 0; i < dt.Rows.Count; i++)
            {
                path_filename = System.IO.Path.Combine(txtSrcPath.Text, dt.Rows[i][0].ToString());
                path = System.IO.Path.GetDirectoryName(path_filename);
                filename_extension = System.IO.Path.GetFileName(path_filename);
                filename_without_Extension = System.IO.Path.GetFileNameWithoutExtension(path_filename);

                destpathfilename = System.IO.Path.Combine(txtDestPath.Text, dt.Rows[i][1].ToString());
                destpath = System.IO.Path.GetDirectoryName(destpathfilename);
                destfilename_extension = System.IO.Path.GetFileName(destpathfilename);
                destfilename_withoutextension = System.IO.Path.GetFileNameWithoutExtension(destpathfilename);

                _FileInfo_List._Ori_ALSADEX_FileInfo_List_FromExcel.Add(new ALSADEX_FileInfo
                {
                    Ori_Pure_Filename = filename_without_Extension,
                    Ori_Filename_Extension = filename_extension,
                    Ori_Path = path,
                    Ori_Path_Filename = path_filename,

                    Dest_Pure_Filename = destfilename_withoutextension,
                    Dest_Filename_Extension = destfilename_extension,
                    Dest_Path = destpath,
                    Dest_Path_Filename = destpathfilename

                });

                // A separate object with the same values is added here, so changing an entry in
                // one list leaves the other list's entry unchanged.
                _FileInfo_List._ALSADEX_FileInfo_List_FromExcel.Add(new ALSADEX_FileInfo
                {
                    Ori_Pure_Filename = filename_without_Extension,
                    Ori_Filename_Extension = filename_extension,
                    Ori_Path = path,
                    Ori_Path_Filename = path_filename,

                    Dest_Pure_Filename = destfilename_withoutextension,
                    Dest_Filename_Extension = destfilename_extension,
                    Dest_Path = destpath,
                    Dest_Path_Filename = destpathfilename
                });
            }
        }

        /// <summary>
        /// Hides the destination label, box and button when files are renamed in place. For any
        /// other enum value, visibility is left as it is.
        /// </summary>
        private void Set_DestPath_Visibility()
        {
            if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.No)
            {
                tbDestPath.Visibility = Visibility.Visible;
                txtDestPath.Visibility = Visibility.Visible;
                btDestPath.Visibility = Visibility.Visible;
            }
            else if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.Yes)
            {
                tbDestPath.Visibility = Visibility.Collapsed;
                txtDestPath.Visibility = Visibility.Collapsed;
                btDestPath.Visibility = Visibility.Collapsed;
            }
        }
        #endregion
    }
}
