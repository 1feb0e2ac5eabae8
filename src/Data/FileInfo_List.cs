/*
 * Groups four ALSADEX_FileInfo lists in one instance: an original list and a working list, plus a
 * second such pair for entries loaded from Excel. The string-number window indexes the working
 * list by lvName's selected row.
 */
using System.Collections.Generic;

namespace EasyNamer.Data
{
    public class FileInfo_List
    {
        public List<ALSADEX_FileInfo> _Ori_ALSADEX_FileInfo_List = new List<ALSADEX_FileInfo>();
        public List<ALSADEX_FileInfo> _ALSADEX_FileInfo_List = new List<ALSADEX_FileInfo>();

        public List<ALSADEX_FileInfo> _Ori_ALSADEX_FileInfo_List_FromExcel = new List<ALSADEX_FileInfo>();
        public List<ALSADEX_FileInfo> _ALSADEX_FileInfo_List_FromExcel = new List<ALSADEX_FileInfo>();


    }
}
