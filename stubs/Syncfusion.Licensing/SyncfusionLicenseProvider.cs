// Plain stand-in for the paid Syncfusion.Licensing package: the key is accepted and nothing is checked.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey)
        {
        }
    }
}
