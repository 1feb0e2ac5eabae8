/*
 * Writes a four-column Excel workbook listing each entry of a FileInfo_List (original name,
 * destination name, original path and destination folder) to the fixed path in
 * Program_Setting._ToExcelModify_PathFilename_Xlsx. Any file already at that path is deleted
 * first. A one-sheet workbook is then filled row by row and saved, and any failure while building
 * or saving is shown in a message box rather than thrown. The private selection-matching helper
 * compares list entries with the items selected in the main window's lvName list.
 */
using System;
using System.IO;
using Syncfusion.XlsIO;
using System.Runtime.CompilerServices;
using EasyNamer.Data;
using System.Windows;

namespace EasyNamer.Etc.Export_Report
{
    public class Export_ExcelFile
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create_Excel_File(FileInfo_List fileinfo_list)       //Excel版
        {

            //Title Block: General Infomation
            //--------------------------------


            if (File.Exists(Program_Setting._ToExcelModify_PathFilename_Xlsx)) // 若檔案已存在，刪除
            {
                // A failed delete is swallowed, so the export still goes ahead and any resulting
                // save error surfaces in the outer catch instead.
                try
                {
                    File.Delete(Program_Setting._ToExcelModify_PathFilename_Xlsx);
                }
                catch { }
            }

            try
            {

                //Instantiate the spreadsheet creation engine.
                using (ExcelEngine excelEngine = new ExcelEngine())
                {
                    //Instantiate the excel application object.
                    IApplication application = excelEngine.Excel;

                    application.DefaultVersion = ExcelVersion.Excel2013;

                    //A new workbook is created.[The created workbook contains 1 worksheets]
                    IWorkbook workbook = application.Workbooks.Create(1);

                    //The first worksheet object in the worksheets collection is accessed.
                    IWorksheet worksheet = workbook.Worksheets[0];

                    //Set Title raw column
                    worksheet.Range["A1"].Text = "Ori_Filename";
                    worksheet.Range["B1"].Text = "Dest_Filename";
                    worksheet.Range["C1"].Text = "Ori_Path";
                    worksheet.Range["D1"].Text = "Dest_Path";

                    // Row 1 holds the headings, so entry i goes to row i + 2: the first entry (i =
                    // 0) lands in row 2 and the fourth (i = 3) in row 5.
                    for (int i = 0; i < fileinfo_list._ALSADEX_FileInfo_List.Count; i++)
                    {
                        worksheet.Range["A" + (i + 2).ToString()].Text = fileinfo_list._ALSADEX_FileInfo_List[i].Ori_Filename_Extension;
                        worksheet.Range["B" + (i + 2).ToString()].Text = fileinfo_list._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                        worksheet.Range["C" + (i + 2).ToString()].Text = fileinfo_list._ALSADEX_FileInfo_List[i].Ori_Path;
                        // Column D depends on the rename mode: with No every row gets the same
                        // shared Dest_Saving_Path, with Yes each row gets its own entry's
                        // Dest_Path, and any other value leaves D empty for that row.
                        if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.No)
                        {
                            worksheet.Range["D" + (i + 2).ToString()].Text = Program_Setting.Dest_Saving_Path;
                        }
                        else if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.Yes)
                        {
                            worksheet.Range["D" + (i + 2).ToString()].Text = fileinfo_list._ALSADEX_FileInfo_List[i].Dest_Path;
                        }
                    }


                    //Save the Excel file in the given path.
                    workbook.SaveAs(Program_Setting._ToExcelModify_PathFilename_Xlsx);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("使用匯出報表功能，發生錯誤。請回報錯誤給作者。\n程式碼錯誤訊息如下：\n" + ex.ToString());
            }
        }


        /// <summary>
        /// Returns true as soon as any selected lvName item, cast to ALSADEX_FileInfo, has the same
        /// original name, destination name and original path as entry i of the main window's list;
        /// with nothing selected the loop never runs and the result is false.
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
