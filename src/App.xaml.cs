/*
 * Registers the Syncfusion license in the application constructor, before any window is created.
 */
using System.Windows;

namespace EasyNamer
{
    public partial class App : Application
    {
        public App()
        {
            Syncfusion.Licensing.SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");
        }
    }
}
