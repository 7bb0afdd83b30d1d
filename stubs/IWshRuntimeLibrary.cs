// Stand-in for the Windows Script Host COM library (IWshRuntimeLibrary), which has no COM to live
// in here. Only what the program calls: WshShell.CreateShortcut on an existing .lnk file, and the
// TargetPath of the WshShortcut it gives, read from the file's Shell Link data (LinkInfo's local
// base path followed by its common path suffix).
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public class WshShellClass : WshShell
    {
    }

    public class WshShortcut
    {
        const int HasLinkTargetIDList = 0x1;
        const int HasLinkInfo = 0x2;
        const int VolumeIDAndLocalBasePath = 0x1;

        public WshShortcut(string fullName)
        {
            FullName = fullName;
            if (!File.Exists(fullName))
            {
                return;
            }
            byte[] data = File.ReadAllBytes(fullName);
            int flags = System.BitConverter.ToInt32(data, 0x14);
            int offset = System.BitConverter.ToInt32(data, 0);
            if ((flags & HasLinkTargetIDList) != 0)
            {
                offset += 2 + System.BitConverter.ToUInt16(data, offset);
            }
            if ((flags & HasLinkInfo) == 0)
            {
                return;
            }
            int linkInfoFlags = System.BitConverter.ToInt32(data, offset + 8);
            if ((linkInfoFlags & VolumeIDAndLocalBasePath) == 0)
            {
                return;
            }
            string basePath = ReadString(data, offset + System.BitConverter.ToInt32(data, offset + 16));
            string suffix = ReadString(data, offset + System.BitConverter.ToInt32(data, offset + 24));
            TargetPath = basePath + suffix;
        }

        public string FullName { get; private set; }

        public string TargetPath { get; set; }

        static string ReadString(byte[] data, int start)
        {
            int end = start;
            while (end < data.Length && data[end] != 0)
            {
                end++;
            }
            return Encoding.Default.GetString(data, start, end - start);
        }
    }
}
