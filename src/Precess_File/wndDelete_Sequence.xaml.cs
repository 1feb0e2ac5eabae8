/*
 * Takes a start text and an end text and passes them to the main window's sequence-delete
 * function. Confirm, by button or Enter, requires both boxes to be filled and each to pass the
 * special-character check. It then calls the function, adds a work record if recording is on, and
 * saves a history entry before closing with true. No or Escape closes with false and changes
 * nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EasyNamer.Data;
using EasyNamer.Etc.Modify_History;
using EasyNamer.Etc.Record;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// wndDelete_Sequence.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndDelete_Sequence : Window
    {
        #region 전역변수
        MainWindow _Main_Window;
        /// <summary>
        /// Assigned only after the checks pass; they supply the call, the record and the history
        /// text.
        /// </summary>
        private string _Start_Char;
        private string _Last_Char;
        #endregion

        #region 창 생성자
        public wndDelete_Sequence(MainWindow main_window)
        {
            InitializeComponent();

            _Main_Window = main_window;
        }
        #endregion

        #region 창 이벤트
        void This_Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtDeleting_Start_Char.Focus();
        }

        void Button_Yes_Click(object sender, RoutedEventArgs e)
        {
            #region 예외 검사
            // A blank box only shows a message and keeps both entries, unlike the checks below,
            // which clear the rejected box.
            if ( txtDeleting_Start_Char.Text == "" || txtDeleting_Last_Char.Text == "" )
            {
                MessageBox.Show("값 입력을 확인해 주세요", "", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // Each box is checked separately, so only the box with rejected characters is cleared
            // and focused.
            if (Process_Exception.Is_SpecialText(txtDeleting_Start_Char.Text))
            { 
                MessageBox.Show("사용할 수 없는 문자입니다", "", MessageBoxButton.OK, MessageBoxImage.Information);
                txtDeleting_Start_Char.Text = "";
                txtDeleting_Start_Char.Focus();
                return;
            }

            if (Process_Exception.Is_SpecialText(txtDeleting_Last_Char.Text))
            { 
                MessageBox.Show("사용할 수 없는 문자입니다", "", MessageBoxButton.OK, MessageBoxImage.Information);
                txtDeleting_Last_Char.Text = "";
                txtDeleting_Last_Char.Focus();
                return;
            }
            #endregion

            _Start_Char = txtDeleting_Start_Char.Text;
            
            _Last_Char = txtDeleting_Last_Char.Text;

            // The texts go through exactly as typed, with no trimming, so leading or trailing
            // spaces are part of each marker.
            _Main_Window.__Function_FileInfo.Delete_Sequence_WithoutExtension(_Start_Char, _Last_Char, 
                _Main_Window );

            #region 처리과정 기록
            if (Curr_State._Work_Record_OnOff == WorkRecordOnOff.On)
            {
                OneRecord tmp_OneRecord = new OneRecord();
                tmp_OneRecord._Record_Kind = RecordKind.Delete_Sequence;
                // Start text at index 0 and end text at index 1, the order a replay of this record
                // depends on.
                tmp_OneRecord._String_List.Add(_Start_Char);
                tmp_OneRecord._String_List.Add(_Last_Char);
                _Main_Window.__Record_Data._Record_List.Add(tmp_OneRecord);
            }
            #endregion

            #region 파일명 변경 히스토리 기록
            OneModifyHistory tmp_OneModifyHistory = new OneModifyHistory();
            tmp_OneModifyHistory._Kind = "▶";
            // Shares its title with the position-range delete dialog; only the contents text tells
            // the two entries apart.
            tmp_OneModifyHistory._Title = "영역 지정 삭제";
            tmp_OneModifyHistory._Contents = _Start_Char + " 부터 " + _Last_Char + " 까지의 문자를 지정한 문자열에서 삭제하였습니다.";
            _Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(tmp_OneModifyHistory);
            #endregion
            // Saving alone does not update the display; this redraws the list so the new entry
            // shows.
            _Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            DialogResult = true;
            this.Close();
        }

        void Button_No_Click(object sender, RoutedEventArgs e)
        {
            // The caller of ShowDialog receives false, and no record or history is written on this
            // path.
            DialogResult = false;

            this.Close();
        }

        // Wired to KeyDown, so the release of the Enter that closes a message box does not
        // confirm again.
        void This_Window_Key_Down(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            { Button_Yes_Click(new Object(), new RoutedEventArgs()); }
            if (e.Key == Key.Escape)
            { Button_No_Click(new Object(), new RoutedEventArgs()); }
        }
        #endregion

        #region 컨트롤 이벤트
        #endregion
    }
}
