/*
 * Runs the ribbon buttons of the main window, which work on the file list in _FileInfo_List as two
 * lists kept aligned by index: the edited names and the originals. The buttons that change the
 * list edit both lists at the same index and then refresh the list view. Move, delete, sort and
 * the name-editing dialogs then save an undo/redo snapshot, and move and delete also log an entry
 * in the modify-history window. The execute button runs the rename in a progress window, either on
 * copies in the saving folder or on the source files in place, and then keeps, trims or clears the
 * list. The other buttons open helper windows, start side programs from the startup folder, or
 * hand folders and links to the shell.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using System.Windows.Interop;
using System.Diagnostics;

using EasyNamer.Etc.Modify_History;
using System.Collections.ObjectModel;


using System.Windows.Forms;

using Forms = System.Windows.Forms;//Tabcontrol와 충돌때문에 Windows.Forms를 Forms로 alias해서 사용



using System.Windows.Threading;

using System.Linq;




using EasyNamer.Data;
using EasyNamer.Etc;
using EasyNamer.Etc.Update;
using EasyNamer.Precess_File;
using EasyNamer.Etc.Undo_Redo;

namespace EasyNamer
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Moves the first selected row up one place in both lists, selects it again at its new
        /// index, logs the move and takes an undo snapshot. It does nothing on an empty list, when
        /// no row is selected, or when the row is already at the top.
        /// </summary>
        private void btUp_Click(object sender, RoutedEventArgs e)
        {
            if (lvName.Items.Count <= 0)
                return;


            try
            {
                // SelectedItems[0] is the first selected object, and IndexOf maps it back to its
                // row position. The rest of the method uses that position as the index into both
                // backing lists.
                if (lvName.SelectedItems.Count > 0)
                    _SelectedIndex_OfListview = lvName.Items.IndexOf(lvName.SelectedItems[0]);
                else
                    return;
            }
            catch
            { }



            if (_SelectedIndex_OfListview < 0)
                return;

            // Index 0 is the top row and has no place above it.
            if (_SelectedIndex_OfListview <= 0)
                return;


            // The item is read before RemoveAt, because RemoveAt shifts the later items down.
            // Example: index 3 is removed, then inserted at 2, so it swaps places with the item
            // that was at 2. The original list makes the same move, so the two stay index-aligned.
            ALSADEX_FileInfo alsaDex_FileInfo = _FileInfo_List._ALSADEX_FileInfo_List[_SelectedIndex_OfListview];
            _FileInfo_List._ALSADEX_FileInfo_List.RemoveAt(_SelectedIndex_OfListview);
            _FileInfo_List._ALSADEX_FileInfo_List.Insert(_SelectedIndex_OfListview - 1, alsaDex_FileInfo);
            ALSADEX_FileInfo ori_FileInfo = _FileInfo_List._Ori_ALSADEX_FileInfo_List[_SelectedIndex_OfListview];
            _FileInfo_List._Ori_ALSADEX_FileInfo_List.RemoveAt(_SelectedIndex_OfListview);
            _FileInfo_List._Ori_ALSADEX_FileInfo_List.Insert(_SelectedIndex_OfListview - 1, ori_FileInfo);

            // The view is rebuilt before SelectedIndex is set, so the index refers to the new
            // order. For a move from 3, row 2 now holds the moved file.
            Refresh_Listview_Data();
            lvName.SelectedIndex = _SelectedIndex_OfListview - 1;



            // The history text names the file by its new name (Dest_Filename_Extension) and not by
            // its original name.
            OneModifyHistory oneModifyHistory = new OneModifyHistory();

            oneModifyHistory._Kind = "작업이력";
            oneModifyHistory._Title = "올리기";
            oneModifyHistory._Contents = alsaDex_FileInfo.Dest_Filename_Extension + "을(를) 목록의 1단계 위로 이동하였습니다.";


            // The entry is stored first and the history list box is redrawn after it, so the new
            // entry shows at once.
            _Wnd_Modify_History.Save_OneModifyHistory_ToList(oneModifyHistory);
            _Wnd_Modify_History.Output_ModifyHistory_ToListbox();


            // The snapshot is taken after the change, so the undo manager's latest state includes
            // this move. Regulate_Enable_OfControl then updates the undo and redo controls on this
            // window.
            _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
            _UndoRedo_Manager.Regulate_Enable_OfControl(this);
        }







        /// <summary>
        /// Mirrors the up button: it moves the first selected row down one place in both lists,
        /// selects it again, logs the move and takes an undo snapshot.
        /// </summary>
        private void btDown_Click(object sender, RoutedEventArgs e)
        {
            if (lvName.Items.Count <= 0)
                return;


            try
            {
                if (lvName.SelectedItems.Count > 0)
                    _SelectedIndex_OfListview = lvName.Items.IndexOf(lvName.SelectedItems[0]);
                else
                    return;
            }
            catch
            { }



            if (_SelectedIndex_OfListview < 0)
                return;

            // The last row (Count - 1) cannot go lower. This guard also keeps Insert in range:
            // after RemoveAt the list has Count - 1 items, and index + 1 is at most that.
            if (_SelectedIndex_OfListview >= lvName.Items.Count - 1)
                return;




            ALSADEX_FileInfo alsaDex_FileInfo = _FileInfo_List._ALSADEX_FileInfo_List[_SelectedIndex_OfListview];
            // Example: rows A,B,C,D,E,F with D at index 3. RemoveAt(3) gives A,B,C,E,F, and
            // Insert(4, D) gives A,B,C,E,D,F, so D swaps places with E. The original list gets the
            // same move so the two lists stay aligned.
            _FileInfo_List._ALSADEX_FileInfo_List.RemoveAt(_SelectedIndex_OfListview);
            _FileInfo_List._ALSADEX_FileInfo_List.Insert(_SelectedIndex_OfListview + 1, alsaDex_FileInfo);
            ALSADEX_FileInfo ori_FileInfo = _FileInfo_List._Ori_ALSADEX_FileInfo_List[_SelectedIndex_OfListview];
            _FileInfo_List._Ori_ALSADEX_FileInfo_List.RemoveAt(_SelectedIndex_OfListview);
            _FileInfo_List._Ori_ALSADEX_FileInfo_List.Insert(_SelectedIndex_OfListview + 1, ori_FileInfo);

            Refresh_Listview_Data();
            // Index + 1 is where the moved row now sits in the rebuilt view.
            lvName.SelectedIndex = _SelectedIndex_OfListview + 1;



            OneModifyHistory oneModifyHistory = new OneModifyHistory();

            oneModifyHistory._Kind = "작업이력";
            oneModifyHistory._Title = "내리기";
            oneModifyHistory._Contents = alsaDex_FileInfo.Dest_Filename_Extension + "을(를) 목록의 1단계 아래로 이동하였습니다.";


            _Wnd_Modify_History.Save_OneModifyHistory_ToList(oneModifyHistory);
            _Wnd_Modify_History.Output_ModifyHistory_ToListbox();


            _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
            _UndoRedo_Manager.Regulate_Enable_OfControl(this);
        }




        /// <summary>
        /// The sort dialog is given this window. The list view is rebuilt and an undo snapshot
        /// taken only when the dialog returns true, so a cancelled sort leaves the undo history as
        /// it was.
        /// </summary>
        private void btSort_Click(object sender, RoutedEventArgs e)
        {
            wndSort wndSort = new wndSort(this);

            if (wndSort.ShowDialog().Value == true)
            {
                Refresh_Listview_Data();


                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);

            }
        }








        /// <summary>
        /// Deletes the selected rows from both lists. It then selects a neighbouring row, logs the
        /// deletion, takes an undo snapshot and updates the file count.
        /// </summary>
        private void btDeleteOne_Click(object sender, RoutedEventArgs e)
        {
            if (lvName.Items.Count <= 0)
                return;

            if (lvName.SelectedItems.Count <= 0)
                return;

            // The count is read once before the loop, because removing rows changes the live
            // SelectedItems collection.
            _SelectedItems_Count = lvName.SelectedItems.Count;

            for (int i = 0; i < _SelectedItems_Count; i++)
            {
                // Each pass reads SelectedIndex again, which gives the first selected row at that
                // moment. A negative value ends the method before the log entry and the snapshot.
                _SelectedIndex_OfListview = lvName.SelectedIndex;

                if (_SelectedIndex_OfListview < 0)
                    return;


                // Both lists lose the same index, so they stay aligned.
                _FileInfo_List._Ori_ALSADEX_FileInfo_List.RemoveAt(_SelectedIndex_OfListview);
                _FileInfo_List._ALSADEX_FileInfo_List.RemoveAt(_SelectedIndex_OfListview);


                Refresh_Listview_Data();



                // The selection is placed only on the last pass. Example: with five rows, deleting
                // index 4 leaves four rows, and since 4 >= 4, index 3 is selected. Deleting index
                // 1 selects index 1, which now holds the row that followed the removed one.
                if (i == _SelectedItems_Count - 1)
                {
                    if (_SelectedIndex_OfListview >= lvName.Items.Count)
                        lvName.SelectedIndex = lvName.Items.Count - 1;
                    else
                        lvName.SelectedIndex = _SelectedIndex_OfListview;

                }


            }


            OneModifyHistory oneModifyHistory = new OneModifyHistory();

            oneModifyHistory._Kind = "작업이력";
            oneModifyHistory._Title = "선택된 항목 삭제";
            oneModifyHistory._Contents = "리스트박스의 선택된 항목을 삭제하였습니다.";


            _Wnd_Modify_History.Save_OneModifyHistory_ToList(oneModifyHistory);
            _Wnd_Modify_History.Output_ModifyHistory_ToListbox();





            _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
            _UndoRedo_Manager.Regulate_Enable_OfControl(this);


            // The count is shown last, so it reflects all removals.
            Output_FileCount();
        }



        /// <summary>
        /// Empties both lists, refreshes the view, clears the history and resets undo/redo, so the
        /// cleared list cannot be undone. It is public, and the execute button also calls it when
        /// the clear-after-rename option is set.
        /// </summary>
        public void BtDeleteList_Click(object sender, RoutedEventArgs e)
        {
            _FileInfo_List._Ori_ALSADEX_FileInfo_List.Clear();
            _FileInfo_List._ALSADEX_FileInfo_List.Clear();

            Refresh_Listview_Data();

            BtSearch_Click();






            OneModifyHistory oneModifyHistory = new OneModifyHistory();

            oneModifyHistory._Kind = "작업이력";
            oneModifyHistory._Title = "모두 삭제";
            oneModifyHistory._Contents = "리스트박스의 모든 항목을 삭제하였습니다.";


            _Wnd_Modify_History.Delete_AllModifyHistory_FromList();
            //대부분 리스트가 초기화되면 자연적으로 작업이력리스트도 같이 초기화시키는 방법을 쓰기 때문에,
            // 이력삭제때문에 for문을 계속 반복하는 부분을 없애는 최적화를 위해 따로 작업이력 리스트를 클리어하는 방식을 사용하였습니다.
            // 리스트를 초기화하는 곳과 이력삭제하는 곳을 명확하게 분리할 수 있을 때 사용해야 합니다.




            _UndoRedo_Manager.Reset();
            // After Reset the enable state is worked out again, so the undo and redo controls
            // match the reset manager.
            _UndoRedo_Manager.Regulate_Enable_OfControl(this);


            Output_FileCount();
        }

        /// <summary>
        /// There is no separate search view; the list view is refreshed.
        /// </summary>
        private void BtSearch_Click()
        {
            Refresh_Listview_Data();
        }






        /// <summary>
        /// Hands the saving folder path, with a trailing backslash, to the shell, which opens the
        /// folder.
        /// </summary>
        private void btOpen_SavingFolder_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(Program_Setting.Dest_Saving_Path + "\\");
        }





        /// <summary>
        /// Runs the rename on the current list. Curr_State._Is_Rename_SrcFile picks the branch: No
        /// works on copies in the saving folder, Yes renames the source files in place, and any
        /// other value does nothing. Both progress windows are modal, so the code after ShowDialog
        /// runs only once the run window is closed.
        /// </summary>
        public void BtExecuteModify_Click(object sender, RoutedEventArgs e)
        {
            //원본 파일들을 변경하지 않고, 복사본을 만들어 변경해야 할 때


            if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.No)
            {
                wndProgress wndPro = new wndProgress(ProgressBarDataSource.FromCommon, _FileInfo_List);

                wndPro.ShowDialog();

                // The saving folder is opened only when this setting is on, and only after the
                // progress window has closed.
                if (Program_Setting.Is_Open_SavinfFolder)
                    Process.Start(Program_Setting.Dest_Saving_Path + "\\");


                if (Curr_State._Is_Clear_MainFileList_AfterRename)   //작업완료 후 파일리스트 지우기가 체크되어있는지 확인, XML 설정파일 로드때 확인하여 저장함.
                {
                    // In the copy branch the list is kept unless the clear option is set, and no
                    // undo snapshot is taken.
                    BtDeleteList_Click(new object(), new RoutedEventArgs());
                }



            }


            //원본 파일들을 변경해야 할 때






            else if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.Yes)
            {   //원본 파일 변경 옵션이 켜있는지 체크되어있는지 확인, XML 설정파일 로드때 확인하여 저장함.

                wndProgress_RenameSrc wndPro = new wndProgress_RenameSrc(ProgressBarDataSource.FromCommon, _FileInfo_List);
                wndPro.ShowDialog();



                // The stop check comes before clearing the list. A stopped run resets the flag so
                // the next run starts fresh, and returns keeping the list, without trimming it or
                // taking an undo snapshot.
                if (Curr_State._Is_Stopped_AllRename == true)
                {
                    Curr_State._Is_Stopped_AllRename = false;
                    return;
                }


                if (Curr_State._Is_Clear_MainFileList_AfterRename)   //작업완료 후 파일리스트 지우기가 체크되어있는지 확인, XML 설정파일 로드때 확인하여 저장함.
                {
                    // The return skips the trimming and the snapshot, so the cleared list and the
                    // reset undo state left by BtDeleteList_Click are the final state.
                    BtDeleteList_Click(new object(), new RoutedEventArgs());
                    return;
                }


                // The list is cut down to the renamed files only when the run was neither stopped
                // nor set to clear the list.
                Save_SuccessFileList_And_Refresh();
                //성공한 파일리스트만 ObservableCollection 컬렉션에 다시 저장하고, 리스트와 이력도 저장하고, 리스트박스 새로고침


                //SelectionChanged가 일어났을 때 컨트롤 활성화하면 다시 원복되기 때문에
                //BtExecuteModify_Click 실행 후 SelectionChanged에서 컨트롤 Off 상태를 실행시킴.
                Enable_Controls();




                // Items.Refresh makes the list view read its current items again after the
                // controls are enabled.
                lvName.Items.Refresh();


                // The snapshot records the trimmed list after the rename.
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);

            }


        }

        /// <summary>
        /// A second entry point for the same run. It forwards fresh arguments, which
        /// BtExecuteModify_Click does not read.
        /// </summary>
        public void BtExecuteModify2_Click(object sender, RoutedEventArgs e)
        {
            BtExecuteModify_Click(new object(), new RoutedEventArgs());
        }

        /// <summary>
        /// After an in-place rename the list keeps only the files that were renamed (each stands
        /// under its new name in its folder), and each row's new name becomes its original.
        /// </summary>
        private void Save_SuccessFileList_And_Refresh()
        {
            // The loop runs backwards, so RemoveAt(i) only shifts rows that have already been
            // checked. Example: with rows 0 to 3, removing row 2 moves row 3 down to 2, but the
            // next check is row 1, which did not move.
            for (int i = _FileInfo_List._ALSADEX_FileInfo_List.Count - 1; i >= 0; i--)
            {
                // The path joins the original folder (Ori_Path) with the new name and extension. A
                // row stays only if a file with its new name exists there; any other row is
                // removed from both lists at the same index.
                if (!File.Exists(_FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Ori_Path + "\\" + _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension))
                {
                    _FileInfo_List._ALSADEX_FileInfo_List.RemoveAt(i);
                    _FileInfo_List._Ori_ALSADEX_FileInfo_List.RemoveAt(i);
                }
            }
            // The sync runs after the trimming, so only the rows that were kept are synced.
            Sync_DestinationInfo_With_SourceInfo();

            OneModifyHistory oneModifyHistory = new OneModifyHistory();

            oneModifyHistory._Kind = "작업이력";
            oneModifyHistory._Title = "변경 저장";
            oneModifyHistory._Contents = "변경된 이름으로 원본 파일의 이름을 바꾸었습니다.";

            _Wnd_Modify_History.Save_OneModifyHistory_ToList(oneModifyHistory);
            _Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            // The view and the file count are refreshed last, so they show the trimmed list.
            Refresh_Listview_Data();
            Output_FileCount();
        }








        /// <summary>
        /// Starts Mouse_Wiggler.exe from the application's startup folder if that file exists.
        /// Otherwise it shows a message asking the user to put the program there under that exact
        /// file name. The else-if test is the negation of the first test.
        /// </summary>
        private void btRun_MouseWiggler_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\Mouse_Wiggler.exe"))
            {
                Process.Start(System.Windows.Forms.Application.StartupPath + "\\Mouse_Wiggler.exe");
            }

            else if (!File.Exists(System.Windows.Forms.Application.StartupPath + "\\Mouse_Wiggler.exe"))
            {
                System.Windows.MessageBox.Show("Mouse_Wiggler.exe 실행 파일을 찾지 못했습니다." +
                    "\n\n예시소프트의 마우스 무브어 Mouse Mover 프로그램을 유틸리티 탭에서 다운로드하여 이지네이머 폴더에‘Mouse_Wiggler.exe’이라는 이름으로 파일명을 변경하여 넣어주세요.", "이지네이머", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Same pattern as the launcher above, for mapkeyToMouse.exe in the startup folder.
        /// </summary>
        private void btRun_MapkeyToMouse_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\mapkeyToMouse.exe"))
            {
                Process.Start(System.Windows.Forms.Application.StartupPath + "\\mapkeyToMouse.exe");
            }

            else if (!File.Exists(System.Windows.Forms.Application.StartupPath + "\\mapkeyToMouse.exe"))
            {
                System.Windows.MessageBox.Show("mapkeyToMouse.exe 실행 파일을 찾지 못했습니다." +
                    "\n\n예시소프트의 키보드 단축키로 마우스를 쉽게 조작하는 키보드로 마우스 조종 프로그램 mapkeyToMouse를 유틸리티 탭에서 다운로드하여 이지네이머 폴더에‘mapkeyToMouse.exe’이라는 이름으로 파일명을 변경하여 넣어주세요.", "이지네이머", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }


        /// <summary>
        /// Same pattern as the launcher above, for mapkeyToKeybd.exe in the startup folder.
        /// </summary>
        private void btRun_MapkeyToKeybd_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\mapkeyToKeybd.exe"))
            {
                Process.Start(System.Windows.Forms.Application.StartupPath + "\\mapkeyToKeybd.exe");
            }

            else if (!File.Exists(System.Windows.Forms.Application.StartupPath + "\\mapkeyToKeybd.exe"))
            {
                System.Windows.MessageBox.Show("mapkeyToKeybd.exe 실행 파일을 찾지 못했습니다." +
                    "\n\n예시소프트의 단축키 및 리모콘 마우스에 할당자유入力 프로그램 mapkeyToKeybd를 유틸리티 탭에서 다운로드하여 이지네이머 폴더에‘mapkeyToKeybd.exe’이라는 이름으로 파일명을 변경하여 넣어주세요.", "이지네이머", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Same pattern as the launcher above, for mapkeyToCombin.exe in the startup folder.
        /// </summary>
        private void btRun_MapkeyToCombin_Click(object sender, RoutedEventArgs e)
        {
            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\mapkeyToCombin.exe"))
            {
                Process.Start(System.Windows.Forms.Application.StartupPath + "\\mapkeyToCombin.exe");
            }

            else if (!File.Exists(System.Windows.Forms.Application.StartupPath + "\\mapkeyToCombin.exe"))
            {
                System.Windows.MessageBox.Show("mapkeyToCombin.exe 실행 파일을 찾지 못했습니다." +
                    "\n\n예시소프트의 단축키 및 리모콘 마우스에 할당자유入力 프로그램 mapkeyToCombin를 유틸리티 탭에서 다운로드하여 이지네이머 폴더에‘mapkeyToCombin.exe’이라는 이름으로 파일명을 변경하여 넣어주세요.", "이지네이머", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }



        /// <summary>
        /// Needs at least one row in the list. It writes the auto file through Export_TextFile
        /// using this window, then starts Auto_Runner.exe from the startup folder with
        /// Program_Setting._Auto_PathFilename as its argument. The file is written first, so it
        /// exists when the runner starts.
        /// </summary>
        private void btRealtime_File_Rename_Click(object sender, RoutedEventArgs e)
        {
            if (_FileInfo_List._ALSADEX_FileInfo_List.Count <= 0)
            {
                System.Windows.MessageBox.Show("원본 파일들의 목록을 작성한 후 누르세요.");
                return;
            }


            EasyNamer.Etc.Export_Report.Export_TextFile export_TextFile = new EasyNamer.Etc.Export_Report.Export_TextFile();
            export_TextFile.Create_Auto_File(this);


            // Process.Start throws when the executable is missing or cannot start. The exception
            // text is shown and the method ends.
            try
            {
                Process.Start(System.Windows.Forms.Application.StartupPath + "\\Auto_Runner.exe", Program_Setting._Auto_PathFilename);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("실행 파일을 실행하지 못했습니다. \n 오류 내용 :" + ex.ToString());
            }
        }



        /// <summary>
        /// Needs at least one row in the list. It builds the Excel file from _FileInfo_List, then
        /// starts Virtual_Numpad.exe with _ToExcelModify_PathFilename_Xlsx as its argument if that
        /// program is in the startup folder. The Excel file is created whether or not the program
        /// is found.
        /// </summary>
        private void BtExportExcel_Modify_Click(object sender, RoutedEventArgs e)
        {
            if (_FileInfo_List._ALSADEX_FileInfo_List.Count <= 0)
            {
                System.Windows.MessageBox.Show("원본 파일들의 목록을 작성한 후 누르세요.");
                return;
            }


            EasyNamer.Etc.Export_Report.Export_ExcelFile export_ExcelFile = new EasyNamer.Etc.Export_Report.Export_ExcelFile();
            export_ExcelFile.Create_Excel_File(_FileInfo_List);


            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\Virtual_Numpad.exe"))
            {
                Process.Start(System.Windows.Forms.Application.StartupPath + "\\Virtual_Numpad.exe", Program_Setting._ToExcelModify_PathFilename_Xlsx);
            }
            else
            {
                System.Windows.MessageBox.Show("Virtual_Numpad.exe 실행 파일을 찾지 못했습니다." +
                    "\n\n예시소프트의 유틸리티 프로그램을 Virtual NumPad (예시소프트) 유틸리티 탭에서 다운로드하여 이지네이머 폴더에‘Virtual_Numpad.exe’이라는 이름으로 파일명을 변경하여 넣어주세요.");
            }
        }



        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            // Shutdown ends the whole application, not only this window.
            System.Windows.Application.Current.Shutdown();
        }




        /// <summary>
        /// Opens the clipboard-copy window modally and passes it this window.
        /// </summary>
        private void btCopy_SrcFilename_ToClipboard__Click(object sender, RoutedEventArgs e)
        {
            EasyNamer.ProcessFile_2.wndCopy_Filename_ToClipboard wnd = new EasyNamer.ProcessFile_2.wndCopy_Filename_ToClipboard(this);
            wnd.ShowDialog();
        }

        /// <summary>
        /// This handler and the next three each open a file-processing window modally, and some of
        /// them are passed this window. None of them refreshes the list or takes an undo snapshot
        /// afterwards.
        /// </summary>
        private void btZip_Rename_Click(object sender, RoutedEventArgs e)
        {
            EasyNamer.ProcessFile_2.wndZip_Rename wnd = new EasyNamer.ProcessFile_2.wndZip_Rename();
            wnd.ShowDialog();
        }

        private void btMoveFile_ToFolder_Click(object sender, RoutedEventArgs e)
        {
            EasyNamer.ProcessFile_2.wndMoveFile_ToFolder wnd = new EasyNamer.ProcessFile_2.wndMoveFile_ToFolder();
            wnd.ShowDialog();
        }

        private void btMoveFile_ToSameFolder_Click(object sender, RoutedEventArgs e)
        {
            EasyNamer.ProcessFile_2.wndMoveFile_ToFolder3 wnd = new EasyNamer.ProcessFile_2.wndMoveFile_ToFolder3(this);
            wnd.ShowDialog();
        }

        private void btMoveFile_ToFolder2_Click(object sender, RoutedEventArgs e)
        {
            EasyNamer.ProcessFile_2.wndMoveFile_ToFolder2 wnd = new EasyNamer.ProcessFile_2.wndMoveFile_ToFolder2();
            wnd.ShowDialog();
        }








        /// <summary>
        /// The options window is modal, and nothing on the main window is refreshed after it
        /// closes.
        /// </summary>
        private void btOption_Click(object sender, RoutedEventArgs e)
        {
            wndOption_Edit wndOption = new wndOption_Edit();
            wndOption.ShowDialog();
        }


        private void btShortcut_MainMenu_Click(object sender, RoutedEventArgs e)
        {
            EasyNamer.Etc.ShortCutKey.wndShortcut_Edit wndShortcut_Edit = new EasyNamer.Etc.ShortCutKey.wndShortcut_Edit(this);

            // The hotkey work runs only when the dialog returns true and _Is_Modified_Hotkey is
            // set. The order is: save to file, bind the hotkeys to commands again, then reload the
            // key and mouse routed events, so the reloaded events use the new bindings.
            if (wndShortcut_Edit.ShowDialog().Value == true)
            {
                if (_Is_Modified_Hotkey)
                {
                    //핫키 변경사항을 파일로 저장한다.
                    __Program_Setting_IO.Save_HotKey_ToFile();

                    //핫키와 핫키 기능(메소드)을 다시 연결한다.
                    Connect_HotKey_With_Command();

                    Load_CommandRoutedEvent_ForKey();

                    Load_CommandRoutedEvent_ForMouse();

                    // Clearing the flag after the reload means the next dialog starts with no
                    // pending change.
                    _Is_Modified_Hotkey = false;
                }
            }


        }



        /// <summary>
        /// Hands the data folder path to the shell, which opens the folder.
        /// </summary>
        private void btOpen_SettingFolder_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(Program_Setting.Basic_DataFolder_Path + "\\");
        }


        /// <summary>
        /// After a Yes answer, deletes the program's data folder with all its contents and closes
        /// the application. If the folder does not exist, nothing happens and no message is shown.
        /// </summary>
        private void btInitialize_AllSettings_Click(object sender, RoutedEventArgs e)
        {
            //이지네이머가 관리하는 데이터 폴더를 지우고 새로고침
            if (System.Windows.MessageBox.Show(
                            "프로그램이 아래의 폴더를 모두 초기 상태로 되돌립니다. \n\n개인적으로 추가한 파일이 프로그램 폴더 안에 있다면 모두 지워집니다. \n\n그래도 새로고침 하시겠습니까? \n\n" +
                            "새로고침 할 폴더 : \n", "이지네이머", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question)
                            == System.Windows.MessageBoxResult.Yes)
            {
                //폴더가 존재하면
                if (Directory.Exists(Program_Setting.Basic_DataFolder_Path))
                {
                    //폴더를 지우고
                    try
                    {
                        // The true argument makes the delete recursive; without it, a folder that
                        // is not empty would throw.
                        Directory.Delete(Program_Setting.Basic_DataFolder_Path, true);

                        System.Windows.MessageBox.Show("새로고침이 완료되었습니다.");

                        //정상적으로 종료되었다는 표시
                        _Is_Setting_Write_Success = true;

                        System.Windows.Application.Current.Shutdown();
                    }
                    catch (Exception ex)
                    {
                        // On failure the application is not shut down; the error text is shown and
                        // the user stays in the program.
                        System.Windows.MessageBox.Show("오류가 발생하였습니다. \n 오류 내용 :" + ex.ToString());
                    }
                }
            }

        }






        /// <summary>
        /// Show is non-modal, so the main window stays usable while the calculator window is open.
        /// </summary>
        private void btCalculateStringNum_Click(object sender, RoutedEventArgs e)
        {
            EasyNamer.Etc.Calculate_StringNum.wndCalculate_StringNumber wndCalculate_StringNumber = new EasyNamer.Etc.Calculate_StringNum.wndCalculate_StringNumber(this);
            wndCalculate_StringNumber.Show();
        }



        /// <summary>
        /// Shows the same history window instance that the other handlers write to, rather than
        /// creating a new one.
        /// </summary>
        private void btModifyHistory_Click(object sender, RoutedEventArgs e)
        {
            _Wnd_Modify_History.Show();
        }




        /// <summary>
        /// The record window is opened non-modally and is given this window.
        /// </summary>
        private void btRecord_Work_Click(object sender, RoutedEventArgs e)
        {
            EasyNamer.Etc.Record.wndRecord wndRecord = new EasyNamer.Etc.Record.wndRecord(this);
            wndRecord.Show();
        }

        /// <summary>
        /// The playback window is opened non-modally and is given this window.
        /// </summary>
        private void btPlayback_Work_Click(object sender, RoutedEventArgs e)
        {
            EasyNamer.Etc.Record.wndPlayback wndPlayback = new EasyNamer.Etc.Record.wndPlayback(this);
            wndPlayback.Show();
        }


        /// <summary>
        /// 재생목록을 선택하면, 재생창을 열어서 자동 재생함.
        /// 재생창을 여는 이유는 재생실패 했을 때 리스트박스에 바로 색상을 표시하여 사용자가 빠르게 확인할 수 있도록 하기 위해서.
        /// 재생창을 숨기면 재생 실패 항목의 리스트박스에 바로 표시할 수 가 없음.
        /// 재생창 안의 리스트박스에는 재생실패 확인하여 항목 색상을 바꾸는 코드가 들어있음.
        /// </summary>
        private void mnuRecentRecord_Gallery_SelectionChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Show is needed here instead of ShowDialog: ShowDialog would block until the window
            // closed, so the path would be set and playback started only after that.
            EasyNamer.Etc.Record.wndPlayback wndPlayback = new EasyNamer.Etc.Record.wndPlayback(this);
            wndPlayback.Show();

            var rg = e.OriginalSource as System.Windows.Controls.Ribbon.RibbonGallery;
            // The selected gallery item is read as a TextBlock, and its text is used as the path
            // of the recording to play.
            var selectedItem = rg.SelectedItem as TextBlock;

            wndPlayback.txtPlayback_PathFilename.Text = selectedItem.Text;
            // Calling the playback button handler directly starts playback with the path that was
            // just set.
            wndPlayback.btPlayback_Click(new object(), new RoutedEventArgs());
        }







        /// <summary>
        /// The report window gets the current file list and is shown modally.
        /// </summary>
        private void btExport_ToTextFile_Click(object sender, RoutedEventArgs e)
        {
            var wndETR = new EasyNamer.Etc.Export_Report.wndExportReport(_FileInfo_List);

            wndETR.ShowDialog();
        }

        /// <summary>
        /// The folder-listing export window is shown modally and is not given the file list.
        /// </summary>
        private void btExport_Filename_ToReport_Click(object sender, RoutedEventArgs e)
        {
            EasyNamer.Etc.Export_Report.wndExport_Filename_InFolder wnd = new EasyNamer.Etc.Export_Report.wndExport_Filename_InFolder();
            wnd.ShowDialog();
        }



        private void BtSitemap_Help_Click(object sender, RoutedEventArgs e)
        {
            // Opens the site help window modally.
            var wnd = new EasyNamer.Etc.wnddralaTra_Site();
            wnd.ShowDialog();
        }




        private void btHomepage_Click(object sender, RoutedEventArgs e)
        {
            // The shell opens the site address in the default browser.
            Process.Start("http://homepage.example/");
        }

        private void btBugReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The shell opens the mail link in the default mail program. If none can handle
                // it, the exception text is shown.
                Process.Start("mailto:contact@mail.example");
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }

        private void BtAbout_Help_Click(object sender, RoutedEventArgs e)
        {
            // Shows a fixed information message.
            System.Windows.MessageBox.Show("예시소프트\n\nTwitch TV 채팅 봇\n\n ");
        }



        private void btUpdateInfo_Click(object sender, RoutedEventArgs e)
        {
            // Passes __Check_Update._Update_Html, as it stands at the time of the click, to the
            // update info window.
            var wnd = new Etc.Update.wndUpdateInfo(__Check_Update._Update_Html);

            wnd.ShowDialog();
        }



        private void btProgramInfo_Click(object sender, RoutedEventArgs e)
        {
            // Opens the program info window modally.
            var wnd = new EasyNamer.Etc.wndProgram_Info();
            wnd.ShowDialog();
        }


        private void btDetermine_SavingFolder_Click(object sender, RoutedEventArgs e)
        {
            // The folder dialog opens at the current saving path. Only OK stores the new choice in
            // Program_Setting.Dest_Saving_Path and shows it in txtSavingPath, so Cancel leaves
            // both as they were.
            dlgFolder_Dest.SelectedPath = Program_Setting.Dest_Saving_Path;

            if (dlgFolder_Dest.ShowDialog() == Forms.DialogResult.OK)
            {
                Program_Setting.Dest_Saving_Path = dlgFolder_Dest.SelectedPath;

                txtSavingPath.Text = Program_Setting.Dest_Saving_Path;
            }
        }



        /// <summary>
        /// Same pattern as the sort button: the view is refreshed and an undo snapshot taken only
        /// when the replace dialog returns true.
        /// </summary>
        private void btReplace_String_Click(object sender, RoutedEventArgs e)
        {
           wndReplace_FileName_String wndReplace = new wndReplace_FileName_String(this);
            if (wndReplace.ShowDialog().Value == true)
            {
                Refresh_Listview_Data();

                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }









        /// <summary>
        /// Same pattern: the view is refreshed and a snapshot taken only when the add-at-start
        /// dialog returns true.
        /// </summary>
        private void btAdd_Start_String_Click(object sender, RoutedEventArgs e)
        {
            wndAdd_StartString wndAdd_StartString = new wndAdd_StartString(this);

            if (wndAdd_StartString.ShowDialog().Value == true)
            {
                Refresh_Listview_Data();

                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        /// <summary>
        /// Same pattern, for the add-at-end dialog.
        /// </summary>
        private void btAdd_Last_String_Click(object sender, RoutedEventArgs e)
        {
            wndAdd_LastString wndAdd_LastString = new wndAdd_LastString(this);

            if (wndAdd_LastString.ShowDialog().Value == true)
            {
                Refresh_Listview_Data();

                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        /// <summary>
        /// Same pattern, for the insert dialog.
        /// </summary>
        private void btInsert_String_Click(object sender, RoutedEventArgs e)
        {
            wndInsert_String wndInsert_String = new wndInsert_String(this);

            if (wndInsert_String.ShowDialog().Value == true)
            {
                Refresh_Listview_Data();

                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }


        /// <summary>
        /// Same pattern, for the move-string dialog.
        /// </summary>
        private void btMove_String_Click(object sender, RoutedEventArgs e)
        {
            EasyNamer.ProcessFile_2.wndMove_String wndMove_String = new EasyNamer.ProcessFile_2.wndMove_String(this);

            if (wndMove_String.ShowDialog().Value == true)
            {
                Refresh_Listview_Data();

                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }
    }
}
