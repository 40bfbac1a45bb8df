/*
 * Plain holder for directory paths, version strings and the device serial number.
 */
namespace DalviDor.Standalone
{
    public class SystemInfo
    {
        public string PersistentDirectory;
        public string TemporaryDirectory;
        public string PaymentAppVersion;
        public string SerialNumber;
        public string ComponentVersion;
    }
}
