/*
 * Collects a regular-expression pattern in a dialog and, on confirmation, hands it to the main
 * window's file-info helper to rename files, then logs the action. The OK path runs in a fixed
 * order: reject empty input, apply the pattern, add a work record only when recording is on, add a
 * modify-history entry and refresh its list box, then set DialogResult to true and close. Enter
 * and Escape go through the OK and Cancel handlers. Every effect goes through the MainWindow
 * instance passed to the constructor.
 */
using EasyNamer.Data;
using EasyNamer.Etc.Modify_History;
using Microsoft.Win32;
using Newtonsoft.Json;
using Syncfusion.XlsIO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Forms;

namespace EasyNamer.ProcessFile_2
{
    public partial class wndRegularExpression : System.Windows.Window
    {
        MainWindow _MainWindow;     // 메인 윈도우 전역변수 선언
        /// <summary>
        /// Holds the last accepted pattern; it is set only in btnOK_Click, after the empty check.
        /// </summary>
        string strRegularExpression;
        public wndRegularExpression(MainWindow main_window)
        {
            InitializeComponent();

            _MainWindow = main_window; // 메인 화면 저장
        }

        #region << Window Effect Function >>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtPattern.Focus();
        }
        #endregion

        #region << Button Function >>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Only an empty string is rejected, so a whitespace-only pattern still reaches
            // Apply_RegularExpression.
            if(txtPattern.Text == "")
            {
                System.Windows.MessageBox.Show("정규표현식을 입력하세요.");
                txtPattern.Focus();
                return;
            }
            strRegularExpression = txtPattern.Text;

             // Files are renamed before anything is logged, so the record and history entries are
             // written only after this call returns.
             _MainWindow.__Function_FileInfo2.Apply_RegularExpression(_MainWindow, strRegularExpression);  // Excel 파일 정보 수정

            // Work_Record_List 에 기록
            // 작업 기록을 수행할때만 .. ON 일때만
            if(Curr_State._Work_Record_OnOff == WorkRecordOnOff.On)
            {
                // << Record 로 저장함. >>
                Etc.Record.OneRecord Record = new Etc.Record.OneRecord();
                Record._String_List.Add(strRegularExpression);

                // Record 데이터 설정
                Record._Record_Kind = RecordKind.Regular_Expression;      // Record Kind 설정
                _MainWindow.__Record_Data._Record_List.Add(Record);       // 전체 Reord List 에 Record 추가하기
            }

            // << Modify History 에 저장함. >>
            // Modify History 에 저장할 데이터 초기화
            Etc.Modify_History.OneModifyHistory Modify_History = new Etc.Modify_History.OneModifyHistory();

            Modify_History._Kind = "파일";
            Modify_History._Title = "정규 표현식 패턴대로 파일 이름 수정";
            Modify_History._Contents = "정규표현식 " + strRegularExpression + "\n패턴대로 파일 이름을 수정함.";

            _MainWindow._Wnd_Modify_History.Save_OneModifyHistory_ToList(Modify_History);      // Modify History List 에 수정 내용 추가하기
            _MainWindow._Wnd_Modify_History.Output_ModifyHistory_ToListbox();                 // Listbox 창에 읽은 내용을 출력함.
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
        private void wndRegularExpression_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return) // 엔터키 눌렸을 때
            {
                // Enter runs the same validation, apply and logging steps as the OK button; the
                // handlers ignore their arguments, so placeholder sender and args are passed.
                this.btnOK_Click(new object(), new RoutedEventArgs());
            }

            if (e.Key == System.Windows.Input.Key.Escape)
            {
                this.btnCancel_Click(new object(), new RoutedEventArgs());
            }
        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Opens a fixed manual address and ignores the URI carried in the event arguments.
            System.Diagnostics.Process.Start("http://manual.example/Manual/Manual_2.pdf");
        }
        #endregion
    }
}
