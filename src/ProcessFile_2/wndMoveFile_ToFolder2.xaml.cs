/*
 * Moves every file directly inside a chosen source folder into subfolders named after each file's
 * creation date, written as the current culture's long date string. The combo box picks where
 * those date folders go: index 0 puts them inside the source folder and hides the destination
 * controls, and index 1 puts them under the path in the destination text box. The OK handler
 * checks the text boxes, then runs the move loop, which creates missing folders, moves each file
 * and pushes progress to the bar. The first failed move shows a message and ends the run.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.IO;
using System.Windows.Threading;
using System.Diagnostics;
using Microsoft.Win32;
using System.Windows.Forms;

namespace EasyNamer.ProcessFile_2
{
    public partial class wndMoveFile_ToFolder2 : Window
    {
        #region 成員宣告
        /// <summary>
        /// Set only by the source folder dialog; the move loop reads this field, while the OK check
        /// reads the text box.
        /// </summary>
        private string sPath_Src_Folder = "";
        private string sPath_Dest_Folder = "";
        /// <summary>
        /// Mirrors the combo box selection index: 0 builds date folders under the source folder, 1
        /// under the destination text box path.
        /// </summary>
        private int iMethod;
        /// <summary>
        /// Matches the signature of DependencyObject.SetValue, so the progress bar's SetValue can
        /// be handed to Dispatcher.Invoke.
        /// </summary>
        private delegate void SetValueDelegate(DependencyProperty dp, object value);
        /// <summary>
        /// One dialog instance serves both folder buttons, and its selected path is cleared before
        /// each use.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
        #endregion
        #region 啟始
        public wndMoveFile_ToFolder2()
        {
            InitializeComponent();
        }

        #endregion

        private void window_Loaded(object sender, RoutedEventArgs e)
        {
            subInitControl();
            // Runs after subInitControl so the combo box already holds its two items when index 0
            // is selected; that selection raises SelectionChanged, which sets iMethod and the
            // destination controls' visibility.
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
            //2020-12-10新增
            if (iMethod == 1)
            {
                // Only the index 1 method needs a destination, so with index 0 the hidden
                // destination text box is not checked.
                if (txtDestFolder_Path.Text == "")
                {
                    System.Windows.MessageBox.Show("目的目錄錯誤!!!");
                    txtDestFolder_Path.Focus();
                    return;
                }
            }

            // On failure subSorted_File has already shown its own error message, so only success
            // is reported here.
            if (subSorted_File() == true)
            {
                System.Windows.MessageBox.Show("處理完畢!!!");
            }
        }
        //取消
        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }
        
        //2020-12-11新增
        private void btSelect_SrcFolder_Path_Click(object sender, RoutedEventArgs e)
        {
            FolderDialog.SelectedPath = @"";//設定以此為初始值
            if (FolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sPath_Src_Folder = FolderDialog.SelectedPath;
                txtSrcFolder_Path.Text = FolderDialog.SelectedPath;
            }
        }
        private void btSelect_DestFolder_Path_Click(object sender, RoutedEventArgs e)
        {
            FolderDialog.SelectedPath = @"";//設定以此為初始值
            if (FolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sPath_Dest_Folder = FolderDialog.SelectedPath;
                txtDestFolder_Path.Text = FolderDialog.SelectedPath;
            }
        }

        #endregion

        #region 自訂函數
        private void cbFolderCreation_Method_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen; then neither branch runs and visibility
            // stays as it was.
            iMethod = cbFolderCreation_Method.SelectedIndex;
            if (iMethod == 0)
            {
                tbDestFolder_Message.Visibility = System.Windows.Visibility.Collapsed;
                txtDestFolder_Path.Visibility = System.Windows.Visibility.Collapsed;
                btSelect_DestFolder_Path.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (iMethod ==1)
            {
                tbDestFolder_Message.Visibility = System.Windows.Visibility.Visible;
                txtDestFolder_Path.Visibility = System.Windows.Visibility.Visible;
                btSelect_DestFolder_Path.Visibility = System.Windows.Visibility.Visible;
            }
        }
        //初始化控件
        private void subInitControl()
        {
            cbFolderCreation_Method.Items.Add("依照日期產生目錄");
            cbFolderCreation_Method.Items.Add("依照輸入目錄設定規則產生");
            
        }
        //顯示視窗參數
        private void subUpdate_window_Parameters()
        {
            cbFolderCreation_Method.SelectedIndex = 0;
            // Both fields start empty, so the text boxes open blank.
            txtSrcFolder_Path.Text = sPath_Src_Folder;
            txtDestFolder_Path.Text = sPath_Dest_Folder;
        }
        //開啟郵件程式
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start("mailto:contact@mail.example");
        }
        private bool subSorted_File()
        {
            try
            {
                //建立檔案清單
                DirectoryInfo Dir = new DirectoryInfo(sPath_Src_Folder); //建立目錄代碼
                FileInfo[] FInfo = Dir.GetFiles(); //查找目錄下所有檔案

                progressBar1.Minimum = 0;
                // The bar's range is the file count, so each moved file advances it by one step;
                // an empty folder gives a range of zero to zero.
                progressBar1.Maximum = FInfo.Length;
                progressBar1.Value = 0;
                double value = 0;
                SetValueDelegate setProgress = new SetValueDelegate(progressBar1.SetValue);
                for (int i = 0; i < FInfo.Length; i++)
                {
                    DateTime CreationTime = System.IO.File.GetCreationTime(FInfo[i].FullName);
                    if (iMethod == 0) //自動產生檔案目錄名稱 (建立日期)
                    {
                        // sPath_Dest_Folder is overwritten for every file. Files created on the
                        // same day share one folder, and the folder name's format follows the
                        // machine's regional settings.
                        sPath_Dest_Folder = sPath_Src_Folder + @"\" + CreationTime.ToLongDateString();
                    }
                    else if (iMethod == 1) //使用者輸入目錄名稱
                    {
                        // The base path is read from the text box and not from sPath_Dest_Folder,
                        // because that field is reused as the per-file target.
                        sPath_Dest_Folder = txtDestFolder_Path.Text + @"\" + CreationTime.ToLongDateString();
                    }
                    if (Directory.Exists(sPath_Dest_Folder) == false) //判斷路徑是否存在
                    {
                        try
                        {
                            Directory.CreateDirectory(sPath_Dest_Folder); //建立資料夾
                        }
                        catch (Exception ex)
                        {
                            // A failed folder creation only shows a message; the loop still goes
                            // on to the Move below.
                            System.Windows.MessageBox.Show("建立檔案目錄發生錯誤!!!" + ex.ToString());
                        }
                    }
                    // A move onto an existing file name throws and lands in the outer catch, which
                    // shows the error and stops all remaining files.
                    System.IO.File.Move(FInfo[i].FullName, sPath_Dest_Folder + @"\" + FInfo[i].Name);
                    // The counter is a double because the progress bar's Value is a double.
                    // Invoking at Background priority on the UI thread lets higher-priority work
                    // such as rendering run first, so the bar repaints while the loop is still
                    // running.
                    value = value + 1;
                    //把值塞給進度條
                    this.Dispatcher.Invoke(DispatcherPriority.Background, setProgress, RangeBase.ValueProperty, value);
                }
                // Sets the bar to full once every file has been moved.
                progressBar1.Value = FInfo.Length;
                return true;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("搬移檔案發生錯誤，處理中斷!!!" + ex.ToString());
                return false;
            }
        }
        #endregion

    }
}
