/*
 * Shows an options dialog that fills its check boxes from the shared Curr_State settings when it
 * loads. It tracks which of three groups of boxes the user toggled, and on Save writes only the
 * touched groups back to Curr_State before asking Program_Setting_IO to persist them. Each Checked
 * and Unchecked handler only raises its group's flag. The list box picks the visible tab by index.
 * Save closes with DialogResult true and Cancel with false, and Cancel writes nothing to
 * Curr_State.
 */
using EasyNamer.Data;
using System.Windows;
using System.Windows.Controls;

namespace EasyNamer.Etc
{
    public partial class wndOption_Edit : Window
    {
        /// <summary>
        /// Created in the constructor and used only on Save, after the new values have been copied
        /// into Curr_State.
        /// </summary>
        Program_Setting_IO PSIOClass;

        /// <summary>
        /// Dirty flags, one per group of check boxes: Category covers the six boxes copied in the
        /// first block of btSave_Click, ItemDisplay the three display boxes, and Other the single
        /// MinMaxNum box. They start false and are never reset, since the window closes right after
        /// Save.
        /// </summary>
        bool _Is_Change_Category;
        bool _Is_Change_ItemDisplay;
        bool _Is_Change_Other;

        public wndOption_Edit()
        {
            PSIOClass = new Program_Setting_IO();
            InitializeComponent();
        }
        /// <summary>
        /// Fills the boxes before selecting the first list entry. Assigning IsChecked raises
        /// Checked or Unchecked whenever the value actually changes, so any handler attached to
        /// those events also runs here.
        /// </summary>
        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateControl_FromPreference();
            lbOption_Kind.SelectedIndex = 0;
        }
        void btSave_Click(object sender, RoutedEventArgs e)
        {
            // When no group was toggled, nothing is copied or saved, yet the dialog still closes
            // with true.
            if(_Is_Change_Category || _Is_Change_ItemDisplay || _Is_Change_Other)
            {
                if(_Is_Change_Category)
                {
                    // IsChecked is a nullable bool and .Value throws if it is null, so these boxes
                    // must stay two-state.
                    Curr_State._Is_Clear_MainFileList_AfterRename = chkClearFileList_AfterRename.IsChecked.Value;
                    Curr_State._Is_Close_LoadWindow_Playback = chkClose_PlackbackWindow.IsChecked.Value;
                    Curr_State._Is_Rename_ReadonlyFile = chkReadonly_Modify.IsChecked.Value;
                    Curr_State._Is_AutoFileRename_AtMacro = chkAutoFileRename_AtMacro.IsChecked.Value;
                    Curr_State._Is_AutoClose_ProgressbarWindow = chkAutoClose_Progressbar.IsChecked.Value;
                    Curr_State._Is_Output_ModifyHistory = chkOutput_ModifyHistory.IsChecked.Value;
                }
                if(_Is_Change_ItemDisplay)
                {
                    Curr_State._Is_Setting_CreationTime = chkDisplay_CreationTime.IsChecked.Value;
                    Curr_State._Is_Setting_LastWriteTime = chkDisplay_LastWriteTime.IsChecked.Value;
                    Curr_State._Is_Setting_FileSize = chkDisplay_FileSize.IsChecked.Value;
                }
                if(_Is_Change_Other)
                {
                    Curr_State._Is_MinMaxNum_Empty_StringDelete1 = chkAuto_MinMaxNum_StringDelete1.IsChecked.Value;
                }
                // Called once, after every touched group has been copied into Curr_State.
                PSIOClass.Save_Option_OfProgram();
            }
            // Setting DialogResult is only allowed on a window opened with ShowDialog, and it
            // already ends that dialog; Close() follows it.
            DialogResult = true;
            Close();
        }
        void btCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        void lbOption_Kind_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Tabs are chosen by position, so the list entries must stay in the same order as the
            // tab pages. The index 0 set on load shows the first tab.
            tabOption.SelectedIndex = lbOption_Kind.SelectedIndex;
        }
        /// <summary>
        /// Checked and Unchecked both set the same flag, so the flag records that a box was
        /// toggled, not that its value now differs from Curr_State. A box toggled twice still gets
        /// its whole group copied and saved.
        /// </summary>
        void chkClearFileList_AfterRename_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Category = true;
        }
        void chkClearFileList_AfterRename_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Category = true;
        }
        void chkClose_PlackbackWindow_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Category = true;
        }
        void chkClose_PlackbackWindow_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Category = true;
        }
        void chkReadonly_Modify_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Category = true;
        }
        void chkReadonly_Modify_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Category = true;
        }
        void chkAutoFileRename_AtMacro_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Category = true;
        }
        void chkAutoFileRename_AtMacro_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Category = true;
        }
        void chkAutoClose_Progressbar_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Category = true;
        }
        void chkAutoClose_Progressbar_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Category = true;
        }
        void chkOutput_ModifyHistory_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Category = true;
        }
        void chkOutput_ModifyHistory_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Category = true;
        }
        /// <summary>
        /// The display boxes feed _Is_Change_ItemDisplay, so only the second block of btSave_Click
        /// copies them back.
        /// </summary>
        void chkDisplay_CreationTime_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Change_ItemDisplay = true;
        }
        void chkDisplay_CreationTime_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Change_ItemDisplay = true;
        }

        void chkDisplay_LastWriteTime_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Change_ItemDisplay = true;
        }

        private void chkDisplay_LastWriteTime_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Change_ItemDisplay = true;
        }

        void chkDisplay_FileSize_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Change_ItemDisplay = true;
        }

        void chkDisplay_FileSize_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Change_ItemDisplay = true;
        }
        /// <summary>
        /// The only box in the Other group; its flag guards the third block of btSave_Click.
        /// </summary>
        void chkAuto_MinMaxNum_StringDelete1_Checked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Other = true;
        }

        void chkAuto_MinMaxNum_StringDelete1_Unchecked(object sender, RoutedEventArgs e)
        {
            _Is_Change_Other = true;
        }
        /// <summary>
        /// Copies all ten settings into their boxes regardless of group, the reverse of the copies
        /// in btSave_Click. A new option needs a line in both places, plus Checked and Unchecked
        /// handlers that set its group's flag.
        /// </summary>
        void UpdateControl_FromPreference()
        {
            chkClearFileList_AfterRename.IsChecked = Curr_State._Is_Clear_MainFileList_AfterRename;
            chkClose_PlackbackWindow.IsChecked = Curr_State._Is_Close_LoadWindow_Playback;
            chkReadonly_Modify.IsChecked = Curr_State._Is_Rename_ReadonlyFile;
            chkAutoFileRename_AtMacro.IsChecked = Curr_State._Is_AutoFileRename_AtMacro;
            chkAutoClose_Progressbar.IsChecked = Curr_State._Is_AutoClose_ProgressbarWindow;
            chkOutput_ModifyHistory.IsChecked = Curr_State._Is_Output_ModifyHistory;
            chkDisplay_CreationTime.IsChecked = Curr_State._Is_Setting_CreationTime;
            chkDisplay_LastWriteTime.IsChecked = Curr_State._Is_Setting_LastWriteTime;
            chkDisplay_FileSize.IsChecked = Curr_State._Is_Setting_FileSize;
            chkAuto_MinMaxNum_StringDelete1.IsChecked = Curr_State._Is_MinMaxNum_Empty_StringDelete1;
        }
    }
}
