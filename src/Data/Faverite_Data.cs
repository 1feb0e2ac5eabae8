/*
 * Keeps one process-wide list of favorite path strings, initially empty.
 */
using System.Collections.Generic;

namespace EasyNamer.Data
{
    public class Faverite_Data
    {
        public static List<string> _Faverite_PathFilename_List = new List<string>();
    }
}
