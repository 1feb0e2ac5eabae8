/*
 * Drives the export-report dialog: the constructor keeps the file list, loading fills the format
 * combo and column checkboxes with defaults, Browse stores a target path in FileName, and OK
 * writes the report in the chosen format. The text format writes a tab-separated header line and
 * one line per entry. The Excel format writes a one-sheet workbook with fixed headings. Both
 * include only the columns whose checkboxes are ticked, and after a successful write a
 * confirmation is shown and the containing folder may be opened. Enter and Escape on the window
 * act as OK and Cancel.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using EasyNamer.Data;
using Syncfusion.XlsIO;
using System.IO;
using System.Diagnostics;
using EasyNamer.ALSADEX_Language;

namespace EasyNamer.Etc.Export_Report
{
    /// <summary>
    /// wndExportReport.xaml 的互動邏輯
    /// </summary>
    public partial class wndExportReport : Window
    {
        /// <summary>
        /// The list whose entries become report rows, set once in the constructor from the caller's
        /// argument.
        /// </summary>
        private FileInfo_List _FileInfo_List;
        /// <summary>
        /// Target path for both formats; it stays empty until the Browse dialog returns OK, and the
        /// writers use it rather than reading the text box.
        /// </summary>
        private string FileName = "";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public wndExportReport(FileInfo_List fileinfo_list)
        {
            InitializeComponent();

            _FileInfo_List = fileinfo_list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The combo items are added here, so the meaning of indexes 0 and 1 used by OK and
            // Browse comes from the add order in Init_Windows_Val.
            Init_Windows_Val();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            // Only an empty text box is rejected: the user is asked to choose a file, focus moves
            // to Browse and the dialog stays open.
            if (txtSaving_PathFilename.Text == "")
            {
                System.Windows.MessageBox.Show(Lang._Please + " " + Lang._Choose + " " + Lang._A + " " + Lang._Save_File + " !", Lang._Inform, MessageBoxButton.OK, MessageBoxImage.Error);
                btSaving_Browse.Focus();
                return;
            }

            //since have selected "txt" or "excel" saving type,  then do export reports
            if (cbSavingFile_Format.SelectedIndex == 0)
            {
                if (Create_Format_Txt())
                {
                    System.Windows.MessageBox.Show(Lang._Export + " " + Lang._File_Save + Lang._Saved_Suffix + " !");
                    if (chkOpen_SavingFolder.IsChecked == true)
                    {
                        // Opens the saved file's folder through the shell; the trailing backslash
                        // makes the argument a directory path.
                        System.Diagnostics.Process.Start(Path.GetDirectoryName(FileName) + "\\");
                    }
                }
            }
            else if (cbSavingFile_Format.SelectedIndex == 1)
            {
                if (Create_Format_Excel())
                {
                    System.Windows.MessageBox.Show(Lang._Export + " " + Lang._File_Save + Lang._Saved_Suffix + " !");
                    if (chkOpen_SavingFolder.IsChecked == true)
                    {
                        System.Diagnostics.Process.Start(Path.GetDirectoryName(FileName) + "\\");
                    }
                }
            }

            // Reached whether or not the write succeeded; a failed write has already shown its
            // exception text, and the dialog still closes with DialogResult true.
            DialogResult = true;
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSaving_BrowseFile_Clicked(object sender, RoutedEventArgs e)
        {
            if (cbSavingFile_Format.SelectedIndex == 0)
            {
                System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog1.Title = Lang._Save + " " + Lang._As + " ";
                saveFileDialog1.DefaultExt = "txt";          //如果檔名沒有加副檔名，自動照過濾器名稱給與  
                saveFileDialog1.Filter = "txt files(*.txt)|*.txt";
                saveFileDialog1.FilterIndex = 0;
                saveFileDialog1.RestoreDirectory = false;   //還原目錄選為false 
                // Cancelling the dialog leaves both FileName and the text box unchanged.
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FileName = saveFileDialog1.FileName;
                    txtSaving_PathFilename.Text = saveFileDialog1.FileName;
                }
            }
            else if (cbSavingFile_Format.SelectedIndex == 1)
            {
                var saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog1.Title = Lang._Save + " " + Lang._As + " ";
                saveFileDialog1.DefaultExt = "xlsx";          //如果檔名沒有加副檔名，自動照過濾器名稱給與  
                saveFileDialog1.Filter = "Excel files(*.xlsx)|*.xlsx";
                saveFileDialog1.FilterIndex = 0;
                saveFileDialog1.RestoreDirectory = false;   //還原目錄選為false 
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FileName = saveFileDialog1.FileName;
                    txtSaving_PathFilename.Text = saveFileDialog1.FileName;
                }
            }
        }

        /// <summary>
        /// The handler uses KeyDown on the whole window, so the release of an Enter that closed a
        /// message box or the browse dialog does not trigger OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // The two keys are checked separately; Enter with an empty path shows the prompt and
            // keeps the window open, while Enter with a path exports and closes.
            if (e.Key == Key.Return) // Enter
            {
                btOK_Click(new object(), new RoutedEventArgs());
            }
            if (e.Key == Key.Escape) // Escape
            {
                btCancel_Click(new object(), new RoutedEventArgs());
            }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Opens a fixed help page through the shell instead of using the address carried in e.
            System.Diagnostics.Process.Start("https://help.example/easynamer/HowToUse.md");
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init_Windows_Val()
        {
            chkSave_OriPureFilename.IsChecked = true;
            chkSave_DestPureFilename.IsChecked = true;
            chkSave_OriPath.IsChecked = false;
            chkSave_DestPath.IsChecked = false;
            cbSavingFile_Format.Items.Add(Lang._To_Txt_File);
            cbSavingFile_Format.Items.Add(Lang._To_Excel_File);
            // Excel is preselected, and only the two file-name columns are ticked by default, so a
            // default export fills two columns.
            cbSavingFile_Format.SelectedIndex = 1;
            chkOpen_SavingFolder.IsChecked = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Create_Format_Txt()
        {
            string current_line = "";
            try
            {
                //Title Block: General Infomation
                using (StreamWriter sw = new StreamWriter(FileName, false))  //Write a file    
                {
                    // The first line is the column header from Create_Col_Information, then a
                    // title marker, then one line per entry built in the same checkbox order, so
                    // values line up with the headings.
                    sw.WriteLine(Create_Col_Information());              //(1) Title Info

                    sw.WriteLine("### " + Lang._Rename_List + " ###");   //(2) Title Block

                    for (int i = 0; i < _FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        current_line = Get_CurrentRaw_Str(i);
                        sw.WriteLine(current_line);
                    }

                    // Returning inside the using block still disposes the writer, which flushes
                    // the file before true reaches btOK_Click.
                    return true;
                }
            }
            catch (Exception failed)
            {
                // Any open or write error shows its full exception text, and returning false makes
                // btOK_Click skip the success message and the folder opening.
                System.Windows.MessageBox.Show(failed.ToString());
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string Create_Col_Information()
        {
            string str = "";
            string[] chk_str = new string[4]
            {
                Lang._Raw_Filename, Lang._Destination_Filename, Lang._Raw_Fullpath, Lang._Destination_Fullpath
            };


            // Headings are joined in a fixed order, each followed by a tab except the destination
            // full path. With the defaults (two names ticked) the result is "name1\tname2\t"; with
            // only the destination full path ticked it has no tab at all.
            if (chkSave_OriPureFilename.IsChecked == true)        
            {
                str += chk_str[0] + "\t";
            }
            if (chkSave_DestPureFilename.IsChecked == true)
            {
                str += chk_str[1] + "\t";
            }
            if (chkSave_OriPath.IsChecked == true)
            {
                str += chk_str[2] + "\t";
            }
            if (chkSave_DestPath.IsChecked == true)
            {
                str += chk_str[3];
            }


            return str;

        }

        /// <summary>
        /// Builds the data line for entry i with the same checks and order as the header, so each
        /// value sits under its heading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string Get_CurrentRaw_Str(int i)
        {
            string str = "";
            if (chkSave_OriPureFilename.IsChecked == true)
            {
                str += _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Filename_Extension + "\t";
            }
            if (chkSave_DestPureFilename.IsChecked == true)
            {
                str += _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension + "\t";
            }
            if (chkSave_OriPath.IsChecked == true)
            {
                str += _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path + "\t";
            }
            if (chkSave_DestPath.IsChecked == true)
            {
                // With rename mode No the destination column shows the shared Dest_Saving_Path for
                // every entry; with Yes it shows the entry's own Dest_Path; any other value adds
                // nothing.
                if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.No)
                {
                    str += Program_Setting.Dest_Saving_Path;
                }
                else if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.Yes)
                {
                    str += _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path;
                }
            }

            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Create_Format_Excel()
        {
            //Title Block: General Infomation
            try
            {
                using (ExcelEngine excelEngine = new ExcelEngine())        //Instantiate the spreadsheet creation engine.
                {
                    IApplication application = excelEngine.Excel;//Instantiate the excel application object.
                    application.DefaultVersion = ExcelVersion.Excel2013;

                    IWorkbook workbook = application.Workbooks.Create(1);//A new workbook is created.[The created workbook contains 1 worksheets]

                    // All four headings in row 1 are written regardless of the checkboxes, so an
                    // unticked column keeps its heading but has empty cells below it.
                    IWorksheet worksheet = workbook.Worksheets[0];//The first worksheet object in the worksheets collection is accessed.

                    //Set Title raw column
                    worksheet.Range["A1"].Text = "Ori_Filename";
                    worksheet.Range["B1"].Text = "Dest_Filename";
                    worksheet.Range["C1"].Text = "Ori_Path";
                    worksheet.Range["D1"].Text = "Dest_Path";

                    //write content
                    for (int i = 0; i < _FileInfo_List._ALSADEX_FileInfo_List.Count; i++)
                    {
                        // Entry i goes to row i + 2, below the headings, so i = 0 fills row 2;
                        // each cell is written only when its checkbox is ticked.
                        if (chkSave_OriPureFilename.IsChecked == true)
                            worksheet.Range["A" + (i + 2).ToString()].Text = _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Filename_Extension;
                        if (chkSave_DestPureFilename.IsChecked == true)
                            worksheet.Range["B" + (i + 2).ToString()].Text = _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Filename_Extension;
                        if (chkSave_OriPath.IsChecked == true)
                            worksheet.Range["C" + (i + 2).ToString()].Text = _FileInfo_List._ALSADEX_FileInfo_List[i].Ori_Path;
                        if (chkSave_DestPath.IsChecked == true)
                        {
                            if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.No)
                            {
                                worksheet.Range["D" + (i + 2).ToString()].Text = Program_Setting.Dest_Saving_Path;
                            }
                            else if (Curr_State._Is_Rename_SrcFile == IsRenameSrcFile.Yes)
                            {
                                worksheet.Range["D" + (i + 2).ToString()].Text = _FileInfo_List._ALSADEX_FileInfo_List[i].Dest_Path;
                            }
                        }
                    }

                    //Save the Excel file in the given path.
                    workbook.SaveAs(FileName);
                }
                // True is returned only after SaveAs has finished and the engine has been
                // disposed; any exception while building or saving shows its text and returns
                // false instead.
                return true;
            }
            catch(Exception failed)
            {
                System.Windows.MessageBox.Show(failed.ToString());
                return false;
            }

        }
    }
}
