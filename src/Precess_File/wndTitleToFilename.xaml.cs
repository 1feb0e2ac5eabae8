/*
 * Applies metadata titles as file names. The chosen replace mode is stored in
 * Curr_State._Title_ToFilename, and then the main window's
 * __Function_FileInfo.Set_Title_ToFilename is run. When work recording is on, the step and its
 * mode are appended to __Record_Data, and every OK adds one modify-history entry. Enter and Escape
 * act as OK and Cancel.
 */
using EasyNamer.Data;
using EasyNamer.Etc;

using System.Windows;
using System.Windows.Input;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// wndTitleToFilename.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndTitleToFilename : Window
    {
        MainWindow _MainWindow;

        public wndTitleToFilename(MainWindow main_window)
        {
            InitializeComponent();
            _MainWindow = main_window;
        }

        #region [Event]

        private void btOk_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // If neither radio button is checked, the mode left in Curr_State from earlier is
            // used.
            if (rbReplace_Space.IsChecked == true)
            {
                Curr_State._Title_ToFilename = TitleToFilename.Replace_ToSpace;

            }
            if (rbReplace_No.IsChecked == true)
            {
                Curr_State._Title_ToFilename = TitleToFilename.Replace_No;
            }

            // The mode is not passed as an argument, so it has to be stored in Curr_State before
            // this call.
            _MainWindow.__Function_FileInfo.Set_Title_ToFilename(_MainWindow);
            if (Curr_State._Work_Record_OnOff == WorkRecordOnOff.On)
            {
                Etc.Record.OneRecord current_record = new Etc.Record.OneRecord();
                // The mode is saved with the record kind, so the record holds the setting that was
                // used for this step.
                current_record._Record_Kind = RecordKind.TitleToFilename;
                current_record._Title_To_Filename = Curr_State._Title_ToFilename;
                _MainWindow.__Record_Data._Record_List.Add(current_record);
            }

            Etc.Modify_History.OneModifyHistory Curr_Modify_History = new Etc.Modify_History.OneModifyHistory();
            Curr_Modify_History._Kind = "파일개별수정";
            Curr_Modify_History._Title = "메타데이터 타이틀 To 파일이름";
            Curr_Modify_History._Contents = "메타데이터 타이틀명 To 파일명";

            _MainWindow._Wnd_Modify_History.Save_OneModifyHistory_ToList(Curr_Modify_History);
            _MainWindow._Wnd_Modify_History.Output_ModifyHistory_ToListbox();


            this.DialogResult = true;
            this.Close();
        }

        private void btCancle_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();   
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // Handled on key up for the whole window, so Enter from any focused control runs OK.
            if (e.Key == Key.Return)
            {
                btOk_Click(new object(), new RoutedEventArgs());
            }
            if (e.Key == Key.Escape)
            {
                btCancle_Click(new object(), new RoutedEventArgs());
            }
        }
        private void linkHowTo_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start("https://howto.example/60");
        }
        #endregion


    }
}
