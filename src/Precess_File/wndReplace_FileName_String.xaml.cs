using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;

// 엑셀 파일 불러오기 위해
using System.Data;
using ExcelDataReader;
using System.Diagnostics;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// Interaction logic for wndReplace_FileName_String.xaml
    /// </summary>
    public partial class wndReplace_FileName_String : Window
    {
        #region 변수 설정하기
        /// <summary>
        /// The main window whose file list, record data and history window receive the results.
        /// </summary>
        MainWindow _Main_Window;

        // 바꾸고자 하는 값을 외부로 전달하기 위함
        public string _Src_String;
        /// <summary>
        /// Public so the caller can read the pair after the dialog closes; set only on the
        /// text-replace path.
        /// </summary>
        public string _Dest_String;


        // 엑셀 관련 변수
        DataTableCollection _Excel_TableCollection;
        /// <summary>
        /// Not assigned in this class; loading from the spreadsheet is done by wndLoadFromExcel.
        /// </summary>
        DataTable _Excel_dtTable;


        #endregion


        #region 기본 함수 - 생성자
        // 생성자
        public wndReplace_FileName_String(MainWindow main_window)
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
            // 콤보 박스 채우기
            Initial_cbReplaceKind();
            // Must run after the items are added: selecting index 0 fires SelectionChanged, which
            // moves the tab to match.
            Select_Default_ReplaceKind();

            // Text Box 에 포커스를 준다
            txtSrc_String.Focus();
        }


        // OK 버튼 이벤트
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // 아래는 실행할 작업을 한 번에 선후 처리하고 이벤트를 넘어가야 하는 성질이라 순서대로 작성함

            // 문자 바꾸기
            if (cbReplaceKind.SelectedIndex == 0)
            {
                // ============================================================================
                if (txtSrc_String.Text == "")
                {
                    // Only the search text must be non-empty; an empty replacement is allowed and
                    // deletes the matched text from names.
                    MessageBox.Show("바꾸고자 하는 문자열 상자에 내용이 없습니다. 확인 후 입력해주세요.", "정보", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // ============================================================================


                // ============================================================================
                // 에러 처리 추가 - 특수문자 목록
                if (Process_Exception.Is_SpecialText(txtDest_String.Text))
                {
                    // Only the replacement is checked for special characters, since that text is
                    // what ends up in the new names.
                    MessageBox.Show("입력한 파일 이름에 특수문자가 포함되어 있습니다. 다른 이름으로 다시 확인해주세요.", "정보", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    txtDest_String.Text = "";
                    txtDest_String.Focus();
                    return;
                }
                // ============================================================================



                // ============================================================================
                // 값을 넘겨받아 저장해둔다
                _Src_String = txtSrc_String.Text;
                // Stored before the replace call so the record and history entries below use
                // exactly the values that were applied.
                _Dest_String = txtDest_String.Text;

                // 입력된 수치에 대해, 바꾸고자 하는 문형과 최종 파일 이름을 넘겨서 날린다
                _Main_Window.__Function_FileInfo.Replace_Filename(_Src_String, _Dest_String, _Main_Window);


                // ====================================================================================================
                // 녹화 중인 상태면 작동
                if (EasyNamer.Data.Curr_State._Work_Record_OnOff == EasyNamer.Data.WorkRecordOnOff.On)
                {
                    // The record keeps source then replacement in that order; a replay reads them
                    // by position.
                    EasyNamer.Etc.Record.OneRecord _one_record = new EasyNamer.Etc.Record.OneRecord();
                    _one_record._Record_Kind = EasyNamer.Data.RecordKind.Replace_FileName_String;
                    _one_record._String_List.Add(_Src_String);
                    _one_record._String_List.Add(_Dest_String);

                    _Main_Window.__Record_Data._Record_List.Add(_one_record);
                }
                // ====================================================================================================


                // ====================================================================================================
                // List Box 에 입력하게 한다
                EasyNamer.Etc.Modify_History.OneModifyHistory _one_history = new EasyNamer.Etc.Modify_History.OneModifyHistory();
                _one_history._Kind = "변 경";
                _one_history._Title = "결과";
                _one_history._Contents = _Src_String + " -> " + _Dest_String + "\n";
                _Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(_one_history);
                _Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();
                // ====================================================================================================


                // ============================================================================
                // Pass back DialogResult
                this.DialogResult = true;

                // Close the popup window
                this.Close();
                // ============================================================================
            }
            else
            {
                // The spreadsheet path adds no record or history entry here and returns true
                // whatever the spreadsheet dialog's result was.
                wndLoadFromExcel dlg = new wndLoadFromExcel(_Main_Window._FileInfo_List);
                dlg.ShowDialog();

                // Pass back DialogResult
                this.DialogResult = true;

                // Close the popup window
                this.Close();
            }

            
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
                // Enter on the spreadsheet choice opens the spreadsheet dialog immediately, with
                // no text checks.
                btnOK_Click(new object(), new RoutedEventArgs());
            }

            if (e.Key == Key.Escape)
            {
                btnCancel_Click(new object(), new RoutedEventArgs());
            }
        }
        #endregion


        #region 콤보 박스 여러 개 채우기
        // 콤보 박스 관련 이벤트 - 콤보 박스 유형에 따라 Tab 부분을 옮겨본다
        private void cbReplaceKind_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Combo box index and tab index must stay in the same order: 0 is text replace and 1
            // is spreadsheet, as OK also assumes.
            tabReplaceKind.SelectedIndex = cbReplaceKind.SelectedIndex;
        }


        // 사용 방법 링크
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Opens the link in the system default browser; NavigateUri alone does nothing inside
            // a plain window.
            Process.Start("https://help.example/howto");
        }

        /// <summary>
        /// Item order must match the tab order, since the selected index picks the tab and the OK
        /// branch.
        /// </summary>
        private void Initial_cbReplaceKind()
        {
            cbReplaceKind.Items.Add("문자 바꾸기");
            cbReplaceKind.Items.Add("엑셀에서 불러오기");
        }

        private void Select_Default_ReplaceKind()
        {
            // Text replace is the default, matching the initial focus on the source text box.
            cbReplaceKind.SelectedIndex = 0; // "문자 바꾸기"
        }
        #endregion
    }
}
