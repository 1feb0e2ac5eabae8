using System.Windows;
using System.Windows.Controls;

namespace EasyNamer
{
    /// <summary>
    /// Interaction logic for wndTest.xaml
    /// </summary>
    public partial class wndTest : Window
    {
        public wndTest()
        {
            // Builds grid1 and lbTest and hooks Loaded; fields are null before this runs.
            InitializeComponent();
        }

    }
}
