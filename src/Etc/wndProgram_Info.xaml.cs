/*
 * An information window: the OK button closes it, and the license button opens the open-source
 * license window as a modal dialog.
 */
using System.Windows;
using System.Windows.Controls;

namespace EasyNamer.Etc
{
    /// <summary>
    /// wndProgram_Info.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wndProgram_Info : Window
    {
        public wndProgram_Info()
        {
            InitializeComponent();
        }

        private void bt_OK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btOpensource_License_Click(object sender, RoutedEventArgs e)
        {
            Etc.License_Manage.wndOpensource_License wnd = new License_Manage.wndOpensource_License();
            // ShowDialog blocks here until the license window is closed.
            wnd.ShowDialog();
        }
    }
}
