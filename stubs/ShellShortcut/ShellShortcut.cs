// Stand-in for the IShellLink COM wrapper ShellShortcut (not served): a managed .lnk reader/writer.
using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace SyMenu.Libraries.Windows
{
    /// <summary>
    /// Stand-in for the IShellLink COM wrapper over a .lnk file, which is not in the tree and needs
    /// Windows. It reads and writes the file itself, in the Shell Link binary format: the target
    /// comes from the LinkInfo local or network path (else the environment-variable block), the
    /// strings from StringData. Save writes a header, a LinkInfo with the local path and the
    /// strings in Unicode. A missing or unreadable file leaves every value empty.
    /// </summary>
    public class ShellShortcut : IDisposable
    {
        private static readonly Guid LinkClsid = new Guid("00021401-0000-0000-C000-000000000046");

        private const int HasLinkTargetIDList = 0x1;
        private const int HasLinkInfo = 0x2;
        private const int HasName = 0x4;
        private const int HasRelativePath = 0x8;
        private const int HasWorkingDir = 0x10;
        private const int HasArguments = 0x20;
        private const int HasIconLocation = 0x40;
        private const int IsUnicode = 0x80;
        private const uint EnvironmentVariableDataBlock = 0xA0000001;

        private readonly string _LinkPath;

        public string Path { get; set; } = string.Empty;
        public string Arguments { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string WorkingDirectory { get; set; } = string.Empty;
        public string IconPath { get; set; } = string.Empty;
        public int IconIndex { get; set; } = 0;

        /// <summary>
        /// The icon of an .ico icon location; null for any other, so callers take the target's icon.
        /// </summary>
        public Icon Icon
        {
            get
            {
                try
                {
                    if (IconPath.EndsWith(".ico", StringComparison.OrdinalIgnoreCase) && File.Exists(IconPath))
                        return new Icon(IconPath);
                }
                catch { }
                return null;
            }
        }

        public ShellShortcut(string linkPath)
        {
            _LinkPath = linkPath;
            try
            {
                if (File.Exists(linkPath))
                    Read(File.ReadAllBytes(linkPath));
            }
            catch { }
        }

        /// <summary>
        /// Builds the whole .lnk from these properties alone, with no target item ID list and no
        /// relative path. The shell's own save of an IShellLink also records the target's item ID
        /// list.
        /// </summary>
        public void Save()
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                int flags = HasLinkInfo | IsUnicode;
                if (Description.Length > 0) flags |= HasName;
                if (WorkingDirectory.Length > 0) flags |= HasWorkingDir;
                if (Arguments.Length > 0) flags |= HasArguments;
                if (IconPath.Length > 0) flags |= HasIconLocation;

                // Header
                writer.Write(0x4C);
                writer.Write(LinkClsid.ToByteArray());
                writer.Write(flags);
                writer.Write(Directory.Exists(Path) ? 0x10 : 0x20);
                writer.Write(new byte[24]);
                writer.Write(File.Exists(Path) ? (int)new FileInfo(Path).Length : 0);
                writer.Write(IconIndex);
                writer.Write(1);
                writer.Write(new byte[12]);

                // LinkInfo: header with Unicode offsets, VolumeID, ANSI and Unicode local path
                byte[] volumeId = new byte[17];
                BitConverter.GetBytes(17).CopyTo(volumeId, 0);
                BitConverter.GetBytes(3).CopyTo(volumeId, 4);
                BitConverter.GetBytes(16).CopyTo(volumeId, 12);
                byte[] ansiPath = Encoding.Default.GetBytes(Path + "\0");
                byte[] unicodePath = Encoding.Unicode.GetBytes(Path + "\0");
                int localBasePathOffset = 0x24 + volumeId.Length;
                int commonPathSuffixOffset = localBasePathOffset + ansiPath.Length;
                int localBasePathOffsetUnicode = commonPathSuffixOffset + 1;
                int commonPathSuffixOffsetUnicode = localBasePathOffsetUnicode + unicodePath.Length;
                writer.Write(commonPathSuffixOffsetUnicode + 2);
                writer.Write(0x24);
                writer.Write(1);
                writer.Write(0x24);
                writer.Write(localBasePathOffset);
                writer.Write(0);
                writer.Write(commonPathSuffixOffset);
                writer.Write(localBasePathOffsetUnicode);
                writer.Write(commonPathSuffixOffsetUnicode);
                writer.Write(volumeId);
                writer.Write(ansiPath);
                writer.Write((byte)0);
                writer.Write(unicodePath);
                writer.Write((short)0);

                // StringData, then the terminal block of ExtraData
                foreach (string value in new[] { Description, WorkingDirectory, Arguments, IconPath })
                {
                    if (value.Length == 0) continue;
                    writer.Write((ushort)value.Length);
                    writer.Write(Encoding.Unicode.GetBytes(value));
                }
                writer.Write(0);

                File.WriteAllBytes(_LinkPath, stream.ToArray());
            }
        }

        /// <summary>
        /// Empty, since this stub holds only managed strings; the COM wrapper releases its
        /// IShellLink object here.
        /// </summary>
        public void Dispose()
        {
        }

        private void Read(byte[] data)
        {
            if (data.Length < 0x4C || BitConverter.ToInt32(data, 0) != 0x4C || new Guid(Slice(data, 4, 16)) != LinkClsid)
                return;

            int flags = BitConverter.ToInt32(data, 0x14);
            IconIndex = BitConverter.ToInt32(data, 0x38);
            int pos = 0x4C;

            if ((flags & HasLinkTargetIDList) != 0)
                pos += 2 + BitConverter.ToUInt16(data, pos);

            if ((flags & HasLinkInfo) != 0)
            {
                Path = ReadLinkInfoPath(data, pos);
                pos += BitConverter.ToInt32(data, pos);
            }

            bool unicode = (flags & IsUnicode) != 0;
            if ((flags & HasName) != 0) Description = ReadStringData(data, ref pos, unicode);
            if ((flags & HasRelativePath) != 0) ReadStringData(data, ref pos, unicode);
            if ((flags & HasWorkingDir) != 0) WorkingDirectory = ReadStringData(data, ref pos, unicode);
            if ((flags & HasArguments) != 0) Arguments = ReadStringData(data, ref pos, unicode);
            if ((flags & HasIconLocation) != 0) IconPath = ReadStringData(data, ref pos, unicode);

            // ExtraData: a link without a LinkInfo path may keep its target in the
            // environment-variable block, with %variables% to expand.
            while (Path.Length == 0 && pos + 8 <= data.Length)
            {
                int blockSize = BitConverter.ToInt32(data, pos);
                if (blockSize < 8) break;
                if (BitConverter.ToUInt32(data, pos + 4) == EnvironmentVariableDataBlock && pos + 0x314 <= data.Length)
                    Path = Environment.ExpandEnvironmentVariables(ReadNullTerminated(data, pos + 8 + 260, true));
                pos += blockSize;
            }
        }

        private static string ReadLinkInfoPath(byte[] data, int start)
        {
            int headerSize = BitConverter.ToInt32(data, start + 4);
            int linkInfoFlags = BitConverter.ToInt32(data, start + 8);
            bool hasUnicode = headerSize >= 0x24;
            string suffix = hasUnicode
                ? ReadNullTerminated(data, start + BitConverter.ToInt32(data, start + 0x20), true)
                : ReadNullTerminated(data, start + BitConverter.ToInt32(data, start + 0x18), false);

            if ((linkInfoFlags & 1) != 0)
            {
                string basePath = hasUnicode
                    ? ReadNullTerminated(data, start + BitConverter.ToInt32(data, start + 0x1C), true)
                    : ReadNullTerminated(data, start + BitConverter.ToInt32(data, start + 0x10), false);
                return basePath + suffix;
            }

            if ((linkInfoFlags & 2) != 0)
            {
                int network = start + BitConverter.ToInt32(data, start + 0x14);
                string netName = ReadNullTerminated(data, network + BitConverter.ToInt32(data, network + 8), false);
                return suffix.Length == 0 ? netName : netName.TrimEnd('\\') + "\\" + suffix;
            }

            return string.Empty;
        }

        private static string ReadStringData(byte[] data, ref int pos, bool unicode)
        {
            int count = BitConverter.ToUInt16(data, pos);
            int length = unicode ? count * 2 : count;
            string value = (unicode ? Encoding.Unicode : Encoding.Default).GetString(data, pos + 2, length);
            pos += 2 + length;
            return value;
        }

        private static string ReadNullTerminated(byte[] data, int start, bool unicode)
        {
            int end = start;
            if (unicode)
            {
                while (end + 1 < data.Length && (data[end] != 0 || data[end + 1] != 0)) end += 2;
                return Encoding.Unicode.GetString(data, start, end - start);
            }
            while (end < data.Length && data[end] != 0) end++;
            return Encoding.Default.GetString(data, start, end - start);
        }

        private static byte[] Slice(byte[] data, int start, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(data, start, part, 0, length);
            return part;
        }
    }
}
