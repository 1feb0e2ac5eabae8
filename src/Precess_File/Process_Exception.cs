/*
 * Static checks on text typed by the user: whether it parses as an int, whether it contains any of
 * the nine characters that Windows forbids in file names, and whether its integer value is below
 * 1.
 */
using System;
using System.Linq;

namespace EasyNamer.Precess_File
{
    public class Process_Exception
    {

        #region [Method]

        /// <summary>
        /// int.TryParse with default styles accepts a sign and surrounding spaces, so "-3" and "
        /// 12" pass, while "1.5", "" and "3000000000" (past int range) give false.
        /// </summary>
        public static bool Is_Number(string checking_string)
        {
            int num = 0;
            return int.TryParse(checking_string, out num);
        }

        public static bool Is_SpecialText(string checking_string)
        {
            string[] special_letter = new string[]
            {
            @"/",
            @"\",
            @":",
            @"?",
            @"*",
            @"""",
            @"<",
            @">",
            @"|"
            };

            for (int i = 0; i < special_letter.Length; i++)
            {
                if (checking_string.Contains(special_letter[i]))
                {
                    return true;
                }
            }

            return false;
        }
        public static bool Is_Mini_ForOne(string checking_string)
        {
            // Convert.ToInt32 throws FormatException on non-numeric text, so this expects text
            // that already passes Is_Number; null converts to 0 and so yields true.
            int number = Convert.ToInt32(checking_string);

            if (number < 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
    }

}
