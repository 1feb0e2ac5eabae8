/*
 * Handlers for the main window's renaming commands, menus, column sorting, option checkboxes and
 * window closing. Most rename commands open a modal dialog that is given this window and changes
 * _FileInfo_List itself. When such a dialog returns true, the handler redraws the list, stores an
 * undo snapshot and updates the undo/redo controls. A few commands (folder name, extension
 * removal, photo date, filename to title) do the work here instead and add an entry to the
 * modify-history window. Some of these also add a work record when recording is on. Sorting flips
 * a per-column sort kind, re-sorts the shared list and then follows the same refresh-and-snapshot
 * steps.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace EasyNamer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region << wnd >>

        #region << FileName >>

        /// <summary>
        /// Template for every dialog-based command below: build the dialog with this window, show
        /// it modally, and do nothing more unless it reports success.
        /// </summary>
        private void btDelete_String_Click(object sneder, RoutedEventArgs e)
        {
            Precess_File.wndDelete_String wnd = new Precess_File.wndDelete_String(this);
            bool? b = wnd.ShowDialog();

            // A cancelled or closed dialog gives false, so the list is not redrawn and no undo
            // step is stored for it.
            if (b.Value == true)
            {
                Refresh_Listview_Data();
                // The snapshot is taken after the dialog has already changed _FileInfo_List, so
                // the stored state is the renamed one. Regulate_Enable_OfControl comes last so the
                // undo/redo buttons match the stack that now includes it.
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btDelete_Range_String1_Click(object sneder, RoutedEventArgs e)
        {
            Precess_File.wndDelete_Location wnd = new Precess_File.wndDelete_Location(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btDelete_Range_String2_Click(object sneder, RoutedEventArgs e)
        {
            // Same pattern as the other dialog commands; only the dialog type differs.
            Precess_File.wndDelete_Sequence wnd = new Precess_File.wndDelete_Sequence(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btSplit_String_Click(object sneder, RoutedEventArgs e)
        {
            ProcessFile_2.wndSplit_String wnd = new ProcessFile_2.wndSplit_String(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btProcess_Space_Click(object sneder, RoutedEventArgs e)
        {
            ProcessFile_2.wndProcess_Space wnd = new ProcessFile_2.wndProcess_Space(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btAdd_Number_Click(object sneder, RoutedEventArgs e)
        {
            Precess_File.wndAdd_Number wnd = new Precess_File.wndAdd_Number(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btIncrease_Number_Click(object sneder, RoutedEventArgs e)
        {
            Precess_File.wndIncrease_Number wnd = new Precess_File.wndIncrease_Number(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btLnaguage_Translatie_Click(object sneder, RoutedEventArgs e)
        {
            ProcessFile_2.wndTranslate_String wnd = new ProcessFile_2.wndTranslate_String(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btRegularExpression_Click(object sneder, RoutedEventArgs e)
        {
            ProcessFile_2.wndRegularExpression wnd = new ProcessFile_2.wndRegularExpression(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btChangeUpperLowerCase_Click(object sneder, RoutedEventArgs e)
        {
            Precess_File.wndChangeUpperLowerCase wnd = new Precess_File.wndChangeUpperLowerCase(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btChangeLocation_Click(object sneder, RoutedEventArgs e)
        {
            Precess_File.wndChange_Location wnd = new Precess_File.wndChange_Location(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btTitleToFilename_Click(object sneder, RoutedEventArgs e)
        {
            Precess_File.wndTitleToFilename wnd = new Precess_File.wndTitleToFilename(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btDateTime_ToFilename_Click(object sneder, RoutedEventArgs e)
        {
            Precess_File.wndFileTime_ToFilename wnd = new Precess_File.wndFileTime_ToFilename(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        /// <summary>
        /// Writes each target's current name, without extension, into the file's Title property.
        /// The list itself does not change.
        /// </summary>
        private void btFilenameToTitle_Click(object sneder, RoutedEventArgs e)
        {
            // Counts only files whose title was actually written, so the history entry reports
            // successes and not targets.
            int title_count = 0;
            // Get_Target_Index decides which rows this command acts on. The loop only reads their
            // names and never changes the list.
            foreach (int i in __Function_FileInfo.Get_Target_Index(this))
            {
                Data.ALSADEX_FileInfo fileInfo = _FileInfo_List._ALSADEX_FileInfo_List[i];
                // The title comes from the planned (destination) name and not the name on disk.
                // For example, Dest_Path "C:\a" and Dest_Filename_Extension "trip.jpg" give
                // "C:\a\trip.jpg", and GetFileNameWithoutExtension turns that into "trip".
                string title = Path.GetFileNameWithoutExtension(fileInfo.Dest_Path + "\\" + fileInfo.Dest_Filename_Extension);
                try
                {
                    // The title is written to the file at its original path, since the rename has
                    // not been applied to disk yet.
                    Precess_File.Title_Property.Set_Title(fileInfo.Ori_Path_Filename, title);
                    // Reached only when Set_Title did not throw. A file that fails is skipped and
                    // does not stop the rest.
                    title_count++;
                }
                catch (Exception)
                {
                    // 제목을 쓸 수 없는 파일 - 그대로 두고 다음 파일로
                }
            }

            /// 수정 기록
            Etc.Modify_History.OneModifyHistory HistData = new Etc.Modify_History.OneModifyHistory();
            // The history entry is added even when nothing succeeded, and then it shows the count
            // zero. No list refresh or undo snapshot follows, because the rename list is
            // untouched.
            HistData._Kind = "작업이력";
            HistData._Title = "파일명을 제목으로";
            HistData._Contents = title_count + "개 파일의 제목에 파일명을 입력하였습니다.";
            _Wnd_Modify_History.Save_OneModifyHistory_ToList(HistData);
            _Wnd_Modify_History.Output_ModifyHistory_ToListbox();
        }

        /// <summary>
        /// Puts each target photo's taken date in front of its name, in the file-time job's default
        /// format. Files without a taken date keep their name.
        /// </summary>
        private void btPhotoTakenDateTime_ToFilename_Click(object sneder, RoutedEventArgs e)
        {
            // Each target is handled on its own. A file with no readable taken date is skipped and
            // keeps its current destination name.
            foreach (int i in __Function_FileInfo.Get_Target_Index(this))
            {
                Data.ALSADEX_FileInfo fileInfo = _FileInfo_List._ALSADEX_FileInfo_List[i];
                // Stays null unless the metadata supplies a date. TryParse of null fails, which
                // sends the file to the skip path.
                string dateTaken = null;
                try
                {
                    // The stream must stay open while Metadata is read: with
                    // BitmapCacheOption.None the frame reads from the stream on demand. For that
                    // reason the read happens inside the using block.
                    using (FileStream stream = new FileStream(fileInfo.Ori_Path_Filename, FileMode.Open, FileAccess.Read))
                    {
                        // DelayCreation avoids decoding the image, because only the metadata is
                        // needed. The "as" cast yields null for formats whose metadata is not
                        // BitmapMetadata.
                        BitmapMetadata metadata = BitmapFrame.Create(stream, BitmapCreateOptions.DelayCreation, BitmapCacheOption.None).Metadata as BitmapMetadata;
                        if (metadata != null) { dateTaken = metadata.DateTaken; }
                    }
                }
                catch (Exception)
                {
                    // 사진이 아니거나 손상·잠긴 파일 - 촬영 날짜 없음
                }

                DateTime takenTime;
                // DateTaken is a string, so it is parsed with the current culture. Unparsable or
                // missing values skip the file.
                if (!DateTime.TryParse(dateTaken, out takenTime)) { continue; }

                string dest_path_filename = fileInfo.Dest_Path + "\\" + fileInfo.Dest_Filename_Extension;
                // The prefix is four-digit year, month and day, an underscore, the AM/PM
                // designator, the 12-hour hour, minutes and seconds. An underscore then joins it
                // to the old name without extension, and Path.GetExtension passes the extension,
                // dot included, separately. Running the command twice prepends a second prefix.
                __Function_FileInfo.Set_Dest_Filename(fileInfo, takenTime.ToString("yyyyMMdd_tthhmmss") + "_" + Path.GetFileNameWithoutExtension(dest_path_filename), Path.GetExtension(dest_path_filename));
            }

            /// 수정 기록
            Etc.Modify_History.OneModifyHistory HistData = new Etc.Modify_History.OneModifyHistory();
            // The entry is logged whether or not any file had a taken date.
            HistData._Kind = "작업이력";
            HistData._Title = "사진 촬영날짜를 파일명으로";
            HistData._Contents = "사진을 찍은 날짜를 파일명 앞에 추가하였습니다.";
            _Wnd_Modify_History.Save_OneModifyHistory_ToList(HistData);
            _Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            // Unlike the filename-to-title command, this one changes the list, so it is redrawn
            // and an undo snapshot is taken.
            Refresh_Listview_Data();
            _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
            _UndoRedo_Manager.Regulate_Enable_OfControl(this);
        }

        private void btNum_ToDigitNum_Click(object sneder, RoutedEventArgs e)
        {
            Precess_File.wndChange_ToDigitNum wnd = new Precess_File.wndChange_ToDigitNum(this);
            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }
        #endregion

        #region << Folder >>

        private void btAdd_Folder_Before_Click(object sneder, RoutedEventArgs e)
        {
            // The folder-name work is done by the helper with this window. The record, history,
            // refresh and snapshot steps below run whether or not any name changed.
            __Function_FileInfo.Add_FolderName_ToStart(this);


            /// 작업 기록
            if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
            {
                // The record stores only the command kind. It is added only while work recording
                // is switched on.
                Etc.Record.OneRecord Record = new Etc.Record.OneRecord();
                Record._Record_Kind = Data.RecordKind.AddFolder_Before;
                __Record_Data._Record_List.Add(Record);
            }

            /// 수정 기록
            Etc.Modify_History.OneModifyHistory HistData = new Etc.Modify_History.OneModifyHistory();
            // The history entry is filed under the same _Kind_FolderData category that the
            // extension removal below also uses.
            HistData._Kind = _Kind_FolderData;
            HistData._Title = "폴더명 앞에 추가하기";
            HistData._Contents = "폴더명 앞에 다음과 같은 텍스트를 추가하였습니다.";
            _Wnd_Modify_History.Save_OneModifyHistory_ToList(HistData);
            _Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            // The refresh and snapshot come after the history entry, in the same order as the
            // other direct commands.
            Refresh_Listview_Data();
            _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
            _UndoRedo_Manager.Regulate_Enable_OfControl(this);
        }

        private void btAdd_Folder_After_Click(object sneder, RoutedEventArgs e)
        {
            // Mirror of the command above, but the folder name goes at the end of the name.
            __Function_FileInfo.Add_FolderName_ToLast(this);


            /// 작업 기록
            if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
            {
                Etc.Record.OneRecord Record = new Etc.Record.OneRecord();
                Record._Record_Kind = Data.RecordKind.AddFolder_After;
                __Record_Data._Record_List.Add(Record);
            }


            /// 수정 기록
            Etc.Modify_History.OneModifyHistory HistData = new Etc.Modify_History.OneModifyHistory();
            HistData._Kind = _Kind_FolderData;
            HistData._Title = "폴더명 뒤에 추가하기";
            HistData._Contents = "폴더명 뒤에 다음과 같은 텍스트를 추가하였습니다.";
            _Wnd_Modify_History.Save_OneModifyHistory_ToList(HistData);
            _Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            Refresh_Listview_Data();
            _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
            _UndoRedo_Manager.Regulate_Enable_OfControl(this);
        }

        #endregion

        #region << Extension >>

        private void btAdd_Extension_Click(object sneder, RoutedEventArgs e)
        {
            Precess_File.wndAdd_Extension wnd = new Precess_File.wndAdd_Extension(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btModify_Extension_Click(object sneder, RoutedEventArgs e)
        {
            EasyNamer.Precess_File.wndModify_Extension wnd = new Precess_File.wndModify_Extension(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        private void btDelete_Extension_Click(object sneder, RoutedEventArgs e)
        {
            // Extension removal runs directly with no dialog. It then records, logs, refreshes and
            // snapshots like the folder-name commands.
            __Function_FileInfo.Delete_Extension(this);

            /// 작업 기록
            if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
            {
                Etc.Record.OneRecord Record = new Etc.Record.OneRecord();
                Record._Record_Kind = Data.RecordKind.Delete_Extension;
                __Record_Data._Record_List.Add(Record);
            }

            /// 수정 기록
            Etc.Modify_History.OneModifyHistory HistData = new Etc.Modify_History.OneModifyHistory();
            // Shares the folder-data history category with the folder-name commands.
            HistData._Kind = _Kind_FolderData;
            HistData._Title = "확장자 삭제하기";
            HistData._Contents = "확장자를 삭제하였습니다.";
            _Wnd_Modify_History.Save_OneModifyHistory_ToList(HistData);
            _Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            Refresh_Listview_Data();
            _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
            _UndoRedo_Manager.Regulate_Enable_OfControl(this);
        }

        #endregion

        #region << etc >>

        private void btModify_Direct_Click(object sneder, RoutedEventArgs e)
        {
            // The selected row is stored in the field before the dialog is built, so the value is
            // already set when the dialog, which gets this window, opens.
            _SelectedIndex_OfListview = lvName.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected or the list is empty. The command then
            // stops after a notice and opens no dialog.
            if (_SelectedIndex_OfListview < 0)
            {
                MessageBox.Show("목록이 선택되지 않았거나 목록이 없습니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // Also reached by a double-click on the list, through lvName_MouseDoubleClick.
            Precess_File.wndModify_Direct wnd = new Precess_File.wndModify_Direct(this);

            bool? b = wnd.ShowDialog();

            if (b.Value == true)
            {
                Refresh_Listview_Data();
                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
        }

        /// <summary>
        /// Like btModify_Direct_Click, but this dialog can change several rows. It lists the names it
        /// overwrote in _Temp_OriDest_PathFilename and their offsets from the selected row in
        /// _Temp_OriDest_Index, with matching positions in the two lists.
        /// </summary>
        private void btModify_Direct_2_Click(object sneder, RoutedEventArgs e)
        {
            // As with single-row editing, the selected row is saved first. Offsets in
            // _Temp_OriDest_Index are measured from it.
            _SelectedIndex_OfListview = lvName.SelectedIndex;
            if (_SelectedIndex_OfListview < 0)
            {
                MessageBox.Show("목록이 선택되지 않았거나 목록이 없습니다. (lvFirst.SelectedIndex < 0)");
                return;
            }

            Precess_File.wndModify_Direct_2 wnd = new Precess_File.wndModify_Direct_2(this);
            bool? b = wnd.ShowDialog();

            // On success the edited names stay. The saved originals are only discarded so that
            // stale entries are not reused.
            if (b.Value == true)
            {
                Refresh_Listview_Data();
                // Both lists are cleared together to keep their positions paired.
                wnd._Temp_OriDest_PathFilename.Clear();
                wnd._Temp_OriDest_Index.Clear();

                _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
                _UndoRedo_Manager.Regulate_Enable_OfControl(this);
            }
            else if(b.Value == false)
            {
                // On cancel, each overwritten name is put back. Pair i gives the original name and
                // its offset from the selected row.
                for(var i=0; i< wnd._Temp_OriDest_PathFilename.Count; i++)
                {
                    // The row index is offset plus selected row. For example, selected row 5 and
                    // offset 2 restore row 7. No undo snapshot is taken, because the list goes
                    // back to its earlier state.
                    _FileInfo_List._ALSADEX_FileInfo_List[wnd._Temp_OriDest_Index[i] + _SelectedIndex_OfListview].Dest_Filename_Extension = wnd._Temp_OriDest_PathFilename[i];
                }
                Refresh_Listview_Data();

                wnd._Temp_OriDest_PathFilename.Clear();
                wnd._Temp_OriDest_Index.Clear();
            }
        }


        private void txbPopupMenu_MouseDown(object sneder, RoutedEventArgs e)
        {
            // Setting IsOpen to false first closes the popup, so setting it to true always reopens
            // it. If the popup were already open, the true assignment alone would change nothing.
            popMenu1.IsOpen = false;
            popMenu1.IsOpen = true;
        }

        private void popMenu1_MouseLeave(object sneder, MouseEventArgs e)
        {
            // The popup menu closes as soon as the pointer leaves it, leaves an item or an item is
            // clicked.
            popMenu1.IsOpen = false;
        }

        private void MenuItemMouseLeave(object sneder, RoutedEventArgs e)
        {
            popMenu1.IsOpen = false;
        }

        private void MenuItemClick(object sneder, RoutedEventArgs e)
        {
            popMenu1.IsOpen = false;
        }

        #endregion

        #endregion

        #region << Menu >>

        #region << File Menu >>
        private void btLoadFromTxt_Click(object sneder, RoutedEventArgs e)
        {
            /// 텍스트 가져오기
            Precess_File.wndLoadFromTxt wnd = new Precess_File.wndLoadFromTxt(_FileInfo_List);
            // These import dialogs get the list itself and not the window. Their result is
            // ignored, so no refresh or undo snapshot is done here.
            wnd.ShowDialog();
        }

        private void btLoadFromExcel_Click(object sneder, RoutedEventArgs e)
        {
            /// 엑셀 가져오기
            Precess_File.wndLoadFromExcel wnd = new Precess_File.wndLoadFromExcel(_FileInfo_List);
            wnd.ShowDialog();
        }

        private void OpenFromExcel_OriDest(object sneder, RoutedEventArgs e)
        {
            /// OriName 같은 방식으로 경로입력
            Precess_File.wndLoadFromExcel_2 wnd2 = new Precess_File.wndLoadFromExcel_2(_FileInfo_List);
            wnd2.ShowDialog();
        }


        private void btHowTo_Click(object sneder, RoutedEventArgs e)
        {
            try
            {
                // The help file is expected next to the executable. Any failure to start it is
                // reported with the full exception text, and the program keeps running.
                System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + @"\help.chm");
            }
            catch (Exception ex)
            {
                MessageBox.Show("작동중에 문제가 발생하였습니다." + ex.ToString());
            }
        }

        private void MenuOpen_SettinginfFolder(object sneder, RoutedEventArgs e)
        {
            try
            {
                // Opens the Data folder under the startup path. Errors are shown and not rethrown.
                System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + @"\Data");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Data 폴더를 여는데에 문제가 발생했습니다." + ex.ToString());
            }
        }

        #endregion

        #region << MainCommand >>
        private void rbModify_AllFile_Checked(object sneder, RoutedEventArgs e)
        {
            // Sets only the shared modify mode; nothing is redrawn when the radio button changes.
            Data.Curr_State._Modify_Mode = Data.ModifyMode.Modify_AllFile;
        }

        private void rbModify_RegionFile_Checked(object sneder, RoutedEventArgs e)
        {
            Data.Curr_State._Modify_Mode = Data.ModifyMode.Modify_RegionFile;
        }

        #endregion

        #endregion

        #region << Window_Close >>

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Options are saved here only if the earlier settings write did not succeed.
            if (_Is_Setting_Write_Success == false)
            { __Program_Setting_IO.Save_Option_OfProgram(); }

            /// recent set
            Etc.Record.Record_IO IO = new Etc.Record.Record_IO();
            // Recent work records are written on every close to the path held in Program_Setting.
            IO.Save_RecentRecord_ToFile(__Record_Data, Data.Program_Setting._RecentRecordFile_List_PathFilename);

            /// 윈도우 닫기
            if (_NotifyIcon != null) { _NotifyIcon.Dispose(); }
            // The history window is a separate window, so it is closed explicitly along with the
            // tray icon.
            if (_Wnd_Modify_History != null) { _Wnd_Modify_History.Close(); }


            /// 광고기능
            __Check_Eyecover.Is_OutputAdvTime();

            // Is_OutputAdvTime sets the flag read here. When it is set, the URL opens in the
            // default browser and the current time is stored. The close is never cancelled.
            if(__Check_Eyecover.Is_Output_AdvTime == true)
            {
                __Check_Eyecover.Output_Url_ToDefaultBrowser();
                __Check_Eyecover.Save_CurrTime_ForAdvertise();
            }
        }

        #endregion

        #region << Double Click >>

        private void lvName_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The double-click reuses the rename handler. The sender and arguments are
            // placeholders, since btModify_Direct_Click ignores them.
            btModify_Direct_Click(new object(), new RoutedEventArgs());
        }

        #endregion

        #region << Sorting >>

        void GridViewColumnHeader_Click(object sneder, RoutedEventArgs e)
        {
            // OriginalSource is a header only when the click landed on one. Otherwise the cast
            // yields null and the click is ignored.
            GridViewColumnHeader ViewColumHeader = e.OriginalSource as GridViewColumnHeader;

            /// 원본에 대한 체크
            if (ViewColumHeader == null)
                return;

            /// 패딩에 대한 체크
            if (ViewColumHeader.Role == GridViewColumnHeaderRole.Padding)
                return;

            /// 어떠한 종류를 어떠한 방식으로 정렬할지 결정하기
            string header = ViewColumHeader.Column.Header as string;

            // Header text is matched exactly against these literals, so renaming a column header
            // in the view stops its sorting.
            switch (header)
            {
                #region << Sorting Filter >>

                /// 파일명으로 정렬하기
                case "파일명":

                    // Only the two name kinds are flipped. Any other value in _Curr_SortKind is
                    // passed to the sort unchanged. The other columns each keep their own field.
                    if (_Curr_SortKind == Data.SortKind.Asc_ByName) { _Curr_SortKind = Data.SortKind.Dsc_ByName; }   /// 미정렬 상태 내림차순 정렬
                    else if (_Curr_SortKind == Data.SortKind.Dsc_ByName) { _Curr_SortKind = Data.SortKind.Asc_ByName; }
                    break;


                /// 수정명으로 정렬하기
                case "수정명":
                    // Each column flips between its ascending and descending kind on every click,
                    // so successive clicks alternate the order.
                    if (_SortKind_Name == Data.SortKind.Asc_ByModifyName) { _SortKind_Name = Data.SortKind.Dsc_ByModifyName; }
                    else if (_SortKind_Name == Data.SortKind.Dsc_ByModifyName) { _SortKind_Name = Data.SortKind.Asc_ByModifyName; }
                    break;


                /// 경로(디렉토리)명으로 정렬하기
                case "경로":
                    if (_SortKind_Path == Data.SortKind.Asc_ByPath) { _SortKind_Path = Data.SortKind.Dsc_ByPath; }
                    else if (_SortKind_Path == Data.SortKind.Dsc_ByPath) { _SortKind_Path = Data.SortKind.Asc_ByPath; }
                    break;

                case "생성시간":
                    if (_SortKind_CreationTime == Data.SortKind.Asc_CreationTime) { _SortKind_CreationTime = Data.SortKind.Dsc_CreationTime; }
                    else if (_SortKind_CreationTime == Data.SortKind.Dsc_CreationTime) { _SortKind_CreationTime = Data.SortKind.Asc_CreationTime; }
                    break;

                case "마지막수정시간":
                    if (_SortKind_Modified_Time == Data.SortKind.Asc_LastWriteTime) { _SortKind_Modified_Time = Data.SortKind.Dsc_LastWriteTime; }
                    else if (_SortKind_Modified_Time == Data.SortKind.Dsc_LastWriteTime) { _SortKind_Modified_Time = Data.SortKind.Asc_LastWriteTime; }
                    break;

                case "파일크기":
                    if (_SortKind_FileSize == Data.SortKind.Asc_FileSize) { _SortKind_FileSize = Data.SortKind.Dsc_FileSize; }
                    else if (_SortKind_FileSize == Data.SortKind.Dsc_FileSize) { _SortKind_FileSize = Data.SortKind.Asc_FileSize; }
                    break;
                #endregion

            }


            // The second switch sorts _FileInfo_List in place with the kind just chosen. A header
            // that matches no case leaves the list unsorted.
            switch (header)
            {
                #region << Folder Indexing Sorting >>
                /// 파일명으로 정렬하기
                case "파일명":
                    // Every column goes through the same Sort_List_WithHumNum helper. Only the
                    // sort kind passed in differs.
                    __Function_FileInfo.Sort_List_WithHumNum(_Curr_SortKind, _FileInfo_List);
                    break;


                /// 수정명으로 정렬하기
                case "수정명":
                    __Function_FileInfo.Sort_List_WithHumNum(_SortKind_Name, _FileInfo_List);
                    break;

                /// 경로(디렉토리)명으로 정렬하기
                case "경로":
                    __Function_FileInfo.Sort_List_WithHumNum(_SortKind_Path, _FileInfo_List);
                    break;

                case "생성시간":
                    __Function_FileInfo.Sort_List_WithHumNum(_SortKind_CreationTime, _FileInfo_List);
                    break;

                case "마지막수정시간":
                    __Function_FileInfo.Sort_List_WithHumNum(_SortKind_Modified_Time, _FileInfo_List);
                    break;

                case "파일크기":
                    __Function_FileInfo.Sort_List_WithHumNum(_SortKind_FileSize, _FileInfo_List);
                    break;
                #endregion
            }


            // 수정히스토리 출력 - Undo/Redo가 이력도 한 단계씩 옮기므로 함께 남김
            Etc.Modify_History.OneModifyHistory tempHistory = new Etc.Modify_History.OneModifyHistory();
            // This entry is written even for a header that matched no case. The header text goes
            // into the message, and a non-string header leaves that part empty.
            tempHistory._Kind = "IN_SORT";
            tempHistory._Title = "파일 정렬하기";
            tempHistory._Contents = "목록의 " + header + " 열 머리글을 눌러 정렬하였습니다.";
            _Wnd_Modify_History.Save_OneModifyHistory_ToList(tempHistory);
            _Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            // Sorting changes the order of the shared list, so it gets its own undo snapshot like
            // a rename.
            Refresh_Listview_Data();
            _UndoRedo_Manager.Save_CurrWork(_FileInfo_List);        /// 호출 위치가 중요함
            _UndoRedo_Manager.Regulate_Enable_OfControl(this);

        }

        #endregion

        #region << topmenu checkbox >>
        private void chkSavingFolder_Open_Checked(object sneder, RoutedEventArgs e)
        {
            // The Checked and Unchecked handlers share the same body and both copy the checkbox
            // state into the setting.
            Data.Program_Setting.Is_Open_SavinfFolder = chkSavingFolder_Open.IsChecked.Value;
        }

        private void chkSavingFolder_Open_Unchecked(object sneder, RoutedEventArgs e)
        {
            Data.Program_Setting.Is_Open_SavinfFolder = chkSavingFolder_Open.IsChecked.Value;
        }

        private void chkRenameSrcFile_Directly_Checked(object sneder, RoutedEventArgs e)
        {
            // Until settings have been read successfully, these handlers change neither the layout
            // nor the state.
            if (_Is_Setting_Read_Success == false) { return; }

            /// 작업폴더(저장경로)
            tbSavingPath.Visibility = Visibility.Visible;
            txtSavingPath.Visibility = Visibility.Visible;
            btDetermine_SavingFolder.Visibility = Visibility.Visible;
            tbMessage1.Visibility = Visibility.Visible;
            btOpen_SavingFolder.IsEnabled = true;
            chkSavingFolder_Open.Visibility = Visibility.Visible;
            // Checking the box shows the save-folder controls and sets renaming of source files to
            // No. Unchecking hides them and sets it to Yes.
            Data.Curr_State._Is_Rename_SrcFile = Data.IsRenameSrcFile.No;
        }

        private void chkRenameSrcFile_Directly_Unchecked(object sneder, RoutedEventArgs e)
        {
            if (_Is_Setting_Read_Success == false) { return; }

            /// 작업폴더(저장경로)
            tbSavingPath.Visibility = Visibility.Collapsed;
            txtSavingPath.Visibility = Visibility.Collapsed;
            btDetermine_SavingFolder.Visibility = Visibility.Collapsed;
            tbMessage1.Visibility = Visibility.Collapsed;
            btOpen_SavingFolder.IsEnabled = false;
            chkSavingFolder_Open.Visibility = Visibility.Collapsed;
            // Collapsed, and not Hidden, removes the save-folder controls from the layout.
            Data.Curr_State._Is_Rename_SrcFile = Data.IsRenameSrcFile.Yes;
        }


        #endregion

        #region << toppanel open&close >>

        private void chkTopMenu_Visibile_Checked(object sneder, RoutedEventArgs e)
        {
            if (_Is_Setting_Read_Success == false) { return; }

            // The top menu row is 116 pixels when shown.
            rowTopMenu.Height = new GridLength(116, GridUnitType.Pixel);
            Data.Curr_State._Is_TopMenu_Visible = true;
        }

        private void chkTopMenu_Visibile_Unchecked(object sneder, RoutedEventArgs e)
        {
            if (_Is_Setting_Read_Success == false) { return; }

            // When hidden, the row keeps 1 pixel rather than 0.
            rowTopMenu.Height = new GridLength(1, GridUnitType.Pixel);
            Data.Curr_State._Is_TopMenu_Visible = false;
        }


        #endregion
    }
}
