/*
 * Shows a modal dialog that reads one file extension from a text box, applies it through the main
 * window's file-info functions, and then logs the change. The Add button, or Enter, checks the
 * input for empty text and against Process_Exception.Is_SpecialText. When the input passes, the
 * handler calls Add_Extension, adds a work record only if recording is on, saves and shows a
 * modify-history entry, and closes with DialogResult true. The Close button, or Escape, closes
 * with DialogResult false. The constructor needs the MainWindow whose members receive all of these
 * results.
 */
using System.Windows;
using System.Windows.Input;
using EasyNamer.Etc;
using EasyNamer.Data;

namespace EasyNamer.Precess_File
{
    /// <summary>
    /// wndAdd_Extension.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndAdd_Extension : Window
    {
        /// <summary>
        /// Owner window that receives every result of this dialog: the file-info call, the record
        /// list and the modify history. It is set once in the constructor.
        /// </summary>
        private MainWindow _Main_Window;
        string _Add_Extension;

        public wndAdd_Extension(MainWindow main_window)
        {
            InitializeComponent();
            _Main_Window = main_window;
        }

        private void wndAdd_Extension_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus starts in the text box so the user can type and press Enter straight away.
            txtAdd_Extension.Focus();                
        }

        //'추가' 버튼
        private void btnAdd_Extension_Click(object sender, RoutedEventArgs e)
        {
            //텍스트창에 아무 텍스트가 없으면
            if (txtAdd_Extension.Text == "")
            {
                // Empty input shows a notice and keeps the dialog open with nothing applied.
                MessageBox.Show("추가할 확장자를 입력하세요.", "알림", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            //히브리어 아랍어인지
            else if (Process_Exception.Is_SpecialText(txtAdd_Extension.Text))
            {
                MessageBox.Show("연산 프로그램의 특성상 히브리어, 아랍어 이외의 외국어는 적용되지 않습니다.", "알림", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                // Rejected text is cleared and the box refocused, so the user can retype without
                // any change having been made.
                txtAdd_Extension.Text = "";
                txtAdd_Extension.Focus();
                return;
            }

            _Add_Extension = txtAdd_Extension.Text;
            // The extension is applied before the record and history are written, so both log a
            // change that has already been made.
            _Main_Window.__Function_FileInfo.Add_Extension(_Add_Extension, _Main_Window);

            //작업기록 
            if (Curr_State._Work_Record_OnOff == WorkRecordOnOff.On)
            {
                // The record carries a single string, the extension, in _String_List.
                Etc.Record.OneRecord new_record = new Etc.Record.OneRecord();
                new_record._Record_Kind = RecordKind.Add_Extension;
                new_record._String_List.Add(_Add_Extension);
                _Main_Window.__Record_Data._Record_List.Add(new_record);
            }

            //수정 기록
            var modify_his = new Etc.Modify_History.OneModifyHistory();
            modify_his._Kind = "파일명";
            modify_his._Title = "파일 확장자 추가";
            modify_his._Contents = "'" + _Add_Extension + "' 확장자가 추가되었습니다.";
            // The entry is saved to the list first, then the list box is redrawn from that list so
            // the new entry appears.
            _Main_Window._Wnd_Modify_History.Save_OneModifyHistory_ToList(modify_his);
            _Main_Window._Wnd_Modify_History.Output_ModifyHistory_ToListbox();

            // DialogResult true tells the caller that the add succeeded; WPF allows setting it
            // only on a window opened with ShowDialog.
            this.DialogResult = true;
            this.Close();
        }

        //닫기
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        //=============================================================

        //Keyboard
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter runs the same path as the Add button, validation included; the handler
                // does not read the placeholder sender and args.
                btnAdd_Extension_Click(new object(), new RoutedEventArgs());
            }

            if(e.Key == Key.Escape)
            {
                btnClose_Click(new object(), new RoutedEventArgs());
            }
        }
    }
}
