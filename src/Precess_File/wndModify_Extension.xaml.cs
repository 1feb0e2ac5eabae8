using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// Interaction logic for wndModify_Extension.xaml
    /// </summary>
    public partial class wndModify_Extension : Window
    {
        #region 변수 설정하기
        /// <summary>
        /// The main window owns the file list, record data and history window that this dialog
        /// writes into.
        /// </summary>
        MainWindow _Main_Window;

        // 바꾸고자 하는 글자
        string _New_Extension;

        #endregion


        #region 기본 함수 - 생성자
        // 생성자
        public wndModify_Extension(MainWindow main_window)
        {
            InitializeComponent();  // 원도우 요소인 모양새를 초기화하는 함수를 실행 - 필수 항목

            // 메인 화면을 입력받는다
            _Main_Window = main_window;
        }
        #endregion


        #region 기본 함수 - Loaded, OK, Cancel
        // 로더 이벤트
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Text Box 에 포커스를 준다
            txtNew_Extension.Focus();
        }


        // OK 버튼 이벤트
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // An empty extension is refused before anything in the list changes.
            if (txtNew_Extension.Text == "")
            {
                MessageBox.Show("새로운 파일 확장자 상자에 내용이 없습니다. 확인 후 입력해주세요.", "정보", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // 에러 처리 추가 - 특수문자 목록
            if (Process_Exception.Is_SpecialText(txtNew_Extension.Text))
            {
                // Clearing and refocusing the box means a repeated Enter hits the empty check
                // instead of resubmitting.
                MessageBox.Show("입력한 확장자에 특수문자가 포함되어 있습니다. 다른 확장자로 다시 확인해주세요.", "정보", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                txtNew_Extension.Text = "";
                txtNew_Extension.Focus();
                return;
            }


            // 값을 저장해둔다
            _New_Extension = txtNew_Extension.Text;

            // 입력된 확장자를 전체 목록에 적용한다
            _Main_Window.__Function_FileInfo.Modify_Extension(_New_Extension, _Main_Window);


            // ====================================================================================================
            // 녹화 중인 상태면 작동
            if (EasyNamer.Data.Curr_State._Work_Record_OnOff == EasyNamer.Data.WorkRecordOnOff.On)
            {
                // Recorded only while recording is on; the stored string is the extension as
                // typed, so a replay applies the same text.
                EasyNamer.Etc.Record.OneRecord _one_record = new EasyNamer.Etc.Record.OneRecord();
                _one_record._Record_Kind = EasyNamer.Data.RecordKind.Modify_Extension;
                _one_record._String_List.Add(_New_Extension);

                // The record is added after the extension has already been applied to the list,
                // keeping record order the same as apply order.
                _Main_Window.__Record_Data._Record_List.Add(_one_record);
            }
            // ====================================================================================================


            // ====================================================================================================
            // List Box 에 입력하게 한다
            EasyNamer.Etc.Modify_History.OneModifyHistory _one_history = new EasyNamer.Etc.Modify_History.OneModifyHistory();
            // The history entry is added whether or not recording is on.
            _one_history._Kind = "확장자";
            _one_history._Title = "결과";
            _one_history._Contents = "새로운 확장자를 " + _New_Extension + " 으로 적용 완료\n";
            _Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(_one_history);
            _Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
            // ====================================================================================================



            // Pass back DialogResult
            this.DialogResult = true;

            // Close the popup window
            this.Close();
        }


        // Cancel 버튼 이벤트
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Pass back DialogResult
            this.DialogResult = false;

            // Close the popup window
            this.Close();
        }
        #endregion


        #region 기본 함수 - PreviewKeyDown
        // 키보드 이벤트 - 엔터키, ESC 키 처리
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // KeyDown calls the handler directly, so Enter follows the same checks as the
                // button.
                btnOK_Click(new object(), new RoutedEventArgs());
            }

            if (e.Key == Key.Escape)
            {
                btnCancel_Click(new object(), new RoutedEventArgs());
            }
        }
        #endregion

    }
}
