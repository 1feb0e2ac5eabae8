/*
 * Holds the application's current option choices as public static fields, so every window reads
 * and changes one shared copy without passing an instance around. Each field starts at the value
 * shown here. Any code can overwrite any field at any time. In the code shown,
 * wndDateTime_OutputFormat writes _Custom_DateTime_OutputFormat.
 */
namespace EasyNamer.Data
{
    public class Curr_State
    {
        public static string _APP_NAME = "EasyNamer";

        public static bool _Is_Stopped_AllRename = false; // 중지 요청 상태 설정
        public static bool _Is_Setting_CreationTime = true;
        public static bool _Is_Setting_LastWriteTime = true;
        public static bool _Is_Setting_FileSize = true;
        public static bool _Is_Use_RegularExpression = false;

        public static AddStringMethod _Add_String_Method = AddStringMethod.Input_Direct;

        public static MoveStringKind _MoveString_Kind = MoveStringKind.Standard_Digit;
        public static MoveStirngLocation _MoveString_Location = MoveStirngLocation.StandardChar_Front;
        public static bool _Is_MinMaxNum_Empty_StringDelete1 = true;

        public static SpaceProcess _Space_Process_Kind = SpaceProcess.Remove_ForeFront;

        public static DigitCountMode _Digit_Count_Mode = DigitCountMode.Auto;
        public static AddNumberDigit _AddNumber_Digit = AddNumberDigit.Fill_Zero;
        public static AddNumberLocation _AddNumber_Location = AddNumberLocation.NameAfter;
        public static AddNumberKind _AddNumber_Kind = AddNumberKind.Num_One;

        public static ChangeUpperLowerCase _Change_UpperLower_Case = ChangeUpperLowerCase.AllUpper;

        public static TitleToFilename _Title_ToFilename = TitleToFilename.Replace_ToSpace;

        public static FileTimeToFilenameMode _FileTime_ToFilename_Mode = FileTimeToFilenameMode.Creation_DateTime;
        public static FileTimeToFilenameLocation _FileTimeToFilename_Location = FileTimeToFilenameLocation.After;

        public static IsRenameSrcFile _Is_Rename_SrcFile = IsRenameSrcFile.Yes;

        public static ModifyMode _Modify_Mode = ModifyMode.Modify_AllFile;

        public static bool _Is_TopMenu_Visible = true;

        public static bool _Is_SideMenu_Visible = true;

        public static WorkRecordOnOff _Work_Record_OnOff = WorkRecordOnOff.Off;        

        public static bool _Is_Close_LoadWindow_Playback = true;        
        
        public static bool _Is_Rename_ReadonlyFile = true;

        public static bool _Is_Clear_MainFileList_AfterRename = false;

        public static bool _Is_AutoFileRename_AtMacro = false;

        public static bool _Is_AutoClose_ProgressbarWindow = false;

        public static bool _Is_Output_ModifyHistory = true;

        /// <summary>
        /// A .NET custom date/time format pattern; this default renders time to the millisecond.
        /// The date format dialog's OK button replaces it with its text box contents as typed,
        /// whether or not that text was previewed first.
        /// </summary>
        public static string _Custom_DateTime_OutputFormat = "yyyy-MM-dd HH:mm:ss.fff";
        

    }
}
