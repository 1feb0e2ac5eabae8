/*
 * Shows a dialog of radio-button options that delete or keep one class of characters, or a
 * user-typed string, and applies the checked option when OK or Enter is pressed. Every option goes
 * through the same three steps: call the matching method on the main window's __Function_FileInfo,
 * add a OneRecord of that kind to __Record_Data when work recording is on, then append a
 * OneModifyHistory entry to the modify-history window and refresh its list box. The two
 * user-string options also pass the text box content to the function and store it in the record.
 * The text box and its message are visible only while one of those two options is checked.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// wndDelete_String.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndDelete_String : Window
    {
        /// <summary>
        /// The main window passed in by the caller. Each option acts only through it: its
        /// __Function_FileInfo does the change, its __Record_Data collects records and its
        /// _Wnd_Modify_History shows the history.
        /// </summary>
        private readonly MainWindow _main_window;

        /// <summary>
        /// InitializeComponent runs first so the named controls exist before anything else touches
        /// them. The main window is stored for use by the button handlers.
        /// </summary>
        public wndDelete_String(MainWindow main_window)
        {
            // 메인윈도우에서 객체 가져오기
            InitializeComponent();
            _main_window = main_window;
        }

        /// <summary>
        /// Default selection and visibility are set on Loaded rather than in the constructor, so
        /// they are in place each time the window is shown.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Initialize_rb_And_MessageBlock_Visibility();
        }

        /// <summary>
        /// Runs the first checked option in the if/else chain. If no radio button is checked, no
        /// branch runs, yet DialogResult is still set to true. Within a branch, the change is
        /// applied before the record and history are added, so the history is written only after
        /// the function call returns.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (rbDelete_Hangul_Only.IsChecked == true)
            {
                // The main window is passed back into its own helper, which is how the helper
                // reaches the window's data.
                _main_window.__Function_FileInfo.Delete_Hangul_Only(_main_window);

                // A record is added only while work recording is switched on, but the history
                // entry below is added in either case.
                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Delete_Hangul_Only;
                    // A plain kind with no strings is enough here, because this option takes no
                    // user input.
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                // The kind, title and contents are fixed display texts for the history list, and
                // each branch writes its own title and contents.
                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "글자만 삭제됨";
                one_modify_history._Contents = "숫자, 특수문자(~!@#$...) 이모지만 남김";
                // The entry is saved to the list first, so the refresh on the next line includes
                // it.
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                // Without this refresh, the new entry would be stored but not shown in the list
                // box.
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (rbDelete_English_Only.IsChecked == true)
            {
                _main_window.__Function_FileInfo.Delete_English_Only(_main_window);

                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Delete_English_Only;
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "영어만 삭제됨";
                one_modify_history._Contents = "숫자, 글자, 특수기호(~!@#$..) 남김";
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (rbDelete_SpecialChar_Only.IsChecked == true)
            {
                _main_window.__Function_FileInfo.Delete_SpecialChar_Only(_main_window);

                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Delete_SpecialChar_Only;
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "특수기호(~!@#$..)만 삭제됨";
                one_modify_history._Contents = "숫자, 글자, 이모지 남김";
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (rbDelete_Emoji_Only.IsChecked == true)
            {
                _main_window.__Function_FileInfo.Delete_Emoji_Only(_main_window);

                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Delete_Emoji_Only;
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "알려진 이모지만 삭제됨";
                one_modify_history._Contents = "글자, 숫자, 특수기호(~!@#$..) 남김";
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (rbDelete_Number_Only.IsChecked == true)
            {
                // Delete_AllNumber is called here, while the record kind written below is
                // Delete_Number_Only.
                _main_window.__Function_FileInfo.Delete_AllNumber(_main_window);

                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Delete_Number_Only;
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "숫자만 삭제됨";
                one_modify_history._Contents = "글자, 특수기호(~!@#$..) 남김";
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (rbDelete_UserString_Only.IsChecked == true)
            {
                // The raw text box content is passed as is. An empty box is passed on unchanged to
                // the function.
                _main_window.__Function_FileInfo.Delete_UserString_Only(_main_window, txtUserString.Text);

                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Delete_UserString_Only;
                    // The user text is stored in _String_List, so the record carries the input
                    // string as well as the kind.
                    one_record._String_List.Add(txtUserString.Text);
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "사용자 입력 문자열만 삭제됨";
                one_modify_history._Contents = "숫자(번호), 글자, 특수기호(~!@#$..) 남김";
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (rbDelete_AllSpace.IsChecked == true)
            {
                // The history text counts space, tab and line-break characters as whitespace for
                // this option.
                _main_window.__Function_FileInfo.Delete_AllSpace_Only(_main_window);

                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Delete_AllSpace;
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "모든 공백문자 삭제됨";
                one_modify_history._Contents = "스페이스키, 탭키, 줄바꿈 문자 등…, 숫자, 글자, 특수기호(~!@#$..), 이모지 남김";
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (rbDelete_All.IsChecked == true)
            {
                // According to its history text, this option clears the whole name, while the
                // method name indicates that the extension is excluded.
                _main_window.__Function_FileInfo.Delete_AllName_WithoutExtension(_main_window);

                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Delete_All;
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "파일 이름이 삭제됨";
                one_modify_history._Contents = "숫자, 글자, 특수기호(~!@#$..), 이모지 모두 삭제됨";
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (rbRemain_Hangul_Only.IsChecked == true)
            {
                // The Remain options keep one class of characters. They mirror the Delete options
                // above and use the same record and history steps.
                _main_window.__Function_FileInfo.Remain_Hangul_Only(_main_window);

                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Remain_Hangul_Only;
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "글자만 남김";
                one_modify_history._Contents = "숫자, 특수문자(~!@#$...) 이모지 모두 지움";
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (rbRemain_English_Only.IsChecked == true)
            {
                _main_window.__Function_FileInfo.Remain_English_Only(_main_window);

                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Remain_English_Only;
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "영어만 남김";
                one_modify_history._Contents = "숫자, 특수문자(~!@#$...) 이모지 모두 지움";
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (rbRemain_SpecialChar_Only.IsChecked == true)
            {
                _main_window.__Function_FileInfo.Remain_SpecialChar_Only(_main_window);

                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Remain_SpecialChar_Only;
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "특수기호(~!@#$..)만 남김";
                one_modify_history._Contents = "글자(한글, 영어), 숫자, 이모지 모두 지움";
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (rbRemain_Emoji_Only.IsChecked == true)
            {
                _main_window.__Function_FileInfo.Remain_Emoji_Only(_main_window);

                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Remain_Emoji_Only;
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "이모지만 남김";
                one_modify_history._Contents = "글자(한글, 영어), 숫자, 특수문자(~!@#$...) 이모지 모두 지움";
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (rbRemain_Number_Only.IsChecked == true)
            {
                // Leave_Number is called here, while the record kind written below is
                // Remain_Number_Only.
                _main_window.__Function_FileInfo.Leave_Number(_main_window);

                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Remain_Number_Only;
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "숫자만 남김";
                one_modify_history._Contents = "글자, 특수문자(~!@#$...) 이모지 모두 지움";
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }
            else if (rbRemain_UserString_Only.IsChecked == true)
            {
                // Like the delete variant, this passes the current text box content and stores it
                // in the record below.
                _main_window.__Function_FileInfo.Remain_UserString_Only(_main_window, txtUserString.Text);

                if (Data.Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
                {
                    var one_record = new Etc.Record.OneRecord();
                    one_record._Record_Kind = Data.RecordKind.Remain_UserString_Only;
                    one_record._String_List.Add(txtUserString.Text);
                    _main_window.__Record_Data._Record_List.Add(one_record);
                }

                var one_modify_history = new Etc.Modify_History.OneModifyHistory();
                one_modify_history._Kind = "변경";
                one_modify_history._Title = "사용자 입력 문자열만 빼고 남김";
                one_modify_history._Contents = "사용자 입력 문자열, 숫자, 글자, 특수문자(~!@#$...) 이모지 빼고 지움";
                _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(one_modify_history);
                _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            }

            // Assigning DialogResult requires the window to have been opened with ShowDialog;
            // otherwise WPF throws InvalidOperationException. The caller receives true as the
            // ShowDialog result.
            DialogResult = true; // 창 닫음
            Close();
        }

        /// <summary>
        /// Closes without changing anything. The caller receives false from ShowDialog.
        /// </summary>
        private void btnCansel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false; // 창 닫음
            Close();
        }

        /// <summary>
        /// Enter acts like OK and Esc like Cancel. This uses key release, so Enter typed in the
        /// user-string box also confirms the dialog.
        /// </summary>
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // 키보드 엔터키, esc키 입력시 처리할 것 시작
            if (e.Key == Key.Return)
            {
                // New sender and event objects are passed because the OK and Cancel handlers never
                // read their arguments.
                btnOK_Click(new object(), new RoutedEventArgs());
            }
            else if (e.Key == Key.Escape)
            {
                btnCansel_Click(new object(), new RoutedEventArgs());
            }
            // 키보드 엔터키, esc키 입력시 처리할 것 끝
        }

        /// <summary>
        /// Opens the help page for this dialog with the system's default handler for the address.
        /// </summary>
        private void linkHowTo_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start("https://howto.example/25");
        }

        /// <summary>
        /// Showing the message and the text box lets the user type the string this option needs.
        /// </summary>
        private void rbDelete_UserString_Only_Checked(object sender, RoutedEventArgs e)
        {
            tbMessage1.Visibility = Visibility.Visible;
            txtUserString.Visibility = Visibility.Visible;
            // Focus goes to the box so the user can type straight away. The keep-user-string
            // handler below does not do this.
            txtUserString.Focus(); // txtUserString텍스트상자에 커서 놓기
        }

        /// <summary>
        /// Hides the input again once another option is chosen, so it is visible only while a
        /// user-string option is active.
        /// </summary>
        private void rbDelete_UserString_Only_Unchecked(object sender, RoutedEventArgs e)
        {
            tbMessage1.Visibility = Visibility.Collapsed;
            txtUserString.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the same message and text box as the delete variant, because both options read
        /// txtUserString.
        /// </summary>
        private void rbRemain_UserString_Only_Checked(object sender, RoutedEventArgs e)
        {
            tbMessage1.Visibility = Visibility.Visible;
            txtUserString.Visibility = Visibility.Visible;
        }

        private void rbRemain_UserString_Only_Unchecked(object sender, RoutedEventArgs e)
        {
            tbMessage1.Visibility = Visibility.Collapsed;
            txtUserString.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Resets the dialog to its starting state: the first option selected and the user-string
        /// input hidden.
        /// </summary>
        private void Initialize_rb_And_MessageBlock_Visibility()
        {
            // Checking this button clears the others in its group, so this is the option in effect
            // when OK is pressed without a change.
            rbDelete_Hangul_Only.IsChecked = true;

            // Unchecked handlers run only when a button leaves the checked state, so the message
            // and box are hidden here directly rather than left to whatever state the markup sets.
            tbMessage1.Visibility = Visibility.Collapsed;
            txtUserString.Visibility = Visibility.Collapsed;
        }
    }
}
