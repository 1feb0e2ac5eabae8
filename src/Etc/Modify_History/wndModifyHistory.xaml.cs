/*
 * Keeps a linear undo/redo history in a list with a cursor index and shows the entries up to the
 * cursor in a list box. Saving drops everything after the cursor, appends the new entry and moves
 * the cursor onto it. Undo and Redo only move the cursor and redraw. A cursor of -1 means no entry
 * is current. The close button hides the window instead of closing it, so the same instance keeps
 * its history and can be shown again.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Runtime.InteropServices; // for 'DllImport'
using System.Windows.Interop; // for 'HwndSource, HwndSourceParameters' 


namespace EasyNamer.Etc.Modify_History
{
    public partial class wndModifyHistory : Window
    {
        public List<OneModifyHistory> _ModifyHistory_List;
        /// <summary>
        /// Index of the current entry, or -1 when there is none. Entries above it stay in the list
        /// for Redo until the next save.
        /// </summary>
        public int _Curr_Indicator_Index;


        //----------------------------------------------------------------------------------
        #region---[참조] : Deactivate 'OnClose' button
        enum GWL
        {
            /// <summary>
            /// Index that GetWindowLong and SetWindowLong use to reach the window style.
            /// </summary>
            Style = -16
        }
        #endregion
        //
        //
        #region---[참조]: 'wpf/c#' 직접 윈도우 스타일 변경하기
        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        //
        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);
        #endregion


        //----------------------------------------------------------------------------------
        public wndModifyHistory()
        {
            _ModifyHistory_List = new List<OneModifyHistory>();
            _Curr_Indicator_Index = -1;

            InitializeComponent();
        }


        //----------------------------------------------------------------------------------
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The handle exists only once the native window has been created, which is why the
            // style change runs in Loaded rather than in the constructor.
            IntPtr hwnd = new WindowInteropHelper(this).Handle;
            SetWindowLong(hwnd, (int)GWL.Style, (GetWindowLong(hwnd, (int)GWL.Style) & ~0x00080000));
        }


        //----------------------------------------------------------------------------------
        public void Save_OneModifyHistory_ToList(OneModifyHistory one_modify_history)
        {
            // Example: with 5 entries and the cursor at 2 after two Undos, entries 3 and 4 are
            // removed, the new entry becomes index 3 and the cursor moves to 3, so the redo
            // entries are lost.
            if (_Curr_Indicator_Index < (_ModifyHistory_List.Count - 1))
            {
                _ModifyHistory_List.RemoveRange(_Curr_Indicator_Index + 1, _ModifyHistory_List.Count - _Curr_Indicator_Index - 1);
            }
            _ModifyHistory_List.Add(one_modify_history);

            _Curr_Indicator_Index++;
        }


        //----------------------------------------------------------------------------------
        public void Delete_AllModifyHistory_FromList()
        {
            //. 리스트 내의 read/write를 위한  임시 공간들은 초기화 한다. 
            lbHistory.Items.Clear();
            // Blanks each entry's strings before clearing, so any other holder of the same objects
            // also sees empty text.
            for (int i = 0; i < _ModifyHistory_List.Count; i++)
            {
                _ModifyHistory_List[i]._Title = "";
                _ModifyHistory_List[i]._Contents = "";
            }
            _ModifyHistory_List.Clear();
            _Curr_Indicator_Index = -1;
        }


        //----------------------------------------------------------------------------------
        public void Output_ModifyHistory_ToListbox()
        {
            lbHistory.Items.Clear();

            for (int i = 0; i < _ModifyHistory_List.Count; i++)
            {
                // Stops after the cursor so undone entries stay hidden; with the cursor at -1 the
                // list box stays empty.
                if (i > _Curr_Indicator_Index)
                {
                    break;
                }
                lbHistory.Items.Add(_ModifyHistory_List[i]._Title);
                lbHistory.Items.Add(_ModifyHistory_List[i]._Contents);                
                lbHistory.Items.Add("----------------------------------");
            }
        }


        //----------------------------------------------------------------------------------
        public void Undo()
        {
            System.Diagnostics.Debug.Write(@"[Undo: count]");
            System.Diagnostics.Debug.WriteLine(_Curr_Indicator_Index);

            // At -1 the cursor stays put, so repeated Undo never goes below -1; the list box is
            // still redrawn.
            if (_Curr_Indicator_Index < 0)
            {
                _Curr_Indicator_Index = -1;
            }
            else
            {
                _Curr_Indicator_Index--;
            }
            Output_ModifyHistory_ToListbox();
        }


        //----------------------------------------------------------------------------------
        public void Redo()
        {
            System.Diagnostics.Debug.Write(@"[Redo: count]");
            System.Diagnostics.Debug.WriteLine(_Curr_Indicator_Index);

            // Redo advances only while an undone entry exists above the cursor; otherwise nothing
            // is redrawn.
            if (_Curr_Indicator_Index < (_ModifyHistory_List.Count - 1))
            {
                _Curr_Indicator_Index++;

                Output_ModifyHistory_ToListbox();
            }
        }


        //----------------------------------------------------------------------------------
        private void OnClick_btClose(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }
    }
}
