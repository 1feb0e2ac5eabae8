/*
 * Replays a saved rename record over several folders, one folder at a time. For each folder it
 * loads that folder's files into the main window, replays the recorded steps on them, calls the
 * main window's execute handler and writes the folder to a result list. The folder paths and the
 * main window are both reached through the playback window given to the constructor.
 * mIndex_SelectedFolder picks the path handled next. Window_Loaded handles the first folder; each
 * later folder needs a click on btNext, allowed only while mMulti_State is Executing, until the
 * last path is done. Closing this window updates the playback window's recent-record menu, clears
 * the main window's file list and closes the playback window.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using EasyNamer.Data;

namespace EasyNamer.Etc.Record
{
    /// <summary>
    /// wndPlayback_MultiFolder.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndPlayback_MultiFolder : Window
    {
        /// <summary>
        /// Tells btNext_Click whether folders remain to process. Only equality checks use these
        /// values.
        /// </summary>
        private enum MultiMode_State
        {
            /// <summary>
            /// Zero, so the field holds Finish by default until Window_Loaded sets it; a btNext
            /// click before then returns at once.
            /// </summary>
            Finish = 0,
            Executing = 2
        }

        #region Private Field
        /// <summary>
        /// Set to Executing when Window_Loaded or btNext_Click finds another path after the current
        /// one, and to Finish once the last path has been handled.
        /// </summary>
        private MultiMode_State mMulti_State;
        /// <summary>
        /// Its original-name and renamed-name lists are cleared each time a new folder is loaded.
        /// </summary>
        private FileInfo_List mFileInfo_List;
        /// <summary>
        /// Source of the folder path list, the recent-record menu methods and the main window that
        /// does the renaming.
        /// </summary>
        private wndPlayback mWndPlayback;

        /// <summary>
        /// Index into the playback window's folder path list of the folder to process next. It
        /// starts at 0, so Window_Loaded handles the first path, and it is raised by one after each
        /// folder while another path remains.
        /// </summary>
        private int mIndex_SelectedFolder;
        #endregion

        #region Constructor
        /// <summary>
        /// Only stores the two references; no folder is read until the window has loaded.
        /// </summary>
        public wndPlayback_MultiFolder(wndPlayback wnd_playback, FileInfo_List fileinfo_list)
        {
            InitializeComponent();

            this.mWndPlayback = wnd_playback;
           
            this.mFileInfo_List = fileinfo_list;
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Processes the first folder without a click. Add_SelectedFolderList must run before
        /// SelectedIndex is set so the list box has items to select. The replay must run after
        /// UpdateSelectedFiles so it sees the new folder's files. Execute_Modify comes last, after
        /// the recorded steps are applied. The folder path list must hold at least one entry,
        /// because index 0 is read here.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Add_SelectedFolderList();
            UpdateSelectedFiles();
            Replay_Current_SavedRecord_File();
            this.lbSrcFolder.SelectedIndex = this.mIndex_SelectedFolder;

            Execute_Modify();
            
            // The path is read before the index is raised below, so the log names the folder just
            // processed.
            this.lbResult.Items.Add(this.mWndPlayback._SelectedFolder_Path_List[this.mIndex_SelectedFolder] + Properties.Resources.DOC_EXECUTETEXT);
            this.lbResult.Items.Add(Properties.Resources.LINE_EQUAL);
            this.lbResult.Items.Add(Properties.Resources.DOC_RESULTRENAMETEXT);
            // The first folder's log block ends with the warning text, while later folders'
            // blocks, written in btNext_Click, end with the finished text instead.
            this.lbResult.Items.Add(Properties.Resources.DOC_RESULTRENAMETEXT_WARNING);
            this.lbResult.Items.Add(Properties.Resources.LINE_EQUAL);

            // With three paths: the load handles index 0, and 0 < 2 raises the index to 1 and sets
            // Executing. With a single path, 0 < 0 is false, so the finished message shows at once
            // and btNext never does anything.
            if (this.mIndex_SelectedFolder < this.mWndPlayback._SelectedFolder_Path_List.Count - 1)
            {
                ++this.mIndex_SelectedFolder;
                this.mMulti_State = MultiMode_State.Executing;
            }
            else
            {
                MessageBox.Show(Properties.Resources.DOC_FINISHED_MULTIFOLDERS_BACKUP);
                this.mMulti_State = MultiMode_State.Finish;
            }
        }
        /// <summary>
        /// Repeats the load-time steps for the folder at the current index, minus filling the
        /// folder list box, which is already filled.
        /// </summary>
        private void btNext_Click(object sender, RoutedEventArgs e)
        {
            // After the last folder, or before the window has loaded, the state is Finish and
            // clicks are ignored.
            if (this.mMulti_State != MultiMode_State.Executing)
            {
                return;
            }
            
            UpdateSelectedFiles();
            Replay_Current_SavedRecord_File();
            this.lbSrcFolder.SelectedIndex = this.mIndex_SelectedFolder;

            Execute_Modify();

            this.lbResult.Items.Add(this.mWndPlayback._SelectedFolder_Path_List[this.mIndex_SelectedFolder] + Properties.Resources.DOC_EXECUTETEXT);
            this.lbResult.Items.Add(Properties.Resources.LINE_EQUAL);
            this.lbResult.Items.Add(Properties.Resources.DOC_RESULTRENAMETEXT);
            this.lbResult.Items.Add(Properties.Resources.DOC_FINISHED);
            this.lbResult.Items.Add(Properties.Resources.LINE_EQUAL);

            // With three paths, the first click handles index 1 and raises it to 2. The second
            // click handles index 2, and 2 < 2 is false, so it falls through to the finished
            // message.
            if (this.mIndex_SelectedFolder < this.mWndPlayback._SelectedFolder_Path_List.Count - 1)
            {
                ++this.mIndex_SelectedFolder;
                return;
            }
            MessageBox.Show(Properties.Resources.DOC_FINISHED_MULTIFOLDERS_BACKUP);
            // From here on every btNext click returns at the guard.
            this.mMulti_State = MultiMode_State.Finish;
        }
        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The recent-record menu is updated before the main list is cleared and the playback
        /// window closed. Closing the playback window ends the multi-folder run, whichever folder
        /// was reached.
        /// </summary>
        private void wndPlayback_MultiFolder_Closing(object sender, CancelEventArgs e)
        {
            this.mWndPlayback.Add_RecentFile_ToMenuList();
            this.mWndPlayback.Refresh_RecentRecord_MenuList();

            // Main 창의 파일명 목록을 모두 제거
            this.mWndPlayback._Main_Window.BtDeleteList_Click(new object(), new RoutedEventArgs());

            // 재생창 닫기
            this.mWndPlayback.Close();
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Adds the paths in list order, so list box index i shows path i. That match lets
        /// SelectedIndex = mIndex_SelectedFolder highlight the folder being processed.
        /// </summary>
        private void Add_SelectedFolderList()
        {
            for (int i = 0; i < this.mWndPlayback._SelectedFolder_Path_List.Count; ++i)
            {
                this.lbSrcFolder.Items.Add(this.mWndPlayback._SelectedFolder_Path_List[i]);
            }
        }
        /// <summary>
        /// Empties both name lists of the FileInfo_List given to the constructor, so the previous
        /// folder's entries are not kept. It then hands the current folder's files to the main
        /// window.
        /// </summary>
        private void UpdateSelectedFiles()
        {
            // Old 파일명들을 모두 리셋함
            this.mFileInfo_List._Ori_ALSADEX_FileInfo_List.Clear();

            // Rename파일명들을 모두 리셋함
            this.mFileInfo_List._ALSADEX_FileInfo_List.Clear();

            // Directory.GetFiles without a pattern returns the full paths of the files directly in
            // the folder, not of its subfolders. It throws DirectoryNotFoundException if the
            // folder no longer exists, and this method does not catch it.
            string[] selected_folder_files = Directory.GetFiles(this.mWndPlayback._SelectedFolder_Path_List[this.mIndex_SelectedFolder]);
            this.mWndPlayback._Main_Window.Add_NewFileInfo_ToList(selected_folder_files);
        }
        /// <summary>
        /// Walks the main window's record list in stored order and calls the matching rename
        /// function on the main window for each record. Each record carries its values in
        /// _String_List and _Int_List, and which indexes are read depends on the kind. Some kinds
        /// first copy a recorded setting into Curr_State and then call a function that takes no
        /// argument for it.
        /// </summary>
        private void Replay_Current_SavedRecord_File()
        {
            for (int i = 0; i < this.mWndPlayback._Main_Window.__Record_Data._Record_List.Count; ++i)
            {
                // The switch has no default, so a record whose kind matches no case is skipped.
                switch (this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Record_Kind)
                {
                    // 파일명 교체 처리
                    case RecordKind.Replace_FileName_String:
                        {
                            // Reads the first two strings of the record as the two arguments, so a
                            // replace record must hold at least two strings.
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Replace_Filename(
                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[1],
                                this.mWndPlayback._Main_Window);
                            break;
                        }

                    // Start String 추가
                    case RecordKind.Add_StartString:
                        {
                            // Add_Start_String always runs with the first string. For records
                            // loaded from Excel, the Excel version runs as well, with the second
                            // string as its argument.
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Add_Start_String(
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                this.mWndPlayback._Main_Window);
                            // 엑셀에 있는 문자열을 추가하는 경우, 목록 재생과 같이 엑셀 파일에서 가져옴
                            if (this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Add_String_Method == AddStringMethod.Load_FromExcel)
                                this.mWndPlayback._Main_Window.__Function_FileInfo.Add_Start_String_FromExcel(this.mWndPlayback._Main_Window, this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[1]);
                            break;
                        }

                    // Last String 추가
                    case RecordKind.Add_LastString:
                        {
                            // Same pattern as the start-string case: the plain call always runs,
                            // and the Excel call follows only for Load_FromExcel records, taking
                            // the second string.
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Add_Last_String(
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                this.mWndPlayback._Main_Window);
                            // 엑셀에 있는 문자열을 추가하는 경우, 목록 재생과 같이 엑셀 파일에서 가져옴
                            if (this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Add_String_Method == AddStringMethod.Load_FromExcel)
                                this.mWndPlayback._Main_Window.__Function_FileInfo.Add_Last_String_FromExcel(this.mWndPlayback._Main_Window, this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[1]);
                            break;
                        }

                    // 문자열을 파일명에 삽입
                    case RecordKind.Insert_String:
                        {
                            // Direct insertion also passes the first integer to the insert call;
                            // the before and after kinds pass only the string. An insert record of
                            // any other kind does nothing.
                            if (this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Insert_Kind == InsertKind.Insert_Direct)
                            {
                                this.mWndPlayback._Main_Window.__Function_FileInfo.Insert_String_IntoLocation(
                                                    this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[0],
                                                    this.mWndPlayback._Main_Window);
                            }
                            else if (this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Insert_Kind == InsertKind.Insert_BeforeAuto)
                            {
                                this.mWndPlayback._Main_Window.__Function_FileInfo.Insert_String_IntoBeforeMiddle(
                                                    this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                    this.mWndPlayback._Main_Window);
                            }
                            else if (this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Insert_Kind == InsertKind.Insert_AfterAuto)
                            {
                                this.mWndPlayback._Main_Window.__Function_FileInfo.Insert_String_IntoAfterMiddle(
                                                    this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                    this.mWndPlayback._Main_Window);
                            }
                            break;
                        }

                    // 문자열 옮김
                    case RecordKind.Move_String:
                        {
                            // Standard_Digit uses three integers, while Standard_Char uses two
                            // integers and a string; any other kind is skipped.
                            if (this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._MoveStrinf_Kind == MoveStringKind.Standard_Digit)
                            {
                                this.mWndPlayback._Main_Window.__Function_FileInfo.Move_String(
                                                    this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[0],
                                                    this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[1],
                                                    this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[2],
                                                    this.mWndPlayback._Main_Window);
                            }
                            else if (this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._MoveStrinf_Kind == MoveStringKind.Standard_Char)
                            {
                                // The recorded location is stored in Curr_State before the call,
                                // which is not given it as an argument.
                                Curr_State._MoveString_Location = this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._MoveString_Location;
                                this.mWndPlayback._Main_Window.__Function_FileInfo.Move_String_SatndardChar(
                                                    this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[0],
                                                    this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[1],
                                                    this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                    this.mWndPlayback._Main_Window);
                            }
                            break;
                        }

                    case RecordKind.Delete_Hangul_Only:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Delete_Hangul_Only(this.mWndPlayback._Main_Window);
                            break;
                        }
                    case RecordKind.Delete_English_Only:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Delete_English_Only(this.mWndPlayback._Main_Window);
                            break;
                        }
                    case RecordKind.Delete_SpecialChar_Only:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Delete_SpecialChar_Only(this.mWndPlayback._Main_Window);
                            break;
                        }
                    case RecordKind.Delete_Emoji_Only:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Delete_Emoji_Only(this.mWndPlayback._Main_Window);
                            break;
                        }
                    case RecordKind.Delete_Number_Only:
                        {
                            // Both Delete_Number_Only here and Delete_Number further down call
                            // Delete_AllNumber.
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Delete_AllNumber(this.mWndPlayback._Main_Window);
                            break;
                        }
                    case RecordKind.Delete_UserString_Only:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Delete_UserString_Only(this.mWndPlayback._Main_Window,
                                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0]);
                            break;
                        }
                    case RecordKind.Delete_AllSpace:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Delete_AllSpace_Only(this.mWndPlayback._Main_Window);
                            break;
                        }
                    case RecordKind.Delete_All:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Delete_AllName_WithoutExtension(this.mWndPlayback._Main_Window);
                            break;
                        }
                    case RecordKind.Remain_Hangul_Only:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Remain_Hangul_Only(this.mWndPlayback._Main_Window);
                            break;
                        }
                    case RecordKind.Remain_English_Only:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Remain_English_Only(this.mWndPlayback._Main_Window);
                            break;
                        }
                    case RecordKind.Remain_SpecialChar_Only:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Remain_SpecialChar_Only(this.mWndPlayback._Main_Window);
                            break;
                        }
                    case RecordKind.Remain_Emoji_Only:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Remain_Emoji_Only(this.mWndPlayback._Main_Window);
                            break;
                        }
                    case RecordKind.Remain_Number_Only:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Remain_Number_Only(this.mWndPlayback._Main_Window);
                            break;
                        }
                    case RecordKind.Remain_UserString_Only:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Remain_UserString_Only(this.mWndPlayback._Main_Window,
                                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0]);
                            break;
                        }

                    // 파일명 자름 ( StandardCount 0 )
                    case RecordKind.Delete_Location:
                        {
                            // Right and Reverse select between the two location-cut methods, and
                            // each receives the same pair of integers.
                            if (this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Standard_Count == StandardCount.Right)
                            {
                                this.mWndPlayback._Main_Window.__Function_FileInfo.Delete_Location_WithoutExtension_1(
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[0],
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[1],
                                                    this.mWndPlayback._Main_Window);
                            }
                            // 파일명 자름 ( StandardCount 1 )
                            else if (this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Standard_Count == StandardCount.Reverse)
                            {
                                this.mWndPlayback._Main_Window.__Function_FileInfo.Delete_Location_WithoutExtension_2(
                                                        this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[0],
                                                        this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[1],
                                                        this.mWndPlayback._Main_Window);
                            }
                            break;
                        }

                    // 문자열 삭제
                    case RecordKind.Delete_Sequence:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Delete_Sequence_WithoutExtension(
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[1],
                                                this.mWndPlayback._Main_Window);
                            break;
                        }

                    // 숫자 삭제
                    case RecordKind.Delete_Number:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Delete_AllNumber(this.mWndPlayback._Main_Window);
                            break;
                        }

                    // 숫자만 남김
                    case RecordKind.Remain_OnlyNumber:
                        {
                            // Remain_OnlyNumber calls Leave_Number, while Remain_Number_Only above
                            // calls Remain_Number_Only; the two kinds reach different functions.
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Leave_Number(this.mWndPlayback._Main_Window);
                            break;
                        }

                    // 파일명 나누기
                    case RecordKind.Split_String:
                        {
                            // The main window comes first here, followed by the first string and
                            // the recorded split kind.
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Split_String(
                                                this.mWndPlayback._Main_Window,
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Split_Kind);
                            break;
                        }

                    // 인접 공백 처리
                    case RecordKind.Process_Space:
                        {
                            // The recorded space-handling kind is copied into Curr_State first,
                            // because Remove_Sapce takes only the main window.
                            Curr_State._Space_Process_Kind = this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Process_Space_Kind;
                            this.mWndPlayback._Main_Window.__Function_FileInfo2.Remove_Sapce(this.mWndPlayback._Main_Window);

                            break;
                        }

                    // 숫자덧붙이기
                    case RecordKind.Add_Number:
                        {
                            // The digit count, count mode, location and kind are all copied into
                            // Curr_State before Add_Number runs. Those four values are not passed
                            // to it as arguments.
                            Curr_State._AddNumber_Digit = this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Add_Number_Digit;
                            Curr_State._Digit_Count_Mode = this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Digit_Count_Mode;
                            Curr_State._AddNumber_Location = this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._AddNumber_Location;
                            Curr_State._AddNumber_Kind = this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._AddNumber_Kind;
                            // The arguments are taken from Int_List[2], Int_List[1],
                            // String_List[0] and Int_List[0], in that order. The stored order
                            // therefore differs from the parameter order, and both must stay in
                            // step if either one changes.
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Add_Number(
                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[2],
                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[1],
                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[0],
                                            this.mWndPlayback._Main_Window);
                            break;
                        }

                    // 숫자 증감
                    case RecordKind.Increase_Number:
                        {
                            // Passes the recorded increase location and the first integer; this
                            // call goes through __Function_FileInfo2.
                            this.mWndPlayback._Main_Window.__Function_FileInfo2.IncreaseDecrease_Num(this.mWndPlayback._Main_Window,
                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Num_Increase_Location,
                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[0]);
                            break;
                        }

                    // 대소문자 변경
                    case RecordKind.ChangeUpperLowerCase:
                        {
                            // The target case setting is copied into Curr_State before the call,
                            // which takes only the main window.
                            Curr_State._Change_UpperLower_Case = this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Change_UpperLower_Case;

                            this.mWndPlayback._Main_Window.__Function_FileInfo.Change_UpperLowerCase(this.mWndPlayback._Main_Window);
                            break;
                        }

                    // 두 문자 구간 교체
                    case RecordKind.Change_Location:
                        {
                            // Only the first character of the first string is used. That string
                            // must be non-empty, or ToCharArray()[0] throws
                            // IndexOutOfRangeException.
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Exchange_Location(
                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0].ToCharArray()[0],
                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[0],
                                            this.mWndPlayback._Main_Window);
                            break;
                        }

                    // 문자열 변환
                    case RecordKind.Translate_String:
                        {
                            // Passes the record's first four strings, so a translate record must
                            // hold at least four.
                            this.mWndPlayback._Main_Window.__Function_FileInfo2.Translate_String(
                                                this.mWndPlayback._Main_Window,
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[1],
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[2],
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[3]);
                            break;
                        }

                    // 타이틀을 파일명으로
                    case RecordKind.TitleToFilename:
                        {
                            // The recorded title setting goes into Curr_State before
                            // Set_Title_ToFilename runs.
                            Curr_State._Title_ToFilename = this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Title_To_Filename;
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Set_Title_ToFilename(this.mWndPlayback._Main_Window);
                            break;
                        }

                    // 생성날짜를 파일명으로
                    case RecordKind.FileTime_ToFilename:
                        {
                            // The mode and location are stored in Curr_State first. The mode just
                            // stored then chooses between creation time and last-write time. Any
                            // other mode only updates Curr_State and calls nothing.
                            Curr_State._FileTime_ToFilename_Mode = this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._FileTime_ToFilename_Mode;
                            Curr_State._FileTimeToFilename_Location = this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._FileTime_ToFilename_Location;
                            if (Curr_State._FileTime_ToFilename_Mode == FileTimeToFilenameMode.Creation_DateTime)
                            {
                                this.mWndPlayback._Main_Window.__Function_FileInfo.Translate_FileCreationTime_ToFilename(
                                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i].Is_Display_Filename,
                                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[1],
                                                            this.mWndPlayback._Main_Window,
                                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[0]);
                            }
                            else if (Curr_State._FileTime_ToFilename_Mode == FileTimeToFilenameMode.Modify_DateTime)
                            {
                                this.mWndPlayback._Main_Window.__Function_FileInfo.Translate_FileLastWriteTime_ToFilename(
                                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i].Is_Display_Filename,
                                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[1],
                                                            this.mWndPlayback._Main_Window,
                                                            this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[0]);
                            }
                            break;
                        }

                    case RecordKind.Change_ToDigitNum:
                        {
                            // Passes the main window first and the record's first integer second.
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Change_NormalNum_ToDigitNum(
                                                        this.mWndPlayback._Main_Window,
                                                        this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._Int_List[0]);
                            break;
                        }

                    case RecordKind.AddFolder_Before:
                        {
                            // Takes no recorded values; the folder name comes from the main
                            // window's state.
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Add_FolderName_ToStart(this.mWndPlayback._Main_Window);
                            break;
                        }

                    case RecordKind.AddFolder_After:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Add_FolderName_ToLast(this.mWndPlayback._Main_Window);
                            break;
                        }
                    //  지정된 확장자 덧붙이기
                    case RecordKind.Add_Extension:
                        {
                            // Adding an extension and replacing one both take just the first
                            // recorded string.
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Add_Extension(
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                this.mWndPlayback._Main_Window);
                            break;
                        }

                    // 지정된 확장자로 바꾸기
                    case RecordKind.Modify_Extension:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Modify_Extension(
                                                this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0],
                                                this.mWndPlayback._Main_Window);
                            break;
                        }

                    // 확장자 제거
                    case RecordKind.Delete_Extension:
                        {
                            this.mWndPlayback._Main_Window.__Function_FileInfo.Delete_Extension(this.mWndPlayback._Main_Window);
                            break;
                        }

                    // 정규식 처리
                    case RecordKind.Regular_Expression:
                        {
                            // The whole expression is stored as the first string of the record.
                            this.mWndPlayback._Main_Window.__Function_FileInfo2.Apply_RegularExpression(
                                                    this.mWndPlayback._Main_Window, this.mWndPlayback._Main_Window.__Record_Data._Record_List[i]._String_List[0]);
                            break;
                        }
                }
            }

            // Items.Refresh rebuilds the list view from its current items, so names changed by the
            // replay are shown.
            this.mWndPlayback._Main_Window.lvName.Items.Refresh();

            // Runs once after all records are applied, not after each record.
            this.mWndPlayback._Main_Window.Output_FileCount();
        }
        /// <summary>
        /// Calls the main window's execute-modify click handler directly, with a placeholder sender
        /// and new event arguments, as if its button had been pressed.
        /// </summary>
        private void Execute_Modify()
        {
            this.mWndPlayback._Main_Window.BtExecuteModify2_Click(new object(), new RoutedEventArgs());
        }
        #endregion
    }
}
