using System;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Threading;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// wndFileTime_ToFilename.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndFileTime_ToFilename : Window
    {
        MainWindow _Main_Window;

        public string _Prefix_String_DateTime;
        public string _Prefix_String_Index;

        public bool _Is_Display_Filename;




        public wndFileTime_ToFilename(MainWindow main_window)
        {
            // Both prefixes start empty, so a record never stores null strings.
            _Prefix_String_DateTime = "";
            _Prefix_String_Index = "";

            InitializeComponent();

            this._Main_Window = main_window;
        }




        /// <summary>
        /// Handles the Loaded event of the Window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Init_Comboboxes();
            Init_String_Controllers();
            txtPrefix_Index.Focus();


            // Collapses the filename-related controls to match the unchecked default, since no
            // checkbox event fired.
            SetGui();

        }




        /// <summary>
        /// Handles the Click event of the btCreate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btCreate_Click(object sender, RoutedEventArgs e)
        {
            // The mode is set by cbDateTime_Kind whenever its selection changes, including the
            // default set on load. Each branch then reads the matching time: creation time for
            // Creation_DateTime, last-write time for Modify_DateTime.
            if (EasyNamer.Data.Curr_State._FileTime_ToFilename_Mode == Data.FileTimeToFilenameMode.Creation_DateTime )
            {
                //---< Data >--------------------------------------------------------
                // Both prefixes are read from the text boxes at click time. The date-time prefix
                // is read even when its box is collapsed, so a value typed earlier still travels
                // into the call and the record.
                this._Prefix_String_DateTime = txtPrefix_DateTime.Text;
                this._Prefix_String_Index = txtPrefix_Index.Text;


                // The format is passed as the combo box index, not the format string, so the
                // callee's meaning of each index must match the item order built in
                // Init_Comboboxes.
                this._Main_Window.__Function_FileInfo.Translate_FileCreationTime_ToFilename( this._Is_Display_Filename,
                                                                                             this._Prefix_String_DateTime, this._Prefix_String_Index, this._Main_Window,
                                                                                             cbDateTime_OutputFormat.SelectedIndex );
            }
            else if (EasyNamer.Data.Curr_State._FileTime_ToFilename_Mode == Data.FileTimeToFilenameMode.Modify_DateTime)
            {
                //---< Data >--------------------------------------------------------
                this._Prefix_String_DateTime = txtPrefix_DateTime.Text;
                this._Prefix_String_Index = txtPrefix_Index.Text;


                this._Main_Window.__Function_FileInfo.Translate_FileLastWriteTime_ToFilename( this._Is_Display_Filename,
                                                                                              this._Prefix_String_DateTime, this._Prefix_String_Index, this._Main_Window,
                                                                                              cbDateTime_OutputFormat.SelectedIndex );
            }//if~else




            //---< Record >------------------------------------------
            if(EasyNamer.Data.Curr_State._Work_Record_OnOff == EasyNamer.Data.WorkRecordOnOff.On)
            {
                EasyNamer.Etc.Record.OneRecord w_Record = new Etc.Record.OneRecord();
                w_Record._Record_Kind = EasyNamer.Data.RecordKind.FileTime_ToFilename;
                w_Record.Is_Display_Filename = _Is_Display_Filename;
                w_Record._FileTime_ToFilename_Mode = EasyNamer.Data.Curr_State._FileTime_ToFilename_Mode;
                // The location comes from shared state set by cbDateTime_Location, not from this
                // dialog's own fields.
                w_Record._FileTime_ToFilename_Location = EasyNamer.Data.Curr_State._FileTimeToFilename_Location;
                // Replay reads these strings by position: the date-time prefix goes first and the
                // index prefix second. Swapping the two Adds swaps them on replay.
                w_Record._String_List.Add(_Prefix_String_DateTime);
                w_Record._String_List.Add(_Prefix_String_Index);
                // Only the index is recorded, so inserting or reordering entries in the format
                // list changes what an old record replays.
                w_Record._Int_List.Add(cbDateTime_OutputFormat.SelectedIndex);

                this._Main_Window.__Record_Data._Record_List.Add(w_Record);
            }






            //---< Save History >--------------------------------------
            Etc.Modify_History.OneModifyHistory w_History = new Etc.Modify_History.OneModifyHistory();
            // The history entry is saved even when work recording is off. Only the replay record
            // depends on _Work_Record_OnOff.
            w_History._Kind = EasyNamer.Data.Language_Str._ModifyHistory_Kind_Rename;
            w_History._Title = EasyNamer.Data.Language_Str._FileTimeToFilename_Title;
            // The description follows the same mode that chose the translation above, so the
            // history text matches the time that was written.
            if (EasyNamer.Data.Curr_State._FileTime_ToFilename_Mode ==Data.FileTimeToFilenameMode.Creation_DateTime)
            {
                w_History._Contents = EasyNamer.Data.Language_Str._FileTimeToFilename_CreationTime_Contents;
            }
            else if (EasyNamer.Data.Curr_State._FileTime_ToFilename_Mode == Data.FileTimeToFilenameMode.Modify_DateTime)
            {
                w_History._Contents = EasyNamer.Data.Language_Str._FileTimeToFilename_LastWriteTime_Contents;
            }

            this._Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(w_History);
            this._Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();




            //---< Data >-------------------------------------------------------------------
            this._Main_Window.__Function_FileInfo._Dest_FileTime_PureName_List.Clear();
            this._Main_Window.__Function_FileInfo._Dest_FileTime_Extension_List.Clear();
            this._Main_Window.__Function_FileInfo._DuplicateValue_FileTimeString_List.Clear();
            this._Main_Window.__Function_FileInfo._DuplicateCount_FileTimeString_List.Clear();
            this._Main_Window.__Function_FileInfo._Ori_Index_List.Clear();


            // Setting DialogResult is valid only when the window was opened with ShowDialog.
            this.DialogResult = true;
            this.Close();
        }




        /// <summary>
        /// Handles the Click event of the btCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }






        /// <summary>
        /// Handles the Click event of the btCreateOutputFormat control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btCreateOutputFormat_Click(object sender, RoutedEventArgs e)
        {
            Etc.Date_OutputFormat.wndDateTime_OutputFormat wndDateTime_OutputFormat = new Etc.Date_OutputFormat.wndDateTime_OutputFormat();
            wndDateTime_OutputFormat.ShowDialog();
        }




        /// <summary>
        /// Handles the TextChanged event of the txtPrefix_Index control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TextChangedEventArgs"/> instance containing the event data.</param>
        private void txtPrefix_Index_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The characters checked here cannot appear in a Windows file name. The whole text is
            // discarded rather than just the bad character.
            if ( Filename_IlledCharacters( txtPrefix_Index.Text) == true)
            {
                MessageBox.Show(EasyNamer.Data.Language_Str._Filename_IllegalChar_Message, EasyNamer.Data.Language_Str._Notice_Caption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                // Clearing the text raises TextChanged again. An empty string holds none of the
                // characters, so the handler stops there.
                txtPrefix_Index.Text = "";
                txtPrefix_Index.Focus();
            }
        }




        /// <summary>
        /// Handles the KeyDown event of the Window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter anywhere in the window runs the same path as the OK button, record and
                // history included.
                btCreate_Click(new object(), new RoutedEventArgs());
            }

            if (e.Key == Key.Escape)
            {
                btCancel_Click(new object(), new RoutedEventArgs());
            }//if
        }




        /// <summary>
        /// Handles the RequestNavigate event of the linkHowTo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RequestNavigateEventArgs"/> instance containing the event data.</param>
        private void linkHowTo_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start("https://howto.example/221565529816");
        }




        /// <summary>
        /// Handles the SelectionChanged event of the cbDateTime_Kind control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void cbDateTime_Kind_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbDateTime_Kind.SelectedIndex == 0)
            {
                EasyNamer.Data.Curr_State._FileTime_ToFilename_Mode = Data.FileTimeToFilenameMode.Creation_DateTime;
                return;
            }
            if (cbDateTime_Kind.SelectedIndex == 1)
            {
                EasyNamer.Data.Curr_State._FileTime_ToFilename_Mode = Data.FileTimeToFilenameMode.Modify_DateTime;
                return;
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the cbDateTime_Location control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void cbDateTime_Location_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbDateTime_Location.SelectedIndex == 0)
            {
                EasyNamer.Data.Curr_State._FileTimeToFilename_Location = Data.FileTimeToFilenameLocation.Before;
                return;
            }
            if (cbDateTime_Location.SelectedIndex == 1)
            {
                EasyNamer.Data.Curr_State._FileTimeToFilename_Location = Data.FileTimeToFilenameLocation.After;
                return;
            }
        }
        /// <summary>
        /// Handles the SelectionChanged event of the cbDateTime_OutputFormat control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void cbDateTime_OutputFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index 13 is the last entry, the language-string item added after the fixed formats.
            // The extra button shows only for it, so the item must stay at that position.
            if (cbDateTime_OutputFormat.SelectedIndex == 13)
            {
                btCreateOutputFormat.Visibility = Visibility.Visible;
            }
            else
            {
                btCreateOutputFormat.Visibility = Visibility.Collapsed;
            }
        }




        /// <summary>
        /// Handles the Checked event of the chkDisplay_Filename control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void chkDisplay_Filename_Checked(object sender, RoutedEventArgs e)
        {
            this._Is_Display_Filename = true;
            SetGui();
        }

        /// <summary>
        /// Handles the Unchecked event of the chkDisplay_Filename control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void chkDisplay_Filename_Unchecked(object sender, RoutedEventArgs e)
        {
            this._Is_Display_Filename = false;
            SetGui();
        }




        /// <summary>
        /// Inits the comboboxes.
        /// </summary>
        private void Init_Comboboxes()
        {
            // The item order fixes the indexes: 0 maps to creation time and 1 to last-write time
            // in cbDateTime_Kind_SelectionChanged. The same rule holds for Before and After in the
            // location box.
            cbDateTime_Kind.Items.Add( EasyNamer.Data.Language_Str._FileTimeToFilename_CreationTime);
            cbDateTime_Kind.Items.Add( EasyNamer.Data.Language_Str._FileTimeToFilename_LastWriteTime);

            cbDateTime_Location.Items.Add( EasyNamer.Data.Language_Str._FileTimeToFilename_BeforeName);
            cbDateTime_Location.Items.Add( EasyNamer.Data.Language_Str._FileTimeToFilename_AfterName);

            
            // Each position in this array is the index passed to the translation call and stored
            // in records. Add new formats only before the final item, and update the index 13
            // check when you do.
            String[] w_Item_Names = new string[] { "yyyy-MM-dd", "yyyy/MM/dd", "yyyy년MM월dd일", "yy-MM-dd", "yy/MM/dd", "yy년MM월dd일", "yyyyMMdd",
                                                   "hh:mm:ss", "tt hh.mm.ss", "yyyy-MM-dd hh:mm:ss", "yyyy년MM월dd일 hh시mm분ss초",
                                                   "yyyyMMdd_hhmmss", "yyyyMMdd_tthhmmss",
                                                   EasyNamer.Data.Language_Str._FileTimeToFilename_CustomFormat};

            for (int i = 0; i < w_Item_Names.Length; i++)
            {
                cbDateTime_OutputFormat.Items.Add(w_Item_Names[i]);
            }
        }




        /// <summary>
        /// Inits the string controllers.
        /// </summary>
        private void Init_String_Controllers()
        {
            // Setting these indexes raises SelectionChanged, which writes the defaults into the
            // shared Curr_State mode and location. This must run after Init_Comboboxes, or the
            // indexes point at no item.
            cbDateTime_Kind.SelectedIndex = 0;
            cbDateTime_Location.SelectedIndex = 1;
            // The default is index 12, "yyyyMMdd_tthhmmss".
            cbDateTime_OutputFormat.SelectedIndex = 12;
            // A CheckBox already starts unchecked, so this raises no Unchecked event. That is why
            // Window_Loaded calls SetGui itself.
            chkDisplay_Filename.IsChecked = false;
        }




        /// <summary>
        /// Sets the GUI.
        /// </summary>
        private void SetGui()
        {
            // The location choice and date-time prefix matter only when the file name is kept, so
            // they are shown only in that case.
            if (_Is_Display_Filename == true)
            {
                cbDateTime_Location.Visibility = Visibility.Visible;
                this.tbMessage1.Visibility = Visibility.Visible;
                txtPrefix_DateTime.Visibility = Visibility.Visible;
            }
            else if (_Is_Display_Filename == false)
            {
                cbDateTime_Location.Visibility = Visibility.Collapsed;
                this.tbMessage1.Visibility = Visibility.Collapsed;
                txtPrefix_DateTime.Visibility = Visibility.Collapsed;
            }
        }






        /// <summary>
        /// Filenames the illed characters.
        /// </summary>
        /// <param name="rec_Message">The rec_ message.</param>
        /// <returns>br_Is_Illed_Character</returns>
        private bool Filename_IlledCharacters(string rec_Message)
        {
            // A string matches if it contains any one of these characters. An empty string returns
            // false.
            String[] w_IlledCharacters = new String[] { "\\", "/", ":", "*", "?", "\"", "<", ">", "|" };

            for (int i = 0; i < w_IlledCharacters.Length; i++)
            {
                if (rec_Message.Contains(w_IlledCharacters[i]) == true)
                {
                    return true;
                }
            }//for

            return false;
        }
    }
}
