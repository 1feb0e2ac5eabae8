/*
 * Dialog that inserts a string into file names, either at a typed position or by one of two
 * automatic modes. Radio-button handlers set the insert mode and show or hide the index box. The
 * OK path validates the input, calls the matching insert method on the main window's file-info
 * object, logs the action to the work record (when recording is on) and to the modify history,
 * then closes with a true dialog result.
 */
using EasyNamer.Data;
using EasyNamer.Etc;
using EasyNamer.Etc.Modify_History;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// wndInsert_String.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndInsert_String : Window
    {
        /// <summary>
        /// Owning main window. It supplies the insert methods, the work-record list and the
        /// modify-history window, so every OK action runs through it.
        /// </summary>
        MainWindow _Wnd_MainWindow;

        /// <summary>
        /// Written only by the radio-button Checked handlers. Set_Defaults checks the direct radio,
        /// so the mode is direct when the window opens.
        /// </summary>
        InsertKind InsKind;

        public wndInsert_String(MainWindow frm_main)
        {
            InitializeComponent();
            _Wnd_MainWindow = frm_main;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Defaults are applied before focusing, so the index box is already visible and holds
            // "1" when it takes focus.
            Set_Defaults();
            txtInserting_Index.Focus();
        }

        private void btOk_Click(object sender, RoutedEventArgs e)
        {
            // The index checks run only in direct mode, in this order: empty, not a number, then
            // below 1. The auto modes skip them because their index box is collapsed.
            if (txtInserting_Index.Text == "" && this.InsKind == InsertKind.Insert_Direct)
            {
                MessageBox.Show("값을 입력해 주세요");
                return;
            }
            if (Process_Exception.Is_Number(txtInserting_Index.Text) == false && this.InsKind == InsertKind.Insert_Direct)
            {
                MessageBox.Show("숫자를 입력해 주세요");
                txtInserting_Index.Text = "";
                txtInserting_Index.Focus();
                return;
            }

            // For example, "0" is rejected and cleared, while "3" passes to the string checks.
            if (this.InsKind == InsertKind.Insert_Direct && Convert.ToInt32(txtInserting_Index.Text) < 1)
            {
                MessageBox.Show("1 또는 0보다 큰값을 입력해야 합니다");
                txtInserting_Index.Text = "";
                txtInserting_Index.Focus();
                return;
            }

            // The string checks apply to every mode. An empty string is rejected without clearing
            // the box, while special characters clear it and move focus back to it.
            if (txtInserting_String.Text == "")
            {
                MessageBox.Show("삽입할 문자열을 입력해 주세요");
                return;
            }
            if (Process_Exception.Is_SpecialText(txtInserting_String.Text) == true)
            {
                MessageBox.Show("특수문자는 입력할 수 없습니다");
                txtInserting_String.Text = "";
                txtInserting_String.Focus();
                return;
            }

            if (this.InsKind == InsertKind.Insert_Direct)
                _Wnd_MainWindow.__Function_FileInfo.Insert_String_IntoLocation(txtInserting_String.Text, Convert.ToInt32(txtInserting_Index.Text), _Wnd_MainWindow);
            else
            if (this.InsKind == InsertKind.Insert_BeforeAuto)
                _Wnd_MainWindow.__Function_FileInfo.Insert_String_IntoBeforeMiddle(txtInserting_String.Text, _Wnd_MainWindow);
            else
            if (this.InsKind == InsertKind.Insert_AfterAuto)
                _Wnd_MainWindow.__Function_FileInfo.Insert_String_IntoAfterMiddle(txtInserting_String.Text, _Wnd_MainWindow);

            //작업 기록
            if (Curr_State._Work_Record_OnOff == WorkRecordOnOff.On)
            {
                Etc.Record.OneRecord _Record = new Etc.Record.OneRecord();
                _Record._Record_Kind = RecordKind.Insert_String;
                _Record._Insert_Kind = this.InsKind;
                // An index is recorded for every insert kind; the auto modes hide the index box,
                // whose text is then not checked and not used, so they record 0.
                _Record._Int_List.Add(this.InsKind == InsertKind.Insert_Direct ? Convert.ToInt32(txtInserting_Index.Text) : 0);
                _Record._String_List.Add(txtInserting_String.Text);
                _Wnd_MainWindow.__Record_Data._Record_List.Add(_Record);
            }

            // Written for every successful insert, whether or not work recording is on. Saving
            // comes before output, so the list box shows the new entry.
            OneModifyHistory _History = new OneModifyHistory();
            _History._Kind = "INFO_MESSAGE";
            _History._Title = "문자 삽입";
            _History._Contents = txtInserting_String.Text + " 삽입";
            _Wnd_MainWindow._Wnd_Modify_History.Save_OneModifyHistory_ToList(_History);
            _Wnd_MainWindow._Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            // Setting DialogResult tells the caller that an insert happened. In WPF this is
            // allowed only on a window opened with ShowDialog.
            this.DialogResult = true;
            this.Close();
        }

        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Direct mode shows both index labels and the index box again, so a position can be typed.
        /// </summary>
        private void rbInsert_DirectLocation_Checked(object sender, RoutedEventArgs e)
        {
            this.InsKind = InsertKind.Insert_Direct;
            tbInsert_Index1.Visibility = Visibility.Visible;
            tbInsert_Index2.Visibility = Visibility.Visible;
            txtInserting_Index.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Collapsed rather than hidden, so the index controls give up their layout space while an
        /// auto mode is chosen.
        /// </summary>
        private void rbInsert_BeforeAuto_Checked(object sender, RoutedEventArgs e)
        {
            this.InsKind = InsertKind.Insert_BeforeAuto;
            tbInsert_Index1.Visibility = Visibility.Collapsed;
            tbInsert_Index2.Visibility = Visibility.Collapsed;
            txtInserting_Index.Visibility = Visibility.Collapsed;
        }

        private void rbInsert_AfterAuto_Checked(object sender, RoutedEventArgs e)
        {
            this.InsKind = InsertKind.Insert_AfterAuto;
            tbInsert_Index1.Visibility = Visibility.Collapsed;
            tbInsert_Index2.Visibility = Visibility.Collapsed;
            txtInserting_Index.Visibility = Visibility.Collapsed;
        }

        private void linkHowTo_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Opens the help page for this dialog in the system's default handler.
            Process.Start("https://wiki.example/EasyNamer/문자를-특정-위치에-삽입");
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter goes through the same validation as the OK button. A dummy sender and
                // arguments are passed because the handler uses neither.
                this.btOk_Click(new object(), new RoutedEventArgs());
            }
            if (e.Key == Key.Escape)
            {
                btCancel_Click(new object(), new RoutedEventArgs());
            }
        }

        private void Set_Defaults()
        {
            // Checking the radio raises its Checked handler, which sets InsKind to direct and
            // shows the index controls. The starting index "1" is the smallest value the OK checks
            // accept.
            this.rbInsert_DirectLocation.IsChecked = true;
            this.txtInserting_Index.Text = "1";
        }
    }
}
