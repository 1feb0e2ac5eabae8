using EasyNamer.Data;
using EasyNamer.Etc.Modify_History;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using EasyNamer.Etc;
using System.Windows.Input;
using System.Windows.Forms;

namespace EasyNamer.ProcessFile_2
{
    /// <summary>
    /// ~=== MSG : 문자열로 자르기 창 ===
    /// ~=== MSG : Split File &amp; Folder Window ===
    /// </summary>
    public partial class wndSplit_String : System.Windows.Window
    {
        /// <summary>
        /// Holds the main window so the OK handler can reach its file-info functions, record data
        /// and modify-history window.
        /// </summary>
        MainWindow _MainWindow;     // 메인 윈도우 전역변수 선언

        /// <summary>
        /// Starts as empty and is filled from the text box only after the empty check passes.
        /// </summary>
        public string _Split_StandardString;    // 삭제할 문자열
        public SplitKind _Split_Kind;           // 뒷부분 자르기, 앞부분 자르기 판별

        // 생성자
        public wndSplit_String(MainWindow main_window)
        {
            // Init
            _Split_StandardString = "";

            // Controls exist only after this call, so nothing may touch them before it.
            InitializeComponent();      // 초기화

            _MainWindow = main_window;  // 메인 화면 초기화
        }

        #region << Window Effect Function >>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Combobox List 초기화 하기
            cbSplit_Kind_Item_Init();

            // Combobox 항목 중 첫째항목을 기본값으로 출력
            cbSplit_Kind_Default();
        }
        #endregion

        #region << Button Function >>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // 예외처리
            if (txtSplit_StandardString.Text == "")     // 잘라낼 문자열이 입력되지 않았을 때
            {
                System.Windows.MessageBox.Show("지우고 싶은 문자열을 입력하세요.");    // Message창 띄우기 
                txtSplit_StandardString.Focus();                                        // 포커스 주기
                return; 
            }

            // 잘라낼 문자열 저장
            _Split_StandardString = txtSplit_StandardString.Text;

            // Combobox에서 결정된 문자열 나누기 방식 저장
            if (cbSplit_Kind.SelectedIndex == 0)   // 앞 부분만 남길 때
            {
                // Index 0 maps to keeping the front; every other index, including -1 when nothing
                // is selected, maps to keeping the back.
                _Split_Kind = SplitKind.Ramain_Front;
            }
            else
            {
                _Split_Kind = SplitKind.Remain_Back;
            }

            // Names are cut before anything is recorded, so a replay record and history entry are
            // only added if this call returns.
            _MainWindow.__Function_FileInfo.Split_String(_MainWindow, _Split_StandardString, _Split_Kind);    // 지정한 문자열 나누기

            // Work_Record_List 에 기록
            // 작업 기록을 수행할때만 .. ON 일때만
            if (Curr_State._Work_Record_OnOff == WorkRecordOnOff.On)
            {
                // << Record 로 저장함. >>
                Etc.Record.OneRecord Record = new Etc.Record.OneRecord();
                Record._String_List.Add(_Split_StandardString);

                // Record 데이터 설정
                Record._Record_Kind = RecordKind.Split_String;      // Record Kind 설정
                // Unlike the regular-expression record, this one also keeps the split kind, since
                // the string alone can't say which part to keep.
                Record._Split_Kind = _Split_Kind;                   // Record Split Kind 설정
                _MainWindow.__Record_Data._Record_List.Add(Record);       // 전체 Reord List 에 Record 추가하기
            }

            // << Modify History 에 저장함. >>
            // Modify History 에 저장할 데이터 초기화
            Etc.Modify_History.OneModifyHistory Modify_History = new Etc.Modify_History.OneModifyHistory();

            Modify_History._Kind = "파일+폴더";
            Modify_History._Title = "문자열 나누기 수행";

            // Only two kinds are ever assigned above, so one of these branches always fills the
            // contents.
            if (_Split_Kind == SplitKind.Ramain_Front)
            {
                Modify_History._Contents = _Split_StandardString + " 앞의 문자열만 남김.";
            }
            else if (_Split_Kind == SplitKind.Remain_Back)
            {
                Modify_History._Contents = _Split_StandardString + " 뒤 문자열만 남김.";
            }

            _MainWindow._Wnd_Modify_History.Save_OneModifyHistory_ToList(Modify_History);      // Modify History List 에 수정 내용 추가하기
            _MainWindow._Wnd_Modify_History.Output_ModifyHistory_ToListbox();                 // Listbox 창에 읽은 내용을 출력함.

            // Dialog True로 변경
            DialogResult = true;

            // 창 닫기
            this.Close();         
            
        }
        #endregion

        #region << Etc Function >>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }
        private void wndSplit_String_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter runs the same path as the OK button, including the empty-string check and
            // history entry.
            if (e.Key == System.Windows.Input.Key.Return) // 엔터키 눌렸을 때
            {
                this.btnOK_Click(new object(), new RoutedEventArgs());
            }

            if (e.Key == System.Windows.Input.Key.Escape)
            {
                this.btnCancel_Click(new object(), new RoutedEventArgs());
            }
        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start("http://manual.example/Manual/Manual_MS_10.pdf");
        }

        // cbSplit_Kind Combobox 항목 설정
        private void cbSplit_Kind_Item_Init()
        {
            // << cbSplit_Kind Combobox 항목 추가하기 >>
            cbSplit_Kind.Items.Add("앞 부분만 남김");
            // Item order must match the index test in btnOK_Click: index 0 is "keep front", index
            // 1 is "keep back".
            cbSplit_Kind.Items.Add("뒷 부분만 남김");


        }

        // cbSplit_Kind Combobox 초기에 첫째항목 보이도록 하기
        private void cbSplit_Kind_Default()
        {
            // Selecting the first item makes "keep front" the default if the user never touches
            // the combo box.
            cbSplit_Kind.SelectedIndex = 0;    // 0(1)번째 인덱스 항목
        }
        #endregion
    }
}
