/*
 * Checks UndoRedo_Manager's snapshot history. Each save stores copies of both lists of a
 * FileInfo_List in the next slot, and once 200 slots are in use the oldest snapshot is dropped.
 * Reset empties every slot. _Curr_Indicator_Index is the slot of the latest snapshot and
 * _SavedWork_Count the number of slots in use, so after Set_1stWork and one save they read 1 and
 * 2.
 */
using EasyNamer.Data;
using EasyNamer.Etc.Undo_Redo;
using Xunit;

namespace EasyNamer.Tests
{
    // Undo/Redo themselves take the ListView and cannot run here; these guard the snapshots they restore.
    public class UndoRedo_ManagerTests
    {
        static FileInfo_List Make_List(string filename)
        {
            FileInfo_List fileinfo_list = new FileInfo_List();
            fileinfo_list._Ori_ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo { Ori_Filename_Extension = filename, Dest_Filename_Extension = filename });
            // Only the working entry has a size, so a snapshot can show that fields other than the
            // names are copied too.
            fileinfo_list._ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo { Ori_Filename_Extension = filename, Dest_Filename_Extension = filename, Ori_FileSize_Num = 2, Ori_FileSize_Unit = "2 KB" });
            return fileinfo_list;
        }

        // Start-up order of MainWindow: constructor, Create_ArrayObject, Set_1stWork.
        static UndoRedo_Manager Make_Manager(FileInfo_List fileinfo_list)
        {
            UndoRedo_Manager manager = new UndoRedo_Manager();
            manager.Create_ArrayObject();
            // Set_1stWork stores the list as snapshot 0, so the first Save_CurrWork lands in slot
            // 1.
            manager.Set_1stWork(fileinfo_list);
            return manager;
        }

        [Fact]
        public void Save_CurrWork_StoresCopiesOfBothLists_ThatLaterEditsLeaveAlone()
        {
            FileInfo_List fileinfo_list = Make_List("a.txt");
            UndoRedo_Manager manager = Make_Manager(fileinfo_list);

            fileinfo_list._ALSADEX_FileInfo_List[0].Dest_Filename_Extension = "b.txt";
            manager.Save_CurrWork(fileinfo_list);
            // Edits made after the save, including to the original-state entry, must not reach the
            // stored copies. A snapshot that held the same entries would read 'c.txt'.
            fileinfo_list._ALSADEX_FileInfo_List[0].Dest_Filename_Extension = "c.txt";
            fileinfo_list._Ori_ALSADEX_FileInfo_List[0].Dest_Filename_Extension = "c.txt";

            Assert.Equal(1, manager._Curr_Indicator_Index);
            Assert.Equal(2, manager._SavedWork_Count);
            Assert.Equal("a.txt", manager._WH_ALSADEX_FileInfo_List[0][0].Dest_Filename_Extension);
            Assert.Equal("b.txt", manager._WH_ALSADEX_FileInfo_List[1][0].Dest_Filename_Extension);
            // The stored original-state list still reads 'a.txt', since its entry changed only
            // after the save.
            Assert.Equal("a.txt", manager._WH_Ori_ALSADEX_FileInfo_List[1][0].Dest_Filename_Extension);
            Assert.Equal("2 KB", manager._WH_ALSADEX_FileInfo_List[1][0].Ori_FileSize_Unit);
        }

        [Fact]
        public void Save_CurrWork_PastTheLastSlot_DropsTheOldestSnapshot()
        {
            FileInfo_List fileinfo_list = Make_List("0.txt");
            UndoRedo_Manager manager = Make_Manager(fileinfo_list);

            // Set_1stWork plus 200 saves make 201 snapshots. With 200 slots, '0.txt' is shifted
            // out, leaving '1.txt' in slot 0 and '200.txt' in slot 199.
            for (int i = 1; i <= 200; i++)
            {
                fileinfo_list._ALSADEX_FileInfo_List[0].Dest_Filename_Extension = i + ".txt";
                manager.Save_CurrWork(fileinfo_list);
            }

            Assert.Equal(199, manager._Curr_Indicator_Index);
            Assert.Equal(200, manager._SavedWork_Count);
            Assert.Equal("1.txt", manager._WH_ALSADEX_FileInfo_List[0][0].Dest_Filename_Extension);
            Assert.Equal("200.txt", manager._WH_ALSADEX_FileInfo_List[199][0].Dest_Filename_Extension);
        }

        [Fact]
        public void Reset_EmptiesEverySnapshot_AndTheNextSaveFollowsOneEmptySlot()
        {
            FileInfo_List fileinfo_list = Make_List("a.txt");
            UndoRedo_Manager manager = Make_Manager(fileinfo_list);
            manager.Save_CurrWork(fileinfo_list);

            // Reset clears each slot's lists rather than removing slots, so slots 0 and 1 still
            // exist and read empty, and the counters go back to one slot in use.
            manager.Reset();

            Assert.Empty(manager._WH_ALSADEX_FileInfo_List[0]);
            Assert.Empty(manager._WH_Ori_ALSADEX_FileInfo_List[1]);
            Assert.Equal(0, manager._Curr_Indicator_Index);
            Assert.Equal(1, manager._SavedWork_Count);

            // Reset stores no copy of the current list, so slot 0 stays empty and this save fills
            // slot 1.
            manager.Save_CurrWork(fileinfo_list);

            Assert.Equal(1, manager._Curr_Indicator_Index);
            Assert.Empty(manager._WH_ALSADEX_FileInfo_List[0]);
            Assert.Single(manager._WH_ALSADEX_FileInfo_List[1]);
        }
    }
}
