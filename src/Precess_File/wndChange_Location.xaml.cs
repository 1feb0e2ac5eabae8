/*
 * Provides a modal dialog that reads a standard string and a 1-based position from two text boxes
 * and validates them. It then asks the main window to exchange locations in file names, using the
 * first character of that string and the position converted to 0-based. After applying, it appends
 * a record when work recording is on, writes a modify-history entry from the raw text box
 * contents, and closes with DialogResult true. The two public fields keep the last confirmed
 * inputs.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using EasyNamer.Data;
using EasyNamer.Etc.Modify_History;
using System.Windows.Navigation;            //하이퍼링크.

namespace EasyNamer.Precess_File
{
    public partial class wndChange_Location : Window
    {
        //======================================================================
        //전역 변수 선언.
        MainWindow _Main_Window;                     //Main Window.

        /// <summary>
        /// Only the first character of this string is passed to Exchange_Location, but the whole
        /// string goes into the record.
        /// </summary>
        public string _Standard_String;              //기준 문자
        public int _Standard_String_Index;           //기준 문자 인덱스.

        //======================================================================
        //Contructor.
        public wndChange_Location(MainWindow main_window)
        {
            InitializeComponent();

            _Main_Window = main_window;              //Main Window 핸들.
        }

        //======================================================================
        //이벤트 처리 부분.
        //작성 창 로드시.
        void eWnd_Loaded(object sender, RoutedEventArgs e)
        {
            //------------
            txtStandard_String.Focus();              //기준 문자 얻기.
        }

        //확인 버튼 클릭 시.
        void eBtn_Yes_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order: empty string, empty position, non-numeric position, then a
            // position of 0 or less. Each failing check shows a message and returns before
            // anything is applied.
            if (txtStandard_String.Text == "")       //기준 문자 입력 체크.
            {
                MessageBox.Show("Please input the standard character.");
                return;
            }

            if (txtStandardChar_Index.Text == "")    //기준 문자 위치 입력 체크.
            {
                MessageBox.Show("Please input the standard character position.");
                return;
            }

            if (!Process_Exception.Is_Number(txtStandardChar_Index.Text))
            {
                // A non-numeric position is cleared and refocused so the user can retype it
                // directly.
                MessageBox.Show("Please input numbers only.");
                txtStandardChar_Index.Text = "";
                txtStandardChar_Index.Focus();
                return;
            }

            // Rejecting 0 and negatives keeps the index computed below at 0 or more.
            if (Convert.ToInt32(txtStandardChar_Index.Text) <= 0)
            {
                MessageBox.Show("Please input a position greater than 0.");
                txtStandardChar_Index.Text = "";
                txtStandardChar_Index.Focus();
                return;
            }

            _Standard_String = txtStandard_String.Text;
            // Converts the user's 1-based position to 0-based, so typing 3 stores 2.
            _Standard_String_Index = Convert.ToInt32(txtStandardChar_Index.Text) - 1;
            //------------
            //함수 호출.

            _Main_Window.__Function_FileInfo.Exchange_Location(_Standard_String[0], _Standard_String_Index, _Main_Window);     //위치 변경 적용.


            if (Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
            {
                Etc.Record.OneRecord _One_Record = new Etc.Record.OneRecord();

                // The record keeps the full string and the 0-based index, which differs from the
                // 1-based number shown in the history text below.
                _One_Record._Record_Kind = RecordKind.Change_Location;
                _One_Record._String_List.Add(_Standard_String);
                _One_Record._Int_List.Add(_Standard_String_Index);
                _Main_Window.__Record_Data._Record_List.Add(_One_Record);             //Record 데이터 저장.
            }

            //--------
            //Define Modify Point 메시지 형식.
            Etc.Modify_History.OneModifyHistory _Modify_History = new Etc.Modify_History.OneModifyHistory();

            _Modify_History._Kind = "Apply";
            _Modify_History._Title = "Change Location";
            // For string "a" and position 3, the entry reads "3 Glyph Pull Up , Standard String :
            // a.".
            _Modify_History._Contents = txtStandardChar_Index.Text + " Glyph Pull Up , Standard String : " + txtStandard_String.Text + ".";
            //------------
            //Save OneModifyHistory to list.
            _Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(_Modify_History);
            _Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            //------------
            //창 닫기.
            DialogResult = true;
            Close();
        }
        //------------
        //취소 버튼 클릭 시.
        void eBtn_No_Click(object sender, RoutedEventArgs e)
        {
            // Cancel returns false to the caller and applies nothing.
            DialogResult = false;
            Close();
        }

        //------------
        //Enter, Esc 처리.
        void eWnd_KeyDown(object sender, KeyEventArgs e)
        {
            //확인 버튼 클릭.
            if (e.Key == Key.Enter) eBtn_Yes_Click(new object(), new RoutedEventArgs());
            //취소 버튼 클릭.
            if (e.Key == Key.Escape) eBtn_No_Click(new object(), new RoutedEventArgs());
        }
        //=================================================================================
        //How to 링크.
        private void HowTo_Link_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // The how-to file is looked up in the executable's folder. When it is missing, only a
            // message is shown.
            if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\검색기능_소개.pptx"))
            {
                MessageBox.Show("검색기능_소개.pptx 파일을 찾지 못했습니다.", Curr_State._APP_NAME);
                return;
            }
            System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + @"\검색기능_소개.pptx");
        }
    }
}
