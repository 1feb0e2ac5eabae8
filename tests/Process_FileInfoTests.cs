/*
 * Runs Process_FileInfo on small FileInfo_List objects built in memory: a sort in natural number
 * order, a sort by plain text, and a direct rename of one row. Each list pairs an original-state
 * list with a working list whose entries are separate objects built from the same names. Sorting
 * must reorder both lists alike, while a rename must touch only the working entry at the given
 * row.
 */
using System.Collections.Generic;
using EasyNamer.Data;
using EasyNamer.Precess_File;
using Xunit;

namespace EasyNamer.Tests
{
    public class Process_FileInfoTests
    {
        // Both lists get their own entries built from the same path, as Add_NewFileInfo_ToList does.
        static FileInfo_List Make_List(params string[] filenames)
        {
            FileInfo_List fileinfo_list = new FileInfo_List();
            foreach (string filename in filenames)
            {
                fileinfo_list._Ori_ALSADEX_FileInfo_List.Add(Make_FileInfo(filename));
                fileinfo_list._ALSADEX_FileInfo_List.Add(Make_FileInfo(filename));
            }
            return fileinfo_list;
        }

        /// <summary>
        /// The pure name drops the last four characters, so each name given must end in a dot and a
        /// three-letter extension; for example 'a10.txt' gives 'a10'. The Ori and Dest fields start
        /// equal, as for a file not yet renamed.
        /// </summary>
        static ALSADEX_FileInfo Make_FileInfo(string filename)
        {
            return new ALSADEX_FileInfo
            {
                Ori_Pure_Filename = filename.Substring(0, filename.Length - 4),
                Ori_Filename_Extension = filename,
                Ori_Path = @"C:\Work",
                Ori_Path_Filename = @"C:\Work\" + filename,
                Dest_Pure_Filename = filename.Substring(0, filename.Length - 4),
                Dest_Filename_Extension = filename,
                Dest_Path = @"C:\Work",
                Dest_Path_Filename = @"C:\Work\" + filename,
            };
        }

        /// <summary>
        /// Reads Ori_Filename_Extension, which a rename leaves alone, so the result shows where
        /// each source entry ended up.
        /// </summary>
        static List<string> Names(List<ALSADEX_FileInfo> list)
        {
            List<string> names = new List<string>();
            foreach (ALSADEX_FileInfo fileinfo in list)
                names.Add(fileinfo.Ori_Filename_Extension);
            return names;
        }

        [Fact]
        public void Sort_List_WithHumNum_ComparesDigitRunsAsNumbers_AndMovesOriList()
        {
            FileInfo_List fileinfo_list = Make_List("a2.txt", "a10.txt", "a1.txt");

            // Digit runs compare as numbers here, so 2, 10, 1 become 1, 2, 10.
            new Process_FileInfo().Sort_List_WithHumNum(SortKind.Asc_ByName, fileinfo_list);

            Assert.Equal(new[] { "a1.txt", "a2.txt", "a10.txt" }, Names(fileinfo_list._ALSADEX_FileInfo_List));
            Assert.Equal(new[] { "a1.txt", "a2.txt", "a10.txt" }, Names(fileinfo_list._Ori_ALSADEX_FileInfo_List));
        }

        [Fact]
        public void Sort_List_WithNotHumNum_ComparesPlainText()
        {
            FileInfo_List fileinfo_list = Make_List("a2.txt", "a10.txt", "a1.txt");

            // As plain text, 'a10.txt' sorts before 'a2.txt' because '1' comes before '2' at the
            // second character.
            new Process_FileInfo().Sort_List_WithNotHumNum(SortKind.Asc_ByName, fileinfo_list);

            Assert.Equal(new[] { "a1.txt", "a10.txt", "a2.txt" }, Names(fileinfo_list._ALSADEX_FileInfo_List));
            Assert.Equal(new[] { "a1.txt", "a10.txt", "a2.txt" }, Names(fileinfo_list._Ori_ALSADEX_FileInfo_List));
        }

        [Fact]
        public void Sort_List_Descending_ByOtherKey_KeepsListOrderForEqualKeys()
        {
            FileInfo_List fileinfo_list = Make_List("a.txt", "b.txt", "c.txt", "d.txt");
            long[] sizes = { 5, 9, 5, 1 };
            for (int i = 0; i < sizes.Length; i++)
                fileinfo_list._ALSADEX_FileInfo_List[i].Ori_FileSize_Num = sizes[i];

            // Sizes 5, 9, 5, 1 in descending order give b (9), then a and c (both 5) in list
            // order, then d (1). Only the working entries have sizes, yet the original-state list
            // ends in the same order, so it follows the working list's order.
            new Process_FileInfo().Sort_List_WithHumNum(SortKind.Dsc_FileSize, fileinfo_list);

            Assert.Equal(new[] { "b.txt", "a.txt", "c.txt", "d.txt" }, Names(fileinfo_list._ALSADEX_FileInfo_List));
            Assert.Equal(new[] { "b.txt", "a.txt", "c.txt", "d.txt" }, Names(fileinfo_list._Ori_ALSADEX_FileInfo_List));
        }

        [Fact]
        public void Modify_Directly_ChangesOnlyThatRowsDestName()
        {
            FileInfo_List fileinfo_list = Make_List("a.txt", "b.txt", "c.txt");

            // The row index is zero-based, so 1 is 'b.txt'. 'new.jpg' also sets Dest_Pure_Filename
            // to 'new', while the Ori fields and the original-state list keep 'b.txt'.
            new Process_FileInfo().Modify_Directly(1, "new.jpg", fileinfo_list);

            Assert.Equal("a.txt", fileinfo_list._ALSADEX_FileInfo_List[0].Dest_Filename_Extension);
            Assert.Equal("new.jpg", fileinfo_list._ALSADEX_FileInfo_List[1].Dest_Filename_Extension);
            Assert.Equal("new", fileinfo_list._ALSADEX_FileInfo_List[1].Dest_Pure_Filename);
            Assert.Equal("b.txt", fileinfo_list._ALSADEX_FileInfo_List[1].Ori_Filename_Extension);
            Assert.Equal("c.txt", fileinfo_list._ALSADEX_FileInfo_List[2].Dest_Filename_Extension);
            Assert.Equal("b.txt", fileinfo_list._Ori_ALSADEX_FileInfo_List[1].Dest_Filename_Extension);
        }
    }
}
