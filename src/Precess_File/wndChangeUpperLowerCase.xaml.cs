/*
 * Provides a modal dialog that lets the user pick one letter-case rule for file names and apply it
 * through the main window. Each radio button handler writes its rule into the shared
 * Curr_State._Change_UpperLower_Case, and the confirm handler reads that same shared value back.
 * On confirm it asks the main window's file-info functions to apply the change, appends a record
 * when work recording is on, and adds a modify-history entry before closing with DialogResult
 * true. Releasing Enter or Escape routes to the confirm or cancel handler.
 */
using EasyNamer.Data;                                //using 처리.
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;                     //하이퍼링크.

namespace EasyNamer.Precess_File
{
    public partial class wndChangeUpperLowerCase : Window
    {
        //======================================================================
        //전역 변수 선언.
        MainWindow _Main_Window;                     //Main Window.

        //======================================================================
        //Contructor.
        public wndChangeUpperLowerCase(MainWindow main_window)
        {
            InitializeComponent();

            _Main_Window = main_window;
        }

        //======================================================================
        //이벤트 처리 부분.
        //작성 창 로드시.
        void eWnd_Loaded(object sender, RoutedEventArgs e)
        {
            // Makes AllUpper the checked option each time the dialog opens, so a confirm without
            // touching the options has a visible default.
            rbAllUpper.IsChecked = true;
        }

        //확인 버튼 클릭 시.
        void eBtn_Yes_Click(object sender, RoutedEventArgs e)
        {
            //------------
            //함수 호출.
            _Main_Window.__Function_FileInfo.Change_UpperLowerCase(_Main_Window);           //대소문자 변경 적용.

            // A record is appended only when work recording is on. It copies the rule from
            // Curr_State, the same value the apply call above just used.
            if (Curr_State._Work_Record_OnOff == Data.WorkRecordOnOff.On)
            {
                Etc.Record.OneRecord _One_Record = new Etc.Record.OneRecord();

                _One_Record._Record_Kind = RecordKind.ChangeUpperLowerCase;
                _One_Record._Change_UpperLower_Case = Curr_State._Change_UpperLower_Case;
                _Main_Window.__Record_Data._Record_List.Add(_One_Record);             //Record 데이터 저장.
            }

            //--------
            //Define Modify Point 메시지 형식.
            Etc.Modify_History.OneModifyHistory _Modify_History = new Etc.Modify_History.OneModifyHistory();

            _Modify_History._Kind = "Apply";
            _Modify_History._Title = "Change Upper_Lower Case";

            // The history text is chosen from the same shared rule. A rule value not listed here
            // leaves _Contents as the new object starts it.
            switch (Curr_State._Change_UpperLower_Case)
            {
                case ChangeUpperLowerCase.AllUpper:
                    _Modify_History._Contents = "All Uppers"; break;

                case ChangeUpperLowerCase.AllLower:
                    _Modify_History._Contents = "All Upper > All Lower"; break;

                case ChangeUpperLowerCase.ExchangeUpperLower:
                    _Modify_History._Contents = "Lower <> Upper"; break;

                case ChangeUpperLowerCase.FirstChangeUpper:
                    _Modify_History._Contents = "1st Apc(all lower > 1 upper)"; break;

                case ChangeUpperLowerCase.Word_FirstChangeUpper:
                    _Modify_History._Contents = "Words 1st Apc(all lower > 1 upper)"; break;

                case ChangeUpperLowerCase.Word_FirstChangeUpper_EtcNot:
                    _Modify_History._Contents = "Words 1st Apc(all lower > 1 upper), Etc Letter not change."; break;
            }
            //------------
            //Save OneModifyHistory to list.
            _Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(_Modify_History);
            // Saving adds the entry to the history window's list. This second call then redraws
            // that list box so the new entry shows.
            _Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            //------------
            //창 닫기.
            DialogResult = true;
            // DialogResult true tells the caller of ShowDialog that the change was applied. Cancel
            // returns false instead.
            Close();
        }
        //------------
        //취소 버튼 클릭 시.
        void eBtn_No_Click(object sender, RoutedEventArgs e)
        {
            // Cancel changes no file names. A radio choice made before cancelling still stays in
            // Curr_State.
            DialogResult = false;
            Close();
        }

        //------------
        //모두 대문자 선택.
        void eRadioBtn_AllUpper(object sender, RoutedEventArgs e)
        {
            // Each radio handler only stores its rule in the shared state. Nothing is applied
            // until the confirm button is pressed.
            Curr_State._Change_UpperLower_Case = ChangeUpperLowerCase.AllUpper;
        }

        //모두 소문자 선택.
        void eRadioBtn_AllLower(object sender, RoutedEventArgs e)
        {
            Curr_State._Change_UpperLower_Case = ChangeUpperLowerCase.AllLower;
        }
        //------------
        //대소문자 반전 선택.
        void eRadioBtn_UpperLowerExchange(object sender, RoutedEventArgs e)
        {
            Curr_State._Change_UpperLower_Case = ChangeUpperLowerCase.ExchangeUpperLower;
        }

        //1번째 글자만 대문자 선택.
        void eRadioBtn_FirstUpper(object sender, RoutedEventArgs e)
        {
            Curr_State._Change_UpperLower_Case = ChangeUpperLowerCase.FirstChangeUpper;
        }

        //단어별(스페이스 구분.) 1번째 대문자 선택
        void eRadioBtn_Word_FirstUpper(object sender, RoutedEventArgs e)
        {
            Curr_State._Change_UpperLower_Case = ChangeUpperLowerCase.Word_FirstChangeUpper;
        }

        //스페이스 기준으로 다른 특수 문자 포함 단어별(스페이스 구분.) 1번째 대문자 선택.
        void eRadioBtn_Word_FirstUpper_EtcNot(object sender, RoutedEventArgs e)
        {
            Curr_State._Change_UpperLower_Case = ChangeUpperLowerCase.Word_FirstChangeUpper_EtcNot;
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
            // The file is looked for in the folder of the executable.
            if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\검색기능_소개.pptx"))
            {
                // The how-to file is looked up in the executable's folder. When it is missing, a
                // message box with the app name as caption is shown and nothing is started.
                MessageBox.Show("검색기능_소개.pptx 파일을 찾지 못했습니다.", Curr_State._APP_NAME);
                return;
            }
            // Process.Start opens the file with the program the system associates with its
            // extension.
            System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + @"\검색기능_소개.pptx");
        }
    }
}
