/*
 * Holds the Korean user-facing strings for the rename history kind, the file-time-to-filename
 * dialog and the number increase dialog. Each is a public static field that is not readonly, so
 * any code can reassign it and every later reader sees the new text.
 */
namespace EasyNamer.Data
{
    /// <summary>
    /// 대화상자의 메시지, 콤보박스 항목, 편집이력에 쓰이는 문자열
    /// </summary>
    public static class Language_Str
    {
        // 편집이력 종류
        public static string _ModifyHistory_Kind_Rename = "이름변경";

        // 파일 시간을 파일명으로 (wndFileTime_ToFilename)
        public static string _FileTimeToFilename_Title = "파일 시간을 파일명으로";
        public static string _FileTimeToFilename_CreationTime_Contents = "파일 생성 시간을 파일명에 넣음.";
        public static string _FileTimeToFilename_LastWriteTime_Contents = "파일 수정 시간을 파일명에 넣음.";
        /// <summary>
        /// The escapes display as a single backslash and a double quote, so the message lists the
        /// nine characters a file name cannot contain.
        /// </summary>
        public static string _Filename_IllegalChar_Message = "파일 이름에 쓸 수 없는 문자입니다. ( \\ / : * ? \" < > | )";
        public static string _Notice_Caption = "알림";
        public static string _FileTimeToFilename_CreationTime = "생성 시간";
        public static string _FileTimeToFilename_LastWriteTime = "수정 시간";
        public static string _FileTimeToFilename_BeforeName = "파일명 앞에";
        public static string _FileTimeToFilename_AfterName = "파일명 뒤에";
        public static string _FileTimeToFilename_CustomFormat = "사용자 지정 형식";

        // 숫자 증감 (wndIncrease_Number)
        public static string _IncreaseNumber_EmptyAmount_Message = "증감할 값을 입력해 주세요.";
        public static string _IncreaseNumber_NotNumber_Message = "숫자만 입력해 주세요.";
        public static string _IncreaseNumber_Title = "숫자 증감";
        /// <summary>
        /// These pieces are joined around the amount: 28 ends with a space and 30 starts with one.
        /// For example, "첫 번째 숫자에 " + "3" + " 만큼 더함." reads as one sentence.
        /// </summary>
        public static string _IncreaseNumber_FirstNumber_Contents = "첫 번째 숫자에 ";
        public static string _IncreaseNumber_LastNumber_Contents = "마지막 숫자에 ";
        public static string _IncreaseNumber_Added_Contents = " 만큼 더함.";
        public static string _IncreaseNumber_FirstNumber = "첫 번째 숫자";
        public static string _IncreaseNumber_LastNumber = "마지막 숫자";
    }
}
