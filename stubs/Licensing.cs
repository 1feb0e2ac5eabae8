// Stand-in for Syncfusion.Licensing (not served by any registry). Nothing in the stand-ins is licensed,
// so there is nothing to unlock: the call is accepted and does nothing.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey) { }
    }
}
