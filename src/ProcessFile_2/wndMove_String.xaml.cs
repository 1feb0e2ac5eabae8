/*
 * Collects the settings for moving a run of characters within file names, then performs the move
 * through the main window. The target is either a numbered position or a spot beside a chosen
 * reference character. The radio buttons and the combo box write the chosen mode and side into the
 * shared data.Curr_State, and btOk_Click reads them back to pick its validation branch and move
 * call. The radio handlers stay inert until Main_Window_Loaded opens their gate, after it fills
 * the combo. A successful OK performs the move, optionally appends a work record, adds a line to
 * the edit history, refreshes the history list and closes the dialog with DialogResult true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

using data = EasyNamer.Data;
using precess_file = EasyNamer.Precess_File;

namespace EasyNamer.ProcessFile_2
{
    public partial class wndMove_String : Window
    {
        #region 사용자 정의 함수 =================================================
        /// <summary>
        /// 콤보에 구분문자 항목 추가
        /// </summary>
        private void Add_Compo_StandardChar()
        {
            // cbStandard_Char_SelectionChanged maps index 0 to the front side and index 1 to the
            // back side, so the order of these two items matters.
            cbStandard_Char.Items.Add("앞에");
            cbStandard_Char.Items.Add("뒤에");
        }

        /// <summary>
        /// 윈도우 상자 처음 초기 설정
        /// </summary>
        private void Init_WndSet()
        {
            // Checking this radio runs rbStandard_Digit_Checked, which stores the digit mode and
            // shows the first tab, provided the gate is already open.
            rbStandard_Digit.IsChecked = true;
            // Selecting index 0 raises cbStandard_Char_SelectionChanged, which sets the shared
            // location to the front side, so a side is stored even if the user never touches the
            // combo.
            cbStandard_Char.SelectedIndex = 0;
        }
        #endregion == 사용자 정의 함수 ==



        #region 속성 ==============================================================
        /// <summary>
        /// These public results are set only after validation succeeds in btOk_Click. In digit mode
        /// the destination index is filled; in character mode the reference character is filled and
        /// the destination index keeps its constructor value.
        /// </summary>
        public int _Src_StartIndex;
        public int _Src_EndIndex;
        public int _Dest_Index;
        public string _Dest_Standard_Char;
        #endregion == 속성 ==



        #region 멤버 변수 =========================================================
        /// <summary>
        /// This gate controls the radio handlers. The field below starts at Unset_FirstIndex
        /// because that is the enum's first member, so radio events raised before
        /// Main_Window_Loaded are ignored.
        /// </summary>
        private enum eBtCondition
        {
            Unset_FirstIndex,
            Set_FirstIndex
        }

        private const string HowTo_Url = "https://howto.example/move-string";

        /// <summary>
        /// The owner window supplies the move functions, the work record list and the edit history
        /// window used by btOk_Click.
        /// </summary>
        MainWindow wnd;
        eBtCondition _bt_Condition;
        #endregion == 멤버 변수 ==



        #region 생성자 ============================================================
        public wndMove_String(MainWindow main_window)
        {
            // A default of 1 is the first valid position, since btOk_Click rejects any index below
            // 1.
            _Src_StartIndex = 1;
            _Src_EndIndex = 1;
            _Dest_Index = 1;
            _Dest_Standard_Char = "";

            InitializeComponent();
            wnd = main_window;
        }
        #endregion == 생성자 ==



        #region 메서드 이벤트 함수 ================================================
        /// <summary>
        /// 창이 열림시 이벤트
        /// </summary>
        private void Main_Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The items are added on load, so Init_WndSet can select index 0 right after.
            Add_Compo_StandardChar();

            // The gate is set before Init_WndSet, so its first radio check stores the digit kind
            // the dialog shows instead of keeping the kind an earlier run left.
            _bt_Condition = eBtCondition.Set_FirstIndex;
            Init_WndSet();
        }

        /// <summary>
        ///  확인 버튼 클릭시 이벤트
        /// </summary>
        private void btOk_Click(object sender, RoutedEventArgs e)
        {
            // The branch follows the shared mode set by the radio buttons, not which tab is
            // visible. If the mode is neither value, nothing happens and the dialog stays open.
            if (data.Curr_State._MoveString_Kind == data.MoveStringKind.Standard_Digit)
            {
                // The checks run in a fixed order: empty fields, then non-numeric text, then
                // values below 1, then an end before the start. The first failure shows a message,
                // clears the offending box where the value was bad, focuses it and leaves the
                // dialog open.
                if (txtSrc_StartIndex.Text == "")
                {
                    MessageBox.Show("출발 인덱스를 입력해 주셔야 합니다.");
                    txtSrc_StartIndex.Focus();
                    return;
                }
                else if (txtSrc_EndIndex.Text == "")
                {
                    MessageBox.Show("끝 인덱스를 입력해 주셔야 합니다.");
                    txtSrc_EndIndex.Focus();
                    return;
                }
                else if (txtDest_Index.Text == "")
                {
                    MessageBox.Show("도착 인덱스를 입력해 주셔야 합니다.");
                    txtDest_Index.Focus();
                    return;
                }
                else if (!precess_file.Process_Exception.Is_Number(txtSrc_StartIndex.Text))
                {
                    MessageBox.Show("출발 인덱스는 0 또는 양의 정수만 입력해 주시기 바랍니다.");
                    txtSrc_StartIndex.Text = "";
                    txtSrc_StartIndex.Focus();
                    return;
                }
                else if (!precess_file.Process_Exception.Is_Number(txtSrc_EndIndex.Text))
                {
                    MessageBox.Show("끝 인덱스는 0 또는 양의 정수만 입력해 주시기 바랍니다.");
                    txtSrc_EndIndex.Text = "";
                    txtSrc_EndIndex.Focus();
                    return;
                }
                else if (!precess_file.Process_Exception.Is_Number(txtDest_Index.Text))
                {
                    MessageBox.Show("도착 인덱스는 0 또는 양의 정수만 입력해 주시기 바랍니다.");
                    txtDest_Index.Text = "";
                    txtDest_Index.Focus();
                    return;
                }
                else if (Convert.ToInt32(txtSrc_StartIndex.Text) <= 0)
                {
                    MessageBox.Show("출발 인덱스는 1 이상의 정수값을 입력해 주시기 바랍니다.");
                    txtSrc_StartIndex.Text = "";
                    txtSrc_StartIndex.Focus();
                    return;
                }
                else if (Convert.ToInt32(txtSrc_EndIndex.Text) <= 0)
                {
                    MessageBox.Show("끝 인덱스는 1 이상의 정수값을 입력해 주시기 바랍니다.");
                    txtSrc_EndIndex.Text = "";
                    txtSrc_EndIndex.Focus();
                    return;
                }
                else if (Convert.ToInt32(txtDest_Index.Text) <= 0)
                {
                    MessageBox.Show("도착 인덱스는 1 이상의 정수값을 입력해 주시기 바랍니다.");
                    txtDest_Index.Text = "";
                    txtDest_Index.Focus();
                    return;
                }
                else if (Convert.ToInt32(txtSrc_EndIndex.Text) < Convert.ToInt32(txtSrc_StartIndex.Text))
                {
                    MessageBox.Show("끝 인덱스는 출발 인덱스보다 큽니다. 끝 인덱스에 다시 입력해 주시기 바랍니다.");
                    txtSrc_EndIndex.Text = "";
                    txtSrc_EndIndex.Focus();
                    return;
                }

                _Src_StartIndex = Convert.ToInt32(txtSrc_StartIndex.Text);
                _Src_EndIndex = Convert.ToInt32(txtSrc_EndIndex.Text);
                _Dest_Index = Convert.ToInt32(txtDest_Index.Text);

                wnd.__Function_FileInfo.Move_String(_Src_StartIndex, _Src_EndIndex, _Dest_Index, wnd);

                // 작업이력 남김
                if (data.Curr_State._Work_Record_OnOff == data.WorkRecordOnOff.On)
                {
                    // The record has the same layout in both modes: three integers (start, end,
                    // destination) and one string (reference character). In this branch the string
                    // slot holds the reference character's constructor value.
                    Etc.Record.OneRecord a_rec = new Etc.Record.OneRecord();
                    a_rec._Int_List.Add(_Src_StartIndex);
                    a_rec._Int_List.Add(_Src_EndIndex);
                    a_rec._Int_List.Add(_Dest_Index);
                    a_rec._String_List.Add(_Dest_Standard_Char);
                    a_rec._Record_Kind = data.RecordKind.Move_String;
                    a_rec._MoveStrinf_Kind = data.Curr_State._MoveString_Kind;
                    a_rec._MoveString_Location = data.Curr_State._MoveString_Location;
                    wnd.__Record_Data._Record_List.Add(a_rec);
                }

                // 편집이력에 저장
                Etc.Modify_History.OneModifyHistory modify_history = new Etc.Modify_History.OneModifyHistory();
                modify_history._Kind = "현재";
                modify_history._Title = "문자이동";
                // With start 2, end 4 and destination 7, this text describes moving cells 2
                // through 4 to cell 7.
                modify_history._Contents = _Src_StartIndex + "칸 부터 " + _Src_EndIndex + "칸 까지를 " + _Dest_Index + "번째 칸으로 이동";
                wnd._Wnd_Modify_History.Save_OneModifyHistory_ToList(modify_history);

                // 편집이력 출력
                wnd._Wnd_Modify_History.Output_ModifyHistory_ToListbox();

                // 창 닫기
                DialogResult = true;
                Close();
            }
            else if (data.Curr_State._MoveString_Kind == data.MoveStringKind.Standard_Char)
            {
                // Character mode asks for no destination index. The reference character is checked
                // for emptiness here and for length only after the range checks.
                if (txtSrc_StartIndex_Char.Text == "")
                {
                    MessageBox.Show("출발 인덱스를 입력해 주셔야 합니다.");
                    txtSrc_StartIndex_Char.Focus();
                    return;
                }
                else if (txtSrc_EndIndex_Char.Text == "")
                {
                    MessageBox.Show("끝 인덱스를 입력해 주셔야 합니다.");
                    txtSrc_EndIndex_Char.Focus();
                    return;
                }
                else if (txtDest_Standard_Char.Text == "")
                {
                    MessageBox.Show("기준 문자를 입력해 주셔야 합니다.");
                    txtDest_Standard_Char.Focus();
                    return;
                }
                else if (!precess_file.Process_Exception.Is_Number(txtSrc_StartIndex_Char.Text))
                {
                    MessageBox.Show("출발 인덱스는 0 또는 양의 정수만 입력해 주시기 바랍니다.");
                    txtSrc_StartIndex_Char.Text = "";
                    txtSrc_StartIndex_Char.Focus();
                    return;
                }
                else if (!precess_file.Process_Exception.Is_Number(txtSrc_EndIndex_Char.Text))
                {
                    MessageBox.Show("끝 인덱스는 0 또는 양의 정수만 입력해 주시기 바랍니다.");
                    txtSrc_EndIndex_Char.Text = "";
                    txtSrc_EndIndex_Char.Focus();
                    return;
                }
                else if (Convert.ToInt32(txtSrc_StartIndex_Char.Text) <= 0)
                {
                    MessageBox.Show("출발 인덱스는 1 이상의 정수값을 입력해 주시기 바랍니다.");
                    txtSrc_StartIndex_Char.Text = "";
                    txtSrc_StartIndex_Char.Focus();
                    return;
                }
                else if (Convert.ToInt32(txtSrc_EndIndex_Char.Text) <= 0)
                {
                    MessageBox.Show("끝 인덱스는 1 이상의 정수값을 입력해 주시기 바랍니다.");
                    txtSrc_EndIndex_Char.Text = "";
                    txtSrc_EndIndex_Char.Focus();
                    return;
                }
                else if (Convert.ToInt32(txtSrc_EndIndex_Char.Text) < Convert.ToInt32(txtSrc_StartIndex_Char.Text))
                {
                    MessageBox.Show("끝 인덱스는 출발 인덱스보다 큽니다. 끝 인덱스에 다시 입력해 주시기 바랍니다.");
                    txtSrc_EndIndex_Char.Text = "";
                    txtSrc_EndIndex_Char.Focus();
                    return;
                }
                else if (txtDest_Standard_Char.Text.Length > 1)
                {
                    MessageBox.Show("기준 문자는 한글자로 입력해 주시기 바랍니다.");
                    txtDest_Standard_Char.Text = "";
                    txtDest_Standard_Char.Focus();
                    return;
                }

                // The empty check and the length check have ruled out zero and more than one
                // character, so the reference is exactly one character long.
                _Src_StartIndex = Convert.ToInt32(txtSrc_StartIndex_Char.Text);
                _Src_EndIndex = Convert.ToInt32(txtSrc_EndIndex_Char.Text);
                _Dest_Standard_Char = txtDest_Standard_Char.Text;

                // The move is located by the reference character and by the side kept in the
                // shared location, which the combo box handler updates.
                wnd.__Function_FileInfo.Move_String_SatndardChar(_Src_StartIndex, _Src_EndIndex, _Dest_Standard_Char, this.wnd);

                // 작업이력 남김
                if (data.Curr_State._Work_Record_OnOff == data.WorkRecordOnOff.On)
                {
                    Etc.Record.OneRecord a_rec = new Etc.Record.OneRecord();
                    a_rec._Int_List.Add(_Src_StartIndex);
                    a_rec._Int_List.Add(_Src_EndIndex);
                    // This tab does not read _Dest_Index, so this slot holds the constructor's
                    // value of 1 and keeps the record layout of the digit branch.
                    a_rec._Int_List.Add(_Dest_Index);
                    a_rec._String_List.Add(_Dest_Standard_Char);
                    a_rec._Record_Kind = data.RecordKind.Move_String;
                    a_rec._MoveStrinf_Kind = data.Curr_State._MoveString_Kind;
                    a_rec._MoveString_Location = data.Curr_State._MoveString_Location;
                    wnd.__Record_Data._Record_List.Add(a_rec);
                }

                // 편집이력에 저장
                Etc.Modify_History.OneModifyHistory modify_history = new Etc.Modify_History.OneModifyHistory();
                modify_history._Kind = "현재";
                modify_history._Title = "문자이동";

                // The history text follows the side chosen in the combo box: front describes a
                // move in front of the character, back a move behind it.
                if (data.Curr_State._MoveString_Location == data.MoveStirngLocation.StandardChar_Front)
                {
                    modify_history._Contents = _Src_StartIndex + "칸 부터 " + _Src_EndIndex + "칸 까지를 '" + _Dest_Standard_Char + "' 앞으로 이동";
                }
                else if (data.Curr_State._MoveString_Location == data.MoveStirngLocation.StandardChar_Back)
                {
                    modify_history._Contents = _Src_StartIndex + "칸 부터 " + _Src_EndIndex + "칸 까지를 '" + _Dest_Standard_Char + "' 뒤로 이동";
                }

                wnd._Wnd_Modify_History.Save_OneModifyHistory_ToList(modify_history);

                // 편집이력 출력
                wnd._Wnd_Modify_History.Output_ModifyHistory_ToListbox();

                // 창 닫기
                DialogResult = true;
                Close();
            }
        }

        /// <summary>
        /// 취소 버튼 클릭시 이벤트
        /// </summary>
        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancelling returns false from ShowDialog and writes no history or record. Mode or
            // side choices already stored by the radio and combo handlers remain in the shared
            // state.
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// 엔터는 확인, ESC는 취소
        /// </summary>
        private void Main_Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // The handlers ignore their arguments, so placeholder sender and event objects are
                // enough. As with the button, a failed validation leaves the window open.
                btOk_Click(new object(), new RoutedEventArgs());
            }
            else if (e.Key == Key.Escape)
            {
                btCancel_Click(new object(), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Opens the help page from the constant through Process.Start; the hyperlink's own address
        /// is not read.
        /// </summary>
        private void hyperLink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(HowTo_Url);
        }

        private void rbStandard_Digit_Checked(object sender, RoutedEventArgs e)
        {
            // Skips updating shared state while the gate is unset, that is before the window has
            // loaded.
            if (_bt_Condition == eBtCondition.Unset_FirstIndex)
            {
                return;
            }

            // Switching the mode also switches the settings tab, keeping the visible page in step
            // with the branch btOk_Click will take.
            data.Curr_State._MoveString_Kind = data.MoveStringKind.Standard_Digit;
            tabMain_Setting.SelectedIndex = 0;
        }

        private void rbStandard_Char_Checked(object sender, RoutedEventArgs e)
        {
            if (_bt_Condition == eBtCondition.Unset_FirstIndex)
            {
                return;
            }

            data.Curr_State._MoveString_Kind = data.MoveStringKind.Standard_Char;
            tabMain_Setting.SelectedIndex = 1;
        }

        private void cbStandard_Char_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This handler has no gate, so the selection made by Init_WndSet is stored at once.
            // Any other index, such as -1 with nothing selected, leaves the location unchanged.
            if (cbStandard_Char.SelectedIndex == 0)
            {
                data.Curr_State._MoveString_Location = data.MoveStirngLocation.StandardChar_Front;
            }
            else if (cbStandard_Char.SelectedIndex == 1)
            {
                data.Curr_State._MoveString_Location = data.MoveStirngLocation.StandardChar_Back;
            }
        }
        #endregion == 메서드 이벤트 함수 ==
    }
}
