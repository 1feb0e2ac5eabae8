/*
 * Keeps a bounded history of up to 200 snapshots of a FileInfo_List's two item lists so the user
 * can step back and forward through them. Save_CurrWork deep-copies both live lists into the next
 * slot of two parallel arrays. Before that it drops any slots ahead of the current one and, when
 * all 200 slots are in use, shifts out the oldest. Undo and Redo move a current index by one slot,
 * copy that slot's snapshots back into the live lists and refresh a ListView. Every method shares
 * _Curr_Indicator_Index and _SavedWork_Count, and Regulate_Enable_OfControl reads both to enable
 * or disable the Undo and Redo buttons.
 */
using EasyNamer.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace EasyNamer.Etc.Undo_Redo
{
    /// <summary>
    /// Both arrays are indexed by the same slot number. Slot i in the first array holds a copy of
    /// _Ori_ALSADEX_FileInfo_List, and slot i in the second holds a copy of _ALSADEX_FileInfo_List,
    /// both taken by the same save.
    /// </summary>
    public class UndoRedo_Manager
    {
        //Fields
        public List<ALSADEX_FileInfo>[] _WH_Ori_ALSADEX_FileInfo_List;
        /// <summary>
        /// Snapshots of the working list _ALSADEX_FileInfo_List, paired by slot with the Ori
        /// snapshots above.
        /// </summary>
        public List<ALSADEX_FileInfo>[] _WH_ALSADEX_FileInfo_List;
        /// <summary>
        /// Slot whose state is currently loaded. It is -1 until the first save; Undo clamps it at 0
        /// and Redo stops at _SavedWork_Count - 1.
        /// </summary>
        public int _Curr_Indicator_Index;

        /// <summary>
        /// Number of slots that hold history; it starts at 0. Save_CurrWork appends into slot
        /// _SavedWork_Count, so that slot must be empty when it runs. Discard_RedoWork, Reset and
        /// the shift in Save_CurrWork each leave it empty.
        /// </summary>
        public int _SavedWork_Count;

        //Constructors
        public UndoRedo_Manager() 
        {
            // 200 is the history capacity. Save_CurrWork reads it through Length, but
            // Initialize_WH_Lists loops to a literal 200, so both places must change together.
            _WH_Ori_ALSADEX_FileInfo_List = new List<ALSADEX_FileInfo>[200];
            _WH_ALSADEX_FileInfo_List = new List<ALSADEX_FileInfo>[200];

            // With -1 and a count of 0, the first save lands in slot 0 and leaves index 0 and
            // count 1.
            _Curr_Indicator_Index = -1;

            // Every slot needs a list object up front, because Save_CurrWork calls Add on a slot
            // without creating it.
            Initialize_WH_Lists();
        }


        //Method
        public void Save_CurrWork(FileInfo_List fileinfo_list)
        {
            //If User had performed Undo before 
            Discard_RedoWork();

            // When every slot is used, the oldest snapshot makes room: the rest move down one slot.
            if (_SavedWork_Count == _WH_ALSADEX_FileInfo_List.Length)
            {
                // Worked example with count 200 and index 199: slots 1..199 move to 0..198, and
                // the lists in slot 0 are dropped. The new save then lands in slot 199, leaving
                // count 200 and index 199.
                System.Array.Copy(_WH_Ori_ALSADEX_FileInfo_List, 1, _WH_Ori_ALSADEX_FileInfo_List, 0, _SavedWork_Count - 1);
                System.Array.Copy(_WH_ALSADEX_FileInfo_List, 1, _WH_ALSADEX_FileInfo_List, 0, _SavedWork_Count - 1);
                // After the copy, slots 198 and 199 reference the same list objects. Assigning
                // fresh lists keeps the next save from adding into slot 198 as well.
                _WH_Ori_ALSADEX_FileInfo_List[_SavedWork_Count - 1] = new List<ALSADEX_FileInfo>();
                _WH_ALSADEX_FileInfo_List[_SavedWork_Count - 1] = new List<ALSADEX_FileInfo>();
                // Both counters drop by one so that the increments at the end bring them back to
                // 200 and 199.
                _SavedWork_Count -= 1;
                _Curr_Indicator_Index -= 1;
            }

            //Save Ori_ALSADEX_FileInfo into undoRedo list
            for (int i = 0; i < fileinfo_list._Ori_ALSADEX_FileInfo_List.Count; i++)
            {
                // A separate instance is built for each item, so the stored snapshot shares no
                // item objects with the live list.
                ALSADEX_FileInfo undoRedo_ALSADEX_FileInfo = new ALSADEX_FileInfo();

                undoRedo_ALSADEX_FileInfo.Ori_Pure_Filename = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Ori_Pure_Filename;
                undoRedo_ALSADEX_FileInfo.Ori_Filename_Extension = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Ori_Filename_Extension;
                undoRedo_ALSADEX_FileInfo.Ori_Path = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Ori_Path;
                undoRedo_ALSADEX_FileInfo.Ori_Path_Filename = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Ori_Path_Filename;
                undoRedo_ALSADEX_FileInfo.Ori_Create_Time = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Ori_Create_Time;
                undoRedo_ALSADEX_FileInfo.Ori_LastWrite_Time = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Ori_LastWrite_Time;
                undoRedo_ALSADEX_FileInfo.Ori_FileSize_Num = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Ori_FileSize_Num;
                undoRedo_ALSADEX_FileInfo.Ori_FileSize_Unit = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Ori_FileSize_Unit;

                undoRedo_ALSADEX_FileInfo.Dest_Pure_Filename = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Dest_Pure_Filename;
                undoRedo_ALSADEX_FileInfo.Dest_Filename_Extension = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                undoRedo_ALSADEX_FileInfo.Dest_Path = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Dest_Path;                
                undoRedo_ALSADEX_FileInfo.Dest_Path_Filename = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Dest_Path_Filename;
                undoRedo_ALSADEX_FileInfo.Dest_Creation_Time = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Dest_Creation_Time;
                undoRedo_ALSADEX_FileInfo.Dest_LastWriteTime_Time = fileinfo_list._Ori_ALSADEX_FileInfo_List[i].Dest_LastWriteTime_Time;

                // The item is appended to the empty slot at _SavedWork_Count, which becomes the
                // newest snapshot.
                _WH_Ori_ALSADEX_FileInfo_List[_SavedWork_Count].Add(undoRedo_ALSADEX_FileInfo);
            }

            //Save ALSADEX_FileInfo into undoRedo list
            for (int i = 0; i < fileinfo_list._ALSADEX_FileInfo_List.Count; i++)
            {
                // The working list is copied with the same fields as the Ori list, using its own
                // item count.
                ALSADEX_FileInfo undoRedo_ALSADEX_FileInfo = new ALSADEX_FileInfo();

                undoRedo_ALSADEX_FileInfo.Ori_Pure_Filename = fileinfo_list._ALSADEX_FileInfo_List[i].Ori_Pure_Filename;
                undoRedo_ALSADEX_FileInfo.Ori_Filename_Extension = fileinfo_list._ALSADEX_FileInfo_List[i].Ori_Filename_Extension;
                undoRedo_ALSADEX_FileInfo.Ori_Path = fileinfo_list._ALSADEX_FileInfo_List[i].Ori_Path;
                undoRedo_ALSADEX_FileInfo.Ori_Path_Filename = fileinfo_list._ALSADEX_FileInfo_List[i].Ori_Path_Filename;
                undoRedo_ALSADEX_FileInfo.Ori_Create_Time = fileinfo_list._ALSADEX_FileInfo_List[i].Ori_Create_Time;
                undoRedo_ALSADEX_FileInfo.Ori_LastWrite_Time = fileinfo_list._ALSADEX_FileInfo_List[i].Ori_LastWrite_Time;
                undoRedo_ALSADEX_FileInfo.Ori_FileSize_Num = fileinfo_list._ALSADEX_FileInfo_List[i].Ori_FileSize_Num;
                undoRedo_ALSADEX_FileInfo.Ori_FileSize_Unit = fileinfo_list._ALSADEX_FileInfo_List[i].Ori_FileSize_Unit;

                undoRedo_ALSADEX_FileInfo.Dest_Pure_Filename = fileinfo_list._ALSADEX_FileInfo_List[i].Dest_Pure_Filename;
                undoRedo_ALSADEX_FileInfo.Dest_Filename_Extension = fileinfo_list._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                undoRedo_ALSADEX_FileInfo.Dest_Path = fileinfo_list._ALSADEX_FileInfo_List[i].Dest_Path;
                undoRedo_ALSADEX_FileInfo.Dest_Path_Filename = fileinfo_list._ALSADEX_FileInfo_List[i].Dest_Path_Filename;
                undoRedo_ALSADEX_FileInfo.Dest_Creation_Time = fileinfo_list._ALSADEX_FileInfo_List[i].Dest_Creation_Time;
                undoRedo_ALSADEX_FileInfo.Dest_LastWriteTime_Time = fileinfo_list._ALSADEX_FileInfo_List[i].Dest_LastWriteTime_Time;

                _WH_ALSADEX_FileInfo_List[_SavedWork_Count].Add(undoRedo_ALSADEX_FileInfo);
            }


            // After a save the index always equals count minus one, so Redo stays unavailable
            // until an Undo moves the index back.
            _SavedWork_Count += 1;
            _Curr_Indicator_Index += 1;
        }

        /// <summary>
        /// Steps the index back one slot and rebuilds both live lists from that slot. For example,
        /// with count 3 and index 2 it loads slot 1. At index 0 it reloads slot 0 again. Before any
        /// save (index -1) it sets the index to 0 and loads the empty slot 0, which leaves both
        /// live lists empty.
        /// </summary>
        public void Undo(ListView listView1, FileInfo_List fileinfo_list)
        {
            if (_Curr_Indicator_Index <= 0)
            {
                _Curr_Indicator_Index = 0;
            }
            else
            {
                _Curr_Indicator_Index -= 1;
            }                        

            #region        //Transfer data from undoRedo to fileinfo list
            // Only the contents are replaced; the live list objects themselves are kept, so other
            // code holding them sees the restored state.
            fileinfo_list._Ori_ALSADEX_FileInfo_List.Clear();
            fileinfo_list._ALSADEX_FileInfo_List.Clear();            

            // One loop, bounded by the Ori snapshot's length, fills both live lists at the same
            // position. It therefore relies on the two snapshots in a slot having equal length.
            for (int i = 0; i < _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index].Count; i++)
            {
                // New instances are built on restore too, so later edits to the live items cannot
                // alter the stored snapshot, and the same slot can be restored again.
                fileinfo_list._Ori_ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo()
                {
                    Ori_Pure_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Pure_Filename,
                    Ori_Filename_Extension = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Filename_Extension,
                    Ori_Path = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path,
                    Ori_Path_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path_Filename,
                    Ori_Create_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Create_Time,
                    Ori_LastWrite_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_LastWrite_Time,
                    Ori_FileSize_Num = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Num,
                    Ori_FileSize_Unit = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Unit,

                    Dest_Pure_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Pure_Filename,
                    Dest_Filename_Extension = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Filename_Extension,
                    Dest_Path = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path,
                    Dest_Path_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path_Filename,
                    Dest_Creation_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Creation_Time,
                    Dest_LastWriteTime_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_LastWriteTime_Time
                });

                // The working-list item at the same position is restored from the paired snapshot.
                fileinfo_list._ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo()
                {
                    Ori_Pure_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Pure_Filename,
                    Ori_Filename_Extension = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Filename_Extension,
                    Ori_Path = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path,
                    Ori_Path_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path_Filename,
                    Ori_Create_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Create_Time,
                    Ori_LastWrite_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_LastWrite_Time,
                    Ori_FileSize_Num = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Num,
                    Ori_FileSize_Unit = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Unit,

                    Dest_Pure_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Pure_Filename,
                    Dest_Filename_Extension = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Filename_Extension,
                    Dest_Path = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path,
                    Dest_Path_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path_Filename,
                    Dest_Creation_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Creation_Time,
                    Dest_LastWriteTime_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_LastWriteTime_Time
                });
            }

            // Makes the ListView regenerate its displayed items after the lists were changed in
            // place.
            listView1.Items.Refresh();
            #endregion
        }

        /// <summary>
        /// Moves forward only when a later slot exists. For example, with count 3 and index 1 it
        /// loads slot 2. At index 2 it returns at once, leaving the live lists and the view
        /// untouched.
        /// </summary>
        public void Redo(ListView listView1, FileInfo_List fileinfo_list)
        {
            //If _Curr_Indicator >= _SavedWork_Count - 1 then Do Nothing
            if (_Curr_Indicator_Index >= (_SavedWork_Count - 1))
            {
                return;
            }

            // The index is raised before copying, so the slot loaded is the one after the state
            // Undo left.
            _Curr_Indicator_Index += 1;            

            #region        //Transfer data from undoRedo to fileinfo list
            fileinfo_list._Ori_ALSADEX_FileInfo_List.Clear();
            fileinfo_list._ALSADEX_FileInfo_List.Clear();

            // This restore matches the one in Undo, and both mirror the field copies in
            // Save_CurrWork. A field added to one must be added to all three.
            for (int i = 0; i < _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index].Count; i++)
            {
                fileinfo_list._Ori_ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo()
                {
                    Ori_Pure_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Pure_Filename,
                    Ori_Filename_Extension = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Filename_Extension,
                    Ori_Path = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path,
                    Ori_Path_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path_Filename,
                    Ori_Create_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Create_Time,
                    Ori_LastWrite_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_LastWrite_Time,
                    Ori_FileSize_Num = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Num,
                    Ori_FileSize_Unit = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Unit,

                    Dest_Pure_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Pure_Filename,
                    Dest_Filename_Extension = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Filename_Extension,
                    Dest_Path = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path,
                    Dest_Path_Filename = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path_Filename,
                    Dest_Creation_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Creation_Time,
                    Dest_LastWriteTime_Time = _WH_Ori_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_LastWriteTime_Time
                });

                fileinfo_list._ALSADEX_FileInfo_List.Add(new ALSADEX_FileInfo()
                {
                    Ori_Pure_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Pure_Filename,
                    Ori_Filename_Extension = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Filename_Extension,
                    Ori_Path = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path,
                    Ori_Path_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Path_Filename,
                    Ori_Create_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_Create_Time,
                    Ori_LastWrite_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_LastWrite_Time,
                    Ori_FileSize_Num = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Num,
                    Ori_FileSize_Unit = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Ori_FileSize_Unit,

                    Dest_Pure_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Pure_Filename,
                    Dest_Filename_Extension = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Filename_Extension,
                    Dest_Path = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path,
                    Dest_Path_Filename = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Path_Filename,
                    Dest_Creation_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_Creation_Time,
                    Dest_LastWriteTime_Time = _WH_ALSADEX_FileInfo_List[_Curr_Indicator_Index][i].Dest_LastWriteTime_Time
                }) ;
            }

            // Makes the ListView regenerate its displayed items after the in-place restore.
            listView1.Items.Refresh();
            #endregion
        }

        //Method : To initialize each "WH_ALSADEX_FileInfo_List" entry
        public void Create_ArrayObject()
        {
            // This replaces only the _WH_ALSADEX_FileInfo_List slots with new empty lists. The
            // matching Ori slots and both counters are left as they are.
            for (int num = 0; num < _WH_ALSADEX_FileInfo_List.Length; num++)
            {
                _WH_ALSADEX_FileInfo_List[num] = new List<ALSADEX_FileInfo>();
            }
        }

        //Method : ONLY for 1st successful work
        public void Set_1stWork(FileInfo_List fileinfo_list)
        {
            // On the first call the index is -1 and the count is 0, so this state goes into slot 0
            // and becomes the base that Undo returns to.
            Save_CurrWork(fileinfo_list);
        }

        //Method: Clear saved work
        public void Reset()
        {
            // Only occupied slots need clearing, because slots at and above _SavedWork_Count are
            // already empty.
            for (int i = 0; i < _SavedWork_Count; i++)
            {
                _WH_Ori_ALSADEX_FileInfo_List[i].Clear();
                _WH_ALSADEX_FileInfo_List[i].Clear();
            }

            // After Reset, slot 0 is an empty but counted state with index 0 and count 1. Undo is
            // disabled, and the next save goes into slot 1 without discarding anything.
            _Curr_Indicator_Index = 0;
            _SavedWork_Count = 1;
        }


        //Method: To Regulate Enable/Disable controls
        public void Regulate_Enable_OfControl(MainWindow main_window)
        {
            //Regulate Undo button
            {
                // Undo is enabled only when an earlier slot exists. With index 1 it is enabled;
                // with index 0 or -1 it is disabled.
                if (_Curr_Indicator_Index > 0)
                {
                    main_window.btUndo.IsEnabled = true;
                }
                else if (_Curr_Indicator_Index <= 0)
                {
                    main_window.btUndo.IsEnabled = false;                    
                }
            }

            //Regulate Redo button
            {
                // Redo is enabled only when a slot after the index exists. With count 3 and index
                // 1 it is enabled. With index 2, or before any save (-1 against -1), it is
                // disabled.
                if (_Curr_Indicator_Index < (_SavedWork_Count - 1))
                {
                    main_window.btRedo.IsEnabled = true;
                }
                else if (_Curr_Indicator_Index >= (_SavedWork_Count - 1))
                {
                    main_window.btRedo.IsEnabled = false;
                }
            }
        }

        //Method : To initialize both undoRedo lists
        private void Initialize_WH_Lists()
        {
            // This literal must match the array lengths set in the constructor, or slots are left
            // null or the loop runs past the end.
            for (int num = 0; num < 200; num++)
            {
                _WH_Ori_ALSADEX_FileInfo_List[num] = new List<ALSADEX_FileInfo>();
                _WH_ALSADEX_FileInfo_List[num] = new List<ALSADEX_FileInfo>();
            }
        }

        //Method : Discard saved work after the current index
        private void Discard_RedoWork()
        {
            // Equality means no slots lie ahead of the current one. This also holds before the
            // first save, when both sides are -1.
            if (_Curr_Indicator_Index == _SavedWork_Count - 1)
            {
                //Do Nothing
            }
            else
            {
                // Worked example with count 5 and index 2: slots 3 and 4 are cleared and the count
                // becomes 3, so the next save overwrites the undone history starting at slot 3.
                for (int i = (_Curr_Indicator_Index + 1); i < _SavedWork_Count; i++)
                {
                    _WH_Ori_ALSADEX_FileInfo_List[i].Clear();
                    _WH_ALSADEX_FileInfo_List[i].Clear();
                }
                _SavedWork_Count = (_Curr_Indicator_Index + 1);
            }
        }
    }
}
