namespace EasyNamer.Data
{
    /// <summary>
    /// 프로그램 사이트 전체에서 사용하는 설정 중 XML으로 저장해야 하는 내용을 정의
    /// </summary>
    public class Program_Setting
    {
        /// <summary>
        /// Every field here is static, so this constructor sets nothing, and all instances and
        /// callers share one set of values for the whole process. Each path and filename starts as
        /// an empty string and nothing in this class assigns it, so code that reads a path must run
        /// after startup code has filled it in. Replacing Basic_DataFolder_Path later does not
        /// rebuild the other filenames, because each is stored as its own string.
        /// Is_Open_SavinfFolder starts true, so the destination folder opens after renaming unless
        /// something sets it to false.
        /// </summary>
        public Program_Setting()
        {
        }

        /// <summary>
        /// Data, Log, Language 등의 데이터 파일들이 저장되는 Folder
        /// </summary>
        public static string Basic_DataFolder_Path = "";

        /// <summary>
        /// 저장된 설정을 갖고 있는 XML 파일명 ( 프로그램 설치 후 Resource/Data 폴더 )
        /// </summary>
        public static string SettingFile_PathFilename = "";

        /// <summary>
        /// Function 영역의 별도 설정을 위한 파일 ( 프로그램 설치 후 Log 폴더 )
        /// </summary>
        public static string FunctionSettingFile_PathFilename = "";

        /// <summary>
        /// 자주 사용하는 기능을 모아두는 파일명 ( 프로그램 설치 후 Resource/Data 폴더 )
        /// </summary>
        public static string MacroFaverite_PathFilename = "";

        /// <summary>
        /// Dest 영역에 사용자가 직접 폴더 경로를 입력한 경우 그 경로를 임시로 저장해 두는 변수
        /// </summary>
        public static string Dest_Saving_Path = "";
        
        /// <summary>
        /// Src 영역에 사용자가 직접 파일 경로를 입력한 경우 그 경로를 임시로 저장해 두는 변수
        /// </summary>
        public static string Src_File_Path = "";

        /// <summary>
        /// Src 영역에서 파일 목록을 가져오는 폴더 경로를 임시로 저장해 두는 변수
        /// </summary>
        public static string Src_Folder_Path = "";

        /// <summary>
        /// 파일명 적용하기 버튼을 클릭할 때 저장 폴더를 열지 여부
        /// </summary>
        public static bool Is_Open_SavinfFolder = true;

        /// <summary>
        /// 사용자가 Src 영역에서 선택한 폴더 경로를 임시로 저장하기 위한 파일명
        /// </summary>
        public static string _Temp_SelectedFolder_PathFilename = "";
        
        /// <summary>
        /// 사용자 설정 폴더에 업데이트 목록 파일을 저장한 시간 기록 파일명
        /// </summary>
        public static string _Last_UpdateTime_PathFilename = "";
        /// <summary>
        /// 최신 업데이트에 대한 경고를 띄우지 않음 파일명
        /// </summary>
        public static string _No_UpdateAlarm_PathFilename = "";

        /// <summary>
        /// 업데이트 확인에서 자동 업데이트 체크박스 파일명
        /// </summary>
        public static string _Auto_PathFilename = "";

        /// <summary>
        /// 엑셀로 수정하기에서 사용하는 xlsx 파일명
        /// </summary>
        public static string _ToExcelModify_PathFilename_Xlsx = "";

        /// <summary>
        /// 엑셀로 수정하기에서 사용하는 txt 파일명
        /// </summary>
        public static string _ToExcelModify_PathFilename_Txt = "";

        /// <summary>
        /// 최근 처리 목록을 기억하고 있는 파일명
        /// </summary>
        public static string _RecentRecordFile_List_PathFilename = "";
    }
}
