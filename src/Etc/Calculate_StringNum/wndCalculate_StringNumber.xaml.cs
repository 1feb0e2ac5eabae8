/*
 * Shows the characters of the file name selected in the main window's lvName, without its
 * extension, numbered from the left and from the right, and refreshes them as the selection
 * changes. Loading the window subscribes to lvName's SelectionChanged, and both the Closed handler
 * and the cancel button unsubscribe. Each selection change looks up the working file info entry at
 * the same index and reads its destination name.
 */
using System.IO;
using System.Windows;
using System.Windows.Media.Animation;

namespace EasyNamer.Etc.Calculate_StringNum
{
    /// <summary>
    /// wndCalculate_StringNumber.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndCalculate_StringNumber : Window
    {
        private MainWindow _Main_Wndow;
        private int _Selected_FilePath_Index = 0;
        private string _Selected_Dest_Filename;
        private string _PureFilename;

        public wndCalculate_StringNumber(MainWindow main_window)
        {
            InitializeComponent();

            this._Main_Wndow = main_window;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler stays on lvName until the window closes, whichever way it is closed.
            _Main_Wndow.lvName.SelectionChanged += lvFileName_SelectionChanged;
            this.Closed += (s, a) => _Main_Wndow.lvName.SelectionChanged -= lvFileName_SelectionChanged;
        }

        private void lvFileName_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (_Main_Wndow.lvName.Items.Count > 0)
            {
                _Selected_FilePath_Index = _Main_Wndow.lvName.SelectedIndex;

                // SelectedIndex is -1 when no row is selected. Returning here leaves the previous
                // listing on screen.
                if (_Selected_FilePath_Index < 0)
                {
                    return;
                }

                if (_Selected_FilePath_Index >= 0)
                {
                    lbString_RightNumber.Items.Clear();
                    lbString_ReverseNumber.Items.Clear();

                    // Index lvName by _ALSADEX_FileInfo_List, so the two must stay in the same
                    // order.
                    _Selected_Dest_Filename = _Main_Wndow._FileInfo_List._ALSADEX_FileInfo_List[_Selected_FilePath_Index].Dest_Filename_Extension;
                    // Only the last extension is dropped, so "a.b.txt" becomes "a.b".
                    _PureFilename = Path.GetFileNameWithoutExtension(_Selected_Dest_Filename);

                    tbPureFilename.Text = _PureFilename;

                    char[] arrName = _PureFilename.ToCharArray();

                    // For "abc" the left list reads 1 : a, 2 : b, 3 : c and the reverse list reads
                    // 3 : a, 2 : b, 1 : c, so each character shows both of its positions.
                    for (int i = 0; i < arrName.Length; i++)
                    {
                        lbString_RightNumber.Items.Add((i + 1) + " : " + arrName[i].ToString());
                        lbString_ReverseNumber.Items.Add((arrName.Length - i) + " : " + arrName[i].ToString());
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing also runs the Closed handler's removal. Removing a handler that is no longer
            // attached does nothing, so the double removal does no harm.
            _Main_Wndow.lvName.SelectionChanged -= lvFileName_SelectionChanged;
            this.Close();
        }

        private void chkTopmost_Checked(object sender, RoutedEventArgs e)
        {
            this.Topmost = true;
        }

        private void chkTopmost_Unchecked(object sender, RoutedEventArgs e)
        {
            this.Topmost = false;
        }
    }
}
