/*
 * Provides a modal dialog where the user chooses a digit count from 1 to 30, then asks the main
 * window to reformat numbers in file names to that width. The combo box is filled at load, and its
 * zero-based selected index plus one gives the count, so the list order must stay 1 through 30.
 * Confirming applies the change, records the count when work recording is on, logs a
 * modify-history entry, and closes with DialogResult true.
 */
using EasyNamer.Data;                                //using 처리.
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;                     //하이퍼링크.

namespace EasyNamer.Precess_File
{
    public partial class wndChange_ToDigitNum : Window
    {
        //======================================================================
        //전역 변수 선언.
        MainWindow _Main_Window;                     //Main Window.

        //======================================================================
        //Contructor.
        public wndChange_ToDigitNum(MainWindow main_window)
        {
            InitializeComponent();

            _Main_Window = main_window;        
        }

        //======================================================================
        //이벤트 처리 부분.
        //작성 창 로드시.
        void eWnd_Loaded(object sender, RoutedEventArgs e)
        {
            //--------
            //초기화.
            //--------
            Set_Combox_DigitCount();                 //자리수 리스트 초기화.

            // Selecting index 0 makes 1 digit the default. With no selection, SelectedIndex would
            // be -1 and the count would become 0.
            cbDigit_Count.SelectedIndex = 0;
        }

        //확인 버튼 클릭 시.
        void eBtn_Yes_Click(object sender, RoutedEventArgs e)
        {
            //------------
            //함수 호출.
            //------------

            int _Digit_Count = cbDigit_Count.SelectedIndex + 1;                    //자리수.

            // The count comes from SelectedIndex + 1 rather than from the item value. This works
            // because index 0 holds 1, index 1 holds 2, and so on; index 4 gives 5.
            _Main_Window.__Function_FileInfo.Change_NormalNum_ToDigitNum(_Main_Window, _Digit_Count);

            if (Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
            {
                Etc.Record.OneRecord _One_Record = new Etc.Record.OneRecord();

                _One_Record._Record_Kind = RecordKind.Change_ToDigitNum;
                // The record keeps the chosen digit count so the step can be replayed with the
                // same width.
                _One_Record._Int_List.Add(_Digit_Count);
                _Main_Window.__Record_Data._Record_List.Add(_One_Record);             //Record 데이터 저장.
            }

            //--------
            //Define Modify Point 메시지 형식.
            Etc.Modify_History.OneModifyHistory _Modify_History = new Etc.Modify_History.OneModifyHistory();
            
            _Modify_History._Kind = "Apply";
            _Modify_History._Title = "Number to Digit Number(숫자 -> 식번호)";
            // The history text is fixed and does not include the chosen count; that value is kept
            // only in the record.
            _Modify_History._Contents = "Number(x) to Fix(o) - 자동으로 N 값만큼 자리수 부족한 부분 '0' 추가.";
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
            // Cancel returns false to the caller and changes no file names.
            DialogResult = false;
            Close();
        }

        //------------
        //Enter, Esc 처리.
        void eWnd_KeyUp(object sender, KeyEventArgs e)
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
            // The how-to file is looked up in the executable's folder. When it is missing, a
            // message is shown and the method returns.
            if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\검색기능_소개.pptx"))
            {
                MessageBox.Show("검색기능_소개.pptx 파일을 찾지 못했습니다.", Curr_State._APP_NAME);
                return;
            }
            System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + @"\검색기능_소개.pptx");
        }

        //======================================================================
        //함수 부분.
        //자리수 리스트 초기화.
        private void Set_Combox_DigitCount()
        {
            // Adds the values 1 through 30 (i stops before 31), giving 30 items whose values equal
            // their index plus one.
            for (int i = 1; i < 31; i++)             //30자리까지.
            {
                cbDigit_Count.Items.Add(i);
            }
        }
    }
}
