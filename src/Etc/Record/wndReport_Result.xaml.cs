/*
 * Window with no behavior of its own beyond loading the layout its XAML defines.
 */
using System.Windows;



namespace EasyNamer.Etc.Record
{
    public partial class wndReport_Result : Window
    {

        //----------------------------------------------------------------------------------
        public wndReport_Result()
        {
            InitializeComponent();
        }
    }
}
