/*
 * Writes one text file per chosen source folder into a single save folder, each listing the names
 * of the files directly inside that folder. Source folders build up in _ExportFolder_Path_List
 * through a multi-select folder browser. Listbox_Display rebuilds the list box from that list, so
 * list box indexes match list indexes, which the delete button relies on. The save folder comes
 * from a separate FolderBrowserDialog. Run is started by the OK button or the Return key, and
 * afterward the save folder can be opened.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Threading;
using WK.Libraries.BetterFolderBrowserNS;

namespace EasyNamer.Etc.Export_Report
{
    /// <summary>
    /// wndExport_Filename_InFolder.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndExport_Filename_InFolder : Window
    {
        /// <summary>
        /// Matches DependencyObject.SetValue(DependencyProperty, object), so progress bar updates
        /// can be sent through Dispatcher.Invoke.
        /// </summary>
        private delegate void SetValueDelegate(DependencyProperty dp, object value);

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
        private string _Saving_Directory_Path;
        private List<string> _ExportFolder_Path_List = new List<string>();
        private WK.Libraries.BetterFolderBrowserNS.BetterFolderBrowser betterFolderBrowser1 = new WK.Libraries.BetterFolderBrowserNS.BetterFolderBrowser();

        public wndExport_Filename_InFolder()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Init();
        }

        private void OK_RunButton_Click(object sender, RoutedEventArgs e)
        {
            Run();

            // Opening needs a browsed save path. If none was chosen, Run fails inside its catch
            // and nothing is opened.
            if (chkOpen_SavingFolder.IsChecked == true && !string.IsNullOrEmpty(_Saving_Directory_Path))
            {
                Process.Start(_Saving_Directory_Path);
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void btnBrowse_Click(object sender, RoutedEventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _Saving_Directory_Path = folderBrowserDialog1.SelectedPath;
                txtSavingFolder_Path.Text = _Saving_Directory_Path;
            }
        }

        private void btnAddExportFolder_Click(object sender, RoutedEventArgs e)
        {
            if (betterFolderBrowser1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Every selected path is appended without filtering, so picking the same folder
                // twice produces two output files for it.
                for (int i = 0; i < betterFolderBrowser1.SelectedPaths.Length; i++)
                {
                    _ExportFolder_Path_List.Add(betterFolderBrowser1.SelectedPaths[i]);
                }

                Listbox_Display();
            }
        }

        private void btnDel_ExportFolder_Click(object sender, RoutedEventArgs e)
        {
            if (lbExportFolder_Path.SelectedIndex < 0)
            {
                return;
            }

            // The list box index maps straight into the list because Listbox_Display rebuilds the
            // box in list order.
            this._ExportFolder_Path_List.RemoveAt(lbExportFolder_Path.SelectedIndex);

            Listbox_Display();
        }


        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // The click handlers ignore their arguments, so placeholder sender and event
                // objects are enough here.
                OK_RunButton_Click(new object(), new RoutedEventArgs());
            }

            if (e.Key == Key.Escape)
            {
                CancelButton_Click(new object(), new RoutedEventArgs());
            }
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("http://help.example/73/?idx=363");
        }

        private void Init()
        {
            betterFolderBrowser1.Title = "원하는 폴더(복수 선택 가능) 를 선택하세요.";
            // Without Multiselect, SelectedPaths would hold at most one folder per browse.
            betterFolderBrowser1.Multiselect = true;
        }

        private void Listbox_Display()
        {
            lbExportFolder_Path.Items.Clear();

            for (int i = 0; i < this._ExportFolder_Path_List.Count; i++)
            {
                lbExportFolder_Path.Items.Add(this._ExportFolder_Path_List[i]);
            }

        }

        private void Run()
        {
            try
            {
                string filename = "";
                progressBar1.Minimum = 0;
                // An empty folder list gives Maximum 0 and skips the loop, so no files are
                // written.
                progressBar1.Maximum = _ExportFolder_Path_List.Count;
                progressBar1.Value = 0;

                double progress = 0;

                var setProgress = new SetValueDelegate(progressBar1.SetValue);

                for (int i = 0; i < _ExportFolder_Path_List.Count; i++)
                {
                    // Output names follow list position from 1, so the third folder goes to
                    // FolderFilenameList_3.txt. StreamWriter with append false overwrites any
                    // earlier file of that name.
                    filename = "FolderFilenameList_" + (i + 1) + ".txt";
                    var filepath = Path.Combine(_Saving_Directory_Path, filename);
                    DirectoryInfo folder = new DirectoryInfo(_ExportFolder_Path_List[i]);
                    // GetFiles with no arguments lists only files at the folder's top level.
                    // Subfolders and their contents are not included.
                    FileInfo[] folder_FileInfo_Array = folder.GetFiles();

                    using (StreamWriter sw = new StreamWriter(filepath, false))
                    {
                        sw.WriteLine("Path) " + _ExportFolder_Path_List[i]);
                        sw.WriteLine("=====================================================");

                        foreach (FileInfo fi in folder_FileInfo_Array)
                        {
                            sw.WriteLine(fi.Name);
                        }
                    }

                    // Progress counts finished folders, so after 2 of 5 the bar is at 2 on a 0 to
                    // 5 scale.
                    progress++;
                    this.Dispatcher.Invoke(setProgress, DispatcherPriority.Background, ProgressBar.ValueProperty, progress);
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the loop, and the remaining folders get no file. For
                // example, with no save folder chosen, Path.Combine receives null and throws
                // ArgumentNullException.
                MessageBox.Show("오류 : " + ex.ToString());
            }

            // The bar is set to full whether the loop finished or stopped on an error.
            progressBar1.Value = _ExportFolder_Path_List.Count;
        }

    }
}
