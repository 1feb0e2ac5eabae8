/*
 * Dialog window that sets a positive DialogResult and closes when its OK handler runs.
 */
using System.Windows;

namespace EasyNamer.Etc.License_Manage
{
    public partial class wndOpensource_License : Window
    {

        public wndOpensource_License()
        {
            InitializeComponent();
        }

        private void OnClick_OK(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
