// Stand-in for System.Management (WMI), whose Mono build throws NotImplementedException. Only
// what the program calls: a SELECT query on Win32_LogicalDisk, answered with this machine's drives
// (DriveInfo.GetDrives()), each object's DeviceId being the drive's name.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class SelectQuery
    {
        public SelectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; set; }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        readonly SelectQuery query;

        public ManagementObjectSearcher(SelectQuery query)
        {
            this.query = query;
        }

        public List<ManagementObject> Get()
        {
            string[] words = query.QueryString.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("FROM", StringComparison.OrdinalIgnoreCase));
            string className = from >= 0 && from + 1 < words.Length ? words[from + 1] : "";
            if (!className.Equals("Win32_LogicalDisk", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("WMI class not available: " + className);
            }
            List<ManagementObject> disks = new List<ManagementObject>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                ManagementObject disk = new ManagementObject();
                disk.Properties["DeviceID"] = drive.Name;
                disks.Add(disk);
            }
            return disks;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        // WMI property names are not case-sensitive.
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object GetPropertyValue(string propertyName)
        {
            return Properties[propertyName];
        }
    }
}
