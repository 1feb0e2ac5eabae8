using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// Interaction logic for wndModify_Direct.xaml
    /// </summary>
    public partial class wndModify_Direct : Window
    {
        #region 변수 설정하기

        /// <summary>
        /// The target row index, read once when the window loads and reused by OK so both act on
        /// the same row even if the main list selection changes meanwhile.
        /// </summary>
        MainWindow _Main_Window;
        int _ListIndex;

        // 바꾸고자 하는 글자
        string _Modify_String;


        #endregion


        #region 기본 함수 - 생성자
        // 생성자
        public wndModify_Direct(MainWindow main_window)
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
            // 파일 리스트에서 선택된 값으로 직접 수정하기 할 인덱스를 정한다            
            _ListIndex = _Main_Window.lvName.SelectedIndex;


            // Assumes a row is selected; with no selection SelectedIndex is -1 and this indexer
            // throws before the window shows anything.
            textSrcFilename.Text = _Main_Window._FileInfo_List._ALSADEX_FileInfo_List[_ListIndex].Dest_Filename_Extension + " 에서";
            txtModify_String.Text = _Main_Window._FileInfo_List._ALSADEX_FileInfo_List[_ListIndex].Dest_Filename_Extension;

            // Text Box 에 포커스를 준다
            txtModify_String.Focus();

            // 수정하기 좋게 전체 선택 상태로 만든다
            txtModify_String.SelectAll();
        }


        // OK 버튼 이벤트
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // An empty name is refused before anything is changed, so the dialog stays open for
            // another try.
            if (txtModify_String.Text == "")
            {
                MessageBox.Show("최종 파일 이름 상자에 내용이 없습니다. 확인 후 입력해주세요.", "정보", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // 에러 처리 추가 - 특수문자 목록
            if (Process_Exception.Is_SpecialText(txtModify_String.Text))
            {
                // The box is cleared and refocused so the next Enter does not resubmit the same
                // rejected text.
                MessageBox.Show("입력한 파일 이름에 특수문자가 포함되어 있습니다. 다른 이름으로 다시 확인해주세요.", "정보", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                txtModify_String.Text = "";
                txtModify_String.Focus();
                return;
            }


            // 이전 입력값
            string _src_modify_value = _Main_Window._FileInfo_List._ALSADEX_FileInfo_List[_ListIndex].Dest_Filename_Extension;


            // 값을 저장해둔다
            _Modify_String = txtModify_String.Text;


            // 전체 바꾸기 여부에 따라 실행 방식이 달라진다
            if (chkApply_All.IsChecked == false)
            {
                // 선택된 파일의 최종 이름을 입력값으로 바꾼다
                _Main_Window.__Function_FileInfo.Modify_Directly(_ListIndex, _Modify_String, _Main_Window._FileInfo_List);

                // ====================================================================================================
                // List Box 에 입력하게 한다
                EasyNamer.Etc.Modify_History.OneModifyHistory _one_history = new EasyNamer.Etc.Modify_History.OneModifyHistory();
                // The history entry is written only after the rename call, so it records a change
                // that has already been applied.
                _one_history._Kind = "변 경";
                _one_history._Title = "결과";
                // Captured before the change so the entry reads old -> new, e.g. "a.txt -> b.txt".
                _one_history._Contents = _src_modify_value + " -> " + _Modify_String + "\n";
                _Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(_one_history);
                _Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
                // ====================================================================================================
            }
            else if (chkApply_All.IsChecked == true)
            {
                // 전체 목록의 최종 이름을 입력값으로 바꾼다
                _Main_Window.__Function_FileInfo.Modify_Directly_All(_Main_Window, _Modify_String);


                // ====================================================================================================
                // List Box 에 입력하게 한다
                EasyNamer.Etc.Modify_History.OneModifyHistory _one_history = new EasyNamer.Etc.Modify_History.OneModifyHistory();
                // With "apply all" checked every target name becomes the same text; the entry
                // lists only the new text because there is no single previous value.
                _one_history._Kind = "변 경";
                _one_history._Title = "결과";
                _one_history._Contents = "전체 목록을 아래 내용으로 대체 완료\n" + _Modify_String + "\n";
                _Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(_one_history);
                _Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
                // ====================================================================================================
            }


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
                // Enter from any focused control submits; on a failed check OK returns early and
                // the window stays open.
                btnOK_Click(new object(), new RoutedEventArgs());
            }

            if (e.Key == Key.Escape)
            {
                // Escape closes with DialogResult false and leaves every name unchanged.
                btnCancel_Click(new object(), new RoutedEventArgs());
            }
        }
        #endregion

    }
}
