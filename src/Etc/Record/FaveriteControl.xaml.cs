/*
 * A user control that shows one stored path as a button labelled with the file name minus its
 * extension. Clicking the button copies the full path into the playback window's path text box,
 * replacing whatever that box held.
 */
using EasyNamer.Data;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace EasyNamer.Etc.Record
{
    /// <summary>
    /// FaveriteControl.xaml の相互作用ロジック
    /// </summary>
    public partial class FaveriteControl : System.Windows.Controls.UserControl
    {
        wndPlayback _Wnd_Playback;

        public string _Faverite_Path_Filename;
        public FaveriteControl(string faverite_path_filename, wndPlayback wnd_playback)
        {
            InitializeComponent();
            _Faverite_Path_Filename = faverite_path_filename;

            _Wnd_Playback = wnd_playback;
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The label is set once on load, so later changes to _Faverite_Path_Filename do not
            // update the button text.
            Output_Faverite_Button();
        }
        private void BtFaveriteName_Click(object sender, RoutedEventArgs e)
        {
            _Wnd_Playback.txtPlayback_PathFilename.Text = _Faverite_Path_Filename;
        }
        private void Output_Faverite_Button()
        {
            btFaveriteName.Content = Path.GetFileNameWithoutExtension(_Faverite_Path_Filename);
        }
    }
}
