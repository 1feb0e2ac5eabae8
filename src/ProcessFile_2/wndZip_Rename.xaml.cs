/*
 * Renames ZIP archives after a file stored inside them, keeping the archive's own folder and
 * extension. On the manual tab the user picks one archive, its entries are listed, and the rename
 * button uses the selected entry's name. On the auto tab every listed archive is opened and named
 * after the first or last entry name in sorted order, as chosen in the sort combo box. Two path
 * lists hold the archives; the Set_lbSrc methods copy them into their list boxes after each add or
 * rename, and renamed paths are written back in place. A shared flag turns the selection and check
 * handlers off while lists are rebuilt and until loading finishes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;
using System.Windows.Navigation;
using System.Diagnostics;

namespace EasyNamer.ProcessFile_2
{
    /// <summary>
    /// wndZip_Rename.xaml に対する相互作用ロジック
    /// </summary>
    public partial class wndZip_Rename : Window
    {
        /// <summary>
        /// Set by the two radio buttons, which also switch tabMain_Setting between tab 0 (manual)
        /// and tab 1 (auto).
        /// </summary>
        enum enmProcMode
        {
            Manual = 0,
            Auto
        };

        /// <summary>
        /// Chooses which end of the sorted entry-name list the auto rename takes its new name from.
        /// </summary>
        private enum enmSortKind
        {
            Up = 0,
            Down
        };

        /// <summary>
        /// Gate for the selection and check handlers; Disable is the default value, so handlers
        /// stay off until window_Loaded sets Enable.
        /// </summary>
        private enum enmFlag_Change
        {
            Disable = 0,
            Enable
        };

        /// <summary>
        /// Matches DependencyObject.SetValue so the progress bar's setter can be handed to
        /// Dispatcher.Invoke.
        /// </summary>
        private delegate void SetValueDelegate(DependencyProperty dp, object value);

        /// <summary>
        /// Full paths of archives for the manual tab, in the same order as lbSrcZip_PathFilename;
        /// an index into the list box is used directly as an index here.
        /// </summary>
        List<string> arFileName_SrcZip;
        /// <summary>
        /// Full paths of archives for the auto tab, mirrored in lbSrcZip_PathFilename_Auto; each
        /// entry is overwritten with the new path after a successful rename.
        /// </summary>
        List<string> arFileName_SrcZip_Auto;

        private enmFlag_Change m_flagSetItem;
        private enmProcMode m_flgMode;
        private enmSortKind m_sortKind;


        /// <summary>
        /// Index of the archive last selected in the manual list, kept for btRename_Click; it is
        /// not updated while the list is rebuilt because the handler is gated off then.
        /// </summary>
        private int m_iSrcZipIndex;
        /// <summary>
        /// Scratch holder for the last entry name read while scanning an archive.
        /// </summary>
        private string m_strZipEntryName;
        /// <summary>
        /// One dialog is shared by both add buttons, so it keeps its last folder and selection
        /// between uses.
        /// </summary>
        private OpenFileDialog m_ofdSrcZip;


        public wndZip_Rename()
        {
            arFileName_SrcZip = new List<string>();
            arFileName_SrcZip_Auto = new List<string>();

            m_strZipEntryName = "";

            m_ofdSrcZip = new OpenFileDialog();

            InitializeComponent();
        }

        private void window_Loaded(object sender, RoutedEventArgs e)
        {
            // Lets one dialog call add several archives at once; each chosen path is appended.
            m_ofdSrcZip.Multiselect = true;

            add_SortKind_Items();

            // Runs while m_flagSetItem still holds its default Disable, so the radio Checked
            // handler fired here returns early and does not change the mode or tab.
            init_Components();


            m_flagSetItem = enmFlag_Change.Enable;
        }

        /// <summary>
        /// 変換元ZIPファイル：追加ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAdd_SrcZip_Click(object sender, RoutedEventArgs e)
        {
            // Paths are appended without a duplicate check, so picking the same archive twice
            // lists it twice.
            if (m_ofdSrcZip.ShowDialog() == true)
            {
                for (int iCnt = 0; iCnt < m_ofdSrcZip.FileNames.Length; iCnt++)
                {
                    arFileName_SrcZip.Add(m_ofdSrcZip.FileNames[iCnt]);
                }

                Set_lbSrc_Item();
            }
        }

        /// <summary>
        /// 変換元ZIPファイル：追加ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAdd_SrcZip_Auto_Click(object sender, RoutedEventArgs e)
        {
            if (m_ofdSrcZip.ShowDialog() == true)
            {
                for (int iCnt = 0; iCnt < m_ofdSrcZip.FileNames.Length; iCnt++)
                {
                    arFileName_SrcZip_Auto.Add(m_ofdSrcZip.FileNames[iCnt]);
                }

                Set_lbSrc_Auto_Item();
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// リネームボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btRename_Click(object sender, RoutedEventArgs e)
        {
            // Each check stops with a message box; the rename needs an archive list, an entry list
            // filled by lbSrc_SelectionChanged, and a selected entry.
            if (lbSrcZip_PathFilename.Items.Count <= 0)
            {
                MessageBox.Show("リネーム対象ZIPがありません。");
                return;
            }

            if (lbSrcZip_Inside.Items.Count <= 0)
            {
                MessageBox.Show("リネーム元ファイルがありません。");
                return;
            }

            if (lbSrcZip_Inside.SelectedIndex < 0)
            {
                MessageBox.Show("リネーム元ファイルをリストから選択してください。");
                return;
            }

            //拡張子は変更なし
            string strNewFilename = System.IO.Path.GetFileNameWithoutExtension((string)lbSrcZip_Inside.SelectedItem);

            // Example: entry "cover.jpg" selected inside "C:\a\book.zip" gives new name "cover"
            // plus ".zip", so the target is "C:\a\cover.zip".
            string strExt = System.IO.Path.GetExtension(arFileName_SrcZip[m_iSrcZipIndex]);
            string strPath = System.IO.Path.GetDirectoryName(arFileName_SrcZip[m_iSrcZipIndex]) + @"\" + strNewFilename + strExt;

            //ファイルが存在したらリネームしない
            if (File.Exists(strPath) == true)
            {
                MessageBox.Show("ファイルが存在しています、他のファイル名をご利用くだい。");
                return;
            }

            //リネーム
            try
            {
                System.IO.File.Move(arFileName_SrcZip[m_iSrcZipIndex], strPath);

                lbResult.Items.Add(arFileName_SrcZip[m_iSrcZipIndex] + " → Renamed.");
                lbResult.Items.Add(strPath + " → Save.");
                lbResult.Items.Add(@"------------------------------------");

                // Storing the new path keeps the list pointing at the file that now exists, so a
                // later rename or reopen uses the moved file.
                arFileName_SrcZip[m_iSrcZipIndex] = strPath;
            }
            catch (System.Exception err)
            {
                lbResult.Items.Add(arFileName_SrcZip[m_iSrcZipIndex] + " → Error!");
                lbResult.Items.Add(@"------------------------------------");

                System.Windows.MessageBox.Show("【エラー】処理に失敗しました。　DETAIL:" + err.ToString());
            }

            // Rebuilds the archive list from the path list so the shown name matches the renamed
            // file; the entry list is left as it was.
            Set_lbSrc_Item();
        }

        /// <summary>
        /// 自動リネームボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btRename_Auto_Click(object sender, RoutedEventArgs e)
        {
            if (lbSrcZip_PathFilename_Auto.Items.Count <= 0)
            {
                MessageBox.Show("リネーム対象ZIPがありません。");
                return;
            }

            // Reused for every archive and cleared at the top of each pass, so names from one
            // archive never mix with another's.
            List<string> entryNames = new List<string>();
            string strNewFilename = "";
            string strExt = "";
            string strPath = "";

            progressBar1.Minimum = 0;
            progressBar1.Maximum = arFileName_SrcZip_Auto.Count;
            progressBar1.Value = 0;
            double dDisp_value = 0;
            // Sends progress updates through the dispatcher at Background priority, which lets the
            // bar repaint while this loop runs on the UI thread.
            var update = new SetValueDelegate(progressBar1.SetValue);

            //リスト初期化
            lbResult.Items.Clear();

            //処理
            for (int iCntZip = 0; iCntZip < arFileName_SrcZip_Auto.Count; iCntZip++)
            {
                //順序リスト初期化
                entryNames.Clear();

                try
                {
                    using (ZipArchive archive = ZipFile.OpenRead(arFileName_SrcZip_Auto[iCntZip]))
                    {
                        foreach (ZipArchiveEntry entry in archive.Entries)
                        {
                            // Directory entries have a full name ending in a separator, so
                            // GetFileName returns an empty string and they are skipped; only the
                            // file part of nested entries is kept.
                            m_strZipEntryName = System.IO.Path.GetFileName(entry.FullName);
                            if (m_strZipEntryName == "")
                            {
                                continue;
                            }

                            entryNames.Add(m_strZipEntryName);
                        }
                    }
                }
                catch
                {
                    lbResult.Items.Add(arFileName_SrcZip_Auto[iCntZip] + " → Error!");
                    lbResult.Items.Add(@"【エラー】ZIPファイルを開けませんでした。");
                    lbResult.Items.Add(@"------------------------------------");
                    continue;
                }

                //ファイルが存在すれば処理
                if (entryNames.Count > 0)
                {
                    for (int iCnt = 0; iCnt < entryNames.Count; iCnt++)
                    {
                        // Extensions are dropped before sorting, so "b.png", "a.jpg" and "c.txt"
                        // become a, b, c. A name such as ".hidden" becomes empty and is passed
                        // over by the loops below.
                        entryNames[iCnt] = System.IO.Path.GetFileNameWithoutExtension(entryNames[iCnt]);
                    }

                    // Uses the default string comparer, so ordering follows the current culture
                    // rather than raw character codes.
                    entryNames.Sort();

                    //並び順：UP
                    if (m_sortKind == enmSortKind.Up)
                    {
                        // Ascending: takes the first non-empty name; with a, b, c the archive
                        // becomes "a".
                        for (int iCnt = 0; iCnt < entryNames.Count; iCnt++)
                        {
                            if (entryNames[iCnt]=="")
                            {
                                continue;
                            }

                            strNewFilename = entryNames[iCnt];
                            break;
                        }
                    }
                    //並び順:Down
                    else if (m_sortKind == enmSortKind.Down)
                    {
                        // Descending: scans from the end and takes the last non-empty name; with
                        // a, b, c the archive becomes "c".
                        for (int iCnt = entryNames.Count - 1; iCnt >= 0; iCnt--)
                        {
                            if (entryNames[iCnt]=="")
                            {
                                continue;
                            }

                            strNewFilename = entryNames[iCnt];
                            break;
                        }
                    }

                    string strPath_Dir = System.IO.Path.GetDirectoryName(arFileName_SrcZip_Auto[iCntZip]);
                    strExt = System.IO.Path.GetExtension(arFileName_SrcZip_Auto[iCntZip]);
                    // The archive keeps its folder and extension; only the base name changes.
                    strPath = strPath_Dir + @"\" + strNewFilename + strExt;

                    //ファイルが存在したらリネームしない
                    if (File.Exists(strPath) == true)
                    {
                        lbResult.Items.Add(arFileName_SrcZip_Auto[iCntZip] + " → Error!");
                        lbResult.Items.Add(@"【エラー】同名のファイルが存在しています。");
                        lbResult.Items.Add(@"------------------------------------");
                    }
                    else
                    {
                        //リネーム
                        try
                        {
                            System.IO.Directory.Move(arFileName_SrcZip_Auto[iCntZip], strPath);

                            lbResult.Items.Add(arFileName_SrcZip_Auto[iCntZip] + " → Renamed.");
                            lbResult.Items.Add(strPath + " → Save.");
                            lbResult.Items.Add(@"------------------------------------");

                            // Writes the new path back so the refreshed list shows the renamed
                            // archive.
                            arFileName_SrcZip_Auto[iCntZip] = strPath;
                        }
                        catch
                        {
                            lbResult.Items.Add(arFileName_SrcZip_Auto[iCntZip] + " → Error!");
                            lbResult.Items.Add(@"【エラー】リネームに失敗しました。");
                            lbResult.Items.Add(@"------------------------------------");
                        }


                        //進捗表示
                        dDisp_value++;
                        this.Dispatcher.Invoke(update, System.Windows.Threading.DispatcherPriority.Background,
                        new object[] { ProgressBar.ValueProperty, dDisp_value });

                    }
                }
            }

            progressBar1.Value = arFileName_SrcZip_Auto.Count;

            Set_lbSrc_Auto_Item();
        }

        /// <summary>
        /// Turns the handler gate off while rebuilding, because clearing and refilling the list box
        /// raises SelectionChanged.
        /// </summary>
        private void Set_lbSrc_Item()
        {
            m_flagSetItem = enmFlag_Change.Disable;

            lbSrcZip_PathFilename.Items.Clear();

            for (int iCnt = 0; iCnt < arFileName_SrcZip.Count; iCnt++)
            {
                lbSrcZip_PathFilename.Items.Add(arFileName_SrcZip[iCnt]);
            }

            m_flagSetItem = enmFlag_Change.Enable;
        }

        private void Set_lbSrc_Auto_Item()
        {
            // Same gate as Set_lbSrc_Item, for the auto-tab list box.
            m_flagSetItem = enmFlag_Change.Disable;

            lbSrcZip_PathFilename_Auto.Items.Clear();

            for (int iCnt = 0; iCnt < arFileName_SrcZip_Auto.Count; iCnt++)
            {
                lbSrcZip_PathFilename_Auto.Items.Add(arFileName_SrcZip_Auto[iCnt]);
            }

            m_flagSetItem = enmFlag_Change.Enable;
        }

        //Zip内ファイル選択
        private void lbSrc_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignored during a rebuild or before loading ends, so clearing the list does not reset
            // m_iSrcZipIndex or empty the entry list.
            if (m_flagSetItem == enmFlag_Change.Disable)
            {
                return;
            }

            //リスト初期化
            m_iSrcZipIndex = lbSrcZip_PathFilename.SelectedIndex;
            // The entry list is emptied before any checks, so a missing or unreadable archive
            // leaves it blank.
            lbSrcZip_Inside.Items.Clear();

            if (m_iSrcZipIndex < 0)
            {
                return;
            }

            // A path can be listed and then moved or deleted outside this window, so existence is
            // checked before opening.
            if (File.Exists(arFileName_SrcZip[m_iSrcZipIndex]) == false)
            {
                MessageBox.Show("ファイルが見つかりません");
                return;
            }

            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(arFileName_SrcZip[m_iSrcZipIndex]))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        m_strZipEntryName = System.IO.Path.GetFileName(entry.FullName);
                        if (m_strZipEntryName == "")
                        {
                            continue;
                        }

                        // Names are shown without their folder path, so files with the same name
                        // in different folders appear more than once.
                        lbSrcZip_Inside.Items.Add(m_strZipEntryName);
                    }
                }
            }
            catch (System.Exception err)
            {
                MessageBox.Show("【エラー】ZIPファイルを開けませんでした。　DETAIL:" + err.ToString());
            }
        }

        /// <summary>
        /// 選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbSrcZip_Inside_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_flagSetItem == enmFlag_Change.Disable)
            {
                return;
            }

            return;
        }

        //リンク
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {            
            // Opens a fixed address through the shell rather than the address carried in the event
            // arguments.
            System.Diagnostics.Process.Start("https://docs.example/easynamer");
        }

        //手動設定にチェックを付けた
        private void rbModify_Manual_Checked(object sender, RoutedEventArgs e)
        {
            if (m_flagSetItem == enmFlag_Change.Disable)
            {
                return;
            }

            m_flgMode = enmProcMode.Manual;
            // Tab 0 holds the manual controls; the auto handler below selects tab 1.
            tabMain_Setting.SelectedIndex = 0;
        }

        //自動設定にチェックを付けた
        private void rbModify_Auto_Checked(object sender, RoutedEventArgs e)
        {
            if (m_flagSetItem == enmFlag_Change.Disable)
            {
                return;
            }

            m_flgMode = enmProcMode.Auto;
            tabMain_Setting.SelectedIndex = 1;
        }

        private void cbSort_Kind_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 0 is the ascending entry added first in add_SortKind_Items; every other index means
            // descending.
            if (cbSort_Kind.SelectedIndex == 0)
            {
                m_sortKind = enmSortKind.Up;
            }
            else
            {
                m_sortKind = enmSortKind.Down;
            }
        }

        #region 初期化
        //並び順コンボボックス
        private void add_SortKind_Items()
        {
            // Order matters: index 0 must be the ascending item for cbSort_Kind_SelectionChanged
            // to map it to Up.
            cbSort_Kind.Items.Add("昇順(A-Z)");
            cbSort_Kind.Items.Add("降順(Z-A)");
        }

        //コントロール初期値設定
        private void init_Components()
        {
            rbModify_Manual.IsChecked = true;
            // Selecting index 0 raises the combo handler, which sets ascending order; that handler
            // has no gate.
            cbSort_Kind.SelectedIndex = 0;
        }
        #endregion
    }
}
