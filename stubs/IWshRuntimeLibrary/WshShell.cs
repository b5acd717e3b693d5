// 代替 COM 库 IWshRuntimeLibrary（Windows Script Host）的 WshShell.CreateShortcut：
// 读取已有快捷方式文件的目标。.url 是 INI 文件，目标取 [InternetShortcut] 节的 URL=；
// .lnk 是 Shell Link 二进制格式，目标取 LinkInfo 的本地路径（LocalBasePath + CommonPathSuffix），
// 没有时取 StringData 中的相对路径（相对 .lnk 所在文件夹）。都没有时 TargetPath 为空串。
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// The Windows Script Host shortcut can also set TargetPath, Arguments and more, and write the
    /// file with Save. This stub only reads TargetPath, so a shortcut cannot be created or changed
    /// through it.
    /// </summary>
    public interface IWshShortcut
    {
        string TargetPath { get; }
    }

    public interface IWshURLShortcut
    {
        string TargetPath { get; }
    }

    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            string ext = Path.GetExtension(PathLink).ToLowerInvariant();
            if (ext == ".url")
                return new WshURLShortcut(File.Exists(PathLink) ? ReadUrl(PathLink) : "");
            if (ext == ".lnk")
                return new WshShortcut(File.Exists(PathLink) ? ReadLink(PathLink) : "");
            throw new ArgumentException("快捷方式文件的扩展名必须是 .lnk 或 .url", "PathLink");
        }

        private static string ReadUrl(string path)
        {
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(path, Encoding.Default))
            {
                string line = raw.Trim();
                if (line.StartsWith("["))
                    inSection = line.Equals("[InternetShortcut]", StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.StartsWith("URL=", StringComparison.OrdinalIgnoreCase))
                    return line.Substring(4).Trim();
            }
            return "";
        }

        private static string ReadLink(string path)
        {
            byte[] d = File.ReadAllBytes(path);
            if (d.Length < 0x4C || BitConverter.ToUInt32(d, 0) != 0x4C)
                return "";
            uint flags = BitConverter.ToUInt32(d, 0x14);
            int pos = 0x4C;
            if ((flags & 0x01) != 0)                        //HasLinkTargetIDList
                pos += 2 + BitConverter.ToUInt16(d, pos);
            if ((flags & 0x02) != 0)                        //HasLinkInfo
            {
                int info = pos;
                pos += (int)BitConverter.ToUInt32(d, info);
                uint headerSize = BitConverter.ToUInt32(d, info + 4);
                uint infoFlags = BitConverter.ToUInt32(d, info + 8);
                if ((infoFlags & 0x01) != 0)                //VolumeIDAndLocalBasePath
                {
                    if (headerSize >= 0x24)
                        return ReadZ(d, info + (int)BitConverter.ToUInt32(d, info + 0x1C), true)
                            + ReadZ(d, info + (int)BitConverter.ToUInt32(d, info + 0x20), true);
                    return ReadZ(d, info + (int)BitConverter.ToUInt32(d, info + 0x10), false)
                        + ReadZ(d, info + (int)BitConverter.ToUInt32(d, info + 0x18), false);
                }
            }
            if ((flags & 0x08) != 0)                        //HasRelativePath
            {
                bool unicode = (flags & 0x80) != 0;
                if ((flags & 0x04) != 0)                    //HasName 在相对路径之前
                    pos += 2 + BitConverter.ToUInt16(d, pos) * (unicode ? 2 : 1);
                int count = BitConverter.ToUInt16(d, pos);
                string relative = unicode ? Encoding.Unicode.GetString(d, pos + 2, count * 2)
                    : Encoding.Default.GetString(d, pos + 2, count);
                relative = relative.Replace('\\', Path.DirectorySeparatorChar);
                return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), relative));
            }
            return "";
        }

        //读以 0 结尾的字符串
        private static string ReadZ(byte[] d, int start, bool unicode)
        {
            int end = start;
            if (unicode)
            {
                while (end + 1 < d.Length && (d[end] != 0 || d[end + 1] != 0))
                    end += 2;
                return Encoding.Unicode.GetString(d, start, end - start);
            }
            while (end < d.Length && d[end] != 0)
                end++;
            return Encoding.Default.GetString(d, start, end - start);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        public WshShortcut(string targetPath)
        {
            TargetPath = targetPath;
        }

        public string TargetPath { get; private set; }
    }

    internal class WshURLShortcut : IWshURLShortcut
    {
        public WshURLShortcut(string targetPath)
        {
            TargetPath = targetPath;
        }

        public string TargetPath { get; private set; }
    }
}
