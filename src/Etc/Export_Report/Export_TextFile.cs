/*
 * Writes a plain-text list of source and destination pairs to the fixed path
 * Program_Setting._Auto_PathFilename, replacing any existing file. Five header lines come first: a
 * description, a marker line, the rename-mode name, a label and the shared destination folder.
 * After them comes one "source|-->|destination" line per file. Modify_AllFile writes every entry
 * of the main window's list, while Modify_RegionFile writes only entries that match an item
 * selected in lvName, checked by the private helper. Any other mode leaves just the header, and
 * errors during writing are shown in a message box.
 */
using EasyNamer.Data;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace EasyNamer.Etc.Export_Report
{
    public class Export_TextFile
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create_Auto_File(MainWindow main_window)           //TXT版
        {
            var src_file = "";
            var dest_file = "";

            //check "Auto_xxx.txt" file exist
            if (File.Exists(Program_Setting._Auto_PathFilename)) // 若檔案已存在，刪除
            {
                // A failed delete is swallowed; the writer below opens with append set to false,
                // so it truncates the file anyway whenever it can open it.
                try
                {
                    File.Delete(Program_Setting._Auto_PathFilename);
                }
                catch { }
            }


            try
            {
                using (StreamWriter sw = new StreamWriter(Program_Setting._Auto_PathFilename, false))  //Write a file    
                {
                    sw.WriteLine("From_Filepath\\Filename.ext --> To_Destination");       //1. Description
                    sw.WriteLine("### source/destination pair list ###");                //2. key word
                    // Writes the enum member name, such as "Yes" or "No", so the third line
                    // records the rename mode as text.
                    sw.WriteLine(Curr_State._Is_Rename_SrcFile.ToString());                //3. IsRenameSrcFile
                    sw.WriteLine("Destination Directory:");                               //4. Destination Directory description
                    sw.WriteLine(Program_Setting.Dest_Saving_Path);                        //5. Destination Directory

                    // Pair lines start on the sixth line, after the five fixed header lines
                    // written above.
                    if (Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
                    {
                        for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                        {
                            // Full paths are joined with a single backslash: Ori_Path "C:\a" with
                            // "x.txt" and Dest_Path "D:\b" with "y.txt" give the line
                            // "C:\a\x.txt|-->|D:\b\y.txt". Unlike the Excel export, the
                            // destination here is always the entry's Dest_Path, whatever the
                            // rename mode.
                            src_file = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path + @"\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Filename_Extension;    //comb fullpath
                            dest_file = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path + @"\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;    //comb fullpath

                            sw.WriteLine(src_file + "|-->|" + dest_file);
                        }
                    }
                    else if (Curr_State._Modify_Mode == ModifyMode.Modify_RegionFile)
                    {
                        for (int i = 0; i < main_window._FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                        {
                            // Every list entry is compared against every selected item, so the
                            // work grows with list size times selection size.
                            if (Check_Selected_SameItem(i, main_window))                           //若在檔案清單中的檔名，為選取的檔名，則執行以下
                            {
                                src_file = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path + @"\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Filename_Extension;    //comb fullpath
                                dest_file = main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path + @"\" + main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;    //comb fullpath

                                sw.WriteLine(src_file + "|-->|" + dest_file);
                            }

                        }
                    }




                }
            }
            catch (Exception fail)
            {
                MessageBox.Show("使用匯出報表功能，發生錯誤。請回報錯誤給作者。\n程式碼錯誤訊息如下：\n" + fail.ToString());
            }

        }


        /// <summary>
        /// Matches on original name, destination name and original path together, so two list
        /// entries equal in all three are both written when either one is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Check_Selected_SameItem(int i, MainWindow main_window)
        {
            for (int k = 0; k < main_window.lvName.SelectedItems.Count; k++)
            {
                ALSADEX_FileInfo s = (ALSADEX_FileInfo)main_window.lvName.SelectedItems[k];

                if (s.Ori_Filename_Extension == main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Filename_Extension &&
                    s.Dest_Filename_Extension == main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension &&
                    s.Ori_Path == main_window._FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path)
                    return true;
            }
            return false;
        }
    }
}
