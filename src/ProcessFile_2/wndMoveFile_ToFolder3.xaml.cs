/*
 * Moves files from a source folder into one of several user-chosen destination folders, picking
 * the folder by a piece of each file's name. The user enters a 1-based start and end character
 * position. The OK handler requires both to be filled, numeric, positive and in order, and
 * requires at least one destination. The move loop cuts that substring out of each file name
 * without its extension and moves the file into the first destination, in list order, whose folder
 * name contains it. List_DestFolder holds the destinations, and the list box is rebuilt from it
 * after every add or delete, so their indexes stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.IO;
using System.Windows.Threading;
using System.Diagnostics;
using WK.Libraries.BetterFolderBrowserNS;

namespace EasyNamer.ProcessFile_2
{
    public partial class wndMoveFile_ToFolder3 : Window
    {
        #region 成員宣告
        //根據關鍵字搬移檔案
        private string sPath_Src_Folder = "";
        //目的目錄清單
        private List<string> List_DestFolder = new List<string>();
        /// <summary>
        /// Zero-based start index into the file name, set in subSorted_File from the start text box
        /// minus one.
        /// </summary>
        private int iStartNo;
        /// <summary>
        /// Zero-based end index, inclusive; subSorted_File replaces the constructor's value from
        /// the end text box before the index is read.
        /// </summary>
        private int iLastNo;
        private delegate void SetValueDelegate(DependencyProperty dp, object value);
        private System.Windows.Forms.FolderBrowserDialog FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
        /// <summary>
        /// Folder picker used only for destinations; subInitFolderSelectDialog turns on
        /// multi-select, so one pick can add several folders.
        /// </summary>
        BetterFolderBrowser dialog = new BetterFolderBrowser(); 
        private MainWindow _MainWindow;
        #endregion
        #region 啟始
        public wndMoveFile_ToFolder3(MainWindow t_main_window)
        {
            iLastNo = 2;
            InitializeComponent();
            _MainWindow = t_main_window;
        }

        #endregion

        private void window_Loaded(object sender, RoutedEventArgs e)
        {
            subInitControl();
            // Title and Multiselect are set once on load and stay set for every later ShowDialog
            // of the destination picker.
            subInitFolderSelectDialog();
            subUpdate_window_Parameters();
        }

        #region 結束
        //確定
        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            //2020-12-10新增
            if (txtSrcFolder_Path.Text == "")
            {
                System.Windows.MessageBox.Show("來源目錄錯誤!!!");
                btSelect_SrcFolder_Path.Focus();
                return;
            }
            //起始位置為空
            if (txtMatch_Start.Text == "")
            {
                System.Windows.MessageBox.Show("起始位置為空!!!");
                txtMatch_Start.Focus();
                return;
            }
            //結束位置為空
            if (txtMatch_End.Text == "")
            {
                System.Windows.MessageBox.Show("結束位置為空!!!");
                txtMatch_End.Focus();
                return;
            }

            // These checks come before the Convert.ToInt32 calls below, which run only after both
            // texts pass.
            if (EasyNamer.Precess_File.Process_Exception.Is_Number(txtMatch_Start.Text) == false)
            {
                System.Windows.MessageBox.Show("起始位置不是數字!!!");
                txtMatch_Start.Text = "";
                txtMatch_Start.Focus();
                return;
            }
            if (EasyNamer.Precess_File.Process_Exception.Is_Number(txtMatch_End.Text) == false)
            {
                System.Windows.MessageBox.Show("結束位置不是數字!!!");
                txtMatch_End.Text = "";
                txtMatch_End.Focus();
                return;
            }

            if (Convert.ToInt32(txtMatch_Start.Text) <= 0)
            {
                System.Windows.MessageBox.Show("起始位置有問題!!!");
                txtMatch_Start.Text = "";
                txtMatch_Start.Focus();
                return;
            }
            if (Convert.ToInt32(txtMatch_End.Text) <= 0)
            {
                System.Windows.MessageBox.Show("結束位置有問題!!!");
                txtMatch_End.Text = "";
                txtMatch_End.Focus();
                return;
            }
            // Past this check, 1 <= start <= end holds; for example, start 3 and end 5 later
            // select the characters at indexes 2 to 4.
            if (Convert.ToInt32(txtMatch_Start.Text) > Convert.ToInt32(txtMatch_End.Text))
            {
                System.Windows.MessageBox.Show("起始位置大於結束位置!!!");
                txtMatch_Start.Text = "";
                txtMatch_Start.Focus();
                return;
            }

            //目的地為空
            if (lbDest_Folder.Items.Count <= 0)
            {
                System.Windows.MessageBox.Show("目的地沒有加入!!!");
                btFolder_Add.Focus();
                return;
            }

            // subSorted_File reports its own errors and returns nothing, so no completion message
            // is shown here.
            subSorted_File();
        }
        //取消
        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }

        //來源目錄的選取
        private void btSelect_SrcFolder_Path_Click(object sender, RoutedEventArgs e)
        {
            FolderDialog.SelectedPath = @"";//設定以此為初始值
            if (FolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sPath_Src_Folder = FolderDialog.SelectedPath;
                txtSrcFolder_Path.Text = FolderDialog.SelectedPath;
            }
        }

        //目的目錄的加入
        private void btFolder_Add_Click(object sender, RoutedEventArgs e)
        {
            // Each OK appends every selected path, so picking a folder that is already listed adds
            // it a second time.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //把選到的目錄路徑加進List中
                for (int i = 0; i < dialog.SelectedPaths.Length; i++)
                {
                    List_DestFolder.Add(dialog.SelectedPaths[i]);
                }
                subUpdate_Listbox();
            }
        }

        private void btFolder_Delete_Click(object sender, RoutedEventArgs e)
        {
            if (lbDest_Folder.SelectedIndex < 0)
            {
                return;
            }
            // The list box holds the same items in the same order as List_DestFolder, so its
            // selected index addresses the matching list entry.
            List_DestFolder.RemoveAt(lbDest_Folder.SelectedIndex);
            subUpdate_Listbox();
        }
        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                // Enter and Escape reuse the button handlers with placeholder arguments, which
                // those handlers do not read.
                btOK_Click(new object(), new RoutedEventArgs());
            }
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                btCancel_Click(new object(), new RoutedEventArgs());
            }
        }
        //開啟郵件程式
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start("mailto:contact@mail.example");
        }

        #endregion

        #region 自訂函數
        //設定目錄挑選器
        private void subInitFolderSelectDialog()
        {
            //選擇資料夾請求
            dialog.Title = "選擇檔案資料夾";
            //可以多選
            dialog.Multiselect = true;
        }
        //初始化控件
        private void subInitControl()
        {
           
            
        }
        //顯示參數
        private void subUpdate_window_Parameters()
        {
            txtSrcFolder_Path.Text = sPath_Src_Folder;
            txtMatch_Start.Text = "1";
            txtMatch_End.Text = "1";
            
        }
        //刷新目的目錄
        private void subUpdate_Listbox()
        {
            // Rebuilding from scratch keeps the list box in the same order as List_DestFolder
            // after any add or removal.
            lbDest_Folder.Items.Clear();
            for (int i = 0; i < List_DestFolder.Count; i++)
            {
                lbDest_Folder.Items.Add(List_DestFolder[i]);
            }
        }
        //檢索檔案
        private void subSorted_File()
        {
            string sSrcFile_Name_WithoutExt = "";
            string sFilter_Name = "";
            // The text boxes hold 1-based positions; subtracting one turns them into zero-based
            // indexes for Substring.
            iStartNo = Convert.ToInt32(txtMatch_Start.Text)-1;
            iLastNo = Convert.ToInt32(txtMatch_End.Text)-1;

            //建立檔案清單
            try
            {
                DirectoryInfo Dir = new DirectoryInfo(sPath_Src_Folder); //建立目錄代碼
                FileInfo[] FInfo = Dir.GetFiles(); //查找目錄下所有檔案

                progressBar1.Minimum = 0;
                progressBar1.Maximum = FInfo.Length;
                progressBar1.Value = 0;
                double value = 0;
                SetValueDelegate setProgress = new SetValueDelegate(progressBar1.SetValue);
                for (int i = 0; i < FInfo.Length; i++)
                {
                    sSrcFile_Name_WithoutExt = Path.GetFileNameWithoutExtension(FInfo[i].FullName);

                    // Both indexes must fall inside the name, and since iStartNo <= iLastNo the
                    // second test implies the first. A name that is too short is skipped entirely:
                    // it is neither moved nor counted for progress.
                    if (iStartNo < sSrcFile_Name_WithoutExt.Length && iLastNo < sSrcFile_Name_WithoutExt.Length)
                    {
                        // The length is end minus start plus one, so both ends are inclusive.
                        // Example: name AB1234 with start 3 and end 5 gives indexes 2 and 4, and
                        // Substring(2, 3) returns 123.
                        sFilter_Name = sSrcFile_Name_WithoutExt.Substring(iStartNo, (iLastNo - iStartNo) + 1);
                        for (int j = 0; j < List_DestFolder.Count; j++)
                        {
                            // Path.GetFileName takes the last segment of the destination path, so
                            // only the folder's own name is searched, case-sensitively; a folder
                            // named Set123A matches the piece 123.
                            if (Path.GetFileName(List_DestFolder[j]).Contains(sFilter_Name))
                            {
                                // A file matching no folder stays in place but is still counted
                                // for progress. A name clash on Move throws into the catch, which
                                // shows the error and ends the whole run.
                                System.IO.File.Move(FInfo[i].FullName, List_DestFolder[j] + @"\" + FInfo[i].Name);
                                // Only the first matching folder in list order receives the file.
                                break;
                            }
                        }
                        value = value + 1;
                        //把值塞給進度條
                        this.Dispatcher.Invoke(DispatcherPriority.Background, setProgress, RangeBase.ValueProperty, value);
                    }
                }
                // Forces the bar to full, because skipped short names never advanced it.
                progressBar1.Value = FInfo.Length;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("搬移檔案發生錯誤，處理中斷!!!" + ex.ToString());
            }
        }
        #endregion

    }
}
