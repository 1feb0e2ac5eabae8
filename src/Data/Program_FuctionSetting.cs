/*
 * Holds a few static settings that any code can read or overwrite: a flag, two combo box indexes,
 * a string and an int that starts at 11.
 */
using System.Windows;

namespace EasyNamer.Data
{
    public class Program_FuctionSetting
    {
        public static bool IsChecked_DateToFile_SrcFilename = false;
        public static int DateToFile_ComboBox_1 = 0;
        public static int DateToFile_ComboBox_2 = 0;
        public static string Adding_String = "";
        public static int DateDisplay_Method = 11;
    }
}
