/*
 * Replays a saved sequence of rename operations from a record file against the main window's file
 * list, or hands the loaded records to a multi-folder window. On load it rebuilds the favourite
 * buttons from the shared Faverite_Data list, sets up the multi-select folder dialog and selects
 * the current-list mode. In current-list mode, btPlayback_Click checks the file's version and
 * loads its records into the main window's shared __Record_Data. It then dispatches each record in
 * order to the main window's rename helpers; many kinds first copy their options into the static
 * Curr_State, because the helper takes no argument for them. Afterwards it refreshes the list, may
 * close, updates the recent-file menu (capped at 10) and may trigger the real rename. Favourite
 * changes are only flagged while the window is open and are written once, in the Closing handler.
 */
using EasyNamer.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Navigation;
using System.Windows.Forms;
using WK.Libraries.BetterFolderBrowserNS;
using System.Diagnostics;
using System.Windows.Threading;
using EasyNamer.Etc.Record;

namespace EasyNamer.Etc.Record
{
    /// <summary>
    /// wndPlayback.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndPlayback : Window
    {
        /// <summary>
        /// Every replayed operation, refresh and menu update goes through this main window, so it
        /// must be set before any handler runs; the constructor is the only place that assigns it
        /// here.
        /// </summary>
        public MainWindow _Main_Window;

        // 즐겨 찾기(Faverite)를 저장해야 하는 지 판단하는 변수
        private Boolean Is_Save_Faverite = false;

        // 재생될 파일 경로들을 저장하는 변수
        public List<String> _SelectedFolder_Path_List = new List<String>();

        // 선택된 폴더 경로를 가져오는 다이얼로그 변수
        private WK.Libraries.BetterFolderBrowserNS.BetterFolderBrowser _FolderDialog = new WK.Libraries.BetterFolderBrowserNS.BetterFolderBrowser();

        /// <summary>
        /// The caller must pass the main window, because Window_Loaded and every button handler
        /// dereference _Main_Window without a null check.
        /// </summary>
        public wndPlayback(MainWindow main_window)
        {
            // Builds the XAML controls; the field assignment below does not depend on them, and
            // the Loaded handlers that fill the controls run later.
            InitializeComponent();
            
            this._Main_Window = main_window;
        }

        /// <summary>
        /// 리보코딩 파일 실행 창이 초기화될 때 발생하는 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Favourite buttons are rebuilt from the shared favourite list each time the window
            // loads, so favourites added in an earlier session appear here too.
            Add_Faverite_Control();
            Setting_FolderSelectDialog();
            // Current-list mode is the default on every load, whatever mode was used the last time
            // the window was open.
            Check_Radio_Only_CurrFiles();
        }

        /// <summary>
        /// 리보코딩 파일 실행 버튼 클릭 시 발생하는 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btPlayback_Click(object sender, RoutedEventArgs e)
        {
            // A fresh loader is created per click; it checks the version and fills the main
            // window's shared record data, which the replay loop below then reads.
            Record_IO _IO = new Record_IO();                // 레코드를 불러오기 위한 클래스
            // The clear runs before the version check, so a rejected or failed file leaves no
            // records from an earlier playback in the shared list.
            _Main_Window.__Record_Data._Record_List.Clear(); // 레코드 리스트 클리어

            // 버전이 맞지 않으면 메시지를 출력하고 리턴한다.
            if (_IO.Check_Version_OfRecordFile(txtPlayback_PathFilename.Text) == false)
            {
                // The message text comes from the language dictionary by key, so its wording
                // follows the current UI language.
                System.Windows.MessageBox.Show(MultiLanguageDef.DICT_CM["NE0135"]);
                return;
            }

            // >> 현재 파일 리보코딩 실행
            if (rbCurrList_Macro.IsChecked == true)
            {
                // 리보코딩 파일이 존재하면 리보코딩을 실행한다.
                if (_IO.Load_Record_FromFile(_Main_Window.__Record_Data, txtPlayback_PathFilename.Text, this._Main_Window) == true)
                {
                    // Records replay in stored order and each one changes the main window's
                    // current names, so a later record works on the result of the earlier ones;
                    // reordering records changes the final names.
                    for(int i = 0; i < _Main_Window.__Record_Data._Record_List.Count; i++)
                    {
                        // Only the kinds listed below do anything; a record whose kind has no case
                        // is skipped with no message.
                        switch(_Main_Window.__Record_Data._Record_List[i]._Record_Kind)
                        {
                            // >> 파일 추가
                            case RecordKind.Add_Folder:                     Add_Folder(_Main_Window.__Record_Data._Record_List[i]._String_List); break;

                            // >> 이름 변경
                            case RecordKind.Replace_FileName_String:        _Main_Window.__Function_FileInfo.Replace_Filename(_Main_Window.__Record_Data._Record_List[i]._String_List[0], _Main_Window.__Record_Data._Record_List[i]._String_List[1], this._Main_Window); break;
                            // For a direct string the text is in _String_List[0]; for the Excel
                            // source only _String_List[1] is used; any other add-string method
                            // adds nothing.
                            case RecordKind.Add_StartString: // 시작에 추가
                                if (_Main_Window.__Record_Data._Record_List[i]._Add_String_Method == AddStringMethod.Input_Direct)
                                {
                                    _Main_Window.__Function_FileInfo.Add_Start_String(_Main_Window.__Record_Data._Record_List[i]._String_List[0], _Main_Window);
                                }
                                // 엑셀에 있는 문자열을 추가하는 경우
                                else if (_Main_Window.__Record_Data._Record_List[i]._Add_String_Method == AddStringMethod.Load_FromExcel)
                                {
                                    _Main_Window.__Function_FileInfo.Add_Start_String_FromExcel(_Main_Window, _Main_Window.__Record_Data._Record_List[i]._String_List[1]);
                                }
                                break;

                            // Unlike the start-string case, the Excel branch here appends
                            // _String_List[0] first and then the Excel strings taken from
                            // _String_List[1], so both values end up at the end of the name.
                            case RecordKind.Add_LastString: // 끝에 추가
                                // 사용자가 입력한 문자열을 추가하는 경우
                                if (_Main_Window.__Record_Data._Record_List[i]._Add_String_Method == AddStringMethod.Input_Direct)
                                {
                                    _Main_Window.__Function_FileInfo.Add_Last_String(_Main_Window.__Record_Data._Record_List[i]._String_List[0], _Main_Window);
                                }
                                // 엑셀에 있는 문자열을 추가하는 경우
                                else if (_Main_Window.__Record_Data._Record_List[i]._Add_String_Method == AddStringMethod.Load_FromExcel)
                                {
                                    // 명칭을 구분지어 주기 위해
                                    _Main_Window.__Function_FileInfo.Add_Last_String(_Main_Window.__Record_Data._Record_List[i]._String_List[0], _Main_Window);

                                    // 엑셀 문자열 가져오기
                                    _Main_Window.__Function_FileInfo.Add_Last_String_FromExcel(_Main_Window, _Main_Window.__Record_Data._Record_List[i]._String_List[1]);
                                }
                                break;

                            // >> 문자열 삽입
                            case RecordKind.Insert_String:                                      

                                // 특정 위치에 삽입
                                if (_Main_Window.__Record_Data._Record_List[i]._Insert_Kind == InsertKind.Insert_Direct)
                                {
                                    // A direct insert uses _String_List[0] as the text and
                                    // _Int_List[0] as the position; the two automatic kinds below
                                    // need only the text.
                                    _Main_Window.__Function_FileInfo.Insert_String_IntoLocation(_Main_Window.__Record_Data._Record_List[i]._String_List[0], 
                                        _Main_Window.__Record_Data._Record_List[i]._Int_List[0], this._Main_Window);
                                }

                                // 단어와 앞 문자열 사이에 입력
                                else if (_Main_Window.__Record_Data._Record_List[i]._Insert_Kind == InsertKind.Insert_BeforeAuto)
                                {
                                    _Main_Window.__Function_FileInfo.Insert_String_IntoBeforeMiddle(_Main_Window.__Record_Data._Record_List[i]._String_List[0], this._Main_Window);
                                }

                                // 단어와 뒤 문자열 사이에 입력
                                else if (_Main_Window.__Record_Data._Record_List[i]._Insert_Kind == InsertKind.Insert_AfterAuto)
                                {
                                    _Main_Window.__Function_FileInfo.Insert_String_IntoAfterMiddle(_Main_Window.__Record_Data._Record_List[i]._String_List[0], this._Main_Window);
                                }
                                break;

                            // >> 문자열 이동
                            case RecordKind.Move_String:                                        

                                // 특정 위치에서 현재 위치로 이동
                                if (_Main_Window.__Record_Data._Record_List[i]._MoveStrinf_Kind == MoveStringKind.Standard_Digit)
                                {
                                    // The three stored integers are passed in stored order,
                                    // _Int_List[0] to [2]; a record saved with fewer than three
                                    // entries would throw here.
                                    _Main_Window.__Function_FileInfo.Move_String(_Main_Window.__Record_Data._Record_List[i]._Int_List[0], 
                                        _Main_Window.__Record_Data._Record_List[i]._Int_List[1], _Main_Window.__Record_Data._Record_List[i]._Int_List[2], this._Main_Window);
                                }

                                // 특정 문자 사이에서 다른 문자 사이로 이동
                                else if (_Main_Window.__Record_Data._Record_List[i]._MoveStrinf_Kind == MoveStringKind.Standard_Char)
                                {
                                    // The character-based move gets its location setting through
                                    // the shared Curr_State, not as an argument, so this
                                    // assignment sits before the call.
                                    Curr_State._MoveString_Location = _Main_Window.__Record_Data._Record_List[i]._MoveString_Location;
                                    _Main_Window.__Function_FileInfo.Move_String_SatndardChar(_Main_Window.__Record_Data._Record_List[i]._Int_List[0], 
                                        _Main_Window.__Record_Data._Record_List[i]._Int_List[1], _Main_Window.__Record_Data._Record_List[i]._String_List[0], this._Main_Window);
                                }
                                break;

                            // >> 한글만 삭제
                            case RecordKind.Delete_Hangul_Only:             _Main_Window.__Function_FileInfo.Delete_Hangul_Only(_Main_Window); break;
                          
                            // >> 영문자만 삭제 
                            case RecordKind.Delete_English_Only:          _Main_Window.__Function_FileInfo.Delete_English_Only(_Main_Window); break;
                           
                            // >> 특수문자만 삭제
                            case RecordKind.Delete_SpecialChar_Only:        _Main_Window.__Function_FileInfo.Delete_SpecialChar_Only(_Main_Window); break;
                            
                            // >> 이모지만 삭제
                            case RecordKind.Delete_Emoji_Only:              _Main_Window.__Function_FileInfo.Delete_Emoji_Only(_Main_Window); break;

                            // >> 숫자만 삭제
                            case RecordKind.Delete_Number_Only:             _Main_Window.__Function_FileInfo.Delete_AllNumber(_Main_Window); break;

                            // >> 사용자 문자열 삭제
                            case RecordKind.Delete_UserString_Only:         _Main_Window.__Function_FileInfo.Delete_UserString_Only(_Main_Window, _Main_Window.__Record_Data._Record_List[i]._String_List[0]); break;

                            // >> 공백 삭제
                            case RecordKind.Delete_AllSpace:                _Main_Window.__Function_FileInfo.Delete_AllSpace_Only(_Main_Window); break;
                            
                            // >> 전체 삭제
                            case RecordKind.Delete_All:                     _Main_Window.__Function_FileInfo.Delete_AllName_WithoutExtension(_Main_Window); break;

                            // >> 그것만 남기기 // 한글만 남기기
                            case RecordKind.Remain_Hangul_Only:             _Main_Window.__Function_FileInfo.Remain_Hangul_Only(_Main_Window); break; 
                            // >> 그것만 남기기 // 영문자만 남기기
                            case RecordKind.Remain_English_Only:            _Main_Window.__Function_FileInfo.Remain_English_Only(_Main_Window); break;
                            // >> 그것만 남기기 // 특수문자만 남기기
                            case RecordKind.Remain_SpecialChar_Only:        _Main_Window.__Function_FileInfo.Remain_SpecialChar_Only(_Main_Window); break;
                            // >> 그것만 남기기 // 이모지만 남기기
                            case RecordKind.Remain_Emoji_Only:              _Main_Window.__Function_FileInfo.Remain_Emoji_Only(_Main_Window); break;
                            // >> 그것만 남기기 // 숫자만 남기기
                            case RecordKind.Remain_Number_Only:             _Main_Window.__Function_FileInfo.Remain_Number_Only(_Main_Window); break;
                            // >> 그것만 남기기 // 사용자 문자열 남기기
                            case RecordKind.Remain_UserString_Only:         _Main_Window.__Function_FileInfo.Remain_UserString_Only(_Main_Window, _Main_Window.__Record_Data._Record_List[i]._String_List[0]); break;

                            // >> 구간 삭제
                            case RecordKind.Delete_Location:                

                                // Right and Reverse pick two different delete routines with the
                                // same two stored positions.
                                if (_Main_Window.__Record_Data._Record_List[i]._Standard_Count == StandardCount.Right)
                                {
                                    // Both directions pass _Int_List[0] and _Int_List[1]
                                    // unchanged; a StandardCount other than Right or Reverse
                                    // deletes nothing.
                                    _Main_Window.__Function_FileInfo.Delete_Location_WithoutExtension_1(_Main_Window.__Record_Data._Record_List[i]._Int_List[0],
                                        _Main_Window.__Record_Data._Record_List[i]._Int_List[1], _Main_Window);
                                }
                                else if (_Main_Window.__Record_Data._Record_List[i]._Standard_Count == StandardCount.Reverse)
                                {
                                    _Main_Window.__Function_FileInfo.Delete_Location_WithoutExtension_2(_Main_Window.__Record_Data._Record_List[i]._Int_List[0],
                                        _Main_Window.__Record_Data._Record_List[i]._Int_List[1], _Main_Window);
                                }
                                break;

                            // >> 구간 삭제
                             case RecordKind.Delete_Sequence:                _Main_Window.__Function_FileInfo.Delete_Sequence_WithoutExtension(_Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                                                  _Main_Window.__Record_Data._Record_List[i]._String_List[1], _Main_Window); break;

                            // >> 숫자 삭제
                             case RecordKind.Delete_Number:                 _Main_Window.__Function_FileInfo.Delete_AllNumber(_Main_Window); break;

                            // >> 숫자 남기기
                             case RecordKind.Remain_OnlyNumber:             _Main_Window.__Function_FileInfo.Leave_Number(_Main_Window); break;
                                
                            // >> 문자열 분리
                             case RecordKind.Split_String:                  _Main_Window.__Function_FileInfo.Split_String(_Main_Window, _Main_Window.__Record_Data._Record_List[i]._String_List[0], _Main_Window.__Record_Data._Record_List[i]._Split_Kind); break;

                            // >> 공백 처리
                             case RecordKind.Process_Space:
                                // The space-handling mode reaches Remove_Sapce only through
                                // Curr_State, since the call takes just the main window.
                                Curr_State._Space_Process_Kind = _Main_Window.__Record_Data._Record_List[i]._Process_Space_Kind;
                                _Main_Window.__Function_FileInfo2.Remove_Sapce(_Main_Window);
                                break;

                            // >> 숫자 추가
                             case RecordKind.Add_Number:
                                // The next four lines copy the recorded number options into
                                // Curr_State before Add_Number runs; only the values in the
                                // argument list travel as parameters.
                                Curr_State._AddNumber_Digit = _Main_Window.__Record_Data._Record_List[i]._Add_Number_Digit;
                                Curr_State._Digit_Count_Mode = _Main_Window.__Record_Data._Record_List[i]._Digit_Count_Mode;
                                Curr_State._AddNumber_Location = _Main_Window.__Record_Data._Record_List[i]._AddNumber_Location;
                                Curr_State._AddNumber_Kind = _Main_Window.__Record_Data._Record_List[i]._AddNumber_Kind;
                                // The arguments are not in stored order: _Int_List[2] goes first,
                                // then _Int_List[1], the string, and _Int_List[0] last, so each
                                // list slot must keep the meaning it had when the record was
                                // saved.
                                _Main_Window.__Function_FileInfo.Add_Number(_Main_Window.__Record_Data._Record_List[i]._Int_List[2], _Main_Window.__Record_Data._Record_List[i]._Int_List[1],
                                    _Main_Window.__Record_Data._Record_List[i]._String_List[0], _Main_Window.__Record_Data._Record_List[i]._Int_List[0], _Main_Window);
                                break;

                            // >> 숫자 증감
                             case RecordKind.Increase_Number:               
                                // The recorded increase location and the amount in _Int_List[0]
                                // are passed directly; this case does not touch Curr_State.
                                _Main_Window.__Function_FileInfo2.IncreaseDecrease_Num(_Main_Window, 
                                    _Main_Window.__Record_Data._Record_List[i]._Num_Increase_Location, _Main_Window.__Record_Data._Record_List[i]._Int_List[0]);
                                break;

                            // >> 대소문자 변환
                             case RecordKind.ChangeUpperLowerCase:
                                // The case-conversion choice is placed in Curr_State because
                                // Change_UpperLowerCase takes only the main window.
                                Curr_State._Change_UpperLower_Case = _Main_Window.__Record_Data._Record_List[i]._Change_UpperLower_Case;
                                _Main_Window.__Function_FileInfo.Change_UpperLowerCase(_Main_Window);
                                break;

                            // >> 문자 치환
                             case RecordKind.Change_Location:               _Main_Window.__Function_FileInfo.Exchange_Location(_Main_Window.__Record_Data._Record_List[i]._String_List[0].ToCharArray()[0], _Main_Window.__Record_Data._Record_List[i]._Int_List[0], _Main_Window); break;

                            // >> 문자열 치환
                             case RecordKind.Translate_String:
                                // All four stored strings, _String_List[0] to [3], are passed in
                                // order, so this kind's records must hold at least four strings.
                                _Main_Window.__Function_FileInfo2.Translate_String(_Main_Window, _Main_Window.__Record_Data._Record_List[i]._String_List[0], 
                                    _Main_Window.__Record_Data._Record_List[i]._String_List[1], _Main_Window.__Record_Data._Record_List[i]._String_List[2], _Main_Window.__Record_Data._Record_List[i]._String_List[3]);
                                break;

                            // >> 타이틀 값을 파일명으로
                             case RecordKind.TitleToFilename:
                                // The title-to-filename option is handed over through Curr_State
                                // before Set_Title_ToFilename runs.
                                Curr_State._Title_ToFilename = _Main_Window.__Record_Data._Record_List[i]._Title_To_Filename;
                                _Main_Window.__Function_FileInfo.Set_Title_ToFilename(_Main_Window);
                                break;

                            // >> 파일 생성&수정 날짜를 파일명으로
                             case RecordKind.FileTime_ToFilename:

                                // 파일 생성 시간
                                Curr_State._FileTime_ToFilename_Mode = _Main_Window.__Record_Data._Record_List[i]._FileTime_ToFilename_Mode;
                                // Both the mode and the location are copied into Curr_State; the
                                // mode is then read back from Curr_State to choose the branch
                                // below.
                                Curr_State._FileTimeToFilename_Location = _Main_Window.__Record_Data._Record_List[i]._FileTime_ToFilename_Location;

                                // A mode that is neither creation nor modification time copies the
                                // settings but renames nothing.
                                if (Curr_State._FileTime_ToFilename_Mode == FileTimeToFilenameMode.Creation_DateTime)
                                {
                                    // The display flag, the two stored strings and _Int_List[0] go
                                    // to the creation-time routine; the modification-time branch
                                    // below passes the same values to its own routine.
                                    _Main_Window.__Function_FileInfo.Translate_FileCreationTime_ToFilename(
                                        _Main_Window.__Record_Data._Record_List[i].Is_Display_Filename, _Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                        _Main_Window.__Record_Data._Record_List[i]._String_List[1], _Main_Window, _Main_Window.__Record_Data._Record_List[i]._Int_List[0]);
                                }

                                // 파일 수정 시간
                                else if(Curr_State._FileTime_ToFilename_Mode == FileTimeToFilenameMode.Modify_DateTime)
                                {
                                    _Main_Window.__Function_FileInfo.Translate_FileLastWriteTime_ToFilename(
                                       _Main_Window.__Record_Data._Record_List[i].Is_Display_Filename, _Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                       _Main_Window.__Record_Data._Record_List[i]._String_List[1], _Main_Window, _Main_Window.__Record_Data._Record_List[i]._Int_List[0]);
                                }
                                break;

                            // >> 일반 숫자를 자리수 숫자로 변환
                             case RecordKind.Change_ToDigitNum:             _Main_Window.__Function_FileInfo.Change_NormalNum_ToDigitNum(_Main_Window, _Main_Window.__Record_Data._Record_List[i]._Int_List[0]); break;

                            // >> 폴더명 추가 // 앞에 추가
                             case RecordKind.AddFolder_Before:              _Main_Window.__Function_FileInfo.Add_FolderName_ToStart(_Main_Window); break;
                            // >> 폴더명 추가 // 뒤에 추가
                             case RecordKind.AddFolder_After:               _Main_Window.__Function_FileInfo.Add_FolderName_ToLast(_Main_Window); break;

                            // 확장자에 관련된 리코딩
                             case RecordKind.Add_Extension:                 _Main_Window.__Function_FileInfo.Add_Extension(_Main_Window.__Record_Data._Record_List[i]._String_List[0], _Main_Window); break;
                             // Modify_Extension takes the new extension from _String_List[0], the
                             // same slot Add_Extension uses.
                             case RecordKind.Modify_Extension:              _Main_Window.__Function_FileInfo.Modify_Extension(_Main_Window.__Record_Data._Record_List[i]._String_List[0], _Main_Window); break;
                             // Removing the extension needs no stored values.
                             case RecordKind.Delete_Extension:              _Main_Window.__Function_FileInfo.Delete_Extension(_Main_Window); break;

                            // >>>>> 정규식 실행
                             case RecordKind.Regular_Expression:            _Main_Window.__Function_FileInfo2.Apply_RegularExpression(_Main_Window, _Main_Window.__Record_Data._Record_List[i]._String_List[0]); break;

                        }
                    }

                    // 창을 닫을 때를 체크
                    // 리보코딩 창을 닫을 때는 데이터 리프레시
                    if (Curr_State._Is_Close_LoadWindow_Playback == true)
                    {
                        // The list view is refreshed before Close, so the main window shows the
                        // replayed names whether or not this window stays open.
                        _Main_Window.Refresh_Listview_Data();
                        this.Close();
                    }
                    // 리보코딩 창을 닫지 않았을 때는 메인 윈도우 파일 정보만 리프레시
                    else if(Curr_State._Is_Close_LoadWindow_Playback == false)
                    {
                        // When the window stays open only the refresh happens, which lets the user
                        // replay another file straight away.
                        _Main_Window.Refresh_Listview_Data();
                    }

                    // 최근 파일 리스트에 추가
                    Add_RecentFile_ToMenuList();
                    // The menu is rebuilt from the recent-file list, so it runs after
                    // Add_RecentFile_ToMenuList to show the path just played at the top.
                    Refresh_RecentRecord_MenuList();

                    // 파일명 자동 변경 여부
                    if(Curr_State._Is_AutoFileRename_AtMacro == true)
                    {
                        // When automatic rename is on, this calls the main window's rename handler
                        // with a placeholder sender, applying the replayed names to the files
                        // right after playback.
                        _Main_Window.BtExecuteModify_Click(new object(), new RoutedEventArgs());
                    }
                }
            }
            // >> 폴더 리스트 리보코딩 실행
            else if (rbFolder_Macro.IsChecked == true)
            {
                // 폴더 리스트 리보코딩 실행을 위해 폴더 경로들을 맵핑해야 되는데 폴더가 없으면
                if(lbFolder.Items.Count <= 0)
                {
                    // Folder mode needs at least one folder in the list box; the check runs before
                    // loading, so an empty list never reads the record file.
                    System.Windows.MessageBox.Show(MultiLanguageDef.DICT_CM["NE0138"]);
                    // Focus moves to the folder button so the user can add a folder next.
                    btSelect_Folder.Focus();
                    return;
                }

                // In folder mode the records are only loaded here; no record is applied in this
                // window, and the loaded records stay in the main window's shared record data.
                if (_IO.Load_Record_FromFile(_Main_Window.__Record_Data, txtPlayback_PathFilename.Text, _Main_Window) == true)
                {
                    // The new window receives this window and the main window's file list.
                    wndPlayback_MultiFolder _wnd = new wndPlayback_MultiFolder(this, _Main_Window._FileInfo_List);
                    _wnd.Show();
                    // The window is collapsed instead of closed, so this instance stays alive for
                    // the multi-folder window it was passed to.
                    this.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 리보코딩 창을 닫을 때 발생하는 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wndPlayback_Closing(object sender, CancelEventArgs e)
        {
            // >> 프로그램 즐겨찾기 리스트 저장하기
            if (Is_Save_Faverite == true)
            {
                // Favourites are written only when an add or remove happened while this window was
                // open, so a window that only played files leaves the saved favourites untouched.
                _Main_Window.__Program_Setting_IO.Save_Faverate_OfProgram();
            }
        }

        /// <summary>
        /// 리보코딩 창을 닫기 위한 버튼 클릭 시 발생하는 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wndPlayback_btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing through this button still raises the Closing event, so pending favourite
            // changes are saved.
            this.Close();
        }

        /// <summary>
        /// 리보코딩 파일 경로를 찾기 위한 버튼 클릭 시 발생하는 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wndPlayback_btnPathFile_Click(object sender, RoutedEventArgs e)
        {
            // A WinForms dialog is used; its filter and default file name both come from the
            // language dictionary.
            System.Windows.Forms.OpenFileDialog fileDig = new System.Windows.Forms.OpenFileDialog();

            // 리보코딩 파일만 볼 수 있도록 필터 설정
            fileDig.Filter = MultiLanguageDef.DICT_CM["NE0099"];

            // 리보코딩 파일을 기본적으로 볼 수 있도록 파일가 의식 설정
            fileDig.FileName = MultiLanguageDef.DICT_CM["NE0154"];

            // If the user cancels, the path box keeps its previous text.
            if (fileDig.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only the path is stored here; the file is not opened until playback is clicked.
                txtPlayback_PathFilename.Text = fileDig.FileName;
            }
        }

        /// <summary>
        /// 즐겨찾기 추가를 위한 버튼 클릭 시 발생하는 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wndPlayback_btnAddFaverite_Click(object sender, RoutedEventArgs e)
        {
            // 파일 경로가 ""면 뭔가 이상함
            if (txtPlayback_PathFilename.Text == "")
            {
                // An empty path is rejected before the limit check, so an empty entry never
                // reaches the favourite list.
                System.Windows.MessageBox.Show(MultiLanguageDef.DICT_CM["NE0155"]);
                return;
            }

            // 즐겨찾기가 10개 이상이면 추가 불가 메시지
            if (Faverite_Data._Faverite_PathFilename_List.Count >= 10)
            {
                // The check is >= 10, so at most 10 favourites exist; adding the tenth passes, the
                // eleventh is refused. The same path can still be added more than once.
                System.Windows.MessageBox.Show(MultiLanguageDef.DICT_CM["NE0156"]);
                return;
            }

            // 즐겨찾기 리스트에 추가
            Faverite_Data._Faverite_PathFilename_List.Add(txtPlayback_PathFilename.Text);

            // 즐겨찾기 컨트롤 추가
            FaveriteControl _FaveControl = new FaveriteControl(txtPlayback_PathFilename.Text, this);
            // The control is appended at the same index as the list entry just added, keeping the
            // wrap panel's children in the same order as the favourite list; removal relies on
            // that.
            this.wrapFaverite.Children.Add(_FaveControl);

            // 즐겨찾기 저장
            Is_Save_Faverite = true;
        }

        /// <summary>
        /// 즐겨찾기 제거를 위한 버튼 클릭 시 발생하는 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wndPlayback_btnRemoveFaverite_Click(object sender, RoutedEventArgs e)
        {
            // 즐겨찾기가 없으면 리턴
            if (Faverite_Data._Faverite_PathFilename_List.Count <= 0)
            {
                // With no favourites there is nothing to remove, and no message is shown.
                return;
            }

            // 파일 경로가 ""면 뭔가 이상함
            if (txtPlayback_PathFilename.Text == "")
            {
                // An empty path cannot match any favourite, so the user is told instead of the
                // loop running.
                System.Windows.MessageBox.Show(MultiLanguageDef.DICT_CM["NE0157"]);
                return;
            }

            // 즐겨찾기 리스트에서 제거
            for (int i = 0; i < Faverite_Data._Faverite_PathFilename_List.Count; i++)
            {
                // The matching index is removed from both the favourite list and the wrap panel,
                // which is correct only while both hold the same items in the same order.
                if (txtPlayback_PathFilename.Text == Faverite_Data._Faverite_PathFilename_List[i])
                {
                    // 리스트 제거
                    Faverite_Data._Faverite_PathFilename_List.RemoveAt(i);

                    // 컨트롤 제거
                    this.wrapFaverite.Children.RemoveAt(i);

                    // 텍스트 박스 초기화
                    txtPlayback_PathFilename.Text = "";

                    // 즐겨찾기 저장
                    Is_Save_Faverite = true;
                }
            }
        }

        /// <summary>
        /// 폴더를 선택하기 위한 버튼 클릭 시 발생하는 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btSelect_Folder_Click(object sender, RoutedEventArgs e)
        {
            // The dialog allows several folders; each chosen path is appended with no duplicate
            // check, so choosing the same folder twice lists it twice.
            if (_FolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                for (int i = 0; i < _FolderDialog.SelectedPaths.Length; i++)
                {
                    _SelectedFolder_Path_List.Add(_FolderDialog.SelectedPaths[i]);
                }
                // The list box is rebuilt from the path list, so the two stay in the same order.
                Refresh_SelectFolderList();
            }
        }

        /// <summary>
        /// 폴더를 삭제하기 위한 버튼 클릭 시 발생하는 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDelete_Folder_Click(object sender, RoutedEventArgs e)
        {
            // 선택된 폴더가 없으면 리턴
            if (lbFolder.SelectedIndex < 0)
            {
                // With no selection SelectedIndex is -1, and the method returns before removing
                // anything.
                return;
            }

            // The list box mirrors _SelectedFolder_Path_List item for item, so its selected index
            // is also the index of the path to remove.
            _SelectedFolder_Path_List.RemoveAt(lbFolder.SelectedIndex);
            Refresh_SelectFolderList();
        }

        // 폴더 리스트를 숨김
        private void rbCurrList_Macro_Checked(object sender, RoutedEventArgs e)
        {
            // Hiding the folder grid and shrinking the window to 264 leaves only the current-list
            // controls on screen.
            gridFolder_List.Visibility = System.Windows.Visibility.Collapsed;
            Height = 264;
        }

        /// <summary>
        /// 폴더 리스트를 보이게 함
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbFolder_Macro_Checked(object sender, RoutedEventArgs e)
        {
            gridFolder_List.Visibility = System.Windows.Visibility.Visible;
            // The window grows to 434 to make room for the folder list that is now visible.
            Height = 434;
        }

        // 사이트 들어가는 링크
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // The hyperlink's own target in the event arguments is not used; the address opened is
            // dictionary entry NE0158, so it follows the current language.
            System.Diagnostics.Process.Start(MultiLanguageDef.DICT_CM["NE0158"]);
        }


        /// <summary>
        /// 폴더 다이얼로그 셋팅
        /// </summary>
        private void Setting_FolderSelectDialog()
        {
            // The dialog title comes from the language dictionary.
            _FolderDialog.Title = MultiLanguageDef.DICT_CM["NE0005"];
            // Multi-select lets one dialog pass add several folders at once.
            _FolderDialog.Multiselect = true;
        }

        /// <summary>
        /// 현재 파일만 라디오 버튼 체크해주는 함수
        /// </summary>
        private void Check_Radio_Only_CurrFiles()
        {
            // Sets the current-list option as the default choice each time the window loads.
            rbCurrList_Macro.IsChecked = true;
        }

        // 즐겨찾기 컨트롤 추가해주는 함수
        private void Add_Faverite_Control()
        {
            // The panel is cleared first so a repeated load does not add a second copy of each
            // favourite button.
            wrapFaverite.Children.Clear();
            for (int i = 0; i < Faverite_Data._Faverite_PathFilename_List.Count; i++)
            {
                // Each control gets this window as well as its path, so a favourite button can act
                // on this window.
                FaveriteControl _faverite_Control = new FaveriteControl(Faverite_Data._Faverite_PathFilename_List[i], this);
                this.wrapFaverite.Children.Add(_faverite_Control);
            }
        }

        /// <summary>
        /// Moves the path just played to the front of the main window's recent-record list and caps
        /// the list at 10 entries.
        /// </summary>
        public void Add_RecentFile_ToMenuList()
        {
            // Entries are TextBlocks so that the list can be added straight into the menu as
            // items.
            TextBlock _Temp_TextBlock;

            for (int i = 0; i < _Main_Window.__Record_Data._RecentRecordFile_List.Count; i++)
            {
                // Entries are matched by their Text, so an earlier entry for the same path is
                // taken out before it is inserted again at the front.
                if (this.txtPlayback_PathFilename.Text == _Main_Window.__Record_Data._RecentRecordFile_List[i].Text)
                {
                    _Main_Window.__Record_Data._RecentRecordFile_List.Remove(_Main_Window.__Record_Data._RecentRecordFile_List[i]);
                }
            }

            _Temp_TextBlock = new TextBlock();
            _Temp_TextBlock.Text = this.txtPlayback_PathFilename.Text;
            // Inserting at index 0 makes the most recently played file the first menu item.
            _Main_Window.__Record_Data._RecentRecordFile_List.Insert(0, _Temp_TextBlock);

            // At most one entry is trimmed per call: with 10 entries and a new path the insert
            // gives 11, and removing the last entry brings it back to 10, dropping the oldest.
            if (_Main_Window.__Record_Data._RecentRecordFile_List.Count > 10)
            {
                _Main_Window.__Record_Data._RecentRecordFile_List.RemoveAt(_Main_Window.__Record_Data._RecentRecordFile_List.Count - 1);
            }
        }

        /// <summary>
        /// Rebuilds the main window's recent-record menu from the shared list; it is public, so any
        /// caller that changes the list can refresh the menu with it.
        /// </summary>
        public void Refresh_RecentRecord_MenuList()
        {
            // The menu is cleared before refilling so each entry appears once and in list order.
            _Main_Window.mnuRecentRecord_PathFilename.Items.Clear();
            for (int i = 0; i < _Main_Window.__Record_Data._RecentRecordFile_List.Count; i++)
            {
                _Main_Window.mnuRecentRecord_PathFilename.Items.Add(_Main_Window.__Record_Data._RecentRecordFile_List[i]);
            }
        }

        // 선택된 폴더 리스트를 리스트 박스에 추가시키는 함수 
        private void Refresh_SelectFolderList()
        {
            // The list box is fully rebuilt from _SelectedFolder_Path_List after every change, so
            // the path list is the single source of its contents and order.
            this.lbFolder.Items.Clear();
            for(int i = 0; i < _SelectedFolder_Path_List.Count; i++)
            {
                this.lbFolder.Items.Add(_SelectedFolder_Path_List[i]);
            }
        }

        // 다중 폴더 리보코딩을 처리하는 함수
        private void Add_Folder(List<String> _folder_Path_List)
        {
            // Each recorded folder path is read in turn; files from all folders are added to the
            // same main-window list.
            for (int j = 0; j < _folder_Path_List.Count; j++)
            {
                String[] _file_list;

                // 폴더 경로내에 폴더가 있을 수 있기 때문에 모든 파일을 가져오기 위해 원하는 폴더까지 하나씩 파일을 가져와야 한다.
                // A recorded folder that has since been moved or deleted is reported and skipped.
                try
                {
                    // Directory.GetFiles with only a path returns the files directly in that
                    // folder, not those in its subfolders.
                    _file_list = Directory.GetFiles(_folder_Path_List[j]);
                }
                catch (DirectoryNotFoundException ex)
                {
                    // Only DirectoryNotFoundException is caught and reported; the loop then moves
                    // on, so the remaining folders are still added.
                    System.Windows.MessageBox.Show(ex.Message);
                    continue;
                }
                // The files found are passed to the main window, which adds them to its file list.
                _Main_Window.Add_NewFileInfo_ToList(_file_list);
            }

            // 메인윈도우 >> 작업 좀 했음
            _Main_Window.Enable_Controls();
            // The controls are enabled and the list view redrawn once, after all folders are
            // added, not once per folder.
            _Main_Window.lvName.Items.Refresh();

            // 메인윈도우 >> 현재 작업한 파일리스트 저장해놓기
            _Main_Window._UndoRedo_Manager.Save_CurrWork(_Main_Window._FileInfo_List);

            // 메인윈도우 >> 실행 취소 & 재실행 버튼 활성화/비활성화 여부
            _Main_Window._UndoRedo_Manager.Regulate_Enable_OfControl(_Main_Window);

            // 메인윈도우 >> 파일 개수 출력하기
            _Main_Window.Output_FileCount();
        }
    }
}
