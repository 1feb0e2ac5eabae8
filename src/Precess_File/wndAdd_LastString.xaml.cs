/*
 * Shows a modal dialog that appends a string to the end of file names, using either typed text or
 * a spreadsheet file picked in a file dialog. The radio buttons set the shared
 * Curr_State._Add_String_Method, and the Add handler branches on that value. In direct mode it
 * validates the text box and calls Add_Last_String; in spreadsheet mode it passes the chosen path
 * to Add_Last_String_FromExcel. It then adds a work record when recording is on, saves and shows a
 * modify-history entry, and closes with DialogResult true. Loading selects the direct-input button
 * as the default.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using Microsoft.Win32;
using EasyNamer.Etc;
using EasyNamer.Data;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// wndAdd_LastString.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndAdd_LastString : Window
    {
        /// <summary>
        /// Owner window whose file-info functions, record list and modify history receive this
        /// dialog's results. It is set once in the constructor.
        /// </summary>
        private MainWindow _Main_Window;

        //1. 직접입력
        public string _Add_String;

        //2. 엑셀에서 불러오기
        public string _Excel_PathFilename;
        /// <summary>
        /// Shown each time the spreadsheet button is checked; its FileName becomes
        /// _Excel_PathFilename only when the user confirms a file.
        /// </summary>
        OpenFileDialog _open_file_dlg = new OpenFileDialog();

        public wndAdd_LastString(MainWindow main_window)
        {
            InitializeComponent();
            _Main_Window = main_window;
        }

        //============================================================================

        private void wndAdd_LastString_Loaded(object sender, RoutedEventArgs e)
        {
            // The direct-input button is checked before the text box gets focus, so the visible
            // controls match the default mode.
            Set_AddStringMethod();
            txtAdd_String.Focus();
        }

        //'추가' 버튼
        private void btnAdd_LastString_Click(object sender, RoutedEventArgs e)
        {
            // Only direct mode is validated; spreadsheet mode goes on with the chosen path and no
            // check here.
            if(Curr_State._Add_String_Method == AddStringMethod.Input_Direct)
            {
                if (txtAdd_String.Text == "")
                {
                    MessageBox.Show("추가할 문자를 입력하세요.");
                    return;
                }
                //히브리어 아랍어인지
                else if (Process_Exception.Is_SpecialText(txtAdd_String.Text))
                {
                    MessageBox.Show("연산 프로그램의 특성상 히브리어, 아랍어 이외의 외국어는 적용되지 않습니다.");
                    txtAdd_String.Text = "";
                    txtAdd_String.Focus();
                    return;
                }
            }

            // Only direct input takes the text box; in spreadsheet mode the strings come from the
            // spreadsheet, which the history entry names instead.
            _Add_String = Curr_State._Add_String_Method == AddStringMethod.Input_Direct ? txtAdd_String.Text : "";
            if(Curr_State._Add_String_Method == AddStringMethod.Input_Direct)
            {
                _Main_Window.__Function_FileInfo.Add_Last_String(_Add_String, _Main_Window);
            }
            else if(Curr_State._Add_String_Method == AddStringMethod.Load_FromExcel)
            {
                // _Excel_PathFilename is set only by rbLoad_FromExcel_Checked after a file is
                // confirmed, so this mode always follows a successful pick.
                _Main_Window.__Function_FileInfo.Add_Last_String_FromExcel(_Main_Window, _Excel_PathFilename);
            }

            //작업기록 
            if (Curr_State._Work_Record_OnOff == WorkRecordOnOff.On)
            {
                Etc.Record.OneRecord new_record = new Etc.Record.OneRecord();
                new_record._Record_Kind = RecordKind.Add_LastString;
                // The record keeps the mode together with two strings in fixed order: the typed
                // string first, empty in spreadsheet mode, then the last path chosen in this
                // window, or null if none was chosen.
                new_record._Add_String_Method = Curr_State._Add_String_Method;
                new_record._String_List.Add(_Add_String);
                new_record._String_List.Add(_Excel_PathFilename);
                _Main_Window.__Record_Data._Record_List.Add(new_record);
            }

            //수정 기록
            var modify_his = new Etc.Modify_History.OneModifyHistory();
            modify_his._Kind = "파일명";
            modify_his._Title = "파일명 문자 끝에 추가";
            modify_his._Contents = _Add_String + " 문자가 추가되었습니다.";
            // In spreadsheet mode _Add_String is empty, so the content is replaced with a sentence
            // that names the file path.
            if (Curr_State._Add_String_Method == AddStringMethod.Load_FromExcel)
            { modify_his._Contents = _Excel_PathFilename + " 의 문자가 추가되었습니다."; }
            _Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(modify_his);
            _Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            // DialogResult true reports success to the caller that opened the window with
            // ShowDialog.
            this.DialogResult = true;
            this.Close();
        }

        //닫기
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        //=========================================================================

        //Keyboard
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter runs the full Add path, including the mode branch and validation.
                btnAdd_LastString_Click(new object(), new RoutedEventArgs());
            }

            if (e.Key == Key.Escape)
            {
                btnClose_Click(new object(), new RoutedEventArgs());
            }
        }

        private void linkHowTo_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {   //'사용방법'
            // Opens the fixed how-to address through Process.Start; the URI carried by the event
            // is not used.
            System.Diagnostics.Process.Start("https://guide.example/how-to");
        }


        //** 엑셀에서 문자 불러오는 부분 *************************************************************
        private void rbInput_Direct_Checked(object sender, RoutedEventArgs e)
        {
            // Direct mode shows the typed-text controls and hides the path controls, then records
            // the mode in shared state.
            tbAddString.Visibility = Visibility.Visible;
            txtAdd_String.Visibility = Visibility.Visible;
            tbAddString_FromExcel.Visibility = Visibility.Hidden;
            txtExcel_PathFilename.Visibility = Visibility.Hidden;
            Curr_State._Add_String_Method = AddStringMethod.Input_Direct;
        }

        private void rbLoad_FromExcel_Checked(object sender, RoutedEventArgs e)
        {
            // The file dialog opens before anything changes; the layout and mode switch to
            // spreadsheet only when a file is confirmed.
            if(_open_file_dlg.ShowDialog() == true)
            {
                tbAddString.Visibility = Visibility.Hidden;
                txtAdd_String.Visibility = Visibility.Hidden;
                tbAddString_FromExcel.Visibility = Visibility.Visible;
                txtExcel_PathFilename.Visibility = Visibility.Visible;
                _Excel_PathFilename = _open_file_dlg.FileName;
                txtExcel_PathFilename.Text = _open_file_dlg.FileName;

                Curr_State._Add_String_Method = AddStringMethod.Load_FromExcel;
            }
            else
            {
                // On cancel, checking the direct button raises rbInput_Direct_Checked, which
                // restores the direct layout and the Input_Direct mode.
                rbInput_Direct.IsChecked = true;
            }
        }


        //기본값 선택하기
        private void Set_AddStringMethod()
        {
            // Used on load so each opening of the dialog starts in direct-input mode.
            rbInput_Direct.IsChecked = true;
        }
    }
}
