/*
 * Collects text to add at the start of file names, either typed or as a spreadsheet file's
 * strings, and passes it to the main window's file functions. Choosing a radio option sets the
 * shared Curr_State add method and swaps which input controls are visible. The window always opens
 * with direct input selected. On confirm, by button or Enter, typed text is checked, the function
 * for the current method is called, and a work record is added if recording is on. A history entry
 * is then saved and the history list refreshed before the dialog closes with true.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using EasyNamer.Data;
using EasyNamer.Etc.Modify_History;
using EasyNamer.Etc.Record;
using Microsoft.Win32;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// wndAdd_StartString.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndAdd_StartString : Window
    {
        #region 전역변수
        /// <summary>
        /// Passed in by the constructor; gives access to the file functions, the work record list
        /// and the history window.
        /// </summary>
        MainWindow _Main_Window;
        public string _Add_String;
        /// <summary>
        /// Set only when the file dialog returns true, so it stays null if spreadsheet mode is
        /// never chosen; it is still written to the record.
        /// </summary>
        public string _Excel_PathFilename;

        /// <summary>
        /// One dialog instance serves the whole life of the window and is reused each time the
        /// spreadsheet option is checked.
        /// </summary>
        OpenFileDialog _OpenFileDialog = new OpenFileDialog();
        #endregion

        #region 창 생성자
        public wndAdd_StartString(MainWindow main_window)
        {
            InitializeComponent();

            _Main_Window = main_window;
        }
        #endregion

        #region 창 이벤트
        void This_Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Checking the direct-input option lets its Checked handler set the shared method and
            // control visibility, so every opening starts in direct mode.
            Option_Initialize();

            txtAdd_String.Focus();
        }

        void Button_Yes_Click(object sender, RoutedEventArgs e)
        {
            // Both checks apply only to direct input; spreadsheet mode goes straight to the
            // function call.
            if (Curr_State._Add_String_Method == AddStringMethod.Input_Direct && this.txtAdd_String.Text == "")
            {
                MessageBox.Show("추가할 문자열을 입력해주세요");
                return;
            }
            if (Curr_State._Add_String_Method == AddStringMethod.Input_Direct && Process_Exception.Is_SpecialText(txtAdd_String.Text))
            {
                MessageBox.Show("사용할 수 없는 문자입니다");
                txtAdd_String.Text = "";
                txtAdd_String.Focus();
                return;
            }

            // Only direct input takes the text box; in spreadsheet mode the strings come from the
            // spreadsheet, which the work record and history entry name instead.
            _Add_String = Curr_State._Add_String_Method == AddStringMethod.Input_Direct ? txtAdd_String.Text : "";

            // If the shared method holds any other value, neither call runs, but the record and
            // history below are still written.
            if (Curr_State._Add_String_Method == AddStringMethod.Input_Direct)
            {
                _Main_Window.__Function_FileInfo.Add_Start_String(_Add_String, _Main_Window);
            }
            else if (Curr_State._Add_String_Method == AddStringMethod.Load_FromExcel)
            {
                _Main_Window.__Function_FileInfo.Add_Start_String_FromExcel(_Main_Window, _Excel_PathFilename);
            }

            #region 처리과정 기록
            // Records depend on the shared work-record switch, while the history entry below is
            // written every time.
            if (Curr_State._Work_Record_OnOff == WorkRecordOnOff.On)
            {
                OneRecord tmp_OneRecord = new OneRecord();
                tmp_OneRecord._Record_Kind = RecordKind.Add_StartString;
                // As for the end-string record: slot 0 the typed text, slot 1 the spreadsheet path.
                tmp_OneRecord._Add_String_Method = Curr_State._Add_String_Method;
                tmp_OneRecord._String_List.Add(_Add_String);
                tmp_OneRecord._String_List.Add(_Excel_PathFilename);
                _Main_Window.__Record_Data._Record_List.Add(tmp_OneRecord);
            }
            #endregion

            #region 파일명 변경 히스토리 기록
            OneModifyHistory tmp_OneModifyHistory = new OneModifyHistory();
            tmp_OneModifyHistory._Kind = "▶";
            tmp_OneModifyHistory._Title = "시작 문자열 추가";
            tmp_OneModifyHistory._Contents = _Add_String + " 를 문자열 시작에 추가하였습니다.";
            // Spreadsheet mode replaces the typed-text message, because _Add_String is empty
            // there.
            if (Curr_State._Add_String_Method == AddStringMethod.Load_FromExcel)
            { tmp_OneModifyHistory._Contents = _Excel_PathFilename + " 의 문자열을 문자열 시작에 추가하였습니다."; }
            _Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(tmp_OneModifyHistory);
            #endregion
            // Saving alone does not update the display; this redraws the list so the new entry
            // shows.
            _Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            // The caller of ShowDialog receives true only on this path; No and Escape give false.
            DialogResult = true;
            this.Close();
        }

        void Button_No_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;

            this.Close();
        }

        void This_Window_Key_Down(object sender, KeyEventArgs e)
        {
            // Enter and Escape reuse the button handlers with placeholder arguments, since neither
            // handler reads sender or event args.
            if (e.Key == Key.Enter)
            { Button_Yes_Click(new Object(), new RoutedEventArgs()); }
            if (e.Key == Key.Escape)
            { Button_No_Click(new Object(), new RoutedEventArgs()); }
        }

        private void HowTo_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Opens this dialog's help page through the shell's default handler.
            Process.Start("https://help.example/Doc/4.1.md");
        }
        #endregion

        #region 컨트롤 이벤트
        private void Input_Direct_Checked(object sender, RoutedEventArgs e)
        {
            this.tbAddString.Visibility = Visibility.Visible;

            this.txtAdd_String.Visibility = Visibility.Visible;

            this.tbAddString_FromExcel.Visibility = Visibility.Hidden;
            
            this.txtExcel_PathFilename.Visibility = Visibility.Hidden;

            Curr_State._Add_String_Method = AddStringMethod.Input_Direct;
        }

        private void Load_FromExcel_Checked(object sender, RoutedEventArgs e)
        {
            #region 엑셀 불러오기
            // Cancelling the file dialog re-checks direct input, and its handler restores the
            // shared method and the visible text box.
            if (_OpenFileDialog.ShowDialog() == true)
            {
                this.tbAddString.Visibility = Visibility.Hidden;

                this.txtAdd_String.Visibility = Visibility.Hidden;

                this.tbAddString_FromExcel.Visibility = Visibility.Visible;

                this.txtExcel_PathFilename.Visibility = Visibility.Visible;


                // The path goes to the field for the confirm handler and to the text box for
                // display.
                _Excel_PathFilename = _OpenFileDialog.FileName;

                this.txtExcel_PathFilename.Text = _OpenFileDialog.FileName;

                Curr_State._Add_String_Method = AddStringMethod.Load_FromExcel;
            }
            else
            {
                this.rbInput_Direct.IsChecked = true;
            }
            #endregion
        }
        #endregion

        #region 사용자 함수
        void Option_Initialize()
        {
            rbInput_Direct.IsChecked = true;
        }
        #endregion
    }
}
