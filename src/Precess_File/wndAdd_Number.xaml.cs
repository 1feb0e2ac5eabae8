/*
 * Dialog that collects the settings for numbering the target files (start number, step kind,
 * prefix, position, zero-fill width) and hands them to the main window's Add_Number. Its selection
 * handlers write each choice into the shared Curr_State as soon as it changes, and
 * Set_ExampleString redraws a preview from those values and the controls. Window_Loaded must count
 * the targets and fill the combo boxes before the initial selections are set, because setting them
 * fires the handlers. The OK path validates the input, runs Add_Number, then adds an optional work
 * record and a modify-history entry before closing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows.Input;
using EasyNamer.Data;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// wndAdd_Number.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndAdd_Number
    {
        /// <summary>
        /// Owner window; supplies the file list, the selected list view items, the numbering
        /// function, the record list and the history window.
        /// </summary>
        private MainWindow _main_window = null;

        /// <summary>
        /// Filled by the OK handler from the text boxes; Validate_DigitCount also overwrites
        /// _Number_Interval whenever the digit combo changes.
        /// </summary>
        public int _Number_Interval = 0, _Start_Num = 0;
        public string _Prefix_String = "";
        /// <summary>
        /// Number of files the numbering will touch, captured once on load; used for automatic
        /// digit width, the preview zeros and the digit-count warning text.
        /// </summary>
        public int _ModifyingFileCount = 0;

        public wndAdd_Number(MainWindow main_window)
        {
            InitializeComponent();

            _main_window = main_window;
        }

        /// <summary>
        /// Counting comes first because InitCombo and Set_InitUI trigger handlers that read
        /// _ModifyingFileCount; InitCombo must precede Set_InitUI since selecting index 0 needs the
        /// items to exist.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            _ModifyingFileCount = _Get_TargetCount();

            InitCombo();
            Set_InitUI();

            txtStart_Number.Focus();
        }

        /// <summary>
        /// Rejects an empty, non-numeric or negative start number, and a non-numeric interval for
        /// the user kind, each time showing a message and returning without changing anything.
        /// </summary>
        private void Btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            if (txtStart_Number.Text == "")
            {
                // 투입된 숫자가 없으면 적용하지 않는다.
                MessageBox.Show(Properties.Resources.N046564, Curr_State._APP_NAME, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            if (!Process_Exception.Is_Number(txtStart_Number.Text))
            {
                // 투입된 것이 숫자가 아니다.
                MessageBox.Show(Properties.Resources.N007818, Curr_State._APP_NAME, MessageBoxButton.OK, MessageBoxImage.Information);
                txtStart_Number.Text = "";  // 숫자 이외의 값은 입력되어있어도 삭제.
                txtStart_Number.Focus();
                return;
            }

            // Only start values of zero or more get past this point.
            if (Convert.ToInt32(txtStart_Number.Text) < 0)
            {
                // 음수를 입력했다.
                MessageBox.Show(Properties.Resources.N046628, Curr_State._APP_NAME, MessageBoxButton.OK, MessageBoxImage.Information);
                txtStart_Number.Text = "";
                txtStart_Number.Focus();
                return;
            }


            // Stays 0 when the digit mode is neither Auto nor User.
            int _MaxDigit = 0;

            // The interval box starts at "1" and is hidden unless the kind is Num_User, so only
            // that kind asks for a number there; the other kinds do not use the interval.
            if (Curr_State._AddNumber_Kind == AddNumberKind.Num_User && !Process_Exception.Is_Number(txtNumber_Interval.Text))
            {
                // 간격이 숫자가 아니다.
                MessageBox.Show(Properties.Resources.N007818, Curr_State._APP_NAME, MessageBoxButton.OK, MessageBoxImage.Information);
                txtNumber_Interval.Text = "";
                txtNumber_Interval.Focus();
                return;
            }
            // A text that does not parse leaves the interval at 0; for kinds other than Num_User
            // the hidden box's value is still passed on and recorded.
            int.TryParse(txtNumber_Interval.Text, out _Number_Interval);
            _Prefix_String = txtPrefix.Text;
            _Start_Num = Convert.ToInt32(txtStart_Number.Text);



            // Auto passes the full file count rather than count minus one, so 100 files from 0
            // with Num_One give 100, three digits; User takes the combo index, which equals the
            // chosen digit count (see InitCombo).
            if (Curr_State._Digit_Count_Mode == DigitCountMode.Auto)
            {
                // 자동일 때
                _MaxDigit = _Get_Digit(_ModifyingFileCount, _Start_Num);
            }
            else if (Curr_State._Digit_Count_Mode == DigitCountMode.User)
            {
                // 사용자 지정
                _MaxDigit = cbDigit_Count.SelectedIndex;

            }


            // Kind, position and zero-fill style are not arguments here; the selection handlers of
            // this dialog have already written them to Curr_State.
            _main_window.__Function_FileInfo.Add_Number(_Number_Interval, _Start_Num, _Prefix_String, _MaxDigit, _main_window);


            // The record repeats the digit width computation and stores the ints as width, start,
            // interval in that order, plus the prefix as its only string.
            if (Curr_State._Work_Record_OnOff == WorkRecordOnOff.On)
            {
                // 기록기 켜짐/
                Etc.Record.OneRecord _record = new Etc.Record.OneRecord();

                if (Curr_State._Digit_Count_Mode == DigitCountMode.Auto)
                {
                    _record._Int_List.Add(_Get_Digit(_ModifyingFileCount, _Start_Num));
                }
                else if (Curr_State._Digit_Count_Mode == DigitCountMode.User)
                {
                    _record._Int_List.Add(cbDigit_Count.SelectedIndex);
                }

                _record._Int_List.Add(_Start_Num);
                _record._Int_List.Add(_Number_Interval);
                _record._String_List.Add(_Prefix_String);

                _record._Record_Kind = RecordKind.Add_Number;

                // Copying the Curr_State enums makes the record hold the whole choice, not just
                // the numbers.
                _record._Add_Number_Digit = Curr_State._AddNumber_Digit;
                _record._Digit_Count_Mode = Curr_State._Digit_Count_Mode;
                _record._AddNumber_Location = Curr_State._AddNumber_Location;
                _record._AddNumber_Kind = Curr_State._AddNumber_Kind;


                _main_window.__Record_Data._Record_List.Add(_record);

            }


            // 수정 기록에 입력(저장).
            Etc.Modify_History.OneModifyHistory _history = new Etc.Modify_History.OneModifyHistory();

            _history._Kind = Properties.Resources.N003894;  // 일괄 변경
            _history._Title = Properties.Resources.N046672; // 번호 붙이기

            string _Location = "";

            // Every position other than NameBefore is described with the after-the-name text.
            if (Curr_State._AddNumber_Location == AddNumberLocation.NameBefore)
            {
                // 파일명 앞.
                _Location = Properties.Resources.N046696;  // , 파일명 앞.
            }
            else
            {
                // 파일명 뒤.
                _Location = Properties.Resources.N046718;  // , 파일명 뒤.
            }

            string _Kind = "";
            switch (Curr_State._AddNumber_Kind)
            {
                case AddNumberKind.Num_One:
                    _Kind = Properties.Resources.N046740;  // 일련 번호
                    break;
                case AddNumberKind.Num_Odd:
                    _Kind = Properties.Resources.N046768;  // 홀수
                    break;
                case AddNumberKind.Num_Even:
                    _Kind = Properties.Resources.N046798;  // 짝수
                    break;
                case AddNumberKind.Num_User:
                    // Uses the raw box text, so the history shows exactly what was typed, e.g. 5
                    // followed by the interval suffix.
                    _Kind = txtNumber_Interval.Text + Properties.Resources.N046828;  // , 간격 붙이기.
                    break;
                case AddNumberKind.Num_One_Minus:
                    _Kind = Properties.Resources.N046854;  // 일련 번호-
                    break;
                case AddNumberKind.Num_Odd_Minus:
                    _Kind = Properties.Resources.N046882;  // 홀수-
                    break;
                case AddNumberKind.Num_Even_Minus:
                    _Kind = Properties.Resources.N046912;  // 짝수-
                    break;
            }

            // Kind text comes first, then the position text.
            _history._Contents = _Kind + _Location;    // 일련 번호, 파일명 뒤 같이 만든다.

            // Saves to the list before the listbox is redrawn, so the new entry shows up at once.
            _main_window._Wnd_Modify_History.Save_OneModifyHistory_ToList(_history);
            _main_window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();


            // Setting DialogResult only works when the window was opened with ShowDialog.
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Closes without numbering, but the Curr_State choices already written by the handlers
        /// stay as they are.
        /// </summary>
        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Clearing the box raises TextChanged again with an empty string, which passes the check
        /// and refreshes the preview.
        /// </summary>
        private void txtPrefix_TextChanged(object sender, TextChangedEventArgs e)
        {
            // 금지 문자 입력여부 체크.
            if (_CheckUsingForbiddenChar(txtPrefix.Text) == true)
            {
                MessageBox.Show(Properties.Resources.N016860, Curr_State._APP_NAME, MessageBoxButton.OK, MessageBoxImage.Warning);
                txtPrefix.Text = "";
                txtPrefix.Focus();
            }

            Set_ExampleString();
        }

        // Wired to KeyDown, so the release of the Enter that closes a message box does not
        // press OK again.
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Sends a dummy sender and event args; the OK handler ignores both.
            if (e.Key == Key.Return)
            {
                // 엔터
                Btn_Ok_Click(new object(), new RoutedEventArgs());

            }

            if (e.Key == Key.Escape)
            {
                // ESC
                Btn_Cancel_Click(new object(), new RoutedEventArgs());

            }
        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Opens the resource string through the shell; the event is not marked handled.
            Process.Start(Properties.Resources.N046942);
        }

        /// <summary>
        /// Shows the width controls and switches to zero filling; the digit mode in Curr_State is
        /// left as the combo last set it.
        /// </summary>
        private void rbDigit_True_Checked(object sender, RoutedEventArgs e)
        {
            tbDigit_Count.Visibility = Visibility.Visible;
            cbDigit_Count.Visibility = Visibility.Visible;

            Curr_State._AddNumber_Digit = AddNumberDigit.Fill_Zero;

            Set_ExampleString();
        }

        /// <summary>
        /// Hides the width controls; Curr_State._Digit_Count_Mode is not reset, so OK still
        /// computes a width.
        /// </summary>
        private void rbDigit_False_Checked(object sender, RoutedEventArgs e)
        {
            tbDigit_Count.Visibility = Visibility.Collapsed;
            cbDigit_Count.Visibility = Visibility.Collapsed;

            Curr_State._AddNumber_Digit = AddNumberDigit.None;

            Set_ExampleString();
        }

        /// <summary>
        /// Index 0 means automatic width, any higher index is a fixed width checked against the
        /// largest number that will be produced; index -1 changes no mode.
        /// </summary>
        private void cbDigit_Count_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbDigit_Count.SelectedIndex == 0)
            {
                Curr_State._Digit_Count_Mode = DigitCountMode.Auto;
            }
            else if (cbDigit_Count.SelectedIndex > 0)
            {
                Curr_State._Digit_Count_Mode = DigitCountMode.User;

                if (Validate_DigitCount() == false)
                {
                    MessageBox.Show(Properties.Resources.N047180 + _ModifyingFileCount + Properties.Resources.N047214, Curr_State._APP_NAME, MessageBoxButton.OK, MessageBoxImage.Information);
                    // Resetting to 0 re-enters this handler, which switches the mode back to Auto
                    // and refreshes the preview.
                    cbDigit_Count.SelectedIndex = 0;
                }
            }

            Set_ExampleString();
        }

        private void cbAdd_Location_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Index 0 is after the name, 1 before it; any other index leaves the stored position
            // unchanged.
            switch (cbAdd_Location.SelectedIndex)
            {
                case 0: Curr_State._AddNumber_Location = AddNumberLocation.NameAfter; break;
                case 1: Curr_State._AddNumber_Location = AddNumberLocation.NameBefore; break;
                case 2: Curr_State._AddNumber_Location = AddNumberLocation.FolderAfter; break;
                case 3: Curr_State._AddNumber_Location = AddNumberLocation.FolderBefore; break;
            }

            Set_ExampleString();
        }

        private void cbNumber_Kind_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the user kind shows the interval box and its labels; the preview does not
            // depend on the kind, so it is not redrawn here.
            switch (cbNumber_Kind.SelectedIndex)
            {
                case 0:
                    Curr_State._AddNumber_Kind = AddNumberKind.Num_One;
                    tbNumber_Interval1.Visibility = Visibility.Collapsed;
                    txtNumber_Interval.Visibility = Visibility.Collapsed;
                    tbNumber_Interval2.Visibility = Visibility.Collapsed;
                    break;

                case 1:
                    Curr_State._AddNumber_Kind = AddNumberKind.Num_Odd;
                    tbNumber_Interval1.Visibility = Visibility.Collapsed;
                    txtNumber_Interval.Visibility = Visibility.Collapsed;
                    tbNumber_Interval2.Visibility = Visibility.Collapsed;
                    break;

                case 2:
                    Curr_State._AddNumber_Kind = AddNumberKind.Num_Even;
                    tbNumber_Interval1.Visibility = Visibility.Collapsed;
                    txtNumber_Interval.Visibility = Visibility.Collapsed;
                    tbNumber_Interval2.Visibility = Visibility.Collapsed;
                    break;

                case 3:
                    Curr_State._AddNumber_Kind = AddNumberKind.Num_User;
                    tbNumber_Interval1.Visibility = Visibility.Visible;
                    txtNumber_Interval.Visibility = Visibility.Visible;
                    tbNumber_Interval2.Visibility = Visibility.Visible;
                    break;

                case 4:
                    Curr_State._AddNumber_Kind = AddNumberKind.Num_One_Minus;
                    tbNumber_Interval1.Visibility = Visibility.Collapsed;
                    txtNumber_Interval.Visibility = Visibility.Collapsed;
                    tbNumber_Interval2.Visibility = Visibility.Collapsed;
                    break;

                case 5:
                    Curr_State._AddNumber_Kind = AddNumberKind.Num_Odd_Minus;
                    tbNumber_Interval1.Visibility = Visibility.Collapsed;
                    txtNumber_Interval.Visibility = Visibility.Collapsed;
                    tbNumber_Interval2.Visibility = Visibility.Collapsed;
                    break;

                case 6:
                    Curr_State._AddNumber_Kind = AddNumberKind.Num_Even_Minus;
                    tbNumber_Interval1.Visibility = Visibility.Collapsed;
                    txtNumber_Interval.Visibility = Visibility.Collapsed;
                    tbNumber_Interval2.Visibility = Visibility.Collapsed;
                    break;
            }
        }


        /// <summary>
        /// Must run only once per window, since every call appends items again.
        /// </summary>
        private void InitCombo()
        {
            // 일반적으로 발생할 수 있는 번호자리 예측 처리.
            // 이건 복잡하다고 본다. 그래서 오토로 처리.
            cbDigit_Count.Items.Add(Properties.Resources.N047440); // 오토

            // 1~30까지 처리.
            for (int i = 1; i < 31; i++)
            {
                // Because index 0 holds the auto entry, index i holds the number i, so
                // SelectedIndex is the digit count itself for 1 to 30.
                cbDigit_Count.Items.Add(i);
            }

            cbAdd_Location.Items.Add(Properties.Resources.N047448);
            cbAdd_Location.Items.Add(Properties.Resources.N047474);

            cbNumber_Kind.Items.Add(Properties.Resources.N047500);
            cbNumber_Kind.Items.Add(Properties.Resources.N047524);
            cbNumber_Kind.Items.Add(Properties.Resources.N047550);
            cbNumber_Kind.Items.Add(Properties.Resources.N047576);
            cbNumber_Kind.Items.Add(Properties.Resources.N047604);
            cbNumber_Kind.Items.Add(Properties.Resources.N047628);
            cbNumber_Kind.Items.Add(Properties.Resources.N047654);
        }

        /// <summary>
        /// Checking the radio button first and then moving each combo from -1 to 0 fires their
        /// handlers, which set Fill_Zero, Auto, NameAfter and Num_One in Curr_State.
        /// </summary>
        private void Set_InitUI()
        {
            rbDigit_True.IsChecked = true;
            cbDigit_Count.SelectedIndex = 0;
            cbAdd_Location.SelectedIndex = 0;
            cbNumber_Kind.SelectedIndex = 0;
        }

        /// <summary>
        /// Width comes from Curr_State, while zero filling, position and prefix are read straight
        /// from the controls.
        /// </summary>
        private void Set_ExampleString()
        {
            string _Hint = Properties.Resources.N047680;
            string _Zero = "";

            // 0 설정.
            if (Curr_State._Digit_Count_Mode == DigitCountMode.Auto)
            {
                // Adds one zero less than the digits in the file count: 250 files has three
                // digits, so two zeros are added.
                for (int _z = 1; _z < _ModifyingFileCount.ToString().Length; _z++)
                {
                    _Zero += Properties.Resources.N005678; // 0.
                }
            }
            else if (Curr_State._Digit_Count_Mode == DigitCountMode.User)
            {
                // Adds one zero less than the chosen width: index 4 gives three zeros, index 1
                // gives none.
                for (int _z = 1; _z < cbDigit_Count.SelectedIndex; _z++)
                {
                    _Zero += Properties.Resources.N005678; // 0.
                }
            }


            // 숫자 붙이는 이름 결정.

            if (rbDigit_True.IsChecked == true)
            {
                // Digit True
                if (cbAdd_Location.SelectedIndex == 0)
                {
                    // After the name: base hint, prefix, zeros, then the number text.
                    _Hint = Properties.Resources.N047680 + txtPrefix.Text + _Zero + Properties.Resources.N008354;
                }
                else if (cbAdd_Location.SelectedIndex == 1)
                {
                    // Before the name: zeros and number text, prefix, then the base hint.
                    _Hint = _Zero + Properties.Resources.N008354 + txtPrefix.Text + Properties.Resources.N047680;
                }
            }

            // Without zero filling the zeros are left out; a null IsChecked matches neither block
            // and keeps the plain hint.
            if (rbDigit_True.IsChecked == false)
            {
                // Digit False
                if (cbAdd_Location.SelectedIndex == 0)
                {
                    _Hint = Properties.Resources.N047680 + txtPrefix.Text + Properties.Resources.N008354;
                }
                else if (cbAdd_Location.SelectedIndex == 1)
                {
                    _Hint = Properties.Resources.N008354 + txtPrefix.Text + Properties.Resources.N047680;
                }
            }

            tbExample.Text = _Hint;
        }

        /// <summary>
        /// 번호자리 수가 타당한지 유효성 검사한다.
        /// </summary>
        private bool Validate_DigitCount()
        {
            if (cbDigit_Count.SelectedIndex == 0)
            {
                // 오토일 때는 체크할 필요 없음.
                return true;
            }


            // 파일이 100개, 시작 번호가 100, 간격이 5일 때.
            // 가장 마지막에 생성될 숫자는 595(100 + 99 x 5)이므로 세 자리.
            int _FileCount = 0, _StartNum = 0;
            int _LastFile_Step = 0, _EndFileNumDigit = 0;

            // The count is read again here rather than taken from _ModifyingFileCount.
            if (Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
            {
                _FileCount = _main_window._FileInfo_List._ALSADEX_FileInfo_List.Count;
            }
            else
            {
                _FileCount = _main_window.lvName.SelectedItems.Count;
            }

            int _User_Digit = cbDigit_Count.SelectedIndex;

            // An empty or non-numeric start box counts as 0, and a negative one counts by its
            // size.
            int.TryParse(txtStart_Number.Text, out _StartNum);
            _StartNum = Math.Abs(_StartNum);    // 시작 번호.

            // The last file gets the start plus (count - 1) steps; _Get_Digit scales the steps by
            // the kind and adds the start.
            _LastFile_Step = _FileCount - 1;

            // 사용자 지정 간격은 상자에서 읽는다.
            int.TryParse(txtNumber_Interval.Text, out _Number_Interval);

            // 100 files from 100 with the user interval 5 pass 99 and 100, giving 595 and three
            // digits.
            _EndFileNumDigit = _Get_Digit(_LastFile_Step, _StartNum);

            // A width of two is then refused for that case, while three or more is accepted.
            if (_User_Digit < _EndFileNumDigit)
            {
                // 설정한 것이 늘어나는 숫자보다 작은 때는 false.
                return false;
            }

            // 조건을 모두 적용했을 때는 true 반환.
            return true;
        }
        /// <summary>
        /// Returns the number of characters in count times step plus start, with a step of 1 for
        /// serial kinds, 2 for odd and even kinds and the interval field for the user kind.
        /// </summary>
        private int _Get_Digit(int _FileCount, int _StartNum)
        {
            // Remains 1 only if the kind matches no case.
            int _RtDigit = 1;

            switch (Curr_State._AddNumber_Kind)
            {
                case AddNumberKind.Num_One:
                    _RtDigit = (_FileCount + _StartNum).ToString().Length;
                    break;

                case AddNumberKind.Num_Odd:
                    // 10 files from 1 give 10 times 2 plus 1, 21, so two digits.
                    _RtDigit = (_FileCount * 2 + _StartNum).ToString().Length;
                    break;

                case AddNumberKind.Num_Even:
                    _RtDigit = (_FileCount * 2 + _StartNum).ToString().Length;
                    break;

                case AddNumberKind.Num_User:
                    // _Number_Interval is read from the box by OK and by Validate_DigitCount
                    // before they call this.
                    _RtDigit = (_FileCount * _Number_Interval + _StartNum).ToString().Length;
                    break;

                // The minus kinds use the same calculation as their plain counterparts.
                case AddNumberKind.Num_One_Minus:
                    _RtDigit = (_FileCount + _StartNum).ToString().Length;
                    break;

                case AddNumberKind.Num_Odd_Minus:
                    _RtDigit = (_FileCount * 2 + _StartNum).ToString().Length;
                    break;

                case AddNumberKind.Num_Even_Minus:
                    _RtDigit = (_FileCount * 2 + _StartNum).ToString().Length;
                    break;
            }

            return _RtDigit;
        }

        /// <summary>
        /// 작업 대상 파일 개수를 반환
        /// </summary>
        private int _Get_TargetCount()
        {
            // All files in the list when the mode is all files, otherwise only the items selected
            // in the list view.
            if (Curr_State._Modify_Mode == ModifyMode.Modify_AllFile)
            {
                return _main_window._FileInfo_List._ALSADEX_FileInfo_List.Count;
            }
            else
            {
                return _main_window.lvName.SelectedItems.Count;
            }
        }

        private bool _CheckUsingForbiddenChar(string str)
        {
            // The nine characters that Windows does not allow in file names.
            string[] _strchk = { "\\", "/", ":", "*", "?", "\"", "<", ">", "|" };

            for (int i = 0; i < _strchk.Length; i++)
            {
                // Stops at the first match; an empty string contains none of them and gives false.
                if (str.Contains(_strchk[i]) == true)
                {
                    // 하나라도 포함되어있다면 true.
                    return true;
                }
            }

            // 몽땅 없으면 false.
            return false;
        }
    }
}
