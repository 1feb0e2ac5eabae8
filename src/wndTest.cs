/*
 * Holds the Loaded event handler for the wndTest window class.
 */
namespace EasyNamer
{
    public partial class wndTest
    {
        private void wndTest_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

        }
    }
}
