// Stand-in for WMI's System.Management off Windows, where Mono's Get() throws: it answers the
// Win32_NetworkAdapterConfiguration query of Form1_Load from System.Net.NetworkInformation.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        /// <summary>
        /// The query string is ignored in this stub: Get yields every non-loopback adapter, where
        /// WMI would run the given query.
        /// </summary>
        public ManagementObjectSearcher(string queryString)
        {
        }

        public IEnumerable<ManagementObject> Get()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                var mo = new ManagementObject();
                mo.properties["IPEnabled"] = adapter.OperationalStatus == OperationalStatus.Up
                    && adapter.GetIPProperties().UnicastAddresses.Count > 0;
                mo.properties["MACAddress"] = string.Join(":", adapter.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
                yield return mo;
            }
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
