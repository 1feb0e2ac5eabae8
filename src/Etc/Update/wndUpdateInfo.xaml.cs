/*
 * Shows a web page at the address given to the constructor once the window loads, and closes with
 * DialogResult true on OK.
 */
using System.Windows;

namespace EasyNamer.Etc.Update
{
    public partial class wndUpdateInfo : Window
    {
        string _Update_Html_Server;
        public wndUpdateInfo(string update_html)
        {
            InitializeComponent();
            // The address is stored here and navigated to in Window_Loaded.
            _Update_Html_Server = update_html;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Load_WebBrowser();
        }

        void Load_WebBrowser()
        {
            webBrowser1.Navigate(_Update_Html_Server);
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
