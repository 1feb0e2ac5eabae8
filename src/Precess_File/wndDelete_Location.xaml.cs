/*
 * Takes a start and an end position from 1 upward and passes them to one of two main-window delete
 * functions, chosen by a direction radio button. Confirm, by button or Enter, first auto-fills or
 * rejects blank boxes. It then requires both values to be numbers, at least 1, and ordered with
 * start not above end. Each failed check shows a message, clears the offending box and returns
 * without deleting. Once the checks pass, the range is stored, the direction picks the delete
 * call, and a work record is added if recording is on. A history entry whose wording depends on
 * direction is then saved.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using EasyNamer.Data;
using EasyNamer.Etc.Modify_History;
using EasyNamer.Etc.Record;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// wndDelete_Location.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndDelete_Location : Window
    {
        #region 전역변수
        /// <summary>
        /// Passed in by the constructor; gives access to the delete functions, the work record list
        /// and the history window.
        /// </summary>
        MainWindow _Main_Window;
        /// <summary>
        /// Stays at its default value, Right (the first member), until one of the radio buttons is
        /// checked; so with neither checked the delete, record and history all count from the left.
        /// </summary>
        private StandardCount _Standard_Count;
        /// <summary>
        /// Assigned only after every check passes, so these hold the last confirmed range used for
        /// the call, record and history.
        /// </summary>
        private int _Start_Index;
        private int _Last_Index;
        #endregion

        #region 창 생성자
        public wndDelete_Location(MainWindow main_window)
        {
            InitializeComponent();

            _Main_Window = main_window;
        }
        #endregion

        #region 창 이벤트
        void This_Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtDeleting_Start_Index.Focus();
        }

        void Button_Yes_Click(object sender, RoutedEventArgs e)
        {
            #region 문자열 길이 자동으로 구하기
            // Runs before the number checks so the auto-filled 1 and 9999 pass through the same
            // checks as typed values.
            if (Fill_Empty_Range() )
            {
                return;
            }
            #endregion

            #region 예외 검사
            // A box blanked by the user reaches here only if the auto-fill option filled it.
            if (!Process_Exception.Is_Number(txtDeleting_Start_Index.Text))
            {
                MessageBox.Show("숫자만 입력해 주세요");
                txtDeleting_Start_Index.Text = "";
                txtDeleting_Start_Index.Focus();
                return;
            }

            if (!Process_Exception.Is_Number(txtDeleting_Last_Index.Text))
            {
                MessageBox.Show("숫자만 입력해 주세요");
                txtDeleting_Last_Index.Text = "";
                txtDeleting_Last_Index.Focus();
                return;
            }

            // Positions count from 1; the auto-fill default for a blank start is 1, so it passes.
            if (Process_Exception.Is_Mini_ForOne(txtDeleting_Start_Index.Text))
            {
                MessageBox.Show("최소 숫자는 1 이상이어야 합니다");
                txtDeleting_Start_Index.Text = "";
                txtDeleting_Start_Index.Focus();
                return;
            }

            if (Process_Exception.Is_Mini_ForOne(txtDeleting_Last_Index.Text))
            {
                MessageBox.Show("최소 숫자는 1 이상이어야 합니다");
                txtDeleting_Last_Index.Text = "";
                txtDeleting_Last_Index.Focus();
                return;
            }

            // For example, start 5 and end 3 are rejected and both boxes cleared; equal values
            // such as 4 and 4 pass as a one-position range.
            if (Convert.ToInt32(txtDeleting_Start_Index.Text) > Convert.ToInt32(txtDeleting_Last_Index.Text) )
            {
                MessageBox.Show("시작 ~ 마지막 범위를 선택해 주세요");
                txtDeleting_Start_Index.Text = "";
                txtDeleting_Last_Index.Text = "";
                txtDeleting_Start_Index.Focus();
                return;
            }

            if (Process_Exception.Is_SpecialText(txtDeleting_Start_Index.Text))
            {
                MessageBox.Show("사용할 수 없는 문자입니다");
                txtDeleting_Start_Index.Text = "";
                txtDeleting_Start_Index.Focus();
                return;
            }

            if (Process_Exception.Is_SpecialText(txtDeleting_Last_Index.Text))
            {
                MessageBox.Show("사용할 수 없는 문자입니다");
                txtDeleting_Last_Index.Text = "";
                txtDeleting_Last_Index.Focus();
                return;
            }
            #endregion

            // Parsing again is needed because the checks above only test the text and store
            // nothing.
            _Start_Index = Convert.ToInt32(txtDeleting_Start_Index.Text);
            
            _Last_Index = Convert.ToInt32(txtDeleting_Last_Index.Text);

            // Any direction value other than these two calls neither function, yet the history
            // below still uses the reverse wording for it.
            if (_Standard_Count == StandardCount.Right)
            {
                _Main_Window.__Function_FileInfo.Delete_Location_WithoutExtension_1(_Start_Index, _Last_Index, _Main_Window);
            }
            else if (_Standard_Count == StandardCount.Reverse)
            {
                _Main_Window.__Function_FileInfo.Delete_Location_WithoutExtension_2(_Start_Index, _Last_Index, _Main_Window);
            }

            #region 처리과정 기록
            if (Curr_State._Work_Record_OnOff == WorkRecordOnOff.On)
            {
                OneRecord tmp_OneRecord = new OneRecord();
                tmp_OneRecord._Record_Kind = RecordKind.Delete_Location;
                // Replaying the record needs both the direction and the range; _Int_List holds the
                // start at index 0 and the end at index 1.
                tmp_OneRecord._Standard_Count = _Standard_Count;
                tmp_OneRecord._Int_List.Add(_Start_Index);
                tmp_OneRecord._Int_List.Add(_Last_Index);
                _Main_Window.__Record_Data._Record_List.Add(tmp_OneRecord);
            }
            #endregion

            #region 파일명 변경 히스토리 기록
            OneModifyHistory tmp_OneModifyHistory = new OneModifyHistory();
            tmp_OneModifyHistory._Kind = "▶";
            tmp_OneModifyHistory._Title = "영역 지정 삭제";
            if (_Standard_Count == StandardCount.Right)
            {
                tmp_OneModifyHistory._Contents = "지정한 문자열 중에서 화면 기준 " + _Start_Index + "~" + _Last_Index + " 문자열을 삭제하였습니다.";
            }
            else
            {
                tmp_OneModifyHistory._Contents = "지정한 문자열 중에서 반대로 기준 " + _Start_Index + "~" + _Last_Index + " 문자열을 삭제하였습니다.";
            }
            _Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(tmp_OneModifyHistory);
            #endregion
            _Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            DialogResult = true;
            this.Close();
        }

        void Button_No_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;

            this.Close();
        }

        /// <summary>
        /// These handlers only store the direction; nothing reads it until confirm.
        /// </summary>
        void Standard_Right_Checked(object sender, RoutedEventArgs e)
        {
            _Standard_Count = StandardCount.Right;
        }
        void Standard_Reverse_Checked(object sender, RoutedEventArgs e)
        {
            _Standard_Count = StandardCount.Reverse;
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

        /// <summary>
        /// Opens the help page on counting string positions through the shell's default handler.
        /// </summary>
        private void linkCalcStringNum_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("https://help.example/Doc/5.2.md");
        }

        /// <summary>
        /// Opens the general help page for this dialog the same way.
        /// </summary>
        private void linkHowTo_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start("https://help.example/Doc/5.md");
        }
        #endregion

        #region 사용자 함수
        /// <summary>
        /// With the empty-range option on, a blank start becomes 1 and a blank end becomes 9999,
        /// meaning "to the end"; for example a blank end with start 3 deletes from 3 to 9999. With
        /// it off, any blank box stops the confirm.
        /// </summary>
        private bool Fill_Empty_Range()
        {
            if (txtDeleting_Start_Index.Text == "" || txtDeleting_Last_Index.Text == "")
            {
                // Shared option read from Curr_State, so the setting chosen elsewhere decides
                // whether blanks are filled or refused.
                if (Curr_State._Is_MinMaxNum_Empty_StringDelete1)
                {
                    // Only blank boxes are filled and typed values are kept; for example, a blank
                    // start with end 7 gives the range 1 to 7.
                    if (txtDeleting_Start_Index.Text == "")
                    {
                        txtDeleting_Start_Index.Text = "1";
                    }
                    if (txtDeleting_Last_Index.Text == "")
                    {
                        txtDeleting_Last_Index.Text = "9999";
                    }
                }
                else
                {
                    MessageBox.Show("값 입력을 확인해 주세요");
                    return true;
                }
            }
            // False when both boxes held text or were just filled, letting the confirm handler
            // continue to validation.
            return false;
        }
        #endregion
    }
}
