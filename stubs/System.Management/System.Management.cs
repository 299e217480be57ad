// Replacement for the framework's System.Management (WMI), which Mono does not implement. It holds
// only what clsAppIni calls: ManagementObjectSearcher over "SELECT * FROM Win32_BIOS", giving
// SerialNumber, Manufacturer and Caption read from /sys/class/dmi/id. Without those files there is
// no BIOS row, as with WMI on a machine that has none.
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private const string DMI_PATH = "/sys/class/dmi/id/";
        private readonly string query;

        public ManagementObjectSearcher(string scope, string queryString)
        {
            query = queryString;
        }

        public ManagementObject[] Get()
        {
            if (!query.Trim().Equals("SELECT * FROM Win32_BIOS", StringComparison.OrdinalIgnoreCase) || !Directory.Exists(DMI_PATH))
                return new ManagementObject[0];
            return new[] { new ManagementObject(ReadDmi("product_serial"), ReadDmi("bios_vendor"), ReadDmi("bios_version")) };
        }

        private static string ReadDmi(string name)
        {
            try { return File.ReadAllText(DMI_PATH + name).Trim(); }
            catch (Exception) { return null; }
        }
    }

    public class ManagementObject
    {
        private readonly string serialNumber, manufacturer, caption;

        internal ManagementObject(string serialNumber, string manufacturer, string caption)
        {
            this.serialNumber = serialNumber;
            this.manufacturer = manufacturer;
            this.caption = caption;
        }

        public object GetPropertyValue(string propertyName)
        {
            switch (propertyName)
            {
                case "SerialNumber": return serialNumber;
                case "Manufacturer": return manufacturer;
                case "Caption": return caption;
                default: throw new ManagementException("Not found");
            }
        }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }
}
