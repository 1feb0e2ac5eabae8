namespace EasyNamer.ALSADEX_Language
{
    /// <summary>
    /// wndExportReport 의 메시지, 항목, 컬럼 제목 문자열
    /// </summary>
    public static class Lang
    {
        public static string _64846591_Please = "Please";
        public static string _007e6759_Choose = "choose";
        public static string _08b61bc7_a = "a";
        public static string _1bfe912f_FolderType_Save = "save file";
        public static string _0c01df74_Inform = "Inform";
        public static string _7e66a416_Outof = "Export";
        public static string _327ee5de_Save = "file save";
        public static string _1cbb7f01_Nts = "d";
        public static string _9393294d_Save = "Save";
        public static string _0cddf97d_As = "As";
        public static string _327b8fc7_To_Txt_File = "To Txt File";
        public static string _8f58edbd_To_Excel_File = "To Excel File";
        public static string _4f41763d__ = "Rename List";
        public static string _0cd8d690_Raw_Filename = "Raw Filename";
        public static string _47c393d3_Destination_Filename = "Destination Filename";
        public static string _43ec25fc_Raw_Fullpath = "Raw Fullpath";
        public static string _74728a07_Destination_Fullpath = "Destination Fullpath";
    }
}
