/*
 * Holds the English word fragments that the export report window joins with spaces into its
 * messages, captions and combo items.
 */
namespace EasyNamer.ALSADEX_Language
{
    /// <summary>
    /// wndExportReport 의 메시지, 항목, 컬럼 제목 문자열
    /// </summary>
    public static class Lang
    {
        public static string _Please = "Please";
        public static string _Choose = "choose";
        public static string _A = "a";
        public static string _Save_File = "save file";
        public static string _Inform = "Inform";
        public static string _Export = "Export";
        public static string _File_Save = "file save";
        /// <summary>
        /// This suffix is appended to _File_Save with no space, so "Export" + " " + "file save" +
        /// "d" gives "Export file saved".
        /// </summary>
        public static string _Saved_Suffix = "d";
        public static string _Save = "Save";
        public static string _As = "As";
        public static string _To_Txt_File = "To Txt File";
        public static string _To_Excel_File = "To Excel File";
        public static string _Rename_List = "Rename List";
        /// <summary>
        /// Only the text export's header row uses these four titles; the spreadsheet writes its own
        /// fixed titles in row 1.
        /// </summary>
        public static string _Raw_Filename = "Raw Filename";
        public static string _Destination_Filename = "Destination Filename";
        public static string _Raw_Fullpath = "Raw Fullpath";
        public static string _Destination_Fullpath = "Destination Fullpath";
    }
}
