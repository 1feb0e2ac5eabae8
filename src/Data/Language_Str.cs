namespace EasyNamer.Data
{
    /// <summary>
    /// 대화상자의 메시지, 콤보박스 항목, 편집이력에 쓰이는 문자열
    /// </summary>
    public static class Language_Str
    {
        // 편집이력 종류
        public static string _Member2_Modify_History_Popup_Member6 = "이름변경";

        // 파일 시간을 파일명으로 (wndFileTime_ToFilename)
        public static string _FileInfo_Functions_String23 = "파일 시간을 파일명으로";
        public static string _FileInfo_Functions_String16 = "파일 생성 시간을 파일명에 넣음.";
        public static string _FileInfo_Functions_String20 = "파일 수정 시간을 파일명에 넣음.";
        public static string _String03 = "파일 이름에 쓸 수 없는 문자입니다. ( \\ / : * ? \" < > | )";
        public static string _String04 = "알림";
        public static string _FileInfo_Functions_String17 = "생성 시간";
        public static string _FileInfo_Functions_String21 = "수정 시간";
        public static string _FileInfo_Functions_String18 = "파일명 앞에";
        public static string _FileInfo_Functions_String19 = "파일명 뒤에";
        public static string _FileInfo_Functions_String07 = "사용자 지정 형식";

        // 숫자 증감 (wndIncrease_Number)
        public static string _String150 = "증감할 값을 입력해 주세요.";
        public static string _String151 = "숫자만 입력해 주세요.";
        public static string _FileInfo2_Functions_String05 = "숫자 증감";
        public static string _FileInfo2_Functions_String12 = "첫 번째 숫자에 ";
        public static string _FileInfo2_Functions_String14 = "마지막 숫자에 ";
        public static string _FileInfo2_Functions_String13 = " 만큼 더함.";
        public static string _FileInfo2_Functions_String06 = "첫 번째 숫자";
        public static string _FileInfo2_Functions_String07 = "마지막 숫자";
    }
}
