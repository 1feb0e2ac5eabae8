using System;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls;
using System.Collections.Generic;

using WK.Libraries.BetterFolderBrowserNS;
using Syncfusion.Licensing;
using Microsoft.Win32;

using EasyNamer.Etc;
using EasyNamer.Data;

namespace EasyNamer
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Message kinds used to choose which message the user is shown.
        /// </summary>
        enum MessageKind { NotFound_File, Rename_Failed, If_NotExist_Use_ReadModify, If_Modified_Use_Initialize, Program_Failed }

        /// <summary>작업 상태</summary>
        enum Work_State { Unknown, Null }

        /// <summary>현재 작업 상태</summary>
        Work_State _Work_State;

        /// <summary>DateGridView와 파일 정보를 연결하는 Binding 리스트 </summary>
        public FileInfo_List _FileInfo_List;

        /// <summary>ListView에서 선택된 것의 Index를 기록</summary>
        public int _SelectedIndex_OfListview = 0;

        #region 메서드 포인터 변수
        /// <summary>Eyecover 체크 클래스에 대한 포인터</summary>
        public Adv.Check_Eyecover __Check_Eyecover;
        /// <summary>업데이트 클래스에 대한 포인터</summary>
        public Etc.Update.Check_Update __Check_Update;

        /// <summary>잘못된 입력 및 변경 전으로 되돌아가기에 대한 포인터</summary>
        public Etc.Undo_Redo.UndoRedo_Manager _UndoRedo_Manager;

        /// <summary>파일 정보를 처리하는 클래스에 대한 포인터</summary>
        public Precess_File.Process_FileInfo __Function_FileInfo;
        /// <summary>
        /// Second file-processing helper, kept alongside __Function_FileInfo.
        /// </summary>
        public ProcessFile_2.Process_FileInfo_2 __Function_FileInfo2;
        /// <summary>관리하는 폴더 및 파일에 대한 입출력 클래스</summary>
        public Data.Program_Setting_IO __Program_Setting_IO;
        #endregion

        #region 다이얼로그용 변수

        /// <summary>
        /// The dialogs are kept as fields and reused, so settings such as the file filter persist
        /// between uses.
        /// </summary>
        System.Windows.Forms.OpenFileDialog dlgFile;
        System.Windows.Forms.FolderBrowserDialog dlgFolder_Src;
        System.Windows.Forms.FolderBrowserDialog dlgFolder_Dest;
        /// <summary>
        /// Folder browser from BetterFolderBrowser, created next to the Windows Forms folder
        /// dialogs.
        /// </summary>
        WK.Libraries.BetterFolderBrowserNS.BetterFolderBrowser dlgFolder_Src_New;

        #endregion

        /// <summary>파일 숨기기가 되어 있으면 숨기기 경로 보여주기 기능 사용</summary>
        List<string> _Visibilty_PathFilename_List = new List<string>();

        /// <summary> 메크로 기록 기능에 대한 클래스 포인터</summary>
        public EasyNamer.Etc.Record.Record_Data __Record_Data;
        /// <summary>수정기록창 </summary>
        public Etc.Modify_History.wndModifyHistory _Wnd_Modify_History;

        #region 정렬 관련
        /// <summary>
        /// Current sort order. The per-column fields below all start ascending.
        /// </summary>
        SortKind _Curr_SortKind;
        SortKind _SortKind_Name = EasyNamer.Data.SortKind.Asc_ByModifyName;
        SortKind _SortKind_Path = SortKind.Asc_ByPath;
        SortKind _SortKind_CreationTime = SortKind.Asc_CreationTime;
        SortKind _SortKind_Modified_Time = SortKind.Asc_LastWriteTime;
        SortKind _SortKind_FileSize = SortKind.Asc_FileSize;
        #endregion
        /// <summary>
        /// Index of the current row in the file grid, starting at the first row.
        /// </summary>
        int _GvDataIndex = 0;
        /// <summary>
        /// Records whether the clip editor window is open.
        /// </summary>
        bool _Is_ClipEditor_Opend = false;
        /// <summary>
        /// Index of the description text shown, starting at 0.
        /// </summary>
        int _Index_DescriptionTxt = 0;
        /// <summary>
        /// Set when a hotkey has been changed.
        /// </summary>
        public bool _Is_Modified_Hotkey = false;
        /// <summary>설정 파일 쓰기 성공 (초기화 후 종료 시 다시 저장하지 않음)</summary>
        bool _Is_Setting_Write_Success = false;
        /// <summary>설정 읽기 완료 (ContentRendered에서 true)</summary>
        bool _Is_Setting_Read_Success = false;
        /// <summary>수정기록 종류</summary>
        string _Kind_FolderData = "폴더";
        /// <summary>트레이 아이콘</summary>
        System.Windows.Forms.NotifyIcon _NotifyIcon;
        /// <summary>선택된 항목 수</summary>
        int _SelectedItems_Count = 0;
        /// <summary>파일 수</summary>
        int _File_Count = 0;

        /// <summary>
        /// Helper objects and dialogs are created before InitializeComponent, so they already exist
        /// if a handler attached in XAML runs during setup.
        /// </summary>
        public MainWindow()
        {
            _FileInfo_List = new FileInfo_List();

            //----------포인터 변수에 대한 최초 funtion 연결부

            /// Eyecover 체크 클래스
            __Check_Eyecover = new Adv.Check_Eyecover();
            /// 업데이트 체크 클래스
            __Check_Update = new Etc.Update.Check_Update();

            /// 되돌아가기 및 다시 실행하기
            _UndoRedo_Manager = new Etc.Undo_Redo.UndoRedo_Manager();
            /// FileInfo 처리 클래스
            __Function_FileInfo = new Precess_File.Process_FileInfo();
            __Function_FileInfo2 = new ProcessFile_2.Process_FileInfo_2();
            /// 프로그램 파일 입출력 처리 클래스
            __Program_Setting_IO = new Data.Program_Setting_IO();

            //----------다이얼로그 할당

            /// Load > File 읽기 다이얼로그
            dlgFile = new System.Windows.Forms.OpenFileDialog();

            /// Load > 폴더 읽기 다이얼로그
            dlgFolder_Src = new System.Windows.Forms.FolderBrowserDialog();

            /// 파일 출력 경로 정보를 읽기 다이얼로그
            dlgFolder_Dest = new System.Windows.Forms.FolderBrowserDialog();
            /// 새롭고 이쁜 폴더 다이얼로그 -- 2018-03-03
            dlgFolder_Src_New = new BetterFolderBrowser();
            // Macro record data is created before loading so recent records can be read into it.
            this.__Record_Data = new EasyNamer.Etc.Record.Record_Data();
            //----------
            InitializeComponent();

            // This runs after InitializeComponent because it receives the window itself. The data
            // folder is created next, before any settings file is read from it.
            __Program_Setting_IO.Process_FolderFile(this);
            __Program_Setting_IO.Create_OneFolder(EasyNamer.Data.Program_Setting.Basic_DataFolder_Path);

            //----------광고 시간 체크
            __Check_Eyecover.Get_TimeSpanAllowAdv_FromServer();
            //----------업데이트 시간 체크
            __Check_Update.Get_TimeSpanAllowUpdate_FromServer();

            //----------기본 설정
            EasyNamer.Etc.ShortCutKey.Hot_Key.Set_DefaultEnable();
            // Built-in hotkey defaults are filled in first. Loading the hotkey file afterwards
            // lets saved values overwrite them, while keys missing from the file keep their
            // defaults.
            EasyNamer.Etc.ShortCutKey.Hot_Key.Set_Index();
            EasyNamer.Etc.ShortCutKey.Hot_Key.Set_DefaultName();
            EasyNamer.Etc.ShortCutKey.Hot_Key.Set_DefaultCtrl();
            EasyNamer.Etc.ShortCutKey.Hot_Key.Set_DefaultShift();
            EasyNamer.Etc.ShortCutKey.Hot_Key.Set_DefaultAlt();
            EasyNamer.Etc.ShortCutKey.Hot_Key.Set_DefaultNormalkey();


            // The hotkey file's version is checked before it is loaded, so the load step reads a
            // file the check has already handled.
            __Program_Setting_IO.Check_Version_OfHotkey_SettingFile();
            __Program_Setting_IO.Load_HotKey_FromFile();

            //----------내부 사용 변수 대한 메모리 초기화
            Intinitialize_InnerVariables_InStructer();
            //----------이벤트 메서드, 알고리즘 연결
            Attach_MethodPointer_AndEvent();
        }
        /// <summary>
        /// 메인창 최초 로드 및 데이터 연결 메서드
        /// </summary>
        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The window is sized before any other load step runs.
            Wnd_Size_Initialize();
         
            // 각종 기능 값 초기화 하는 메서드입니다.
            dlgFile.Filter = "모든 파일 (*.*)|*.*";
            // The picker opens with no preset name and allows several files to be picked at once.
            dlgFile.FileName = "";
            dlgFile.Multiselect = true;
            /// 실행 : 프로그램옵션.ini, 즐겨찾기.ini, 최근기록.ini 
            Do_AduitSettingFiles();
            // Each settings file is version-checked right before it is loaded: program options
            // first, then macro favourites.
            __Program_Setting_IO.Check_Version_OfProgramOptionFile();
            __Program_Setting_IO.Load_Option_OfProgram();
            __Program_Setting_IO.Check_Version_OfMacroFaveriteFile();
            __Program_Setting_IO.Load_Faverate_OfProgram();
            Etc.Record.Record_IO recordIO = new Etc.Record.Record_IO();
            // The recent-record file uses the same check-then-load order. Its contents fill
            // __Record_Data, which must already exist (it is created in the constructor).
            recordIO.Check_Version_OfRecentRecordFile(EasyNamer.Data.Program_Setting._RecentRecordFile_List_PathFilename);
            recordIO.Load_RecentRecord_FromFile(__Record_Data, EasyNamer.Data.Program_Setting._RecentRecordFile_List_PathFilename);
            Display_RecentRecord();

            //----------UndoRedo 배열 초기화
            _UndoRedo_Manager.Create_ArrayObject();
            // The undo/redo arrays must exist before the first state is stored. That first state
            // is the file list as it stands at load time, normally empty, so undo cannot go back
            // past it.
            _UndoRedo_Manager.Set_1stWork(_FileInfo_List);//최초 작업 상태 넣기

            // The work state starts as Null before input controls are enabled, so
            // Activate_UserInput sees a state with no work done.
            _Work_State = Work_State.Null;
            /// 사용자 입력 항목 활성화 유무 메서드
            Activate_UserInput();
            /// 파일 정보 데이터 그리드 뷰를 업데이트합니다.
            Update_FileInfo_GV();
            // The history window is created in both branches, so _Wnd_Modify_History is never null
            // after load, whether or not it is shown.
            if (Curr_State._Is_Output_ModifyHistory == true)
            {
                
                _Wnd_Modify_History = new EasyNamer.Etc.Modify_History.wndModifyHistory();
                _Wnd_Modify_History.Show();
                // The position is set after Show, placing the window at the top-left of the
                // screen.
                _Wnd_Modify_History.Left = 0;
                _Wnd_Modify_History.Top = 0;
            }
            else
            {
                _Wnd_Modify_History = new EasyNamer.Etc.Modify_History.wndModifyHistory();
                // The window is created but kept hidden, so it can be shown later without being
                // rebuilt.
                _Wnd_Modify_History.Hide();
            }
        }
        /// <summary>
        /// 메인창 첫 화면 출력 후 - 저장된 설정을 컨트롤에 반영
        /// </summary>
        void Window_ContentRendered(object sender, EventArgs e)
        {
            // The settings were read in Window_Loaded. The flag is set first, so the check box
            // handlers fired by the restore below also show or hide their controls.
            _Is_Setting_Read_Success = true;

            Initialize_of_Dialog_Default_Setting();
            Initialize_of_Dialog_OpenBrowser();
            Initialize_of_Column_Width();
        }
        /// <summary>
        /// 내부 사용 변수 초기화
        /// </summary>
        void Intinitialize_InnerVariables_InStructer()
        {
            _Work_State = Work_State.Unknown;
            _Curr_SortKind = SortKind.Asc_ByName;
        }
        /// <summary>
        /// 이벤트 메서드, 알고리즘 연결
        /// </summary>
        void Attach_MethodPointer_AndEvent()
        {
            // 단축키 연결 및 툴팁 출력
            Register_HotKeys();
            Output_Hotkey_Info_To_ToolTip();

            // 업데이트 알림 (창이 활성화될 때마다)
            this.Activated += Window_Activated;
        }
        /// <summary>
        /// 창 크기 초기화 - 화면 작업 영역보다 크면 작업 영역에 맞춘다.
        /// </summary>
        void Wnd_Size_Initialize()
        {
            if (this.Width > SystemParameters.WorkArea.Width) { this.Width = SystemParameters.WorkArea.Width; }
            if (this.Height > SystemParameters.WorkArea.Height) { this.Height = SystemParameters.WorkArea.Height; }
        }
        /// <summary>
        /// 설정 파일 점검 - 다른 곳에서 점검하지 않는 기능설정 파일의 버전을 확인한다.
        /// </summary>
        void Do_AduitSettingFiles()
        {
            __Program_Setting_IO.Check_Version_OfFunctionFile();
        }
        /// <summary>
        /// 최근 매크로 기록을 메뉴에 출력
        /// </summary>
        void Display_RecentRecord()
        {
            __Record_Data.Output_RecentFile_ToMenuCombobox(this);
        }
        /// <summary>
        /// 작업 전에는 편집 버튼을 끄고, 작업이 있으면 켠다.
        /// </summary>
        void Activate_UserInput()
        {
            if (_Work_State == Work_State.Null)
            {
                Disable_Controls();
            }
            else
            {
                Enable_Controls();
            }
        }
        /// <summary>
        /// 파일 정보 리스트를 리스트뷰에 연결
        /// </summary>
        void Update_FileInfo_GV()
        {
            Initialize_of_Listview();
        }
        /// <summary>
        /// 메인창 활성화 - 자료 갱신
        /// </summary>
        void Window_Activated(object sender, EventArgs e)
        {
            // 업데이트 알림 시간인지 확인합니다.
            __Check_Update.Is_OutputUpdateTime(this.Title);

            // This check runs every time the main window is activated, not only at startup.
            if (__Check_Update.Is_Output_UpdateTime == true)
            {
                // 업데이트 가능 창을 띄웁니다.
                EasyNamer.Etc.Update.wndUpdateAlarm w = new Etc.Update.wndUpdateAlarm(__Check_Update._Update_Html, __Check_Update._Lastest_Version_Num);
                // The alarm is modal, so the update time is saved only after the user closes it.
                w.ShowDialog();
                // 업데이트 시간 저장
                __Check_Update.Save_CurrTime_ForUpdate();
            }
        }
    }
}
