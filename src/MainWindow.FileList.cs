/*
 * Partial MainWindow code that fills the window's dialogs, columns and menus from saved settings,
 * loads chosen files and folders into the renaming lists, and switches the editing buttons on and
 * off. Each file path, or each file directly inside a chosen folder, becomes two identical
 * ALSADEX_FileInfo entries: one in _Ori_ALSADEX_FileInfo_List and one in _ALSADEX_FileInfo_List,
 * which the list view is bound to. Sync_DestinationInfo_With_SourceInfo reads both lists by the
 * same index, so the pair must keep the same order. Setup reads Program_Setting and Curr_State,
 * and for missing source folders writes the fallback back into Program_Setting. The
 * Playback_Faverite handlers each open a playback window for one stored path.
 */
using ExcelDataReader;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Linq.Expressions;
using System.Data;
using WK.Libraries.BetterFolderBrowserNS;

using HtmlAgilityPack;

using System.Windows.Forms;

using Application = System.Windows.Forms.Application;
using CheckBox = System.Windows.Controls.CheckBox;
using Clipboard = System.Windows.Clipboard;
using EasyNamer.Data;
using DataTable = System.Data.DataTable;
using MessageBox = System.Windows.MessageBox;
using Newtonsoft.Json;
using System.Diagnostics.Eventing.Reader;

namespace EasyNamer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        #region ■■■■■ [Window Manual Modify] ■■■■■

        /// <summary>
        /// Shows both side columns at 150 pixels and records the choice in
        /// Curr_State._Is_SideMenu_Visible; Initialize_of_Dialog_Default_Setting applies the same
        /// widths, so change both together.
        /// </summary>
        private void chkSideMenu_Visible_Checked(object sender, RoutedEventArgs e)
        {
            // Does nothing until _Is_Setting_Read_Success holds a non-default value.
            if (_Is_Setting_Read_Success == false)
            {
                return;
            }

            // Assigning IsChecked from code also raises this event in WPF, so the guard above
            // makes such calls a no-op until the flag is set.
            colMiddleLeft.Width = new GridLength(150, GridUnitType.Pixel);
            colMiddleRight.Width = new GridLength(150, GridUnitType.Pixel);
            Curr_State._Is_SideMenu_Visible = true;
        }

        /// <summary>
        /// Shrinks both side columns to 1 pixel rather than 0 and records the hidden state; it uses
        /// the same guard as the checked handler.
        /// </summary>
        private void chkSideMenu_Visible_Unchecked(object sender, RoutedEventArgs e)
        {
            if (_Is_Setting_Read_Success == false)
            {
                return;
            }

            colMiddleLeft.Width = new GridLength(1, GridUnitType.Pixel);
            colMiddleRight.Width = new GridLength(1, GridUnitType.Pixel);
            Curr_State._Is_SideMenu_Visible = false;
        }

        #endregion ■■■■■ [Window Manual Modify] ■■■■■

        #region ■■■■■ [대화 상자 초기 상황 설정] ■■■■■

        /// <summary>
        /// True when Program_Setting.Basic_DataFolder_Path names an existing folder;
        /// Directory.Exists also returns false for a null or empty path and for one it cannot
        /// access.
        /// </summary>
        private bool Is_DataFolder_Exists()
        {
            return Directory.Exists(Program_Setting.Basic_DataFolder_Path);
        }

        /// <summary>
        /// Copies saved paths and flags into the file dialog, both folder dialogs, the saving-path
        /// text box, the check boxes, the radio buttons and the top and side menu sizes. Each path
        /// falls back to d:\ when it is empty or its folder no longer exists.
        /// </summary>
        private void Initialize_of_Dialog_Default_Setting()
        {
            // Src_File_Path is handled as a folder: it is tested with Directory.Exists and becomes
            // the dialog's starting folder. A null value skips this branch, fails Directory.Exists
            // and still ends at the fallback.
            if (Program_Setting.Src_File_Path == "")
            {
                dlgFile.InitialDirectory = @"d:\";
            }
            else
            {
                if (Directory.Exists(Program_Setting.Src_File_Path))
                {
                    dlgFile.InitialDirectory = Program_Setting.Src_File_Path;
                }
                else
                {
                    dlgFile.InitialDirectory = @"d:\";
                    // The fallback is also written back into the setting, so a folder that has
                    // vanished is replaced by d:\ in Program_Setting.
                    Program_Setting.Src_File_Path = @"d:\";
                }
            }

            // Same pattern as the file dialog, for the source folder dialog's selected path.
            if (Program_Setting.Src_Folder_Path == "")
            {
                dlgFolder_Src.SelectedPath = @"d:\";
            }
            else
            {
                if (Directory.Exists(Program_Setting.Src_Folder_Path))
                {
                    dlgFolder_Src.SelectedPath = Program_Setting.Src_Folder_Path;
                }
                else
                {
                    dlgFolder_Src.SelectedPath = @"d:\";
                    Program_Setting.Src_Folder_Path = @"d:\";
                }

            }

            if (Program_Setting.Dest_Saving_Path == "")
            {
                txtSavingPath.Text = @"d:\";
                dlgFolder_Dest.SelectedPath = @"d:\";
            }
            else
            {
                // A missing destination folder changes only the text box and the dialog; unlike
                // the source paths, Program_Setting.Dest_Saving_Path keeps its old value.
                if (Directory.Exists(Program_Setting.Dest_Saving_Path))
                {
                    txtSavingPath.Text = Program_Setting.Dest_Saving_Path;
                    dlgFolder_Dest.SelectedPath = Program_Setting.Dest_Saving_Path;
                }

                if (!Directory.Exists(Program_Setting.Dest_Saving_Path))
                {
                    txtSavingPath.Text = @"d:\";
                    dlgFolder_Dest.SelectedPath = @"d:\";
                }
            }

            if (Program_Setting.Is_Open_SavinfFolder == true)
            {
                chkSavingFolder_Open.IsChecked = true;
            }
            else if (Program_Setting.Is_Open_SavinfFolder == false)
            {
                chkSavingFolder_Open.IsChecked = false;
            }

            // The check box shows the opposite of the enum: IsRenameSrcFile.No checks it and
            // IsRenameSrcFile.Yes clears it.
            if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.No)
            {
                chkRenameSrcFile_Directly.IsChecked = true;
            }
            else if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.Yes)
            {
                chkRenameSrcFile_Directly.IsChecked = false;
            }


            // If _Modify_Mode holds any other value, neither radio button is set here and the
            // state from XAML stays.
            if (Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
            {
                rbModify_AllFile.IsChecked = true;
            }
            else if (Curr_State._Modify_Mode == ModifyMode.Modify_RegionFile)
            {
                rbModify_RegionFile.IsChecked = true;
            }



            // The top menu row is 116 pixels when visible and 1 pixel when hidden.
            if (Curr_State._Is_TopMenu_Visible == true)
            {
                chkTopMenu_Visibile.IsChecked = true;
                rowTopMenu.Height = new GridLength(116, GridUnitType.Pixel);
            }
            else if (Curr_State._Is_TopMenu_Visible == false)
            {
                chkTopMenu_Visibile.IsChecked = false;
                rowTopMenu.Height = new GridLength(1, GridUnitType.Pixel);
            }

            // Setting IsChecked here also fires the side-menu handlers, which apply the same
            // widths once _Is_Setting_Read_Success is set.
            if (Curr_State._Is_SideMenu_Visible == true)
            {
                chkSideMenu_Visible.IsChecked = true;
                colMiddleLeft.Width = new GridLength(150, GridUnitType.Pixel);
                colMiddleRight.Width = new GridLength(150, GridUnitType.Pixel);
            }
            else if (Curr_State._Is_SideMenu_Visible == false)
            {
                chkSideMenu_Visible.IsChecked = false;
                colMiddleLeft.Width = new GridLength(1, GridUnitType.Pixel);
                colMiddleRight.Width = new GridLength(1, GridUnitType.Pixel);
            }
        }

        #endregion ■■■■■ [대화 상자 초기 상황 설정] ■■■■■

        #region ■■■■■ [대화 상자 초기 환경 설정] ■■■■■

        /// <summary>
        /// Multiselect lets the search-folder browser return several folders in one pick.
        /// </summary>
        private void Initialize_of_Dialog_OpenBrowser()
        {
            dlgFolder_Src_New.Title = "Select Folder of Search";
            dlgFolder_Src_New.Multiselect = true;
        }

        #endregion ■■■■■ [대화 상자 초기 환경 설정] ■■■■■

        #region ■■■■■ [리스트 뷰 초기 설정] ■■■■■

        private void Initialize_of_Column_Width()
        { 
            // A column whose Curr_State flag is false gets width 0, which hides it; a true flag
            // leaves the XAML width, and nothing here widens a column that was hidden earlier.
            if (Curr_State._Is_Setting_CreationTime == false) { gvcCreationTime.Width = 0; }
            if (Curr_State._Is_Setting_LastWriteTime == false) { gvcLastWriteTime.Width = 0; }
            if (Curr_State._Is_Setting_FileSize == false) { gvcFileSize.Width = 0; }
        }

        private void Initialize_of_Listview()
        {
            // The list view shows only _ALSADEX_FileInfo_List; _Ori_ALSADEX_FileInfo_List is never
            // displayed, so an edit must reach the bound list to be seen.
            lvName.ItemsSource = this._FileInfo_List._ALSADEX_FileInfo_List;
        }

        //[START] (2021.12.31일) 강제알림 루틴, 리스트 뷰의 내용물이 갱신될 때는 이곳에 호출하셔서 알림 주면 됩니다.
        public void Refresh_Listview_Data()
        {
            // Items.Refresh rebuilds the displayed rows from ItemsSource, so changed entry fields
            // show even when no change notification was raised.
            lvName.Items.Refresh();
        }
        //[END] (2021.12.31일) 강제알림 루틴, 리스트 뷰의 내용물이 갱신될 때는 이곳에 호출하셔서 알림 주면 됩니다.

        #endregion ■■■■■ [리스트 뷰 초기 설정] ■■■■■

        #region ■■■■■ [선택한 파일 목록 정보 READ -> 파일 정보 리스트에 추가] ■■■■■

        public void Add_NewFileInfo_ToList(string[] ori_path_filenames)
        {
            // The o-values fill the Ori_ fields and the d-values fill the Dest_ fields. They are
            // reused across iterations, and the DateTime.Now starting values are overwritten
            // before each entry is built.
            string o1 = "";
            string o2 = "";
            string o3 = "";
            string o4 = "";
            DateTime o5 = System.DateTime.Now;
            DateTime o6 = System.DateTime.Now; 
            long oN7 = 0;
            string o8 = "";

            string d1 = "";
            string d2 = "";
            string d3 = "";
            string d4 = "";
            DateTime d5 = System.DateTime.Now;
            DateTime d6 = System.DateTime.Now;

            bool isFile = false;


            // Each path is either a file, added as one row, or a folder, whose direct files are
            // added. An empty array adds nothing, and nothing checks for duplicates, so the same
            // path given twice is added twice.
            for (Int32 i = 0; i < ori_path_filenames.Length; i++)
            {
                // Is_Not_Folder returns true for anything that is not an existing directory, so a
                // path that does not exist takes the file branch. There, new FileInfo(o4).Length
                // throws FileNotFoundException, and rows added for earlier paths remain.
                isFile = Is_Not_Folder(ori_path_filenames[i]);

                if (isFile)
                {
                    o4 = ori_path_filenames[i];
                    o3 = Path.GetDirectoryName(o4); //경로만 뽑아오기
                    o2 = Path.GetFileName(o4);
                    // The *_Filename_Extension fields hold the full name, for example report.txt,
                    // while the *_Pure_Filename fields hold report.
                    o1 = Path.GetFileNameWithoutExtension(o4);
                    o5 = File.GetCreationTime(o4);
                    o6 = File.GetLastWriteTime(o4);
                    oN7 = new FileInfo(o4).Length;     //FileInfo위함, 'SIZE'를 얻을 때 static -> InstanceFileInfo 해야  그에 따르는 에러가 (CS1729)가 안나고 정상작동 함.
                    // oN7 keeps the exact byte count, and o8 is the whole-kilobyte label made from
                    // it for display.
                    o8 = Size_TypeChange(oN7);

                    // The Dest_ values start equal to the Ori_ values, so a new row's target name
                    // is its current name until an editing command changes its Dest_ fields.
                    d4 = ori_path_filenames[i];
                    d3 = Path.GetDirectoryName(d4); //경로만 뽑아오기
                    d2 = Path.GetFileName(d4);
                    d1 = Path.GetFileNameWithoutExtension(d4);
                    d5 = File.GetCreationTime(d4);
                    d6 = File.GetLastWriteTime(d4);

                    // Each file goes into two lists built from the same values.
                    // _Ori_ALSADEX_FileInfo_List keeps the starting state and _ALSADEX_FileInfo_List is
                    // bound to the list view. Adds, removals and reordering must keep the two
                    // lists index-aligned, because later sync code reads them by the same index.
                    _FileInfo_List._Ori_ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo
                    {
                        Ori_Pure_Filename = o1,
                        Ori_Filename_Extension = o2,
                        Ori_Path = o3,
                        Ori_Path_Filename = o4,
                        Ori_Create_Time = o5,
                        Ori_LastWrite_Time = o6,
                        Ori_FileSize_Num = oN7,
                        Ori_FileSize_Unit = o8,

                        Dest_Pure_Filename = d1,
                        Dest_Filename_Extension = d2,
                        Dest_Path = d3,
                        Dest_Path_Filename = d4,
                        Dest_Creation_Time = d5,
                        Dest_LastWriteTime_Time = d6
                    });

                    // The view entry is built with its own new object initializer, so it is a
                    // separate instance from the stored entry, and editing a view row leaves the
                    // stored row unchanged.
                    _FileInfo_List._ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo
                    {
                        Ori_Pure_Filename = o1,
                        Ori_Filename_Extension = o2,
                        Ori_Path = o3,
                        Ori_Path_Filename = o4,
                        Ori_Create_Time = o5,
                        Ori_LastWrite_Time = o6,
                        Ori_FileSize_Num = oN7,
                        Ori_FileSize_Unit = o8,

                        Dest_Pure_Filename = d1,
                        Dest_Filename_Extension = d2,
                        Dest_Path = d3,
                        Dest_Path_Filename = d4,
                        Dest_Creation_Time = d5,
                        Dest_LastWriteTime_Time = d6
                    });
                }
                else if(!isFile)
                {
                    // GetFiles() without a search option reads only files directly inside the
                    // folder and skips subfolders; an empty folder adds nothing. Rows follow the
                    // order GetFiles returns, which is not guaranteed to be sorted.
                    DirectoryInfo di = new DirectoryInfo(ori_path_filenames[i]);
                    foreach (FileInfo f in di.GetFiles())
                    {
                        o4 = f.FullName;
                        o3 = Path.GetDirectoryName(o4); //경로만 뽑아오기
                        o2 = Path.GetFileName(o4);
                        o1 = Path.GetFileNameWithoutExtension(o4);
                        o5 = File.GetCreationTime(o4);
                        o6 = File.GetLastWriteTime(o4);
                        oN7 = new FileInfo(o4).Length;     //FileInfo위함, 'SIZE'를 얻을 때 static -> InstanceFileInfo 해야  그에 따르는 에러가 (CS1729)가 안나고 정상작동 함.
                        o8 = Size_TypeChange(oN7);

                        d4 = f.FullName;
                        d3 = Path.GetDirectoryName(d4); //경로만 뽑아오기
                        d2 = Path.GetFileName(d4);
                        d1 = Path.GetFileNameWithoutExtension(d4);
                        d5 = File.GetCreationTime(d4);
                        d6 = File.GetLastWriteTime(d4);

                        // The same paired insertion as the single-file branch, one stored row and
                        // one view row per file, so both lists grow together.
                        _FileInfo_List._Ori_ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo
                        {
                            Ori_Pure_Filename = o1,
                            Ori_Filename_Extension = o2,
                            Ori_Path = o3,
                            Ori_Path_Filename = o4,
                            Ori_Create_Time = o5,
                            Ori_LastWrite_Time = o6,
                            Ori_FileSize_Num = oN7,
                            Ori_FileSize_Unit = o8,

                            Dest_Pure_Filename = d1,
                            Dest_Filename_Extension = d2,
                            Dest_Path = d3,
                            Dest_Path_Filename = d4,
                            Dest_Creation_Time = d5,
                            Dest_LastWriteTime_Time = d6,

                        });

                        _FileInfo_List._ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo
                        {
                            Ori_Pure_Filename = o1,
                            Ori_Filename_Extension = o2,
                            Ori_Path = o3,
                            Ori_Path_Filename = o4,
                            Ori_Create_Time = o5,
                            Ori_LastWrite_Time = o6,
                            Ori_FileSize_Num = oN7,
                            Ori_FileSize_Unit = o8,

                            Dest_Pure_Filename = d1,
                            Dest_Filename_Extension = d2,
                            Dest_Path = d3,
                            Dest_Path_Filename = d4,
                            Dest_Creation_Time = d5,
                            Dest_LastWriteTime_Time = d6
                        });
                    }
                }
            }
        }

        private string Size_TypeChange(long fileSize)
        {
            // Integer division by 1024 truncates: 1536 bytes gives 1KB, 1023 bytes gives 0KB and
            // 5,242,880 bytes gives 5120KB. No larger unit is ever chosen.
            return (fileSize / 1024).ToString() + "KB";
        }

        #endregion ■■■■■ [선택한 파일 목록 정보 READ -> 파일 정보 리스트에 추가] ■■■■■

        #region ■■■■■ [Ribbon 알고리즘 버튼] ■■■■■

        /// <summary>
        /// Disables every editing command at once. Enable_Controls reverses this.
        /// </summary>
        private void Disable_Controls()
        {
            // Sorting, reordering and deleting rows are blocked as well as the renaming commands,
            // so the list cannot change while controls are off.
            btSort.IsEnabled = false;
            btOriginally.IsEnabled = false;
            // Undo and redo are turned off here, but Enable_Controls does not turn them back
            // on, so their enabling depends on other code.
            btUndo.IsEnabled = false;
            btRedo.IsEnabled = false;
            btUp.IsEnabled = false;
            btDown.IsEnabled = false;
            btDeleteOne.IsEnabled = false;
            btDeleteAll.IsEnabled = false;
            btExecuteModify.IsEnabled = false;


            //(2021.12.28일) 추가:  다른 탭 조작 버튼들도 import ALL로서 이때는 비활성
            btExecuteModify2.IsEnabled = false;
            btReplace_String.IsEnabled = false;
            btAdd_Start_String.IsEnabled = false;
            btAdd_Last_String.IsEnabled = false;
            btAdd_Last_String.IsEnabled = false;
            btInsert_String.IsEnabled = false;
            btMove_String.IsEnabled = false;
            btDelete_String.IsEnabled = false;
            btDelete_Range_String1.IsEnabled = false;
            btDelete_Range_String2.IsEnabled = false;
            btSplit_String.IsEnabled = false;
            btProcess_Space.IsEnabled = false;
            btAdd_Number.IsEnabled = false;
            btIncrease_Number.IsEnabled = false;
            btChangeUpperLowerCase.IsEnabled = false;
            btChangeLocation.IsEnabled = false;
            btLnaguage_Translatie.IsEnabled = false;
            btTitleToFilename.IsEnabled = false;
            btDateTime_ToFilename.IsEnabled = false;
            btNum_ToDigitNum.IsEnabled = false;
            btAdd_Folder_Before.IsEnabled = false;
            btAdd_Folder_After.IsEnabled = false;
            btAdd_Extension.IsEnabled = false;
            btDelete_Extension.IsEnabled = false;
            btModify_Extension.IsEnabled = false;
            btModify_Direct.IsEnabled = false;
            btModify_Direct_2.IsEnabled = false;

            #region ■■■■■ [(2021.03.25일 추가) ■■■■■

            btRegularExpression.IsEnabled = false;       //2021. 03.24일 [추가합니다잉]
            #endregion ■■■■■

        }


        /// <summary>
        /// Turns back on the buttons that Disable_Controls turned off; a new command button must be
        /// added to both methods to keep them paired.
        /// </summary>
        public void Enable_Controls()
        {
            btSort.IsEnabled = true;
            btOriginally.IsEnabled = true;
            btUp.IsEnabled = true;
            btDown.IsEnabled = true;
            btDeleteOne.IsEnabled = true;
            btDeleteAll.IsEnabled = true;
            btExecuteModify.IsEnabled = true;


            //(2021.12.28일) 추가:  다른 탭 조작 버튼들도 import ALL로서 이때는 비활성
            btExecuteModify2.IsEnabled = true;
            btReplace_String.IsEnabled = true;
            btAdd_Start_String.IsEnabled = true;
            btAdd_Last_String.IsEnabled = true;
            btAdd_Last_String.IsEnabled = true;
            btInsert_String.IsEnabled = true;
            btMove_String.IsEnabled = true;
            btDelete_String.IsEnabled = true;
            btDelete_Range_String1.IsEnabled = true;
            btDelete_Range_String2.IsEnabled = true;
            btSplit_String.IsEnabled = true;
            btProcess_Space.IsEnabled = true;
            btAdd_Number.IsEnabled = true;
            btIncrease_Number.IsEnabled = true;
            btChangeUpperLowerCase.IsEnabled = true;
            btChangeLocation.IsEnabled = true;
            btLnaguage_Translatie.IsEnabled = true;
            btTitleToFilename.IsEnabled = true;
            btDateTime_ToFilename.IsEnabled = true;
            btNum_ToDigitNum.IsEnabled = true;
            btAdd_Folder_Before.IsEnabled = true;
            btAdd_Folder_After.IsEnabled = true;
            btAdd_Extension.IsEnabled = true;
            btModify_Extension.IsEnabled = true;
            btDelete_Extension.IsEnabled = true;
            btModify_Direct.IsEnabled = true;
            btModify_Direct_2.IsEnabled = true;

            #region ■■■■■ [(2021.03.25일 추가) ■■■■■

            btRegularExpression.IsEnabled = true;       //2021. 03.24일 [추가합니다잉]
            #endregion ■■■■■

        }

        #endregion ■■■■■ [Ribbon 알고리즘 버튼] ■■■■■

        #region ■■■■■ [회수된 파일의 수를 TEXT 출력] ■■■■■

        public void Output_FileCount()
        {
            // Counts the bound view list, not the stored list, keeps the number in _File_Count and
            // shows it with a suffix in tbFileCount. Call it after rows are added or removed so
            // the label stays current.
            _File_Count = _FileInfo_List._ALSADEX_FileInfo_List.Count;
            tbFileCount.Text = _File_Count.ToString() + "파일";
        }

        #endregion ■■■■■ [회수된 파일의 수를 TEXT 출력] ■■■■■

        #region ■■■■■■■ [폴더 경로 체크하기 -> 폴더 선택이면 false 파일 선택이면 true] ■■■■■■■

        /// <summary>
        /// Returns false only for an existing directory; files, missing paths and paths
        /// Directory.Exists cannot check all return true.
        /// </summary>
        private bool Is_Not_Folder(string ori_path_filename)
        {
            if (Directory.Exists(ori_path_filename))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion ■■■■■■■ [폴더 경로 체크하기 -> 폴더 선택이면 false 파일 선택이면 true] ■■■■■■■

        /// <summary>
        /// After a rename, makes each row's current Dest_ state its new starting state. The view
        /// row's Ori_ fields take its Dest_ values, and those Ori_ values are then copied into the
        /// stored row at the same index. The stored list must be at least as long as the view list,
        /// or the indexing fails.
        /// </summary>
        private void Sync_DestinationInfo_With_SourceInfo()  //변경이 필요 하면 (Ori_xTask) -> (Dest_xTask) 로 복원해줍니다. 
        {
            for (Int32 i = 0; i< _FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
            {
                // Rebuilds the pure name from the full name so the two always agree: report_v2.txt
                // gives report_v2.
                _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Pure_Filename = Path.GetFileNameWithoutExtension(_FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension);
                _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Pure_Filename = _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Pure_Filename;

                _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Filename_Extension = _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path = _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path;
                // The folder comes from the stored row's Ori_Path, read before the stored row is
                // updated below, so this step must stay ahead of those assignments. With stored
                // Ori_Path C:\docs and name report_v2.txt, the result is C:\docs\report_v2.txt.
                _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path_Filename = _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Path + @"\" + _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename = _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path_Filename;

                // Times come from the Dest_ values captured when the row was added; nothing here
                // reads them again from disk.
                _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Create_Time = _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Creation_Time;
                _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_LastWrite_Time = _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_LastWriteTime_Time;

                // Only the stored row's Ori_ fields are updated; its Dest_ fields keep the values
                // set when the file was added.
                _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Pure_Filename = _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Pure_Filename;
                _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Filename_Extension = _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Filename_Extension;
                _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Path = _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path;
                _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Path_Filename = _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path_Filename;
                _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Create_Time = _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Creation_Time;
                _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_LastWrite_Time = _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_LastWriteTime_Time;
            }         
        }

        #region ■■■■■ [자주 쓰는 폴더 버튼] ■■■■■ 

        /// <summary>
        /// Plays the path at index 0; with an empty list it returns without opening a window.
        /// </summary>
        private void Playback_Faverite_1(object sender, RoutedEventArgs e)
        {
            if (Faverite_Data._Faverite_PathFilename_List.Count < 1) { return; }
       
            // The playback window has to be shown and its path filled before btPlayback_Click is
            // called directly, because the click handler works from that text box.
            Etc.Record.wndPlayback playback = new Etc.Record.wndPlayback(this);
            playback.Show();
            playback.txtPlayback_PathFilename.Text = Faverite_Data._Faverite_PathFilename_List[0];
            // The click handler is called directly with a new object as sender and fresh
            // RoutedEventArgs, so it must work without a real button sender.
            playback.btPlayback_Click(new object(), new RoutedEventArgs());        
        }


        /// <summary>
        /// Plays the path at index 1 and needs at least two stored entries; each press opens a new
        /// playback window.
        /// </summary>
        private void Playback_Faverite_2(object sender, RoutedEventArgs e)
        {
            if (Faverite_Data._Faverite_PathFilename_List.Count < 2) { return; }

            Etc.Record.wndPlayback playback = new Etc.Record.wndPlayback(this);
            playback.Show();
            playback.txtPlayback_PathFilename.Text = Faverite_Data._Faverite_PathFilename_List[1];
            playback.btPlayback_Click(new object(), new RoutedEventArgs());
        }


        /// <summary>
        /// Plays the path at index 2; with two or fewer entries it does nothing. Handler n checks
        /// for at least n entries and uses index n - 1.
        /// </summary>
        private void Playback_Faverite_3(object sender, RoutedEventArgs e)
        {
            if (Faverite_Data._Faverite_PathFilename_List.Count < 3) { return; }

            Etc.Record.wndPlayback playback = new Etc.Record.wndPlayback(this);
            playback.Show();
            playback.txtPlayback_PathFilename.Text = Faverite_Data._Faverite_PathFilename_List[2];
            playback.btPlayback_Click(new object(), new RoutedEventArgs());
        }

        /// <summary>
        /// Plays the path at index 3 when at least four paths are stored.
        /// </summary>
        private void Playback_Faverite_4(object sender, RoutedEventArgs e)
        {
            if (Faverite_Data._Faverite_PathFilename_List.Count < 4) { return; }

            Etc.Record.wndPlayback playback = new Etc.Record.wndPlayback(this);
            playback.Show();
            playback.txtPlayback_PathFilename.Text = Faverite_Data._Faverite_PathFilename_List[3];
            playback.btPlayback_Click(new object(), new RoutedEventArgs());
        }

        /// <summary>
        /// Plays the path at index 4 when at least five paths are stored.
        /// </summary>
        private void Playback_Faverite_5(object sender, RoutedEventArgs e)
        {
            if (Faverite_Data._Faverite_PathFilename_List.Count < 5) { return; }

            Etc.Record.wndPlayback playback = new Etc.Record.wndPlayback(this);
            playback.Show();
            playback.txtPlayback_PathFilename.Text = Faverite_Data._Faverite_PathFilename_List[4];
            playback.btPlayback_Click(new object(), new RoutedEventArgs());
        }


        /// <summary>
        /// Plays the path at index 5 when at least six paths are stored.
        /// </summary>
        private void Playback_Faverite_6(object sender, RoutedEventArgs e)
        {
            if (Faverite_Data._Faverite_PathFilename_List.Count < 6) { return; }

            Etc.Record.wndPlayback playback = new Etc.Record.wndPlayback(this);
            playback.Show();
            playback.txtPlayback_PathFilename.Text = Faverite_Data._Faverite_PathFilename_List[5];
            playback.btPlayback_Click(new object(), new RoutedEventArgs());
        }

        /// <summary>
        /// Plays the path at index 6 when at least seven paths are stored.
        /// </summary>
        private void Playback_Faverite_7(object sender, RoutedEventArgs e)
        {
            if (Faverite_Data._Faverite_PathFilename_List.Count < 7) { return; }

            Etc.Record.wndPlayback playback = new Etc.Record.wndPlayback(this);
            playback.Show();
            playback.txtPlayback_PathFilename.Text = Faverite_Data._Faverite_PathFilename_List[6];
            playback.btPlayback_Click(new object(), new RoutedEventArgs());
        }


        /// <summary>
        /// Plays the path at index 7 when at least eight paths are stored.
        /// </summary>
        private void Playback_Faverite_8(object sender, RoutedEventArgs e)
        {
            if (Faverite_Data._Faverite_PathFilename_List.Count < 8) { return; }

            Etc.Record.wndPlayback playback = new Etc.Record.wndPlayback(this);
            playback.Show();
            playback.txtPlayback_PathFilename.Text = Faverite_Data._Faverite_PathFilename_List[7];
            playback.btPlayback_Click(new object(), new RoutedEventArgs());
        }

        /// <summary>
        /// Plays the path at index 8 when at least nine paths are stored.
        /// </summary>
        private void Playback_Faverite_9(object sender, RoutedEventArgs e)
        {
            if (Faverite_Data._Faverite_PathFilename_List.Count < 9) { return; }

            Etc.Record.wndPlayback playback = new Etc.Record.wndPlayback(this);
            playback.Show();
            playback.txtPlayback_PathFilename.Text = Faverite_Data._Faverite_PathFilename_List[8];
            playback.btPlayback_Click(new object(), new RoutedEventArgs());
        }


        /// <summary>
        /// Plays the path at index 9 when at least ten paths are stored. Entries beyond the tenth
        /// have no handler in this window.
        /// </summary>
        private void Playback_Faverite_10(object sender, RoutedEventArgs e)
        {
            if (Faverite_Data._Faverite_PathFilename_List.Count < 10) { return; }

            Etc.Record.wndPlayback playback = new Etc.Record.wndPlayback(this);
            playback.Show();
            playback.txtPlayback_PathFilename.Text = Faverite_Data._Faverite_PathFilename_List[9];
            playback.btPlayback_Click(new object(), new RoutedEventArgs());
        }

        #endregion ■■■■■ [자주 쓰는 폴더 버튼] ■■■■■

    }

 }
