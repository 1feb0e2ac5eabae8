/*
 * Shows each button's current hotkey in its tooltip, turns stored hotkey settings into WPF
 * modifier and key values, and handles the commands that fill, reset, undo and redo the rename
 * work list. The handlers that load paths share one order: pass the paths to
 * Add_NewFileInfo_ToList, turn on controls with Enable_Controls, refresh lvName, write one
 * modify-history entry, save an undo snapshot of _FileInfo_List, update the undo/redo buttons, and
 * show the file count. btUndo_Click and btRedo_Click step both the undo manager and the history
 * window, so the two stay in line only while each change writes one history entry and one
 * snapshot. Hotkey data is read from static lists on Hot_Key, indexed by hotkey number.
 */
using Syncfusion.Licensing;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Windows.Automation.Peers;
using EasyNamer.Etc;
using EasyNamer.Etc.ShortCutKey;
using System.Linq;

//=========================================================================================
namespace EasyNamer
{
    public partial class MainWindow : Window
    {
        //======================================================================================
        /// <summary>
        /// 로직에서 사용하는 단축키 정보를 화면에 출력함.
        /// 메뉴 버튼에 대한 툴팁에 출력하는 방식과 리본 버튼에 대한 툴팁에 출력하는 방식이 다르다.
        /// </summary>
        ///     
        private void Output_Hotkey_Info_To_ToolTip()
        {
            // Visits every hotkey number from zero up to one less than _Total_Hotkey_Count, and
            // the switch below ties each number to at most one button, so the Hot_Key lists must
            // hold at least _Total_Hotkey_Count entries.
            for (int keyNum = 0; keyNum < Etc.ShortCutKey.Hot_Key._Total_Hotkey_Count; keyNum++)
            {
                // Starts empty so that a disabled hotkey adds no key text to its tooltip.
                string txtHotkey = "";
                // The two checks are separate ifs on the same flag, and the first one only
                // re-assigns the empty text that is already there; a disabled hotkey therefore
                // keeps "", so a title becomes just the label plus a trailing space, and a
                // plain-ToolTip button gets an empty tooltip.
                if (Etc.ShortCutKey.Hot_Key._Enable_List[keyNum] == false)
                {
                    txtHotkey = "";
                }

                if (Etc.ShortCutKey.Hot_Key._Enable_List[keyNum] == true)
                {
                    // The returned text is joined straight after the label with no separator, so
                    // any spacing or brackets must come from the returned string itself.
                    txtHotkey = Etc.ShortCutKey.Hot_Key.Get_Hotkey_WithKeyNum(keyNum);
                }

                // Each case compares keyNum with a ShortCutKeyType value cast to int, so the enum
                // values must match the positions used in the Hot_Key lists; if they drift apart,
                // the wrong key text would land on a button without any error.
                switch (keyNum)
                {
                    case (int)ShortCutKeyType.Shortcut_AddFile:
                        // Worked example: with the hotkey disabled, txtHotkey is "", so the title
                        // is "파일 추가" followed by one space; with it enabled, the hotkey text sits
                        // between the label and that space.
                        this.btAddFile.ToolTipTitle = "파일 추가" + txtHotkey + " ";
                        // Buttons that have ToolTipTitle and ToolTipDescription get a fixed
                        // description here on every call, so these strings replace anything set at
                        // design time.
                        this.btAddFile.ToolTipDescription = "파일을 선택해 작업 파일목록에 추가한다.";
                        break;
                    case (int)ShortCutKeyType.Shortcut_AddFolder:
                        // The description uses "\r\n" to break the line, while btSort and
                        // btExecuteModify use "\n"; both are written as given.
                        this.btAddFolder1.ToolTipTitle = "폴더 추가" + txtHotkey + " ";
                        this.btAddFolder1.ToolTipDescription = "한개의 대상폴더를 선택해  \r\n" +
                                                               "작업 파일목록에 추가한다.";
                        break;
                    case (int)ShortCutKeyType.Shortcut_Undo:
                        // The undo and redo titles are refreshed here, but btUndo_Click and
                        // btRedo_Click do not change them.
                        this.btUndo.ToolTipTitle = "취소하기" + txtHotkey + " ";
                        this.btUndo.ToolTipDescription = "각 변경 단계를 거슬러 되돌린다.";
                        break;
                    case (int)ShortCutKeyType.Shortcut_Redo:
                        this.btRedo.ToolTipTitle = "다시하기" + txtHotkey + " ";
                        this.btRedo.ToolTipDescription = "각 변경 단계를 다시 진행한다.";
                        break;
                    case (int)ShortCutKeyType.Shortcut_Up:
                        this.btUp.ToolTipTitle = "위로 이동" + txtHotkey + " ";
                        this.btUp.ToolTipDescription = "선택한 파일/폴더를 한 칸 위로 이동한다.";
                        break;
                    case (int)ShortCutKeyType.Shortcut_Down:
                        this.btDown.ToolTipTitle = "아래로 이동" + txtHotkey + " ";
                        this.btDown.ToolTipDescription = "선택한 파일/폴더를 한 칸 아래으로 이동한다.";
                        break;
                    case (int)ShortCutKeyType.Shortcut_SortList:
                        // The sort description is split across two string literals that are joined
                        // at compile time.
                        this.btSort.ToolTipTitle = "리스트 정렬" + txtHotkey + " ";
                        this.btSort.ToolTipDescription = "오름차순/내림차순으로 리스트를 정렬한다.\n" +
                                                         "제일 왼쪽부터 차례대로 정렬한다.";
                        break;
                    case (int)ShortCutKeyType.Shortcut_SelectedDelete:
                        this.btDeleteOne.ToolTipTitle = "목록에서 제외" + txtHotkey + " ";
                        this.btDeleteOne.ToolTipDescription = "선택한 파일/폴더를 목록에서 제외시킨다.";
                        break;
                    case (int)ShortCutKeyType.Shortcut_AllDelete:
                        this.btDeleteAll.ToolTipTitle = "전부 제거" + txtHotkey + " ";
                        this.btDeleteAll.ToolTipDescription = "리스트의 파일/폴더를 전부 제거한다.";
                        break;
                    case (int)ShortCutKeyType.Shortcut_OpenSavingFolder:
                        this.btOpen_SavingFolder.ToolTipTitle = "폴더 열기" + txtHotkey + " ";
                        this.btOpen_SavingFolder.ToolTipDescription = "작업 파일이 있는 폴더를 윈도우 탐색기로 연다.";
                        break;
                    case (int)ShortCutKeyType.Shortcut_Run:
                        // The title gets the configured hotkey text, while the description text is
                        // fixed and is not built from txtHotkey.
                        this.btExecuteModify.ToolTipTitle = "변경 저장" + txtHotkey + " ";
                        this.btExecuteModify.ToolTipDescription = "대상화일의 변경된 이름을 실제로 저장한다.\n" +
                                                                  "단축키: Ctrl + S";
                        break;
                    case (int)ShortCutKeyType.Shortcut_Exit:
                        this.btExit.ToolTipTitle = "나가기" + txtHotkey + " ";
                        this.btExit.ToolTipDescription = "프로그램을 마침";
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtReplace_String:
                       // Buttons set through the plain ToolTip property get the hotkey text alone
                       // as the whole tooltip, which replaces any tooltip they had before this
                       // method ran.
                       this.btReplace_String.ToolTip = txtHotkey;
                       break;
                    case (int)ShortCutKeyType.Shortcut_BtAdd_Start_String:
                        this.btAdd_Start_String.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtAdd_Last_String:
                        this.btAdd_Last_String.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtDelete_All_String:
                        this.btDelete_String.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtDelete_Range_String1:
                        this.btDelete_Range_String1.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtDelete_Range_String2:
                        this.btDelete_Range_String2.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtSplit_String:
                        this.btSplit_String.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtAdd_Number:
                        this.btAdd_Number.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtChangeUpperLowerCase:
                        this.btChangeUpperLowerCase.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtChangeLocation:
                        this.btChangeLocation.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtLanguage_Translate:
                        // The control name is used exactly as it is declared on the window.
                        this.btLnaguage_Translatie.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtTitleToFilename:
                        this.btTitleToFilename.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtAdd_Folder_Before:
                        this.btAdd_Folder_Before.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtAdd_Folder_After:
                        this.btAdd_Folder_After.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtAdd_Extension:
                        this.btAdd_Extension.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtModify_Extension:
                        this.btModify_Extension.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtDelete_Extension:
                        this.btDelete_Extension.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtModify_Direct:
                        this.btModify_Direct.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtLoadFromExcel:
                        this.btLoadFromExcel.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtLoadFromTxt:
                        this.btLoadFromTxt.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_btInsert_String:
                        this.btInsert_String.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_btDateTime_ToFilename:
                        this.btDateTime_ToFilename.ToolTip = txtHotkey;
                        break;
                    // Case order does not matter to the switch, so these folder cases can sit
                    // among the ribbon-button cases without changing which button each number
                    // updates.
                    case (int)ShortCutKeyType.Shortcut_AddFolder_2:
                        this.btAddFolder2.ToolTipTitle = "하부 폴더" + txtHotkey + " ";
                        this.btAddFolder2.ToolTipDescription = "대상폴더의 하부폴더 목록을 한번의 대화상자로  " +
                                                               "작업 파일목록에 추가한다.";
                        break;
                    case (int)ShortCutKeyType.Shortcut_AddFolder_3:
                        // The title adds the hotkey text like the other menu buttons, and the
                        // description again uses "\r\n" for its line break.
                        this.btAddFolder3.ToolTipTitle = "폴더 다중지정" + txtHotkey +  " ";
                        this.btAddFolder3.ToolTipDescription = "대상 폴더를 다중으로 선택해  \r\n" +
                                                               "작업 파일목록에 추가한다.";
                        break;
                    case (int)ShortCutKeyType.Shortcut_btNum_ToDigitNum:
                        // From here on, the remaining cases again write only the hotkey text into
                        // ToolTip.
                        this.btNum_ToDigitNum.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_btMove_String:
                        this.btMove_String.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_btIncrease_Number:
                        this.btIncrease_Number.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_btProcess_Space:
                        this.btProcess_Space.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_btRegular_Expression:
                        this.btRegularExpression.ToolTip = txtHotkey;
                        break;
                    case (int)ShortCutKeyType.Shortcut_BtModify_Direct_2:
                        this.btModify_Direct_2.ToolTip = txtHotkey;
                        break;
                    // 나머지는 디자인 시 툴박스에서 직접 설정한다.
                    default:
                        // A hotkey number with no matching case is skipped without error, and the
                        // loop moves on to the next number.
                        break;
                }
            }
        }


        /// <summary>
        /// Builds the WPF ModifierKeys flags for one hotkey from the three Ctrl, Alt and Shift bool
        /// lists on Hot_Key, all read at the same index. hotkey_num must be a valid index in all
        /// three lists. Worked example: Ctrl true, Alt false and Shift true gives Control | Shift;
        /// all three false gives None.
        /// </summary>
        private ModifierKeys Get_ModifierKey_Combi(int hotkey_num)
        {
            // Each modifier starts as None, which has the value zero, so a modifier that is not
            // set adds nothing when the three values are ORed together.
            ModifierKeys ctrl_key = ModifierKeys.None;
            ModifierKeys alt_key = ModifierKeys.None;
            ModifierKeys shift_key = ModifierKeys.None;
            if (EasyNamer.Etc.ShortCutKey.Hot_Key._CombiKey_Ctrl_List[hotkey_num] == true)
            {
                ctrl_key = ModifierKeys.Control;
            }
            if (EasyNamer.Etc.ShortCutKey.Hot_Key._CombiKey_Alt_List[hotkey_num] == true)
            {
                alt_key = ModifierKeys.Alt;
            }
            if (EasyNamer.Etc.ShortCutKey.Hot_Key._CombiKey_Shift_List[hotkey_num] == true)
            {
                shift_key = ModifierKeys.Shift;
            }
            // Combines the three values with bitwise OR, which is why the result can hold any mix
            // of the three modifiers at once.
            return ctrl_key | alt_key | shift_key;
        }


        /// <summary>
        /// Turns the program's NormalKey value into the matching WPF Key value so that it can be
        /// used together with the ModifierKeys from Get_ModifierKey_Combi. Digits, letters A–Z,
        /// F1–F12, Insert, Home, End and Delete each have their own case.
        /// </summary>
        private Key Get_Key_Of_NormalKey(EasyNamer.Etc.ShortCutKey.NormalKey key_Enum)
        {
            // Key.A is the starting value and is what comes back for any NormalKey value without a
            // case below, so an unmatched value cannot be told apart from a real A.
            Key ret = Key.A;
            switch (key_Enum)
            {
                // The digits map to the main-row keys D0 to D9, not to NumPad0 to NumPad9, so a
                // number pressed on the numeric keypad does not produce these Key values.
                case EasyNamer.Etc.ShortCutKey.NormalKey.Number_0:
                    ret = Key.D0;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Number_1:
                    ret = Key.D1;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Number_2:
                    ret = Key.D2;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Number_3:
                    ret = Key.D3;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Number_4:
                    ret = Key.D4;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Number_5:
                    ret = Key.D5;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Number_6:
                    ret = Key.D6;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Number_7:
                    ret = Key.D7;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Number_8:
                    ret = Key.D8;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Number_9:
                    ret = Key.D9;
                    break;
                // The letters map one to one onto the WPF Key members of the same name.
                case EasyNamer.Etc.ShortCutKey.NormalKey.A:
                    ret = Key.A;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.B:
                    ret = Key.B;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.C:
                    ret = Key.C;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.D:
                    ret = Key.D;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.E:
                    ret = Key.E;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.F:
                    ret = Key.F;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.G:
                    ret = Key.G;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.H:
                    ret = Key.H;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.I:
                    ret = Key.I;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.J:
                    ret = Key.J;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.K:
                    ret = Key.K;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.L:
                    ret = Key.L;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.M:
                    ret = Key.M;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.N:
                    ret = Key.N;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.O:
                    ret = Key.O;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.P:
                    ret = Key.P;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Q:
                    ret = Key.Q;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.R:
                    ret = Key.R;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.S:
                    ret = Key.S;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.T:
                    ret = Key.T;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.U:
                    ret = Key.U;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.V:
                    ret = Key.V;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.W:
                    ret = Key.W;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.X:
                    ret = Key.X;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Y:
                    ret = Key.Y;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Z:
                    ret = Key.Z;
                    break;
                // Function keys F1 to F12 map to the WPF Key members of the same name.
                case EasyNamer.Etc.ShortCutKey.NormalKey.F1:
                    ret = Key.F1;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.F2:
                    ret = Key.F2;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.F3:
                    ret = Key.F3;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.F4:
                    ret = Key.F4;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.F5:
                    ret = Key.F5;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.F6:
                    ret = Key.F6;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.F7:
                    ret = Key.F7;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.F8:
                    ret = Key.F8;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.F9:
                    ret = Key.F9;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.F10:
                    ret = Key.F10;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.F11:
                    ret = Key.F11;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.F12:
                    ret = Key.F12;
                    break;
                // Insert, Home, End and Delete are the editing keys with their own cases; arrow
                // keys and other navigation keys have none and fall to default.
                case EasyNamer.Etc.ShortCutKey.NormalKey.Insert:
                    ret = Key.Insert;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Home:
                    ret = Key.Home;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.End:
                    ret = Key.End;
                    break;
                case EasyNamer.Etc.ShortCutKey.NormalKey.Delete:
                    ret = Key.Delete;
                    break;
                // Leaves ret at its starting value of Key.A.
                default:
                    break;
            }

            return ret;
        }


        //======================================================================================
        #region File drag & drop As Directory, File   <-  2022.7.4

        private void lvName_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts only drags that carry a FileDrop list, showing the copy cursor and marking
            // the event handled; for any other data the effects are left unchanged.
            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
            {
                // Copy is the effect that is shown; the dropped items are not moved, and their
                // paths are just read in lvName_Drop.
                e.Effects = DragDropEffects.Copy;
                e.Handled = true;
            }
        }


        /// <summary>
        /// A dropped item may be a file or a folder; both paths are passed unchanged to
        /// Add_NewFileInfo_ToList. As in the dialog handlers, a change-history entry is written
        /// before the undo snapshot.
        /// </summary>
        private void lvName_Drop(object sender, DragEventArgs e)
        {
            // Checks the format again because Drop can fire with data other than a file list, and
            // the string[] cast below is only valid for FileDrop.
            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
            {
                // 파일 및 폴더 Drag & Drop 한 정보 參照
                string[] Sources = (string[])e.Data.GetData(System.Windows.DataFormats.FileDrop);

                // 리스트
                Add_NewFileInfo_ToList(Sources);

                // 버튼 On
                Enable_Controls();

                // 목록 출력
                lvName.Items.Refresh();

                // 수정히스토리 출력 - Undo/Redo가 이력도 한 단계씩 옮기므로 함께 남김
                Etc.Modify_History.OneModifyHistory tempHistory = new Etc.Modify_History.OneModifyHistory();
                // Like the other handlers that load files, the entry kind is "새로변경", which is the
                // same kind as the dialog-based loads.
                tempHistory._Kind = "새로변경";
                tempHistory._Title = "끌어다 놓은 파일 추가함";
                tempHistory._Contents = "목록에 파일 및 폴더를 끌어다 놓아 추가했음.";
                // Saving adds the entry to the history list, and the next call redraws the
                // listbox, so both calls are needed for the new entry to appear.
                _Wnd_Modify_History.Save_OneModifyHistory_ToList(tempHistory);
                _Wnd_Modify_History.Output_ModifyHistory_ToListbox();

                // Undo-Redo 버퍼 저장
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
                // Runs after Save_CurrWork so that the undo and redo buttons are enabled or
                // disabled by the new snapshot count.
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);

                // 파일 갯수 출력
                Output_FileCount();
            }
        }

        #endregion


        /// <summary>
        /// 파일 선택대화상자를 열고 그 것으로 새로운 파일리스트를 생성한다. 
        /// 새 파일리스트를 보여줌으로써 정보의 초기화됨.
        /// WPF Style로 여러곳에서 사용하는 코드이므로 제일 먼저 작성한다.
        /// </summary>
        private void btAddFile_Click(object sender, RoutedEventArgs e)
        {
            // 대화상자에서 파일이 선택되면 하단부로 진행한다.
            if (dlgFile.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                // Only Cancel stops here; any other dialog result goes on to load
                // dlgFile.FileNames, and FileNames[0] below assumes that at least one file was
                // chosen.
                return;
            }

            // 리스트에 탐색된 파일정보 추가 -> 정보 초기화(새리스트 보여지는 효과)
            Add_NewFileInfo_ToList(dlgFile.FileNames);

            // 선택한 파일이 있는 디렉토리가 다음번에 초기 진입하는 디렉토리가 되도록 한다. - 편의성 증진
            Data.Program_Setting.Src_File_Path = Path.GetDirectoryName(dlgFile.FileNames[0]);

            // 버튼 On/Off
            Enable_Controls();

            // 목록 출력
            lvName.Items.Refresh();

            // 수정히스토리 출력
            Etc.Modify_History.OneModifyHistory tempHistory = new Etc.Modify_History.OneModifyHistory();
            // The history entry is written after the list has been rebuilt and before the undo
            // snapshot, which keeps the history and undo steps in step for btUndo_Click and
            // btRedo_Click.
            tempHistory._Kind = "새로변경";
            // The history text records that a new file selection resets the earlier changes.
            tempHistory._Title = "파일 선택함";
            tempHistory._Contents = "파일 선택 대화상자를 이용해 새롭게 파일을 선택했으니 기존 변경은 초기화되었음.";
            // Adds the entry to the history list and then redraws the listbox from it.
            _Wnd_Modify_History.Save_OneModifyHistory_ToList(tempHistory);
            _Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            // Undo-Redo 버퍼 저장
            _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
            // Called after the snapshot is saved, so the undo button becomes active once there is
            // an earlier state to return to.
            _UndoRedo_Manager.Regulate_Enable_OfControl(this);

            // 파일 갯수 출력
            Output_FileCount();
        }


        /// <summary>
        /// 폴더 선택대화상자를 열고 그 것으로 새로운 파일리스트를 생성한다. 
        /// 새 파일리스트를 보여줌으로써 정보의 초기화됨.
        /// WPF Style로 여러곳에서 사용하는 코드이므로 제일 먼저 작성한다.
        /// </summary>
        private void btAddFolder1_Click(object sender, RoutedEventArgs e)
        {
            //대화상자에서 폴더가 선택되면 하단부로 진행한다.
            if (dlgFolder_Src.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Holds the paths from Directory.GetFiles, which without a search option lists
                // only the files directly inside the chosen folder and returns neither subfolders
                // nor their files.
                string[] tempPaths_Files;                   // 파일 하나씩 정보 읽어오기


                // 대상 폴더하에 있는 모든 파일의 정보를 읽는다 
                tempPaths_Files = Directory.GetFiles(dlgFolder_Src.SelectedPath);

                // 파일 리스트에 추가
                Add_NewFileInfo_ToList(tempPaths_Files);

                // 대상 폴더하에 있는 선택된 폴더에 대한 정보를 갱신함
                Data.Program_Setting.Src_Folder_Path = dlgFolder_Src.SelectedPath;

                // 버튼 On/Off
                Enable_Controls();

                // 목록 출력
                lvName.Items.Refresh();

                // 수정히스토리 출력
                Etc.Modify_History.OneModifyHistory tempHistory = new Etc.Modify_History.OneModifyHistory();
                // The history entry for a single-folder load is written after the list refresh and
                // before the undo snapshot, as in the other load handlers.
                tempHistory._Kind = "새로변경";
                tempHistory._Title = "폴더의 파일 선택됨";
                tempHistory._Contents = "폴더 선택 대화상자(인터페이스가 별로지만 사용한 경험이 많아서 선택)로 새로 폴더를 선택했으니. \n" +
                                        "기존 변경은 초기화되었음.";
                // Adds the entry to the history list and redraws the history listbox.
                _Wnd_Modify_History.Save_OneModifyHistory_ToList(tempHistory);
                _Wnd_Modify_History.Output_ModifyHistory_ToListbox();

                // Undo-Redo 버퍼 저장
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
                // Updates the undo and redo buttons after the new snapshot has been stored.
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);

                // 파일 갯수 출력
                Output_FileCount();


                // 선택한 폴더 정보를 기록한다.
                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    // Work records are written only when recording is switched on. Each record
                    // keeps the folder count in _Int_List, followed by the folder paths in
                    // _String_List; for this single-folder dialog the count is always 1, which
                    // matches the layout that btAddFolder3_Click writes.
                    Etc.Record.OneRecord oneRecord = new Etc.Record.OneRecord();
                    oneRecord._Int_List.Add(1);
                    oneRecord._String_List.Add(dlgFolder_Src.SelectedPath);
                    __Record_Data._Record_List.Add(oneRecord);
                }
            }
        }


        /// <summary>
        /// 폴더 선택대화상자를 열고 그 것으로 새로운 파일리스트를 생성한다. 
        /// 새 파일리스트를 보여줌으로써 정보의 초기화됨.
        /// WPF Style로 여러곳에서 사용하는 코드이므로 제일 먼저 작성한다.
        /// </summary>
        private void btAddFolder3_Click(object sender, RoutedEventArgs e)
        {
            //대화상자에서 폴더가 선택되면 하단부로 진행한다.
            if (dlgFolder_Src_New.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Reused for each selected folder; each pass gets only the files at the top level
                // of that folder.
                string[] tempPaths_Files;                       // 파일 하나씩 정보 읽어오기

                // Calls Add_NewFileInfo_ToList once per folder, so files from several folders
                // build up in one list. If SelectedPaths is empty, the loop does nothing, but the
                // history entry and the undo snapshot below are still written.
                for (int i = 0; i < dlgFolder_Src_New.SelectedPaths.Length; i++)
                {
                    // 대상 폴더하에 있는 모든 파일의 정보를 읽는다 
                    tempPaths_Files = Directory.GetFiles(dlgFolder_Src_New.SelectedPaths[i]);

                    // 파일 리스트에 추가
                    Add_NewFileInfo_ToList(tempPaths_Files);
                }

                // 버튼 On/Off
                Enable_Controls();

                // 목록 출력
                lvName.Items.Refresh();

                // 수정히스토리 출력
                Etc.Modify_History.OneModifyHistory tempHistory = new Etc.Modify_History.OneModifyHistory();
                // The history entry is written once for the whole multi-folder selection, not once
                // per folder, so one undo step reverses all of the folders together.
                tempHistory._Kind = "새로변경";
                tempHistory._Title = "폴더의 파일 선택됨";
                tempHistory._Contents = "폴더 선택 대화상자(인터페이스가 별로지만 사용한 경험이 많아서 선택)로 새로 폴더를 선택했으니. \n" +
                                        "기존 변경은 초기화되었음.";
                // Adds the entry to the history list and redraws the history listbox.
                _Wnd_Modify_History.Save_OneModifyHistory_ToList(tempHistory);
                _Wnd_Modify_History.Output_ModifyHistory_ToListbox();

                // Undo-Redo 버퍼 저장
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
                // Updates the undo and redo buttons after the combined snapshot has been saved.
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);

                // 파일 갯수 출력
                Output_FileCount();


                // 선택한 폴더 정보를 기록한다.
                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    // Worked example: with three folders chosen, the record gets _Int_List [3] and
                    // _String_List holding the three paths in the order the dialog returned them.
                    Etc.Record.OneRecord oneRecord = new Etc.Record.OneRecord();
                    // The count goes in first so that the number of paths that follow can be read
                    // back from _Int_List.
                    oneRecord._Int_List.Add(dlgFolder_Src_New.SelectedPaths.Length);
                    for (int i = 0; i < dlgFolder_Src_New.SelectedPaths.Length; i++)
                    {
                        oneRecord._String_List.Add(dlgFolder_Src_New.SelectedPaths[i]);
                    }
                    // Adds the record only after all of the paths have been added to it.
                    __Record_Data._Record_List.Add(oneRecord);
                }
            }
        }


        /// <summary>
        /// FolderBrowser_CheckBox.dll을 참조하고 이 dll은 FolderBrowser_CheckBox project에서 참조를 위한 dll을 생성
        /// 대상 폴더를 선택하면 하부폴더를 checkbox로 보여줌.
        /// </summary>
        private void btAddFolder2_Click(object sender, RoutedEventArgs e)
        {
            // The dialog is given this window as its argument, and its result is read from
            // _Selected_PathFilename_Arr after it closes.
            EasyNamer.Etc.FolderBrowser_Checkbox_1.wndFolderBrowser_Checkbox folderDlg = new EasyNamer.Etc.FolderBrowser_Checkbox_1.wndFolderBrowser_Checkbox(this);
            // ShowDialog returns a nullable bool here, so both false and null skip the load.
            if (folderDlg.ShowDialog() == true)
            {
                // 리스트에 탐색된 파일정보 추가 -> 정보 초기화(새리스트 보여지는 효과)
                Add_NewFileInfo_ToList(folderDlg._Selected_PathFilename_Arr);

                // 버튼 On/Off
                Enable_Controls();

                // 목록 출력
                lvName.Items.Refresh();

                // 수정히스토리 출력
                Etc.Modify_History.OneModifyHistory tempHistory = new Etc.Modify_History.OneModifyHistory();
                // Uses the same history text as the folder-dialog loads, with a title that names
                // the subfolder selection.
                tempHistory._Kind = "새로변경";
                tempHistory._Title = "하부 폴더 파일 선택됨";
                tempHistory._Contents = "폴더 선택 대화상자(인터페이스가 별로지만 사용한 경험이 많아서 선택)로 새로 폴더를 선택했으니. \n" +
                                        "기존 변경은 초기화되었음.";
                // Adds the entry to the history list and redraws the history listbox.
                _Wnd_Modify_History.Save_OneModifyHistory_ToList(tempHistory);
                _Wnd_Modify_History.Output_ModifyHistory_ToListbox();

                // Undo-Redo 버퍼 저장
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
                // Updates the undo and redo buttons after the snapshot for the subfolder load.
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);

                // 파일 갯수 출력
                Output_FileCount();
            }
        }

        /// <summary>
        /// 리스트를 초기화 한다. 선택한 파일/폴더가 비워진다. 새 리스트를 보여준다.
        /// </summary>
        private void btOriginally_Click(object sender, RoutedEventArgs e)
        {
            // 현재 파일리스트의 수가 0이면 의미없음..
            if (_FileInfo_List._Ori_ALSADEX_FileInfo_List.Count <= 0)
                return;

            // 리스트 값 초기화
            for (int i = 0; i < _FileInfo_List._Ori_ALSADEX_FileInfo_List.Count; i++)
            {
                // Copies only the Dest_ fields of each item back from the _Ori list, at the same
                // index, so the list keeps its items and order while every pending rename is
                // dropped. The loop runs over the _Ori count, so _ALSADEX_FileInfo_List must have
                // at least that many items in the same order; the early return above covers the
                // empty list.
                _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Pure_Filename = _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Dest_Pure_Filename;
                _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension = _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path = _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Dest_Path;
                _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path_Filename = _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Dest_Path_Filename;
                // The destination creation time and last-write time are reset together with the
                // name fields, so any pending time change is dropped as well.
                _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Creation_Time = _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Dest_Creation_Time;
                _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_LastWriteTime_Time = _FileInfo_List._Ori_ALSADEX_FileInfo_List[i].Dest_LastWriteTime_Time;
            }

            // 목록 출력
            lvName.Items.Refresh();

            // 수정히스토리 출력
            Etc.Modify_History.OneModifyHistory tempHistory = new Etc.Modify_History.OneModifyHistory();
            // Written as its own history entry with an undo snapshot after it, so the reset can
            // itself be undone back to the renamed state.
            tempHistory._Kind = "새로변경";
            tempHistory._Title = "모든 수정변경 제거";
            tempHistory._Contents = "리스트에 대한 모든 수정변경 내용이 원본 파일명으로 돌아감. \n" +
                                    "리스트는 그대로임";
            // Adds the entry to the history list and redraws the history listbox.
            _Wnd_Modify_History.Save_OneModifyHistory_ToList(tempHistory);
            _Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            // Undo-Redo 버퍼 저장
            _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);
            // Updates the undo and redo buttons after the snapshot of the reset list is stored.
            _UndoRedo_Manager.Regulate_Enable_OfControl(this);

            // 파일 갯수 출력
            Output_FileCount();
        }

        
        /// <summary>
        /// Undo - 이전으로 돌아가기
        /// </summary>
        private void btUndo_Click(object sender, RoutedEventArgs e)
        {
            // Passes both the list view and the work list to the undo manager, and then updates
            // the buttons so that their state is worked out after the step has been taken.
            _UndoRedo_Manager.Undo(lvName, _FileInfo_List);
            // Placed after Undo so that the enable check sees the manager's new position.
            _UndoRedo_Manager.Regulate_Enable_OfControl(this);

            // 수정히스토리 임시 수정한 거 Undo
            _Wnd_Modify_History.Undo();

            // 파일 갯수 출력
            Output_FileCount();
        }


        /// <summary>
        /// Redo - 다시하기
        /// </summary>
        private void btRedo_Click(object sender, RoutedEventArgs e)
        {
            // Mirrors btUndo_Click: redoes the list step first, updates the buttons, then moves
            // the history window forward by one entry so that the history stays aligned with the
            // list.
            _UndoRedo_Manager.Redo(lvName, _FileInfo_List);
            // Placed after Redo so that the enable check sees the manager's new position.
            _UndoRedo_Manager.Regulate_Enable_OfControl(this);

            // 수정히스토리 임시 수정한 거 Redo
            _Wnd_Modify_History.Redo();

            // 파일 갯수 출력
            Output_FileCount();
        }

    }
}
