/*
 * Lets the user retype destination file names line by line. Pressing Enter writes the caret's line
 * straight into MainWindow's _ALSADEX_FileInfo_List and refreshes the list view. Editor line n
 * maps to entry n plus _SelectedIndex_OfListview. The first edit of each line saves that entry's
 * earlier name in two parallel lists, so the reset button can put the names back. Edits are
 * applied as they are typed, so OK only records a history entry, and Cancel only sets _Is_Cancel
 * for the caller.
 */
using EasyNamer.Data;
using EasyNamer.Etc;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace EasyNamer.Precess_File
{
    public partial class wndModify_Direct_2 : Window
    {
        MainWindow _MainWindow;

        /// <summary>
        /// Parallel to _Temp_OriDest_Index: element i is the name that editor line
        /// _Temp_OriDest_Index[i] pointed to before its first edit.
        /// </summary>
        public List<string> _Temp_OriDest_PathFilename;
        public List<int> _Temp_OriDest_Index;

        int _currPosit;
        int _currline;

        /// <summary>
        /// Starts true, so closing the window any way other than OK counts as a cancel.
        /// </summary>
        public bool _Is_Cancel;

        public wndModify_Direct_2(MainWindow main_window)
        {
            InitializeComponent();
            _MainWindow = main_window;

            _Temp_OriDest_PathFilename = new List<string>();
            _Temp_OriDest_Index = new List<int>();

            _Is_Cancel = true;
        }

        #region [Event]

        private void Window_ContentRendered(object sender, EventArgs e)
        {
            txtEditor.Focus();
        }

        private void txtEditor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // PreviewKeyDown runs before the TextBox inserts the newline, so the caret is
                // still on the line just typed. Because the key is not marked handled, the newline
                // is inserted afterwards.
                _currPosit = txtEditor.CaretIndex;
                _currline = txtEditor.GetLineIndexFromCharacterIndex(_currPosit);

                // A line past the last file has no entry to change.
                if (_currline + _MainWindow._SelectedIndex_OfListview >= _MainWindow._FileInfo_List._ALSADEX_FileInfo_List.Count)
                {
                    return;
                }

                if (!_Temp_OriDest_Index.Contains(_currline))
                {
                    // Editor line n maps to list entry n plus the list view's selected index.
                    _Temp_OriDest_PathFilename.Add(_MainWindow._FileInfo_List._ALSADEX_FileInfo_List[_currline + _MainWindow._SelectedIndex_OfListview].Dest_Filename_Extension);
                    _Temp_OriDest_Index.Add(_currline);
                }

                // GetLineText includes the line break for all but the last line, so it is stripped
                // before being stored.
                _MainWindow._FileInfo_List._ALSADEX_FileInfo_List[_currline + _MainWindow._SelectedIndex_OfListview].Dest_Filename_Extension = txtEditor.GetLineText(_currline).Replace(Environment.NewLine, string.Empty);
                _MainWindow.Refresh_Listview_Data();
            }
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                btCancel_Click(new object(), new RoutedEventArgs());
            }
        }

        /// <summary>
        /// Restoring reuses the current _SelectedIndex_OfListview, so the saved indexes hit the
        /// same entries only if that index has not changed since the edits.
        /// </summary>
        private void btInitDest_Click(object sender, RoutedEventArgs e)
        {
            txtEditor.Text = string.Empty;

            for (int i = 0; i < _Temp_OriDest_PathFilename.Count; i++)
            {
                _MainWindow._FileInfo_List._ALSADEX_FileInfo_List[_Temp_OriDest_Index[i] + _MainWindow._SelectedIndex_OfListview].Dest_Filename_Extension = _Temp_OriDest_PathFilename[i];

            }

            _MainWindow.Refresh_Listview_Data();
            _Temp_OriDest_PathFilename.Clear();
            _Temp_OriDest_Index.Clear();
            txtEditor.Focus();
        }

        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            // Cleared before the history entry is saved, so the caller sees the dialog as
            // accepted.
            _Is_Cancel = false;

            Etc.Modify_History.OneModifyHistory Curr_Modify_History = new Etc.Modify_History.OneModifyHistory();
            Curr_Modify_History._Kind = "파일개별수정";
            Curr_Modify_History._Title = "파일 이름 개별 수정[일괄]";
            Curr_Modify_History._Contents = "파일 이름 수정";

            _MainWindow._Wnd_Modify_History.Save_OneModifyHistory_ToList(Curr_Modify_History);
            _MainWindow._Wnd_Modify_History.Output_ModifyHistory_ToListbox();


            this.DialogResult = true;
            this.Close();
        }
        private void btCancel_Click(object sender, RoutedEventArgs e)
        {
            _Is_Cancel = true;

            this.DialogResult = false;
            this.Close();
        }
        private void linkHowTo_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start("https://howto.example/49");
        }
        #endregion
    }
}
