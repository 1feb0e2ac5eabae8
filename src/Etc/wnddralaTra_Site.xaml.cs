/*
 * Window whose only action is the OK button, which closes it and sets DialogResult to true for the
 * code that opened it.
 */
using System.Windows;
using System.Windows.Controls;

namespace EasyNamer.Etc {
    /// <summary>
    /// wnddralaTra_Site.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class wnddralaTra_Site : Window {
        public wnddralaTra_Site() {
            InitializeComponent();
        }
        private void btnOk_Click(object sender, RoutedEventArgs e) {
            this.DialogResult = true;
            this.Close();
        }
    }
}
