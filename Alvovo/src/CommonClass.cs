using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CSharpWin;
using HIDClass.Entity;

namespace Alvovo
{
    /// <summary>
    /// 公共类：配置文件读写、打印、声音、窗体区域和滚动条同步
    /// </summary>
    public class CommonClass
    {
        #region 调用windows函数
        [DllImport("user32.dll")]
        public static extern int SetScrollInfo(IntPtr hwnd, int fnBar, ref SCROLLINFO lpsi, bool fRedraw);
        [DllImport("user32.dll")]
        private static extern bool GetScrollInfo(IntPtr hwnd, int fnBar, ref SCROLLINFO lpsi);
        [DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        public const int SB_VERT = 1;
        public const int WM_VSCROLL = 0x115;
        public const int ThumbPosition = 4;//SB_THUMBPOSITION
        /// <summary>
        /// Used with cbSize so GetScrollInfo fills range, page and both positions in one call.
        /// </summary>
        private const uint SIF_ALL = 0x17;//SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS
        #endregion

        #region 结构体
        /// <summary>
        /// 低级键盘钩子数据（KBDLLHOOKSTRUCT）
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct KeyMSG
        {
            /// <summary>
            /// Field order and sizes must match KBDLLHOOKSTRUCT, because the struct is laid out
            /// sequentially for native code.
            /// </summary>
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        /// <summary>
        /// 滚动条信息
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SCROLLINFO
        {
            /// <summary>
            /// cbSize must hold Marshal.SizeOf of this struct, which is seven 4-byte fields, so 28.
            /// tvImageListScrollInfo sets it before every call.
            /// </summary>
            public uint cbSize;
            public uint fMask;
            public int nMin;
            public int nMax;
            public uint nPage;
            public int nPos;
            public int nTrackPos;
        }
        #endregion

        #region 成员变量
        /// <summary>
        /// 声音是否打开，由dataBase.xml的VoiceStatus决定
        /// </summary>
        public static bool IsVoiceOpen = false;
        /// <summary>
        /// 被滚动条映射的列表控件句柄
        /// </summary>
        public IntPtr controlHandle = IntPtr.Zero;
        /// <summary>
        /// 映射列表控件的自定义滚动条
        /// </summary>
        public VScrollBarEx tvscroll = null;
        #endregion

        #region 数据路径
        /// <summary>
        /// 是否是Vista及以上的系统（数据存放在用户AppData下）
        /// </summary>
        public static bool IsHighSystemVersion()
        {
            // Major version 6 is Vista. That version and later keep data under the roaming AppData
            // folder.
            return Environment.OSVersion.Version.Major >= 6;
        }

        /// <summary>
        /// 数据根目录，与LannerioStart.CreatFolder计算的configDataPath相同
        /// </summary>
        private static string GetConfigDataPath()
        {
            if (IsHighSystemVersion())
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FL8000Driver\\DataBase\\";
            return AppDomain.CurrentDomain.BaseDirectory + "DataBase\\";
        }

        /// <summary>
        /// 打印模板目录，与LannerioStart.CreatFolder复制模板的位置相同
        /// </summary>
        private static string GetTemplatePath()
        {
            if (IsHighSystemVersion())
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FL8000Driver\\Template\\";
            return AppDomain.CurrentDomain.BaseDirectory + "Template\\";
        }

        /// <summary>
        /// 配置文件全路径，名称带或不带".xml"均可
        /// </summary>
        private static string GetConfigFilePath(string configName, string folderName)
        {
            // The test is case-sensitive, so "a.XML" becomes "a.XML.xml".
            if (!configName.EndsWith(".xml"))
                configName = configName + ".xml";
            return GetConfigDataPath() + folderName + "\\" + configName;
        }
        #endregion

        #region 默认配置
        /// <summary>
        /// 读取DefaultConfig.txt："默认配置|发送配置"，没有文件时都是dataBase
        /// </summary>
        public static string[] ReadDefaultConfig(string folderName)
        {
            string[] config = { "dataBase", "dataBase" };
            string path = GetConfigDataPath() + folderName + "\\DefaultConfig.txt";
            if (File.Exists(path))
            {
                string[] lines = File.ReadAllLines(path);
                if (lines.Length > 0)
                {
                    // Only the first line is used. Under two parts, including an empty file, the
                    // defaults stay. More parts return the whole array, and callers use indexes 0
                    // and 1.
                    string[] arr = lines[0].Trim().Split('|');
                    if (arr.Length >= 2)
                        config = arr;
                }
            }
            return config;
        }

        /// <summary>
        /// 写入DefaultConfig.txt，内容为"默认配置|发送配置"
        /// </summary>
        public static void WriteDefaultConfig(string content, string folderName)
        {
            // Overwrites the file without checking the format. The model folder must already
            // exist.
            File.WriteAllText(GetConfigDataPath() + folderName + "\\DefaultConfig.txt", content);
        }
        #endregion

        #region 配置文件命令读写
        // 命令在配置文件中的存放方式（只在此处定义）：
        // <Root ...><CmdDatabase>命令库（mode 0，gNumber 0）</CmdDatabase><GCmd>G键命令</GCmd></Root>
        // 每条命令 <Cmd mode cmdType cmdName gNumber>，其内容为 <Content .../> 子节点，属性即CmdContentEntity的字段
        private const string CmdNode = "Cmd";
        private const string ContentNode = "Content";

        /// <summary>
        /// 命令所在节点：命令库或G键
        /// </summary>
        private static XmlNode GetSection(XmlDocument doc, int mode, int gNumber)
        {
            // Only mode 0 with gNumber 0 goes to CmdDatabase. Mode 0 with gNumber 3, or mode 2
            // with gNumber 0, goes to GCmd.
            if (mode == 0 && gNumber == 0)
                return doc.SelectSingleNode("//CmdDatabase");
            return doc.SelectSingleNode("//GCmd");
        }

        private static XmlElement CreateCmdElement(XmlDocument doc, CmdWholeEntity entity)
        {
            XmlElement cmd = doc.CreateElement(CmdNode);
            cmd.SetAttribute("mode", entity.mode.ToString());
            cmd.SetAttribute("cmdType", entity.cmdType.ToString());
            // A null name is left out, not written empty, so ReadString gives null back on reload.
            // An empty name comes back as empty.
            if (entity.cmdName != null)
                cmd.SetAttribute("cmdName", entity.cmdName);
            cmd.SetAttribute("gNumber", entity.gNumber.ToString());
            if (entity.CmdContent != null)
            {
                foreach (CmdContentEntity content in entity.CmdContent)
                {
                    cmd.AppendChild(CreateContentElement(doc, content));
                }
            }
            return cmd;
        }

        private static XmlElement CreateContentElement(XmlDocument doc, CmdContentEntity content)
        {
            XmlElement xe = doc.CreateElement(ContentNode);
            xe.SetAttribute("ID", content.ID.ToString());
            xe.SetAttribute("CmdID", content.CmdID.ToString());
            if (content.CmdName != null)
                xe.SetAttribute("CmdName", content.CmdName);
            xe.SetAttribute("CmdDetail", content.CmdDetail.ToString());
            xe.SetAttribute("OperteType", content.OperteType.ToString());
            xe.SetAttribute("StatusFlag", content.StatusFlag.ToString());
            xe.SetAttribute("Gnumber", content.Gnumber.ToString());
            xe.SetAttribute("Mode", content.Mode.ToString());
            xe.SetAttribute("KeyValue", content.KeyValue.ToString());
            if (content.Content != null)
                xe.SetAttribute("Content", content.Content);
            xe.SetAttribute("EventStatus", content.EventStatus.ToString());
            xe.SetAttribute("EventNumber", content.EventNumber.ToString());
            xe.SetAttribute("EventTime", content.EventTime.ToString());
            xe.SetAttribute("batch", content.batch.ToString());
            return xe;
        }

        private static int ReadInt(XmlElement xe, string name)
        {
            string value = xe.GetAttribute(name);
            // A missing or empty attribute reads as 0. Any other non-integer text throws
            // FormatException.
            return value == string.Empty ? 0 : int.Parse(value);
        }

        private static string ReadString(XmlElement xe, string name)
        {
            // HasAttribute keeps "absent" (null) apart from "present but empty".
            return xe.HasAttribute(name) ? xe.GetAttribute(name) : null;
        }

        private static CmdWholeEntity ReadCmdElement(XmlElement cmd)
        {
            CmdWholeEntity entity = new CmdWholeEntity();
            entity.mode = ReadInt(cmd, "mode");
            entity.cmdType = ReadInt(cmd, "cmdType");
            entity.cmdName = ReadString(cmd, "cmdName");
            entity.gNumber = ReadInt(cmd, "gNumber");
            entity.CmdContent = new List<CmdContentEntity>();
            // Only direct Content children are read, in document order.
            foreach (XmlNode node in cmd.SelectNodes(ContentNode))
            {
                XmlElement xe = (XmlElement)node;
                CmdContentEntity content = new CmdContentEntity();
                content.ID = ReadInt(xe, "ID");
                content.CmdID = ReadInt(xe, "CmdID");
                content.CmdName = ReadString(xe, "CmdName");
                content.CmdDetail = ReadInt(xe, "CmdDetail");
                content.OperteType = ReadInt(xe, "OperteType");
                content.StatusFlag = ReadInt(xe, "StatusFlag");
                content.Gnumber = ReadInt(xe, "Gnumber");
                content.Mode = ReadInt(xe, "Mode");
                content.KeyValue = ReadInt(xe, "KeyValue");
                content.Content = ReadString(xe, "Content");
                content.EventStatus = ReadInt(xe, "EventStatus");
                content.EventNumber = ReadInt(xe, "EventNumber");
                content.EventTime = ReadInt(xe, "EventTime");
                content.batch = ReadInt(xe, "batch");
                entity.CmdContent.Add(content);
            }
            return entity;
        }

        /// <summary>
        /// 按名称、模式、类型和G键号查找命令节点
        /// </summary>
        private static XmlElement FindCmd(XmlDocument doc, CmdWholeEntity entity)
        {
            // All four keys must match, and names compare with string equality. A null name
            // matches only a Cmd with no cmdName. The first match wins, so duplicates after it are
            // never reached.
            foreach (XmlNode node in GetSection(doc, entity.mode, entity.gNumber).SelectNodes(CmdNode))
            {
                XmlElement xe = (XmlElement)node;
                if (ReadInt(xe, "mode") == entity.mode && ReadInt(xe, "cmdType") == entity.cmdType
                    && ReadString(xe, "cmdName") == entity.cmdName && ReadInt(xe, "gNumber") == entity.gNumber)
                    return xe;
            }
            return null;
        }

        /// <summary>
        /// 按模式和G键号查找G键命令节点
        /// </summary>
        private static XmlElement FindGKey(XmlDocument doc, int mode, int gNumber)
        {
            // Matches on mode and gNumber only, ignoring cmdType and name, and returns the first
            // hit in GCmd.
            foreach (XmlNode node in doc.SelectSingleNode("//GCmd").SelectNodes(CmdNode))
            {
                XmlElement xe = (XmlElement)node;
                if (ReadInt(xe, "mode") == mode && ReadInt(xe, "gNumber") == gNumber)
                    return xe;
            }
            return null;
        }

        private static XmlDocument LoadDocument(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            return doc;
        }

        /// <summary>
        /// 读取配置文件中的命令，isAll为真时包括G键命令，否则只读命令库
        /// </summary>
        public List<CmdWholeEntity> GetCommandFromXml(string configName, bool isAll, string folderName)
        {
            List<CmdWholeEntity> li = new List<CmdWholeEntity>();
            string path = GetConfigFilePath(configName, folderName);
            if (!File.Exists(path))
                return li;
            XmlDocument doc = LoadDocument(path);
            // Both CmdDatabase and GCmd must exist. If a section is missing, SelectSingleNode
            // returns null and the next call throws.
            foreach (XmlNode node in doc.SelectSingleNode("//CmdDatabase").SelectNodes(CmdNode))
            {
                li.Add(ReadCmdElement((XmlElement)node));
            }
            if (isAll)
            {
                foreach (XmlNode node in doc.SelectSingleNode("//GCmd").SelectNodes(CmdNode))
                {
                    li.Add(ReadCmdElement((XmlElement)node));
                }
            }
            return li;
        }

        /// <summary>
        /// 新增命令，配置文件不存在时不做处理
        /// </summary>
        public void InsertCmdData(CmdWholeEntity entity, string configName, string folderName)
        {
            string path = GetConfigFilePath(configName, folderName);
            if (!File.Exists(path))
                return;
            XmlDocument doc = LoadDocument(path);
            // Appended with no duplicate check. Inserting the same command twice stores it twice.
            GetSection(doc, entity.mode, entity.gNumber).AppendChild(CreateCmdElement(doc, entity));
            doc.Save(path);
        }

        /// <summary>
        /// 修改命令：用新命令替换旧命令；旧命令为空或找不到时替换同模式同G键的命令，否则新增
        /// </summary>
        public void UpdateCmdData(CmdWholeEntity oldEntity, CmdWholeEntity newEntity, string configName, string folderName)
        {
            string path = GetConfigFilePath(configName, folderName);
            if (!File.Exists(path))
                return;
            XmlDocument doc = LoadDocument(path);
            XmlElement oldNode = null;
            if (oldEntity != null)
                oldNode = FindCmd(doc, oldEntity);
            // The G-key fallback applies only to nonzero gNumber, so a library command that is not
            // found is simply added.
            if (oldNode == null && newEntity.gNumber != 0)
                oldNode = FindGKey(doc, newEntity.mode, newEntity.gNumber);
            XmlNode section = GetSection(doc, newEntity.mode, newEntity.gNumber);
            XmlElement newNode = CreateCmdElement(doc, newEntity);
            // Replacing in place keeps the position. If the old node sits in the other section,
            // for example after a move from the library to a G key, it is removed and the new one
            // goes to the end.
            if (oldNode != null && oldNode.ParentNode == section)
            {
                section.ReplaceChild(newNode, oldNode);
            }
            else
            {
                if (oldNode != null)
                    oldNode.ParentNode.RemoveChild(oldNode);
                section.AppendChild(newNode);
            }
            doc.Save(path);
        }

        /// <summary>
        /// 删除命令，命令为空时不做处理
        /// </summary>
        public void DeleteCmdData(CmdWholeEntity entity, string configName, string folderName)
        {
            if (entity == null)
                return;
            string path = GetConfigFilePath(configName, folderName);
            if (!File.Exists(path))
                return;
            XmlDocument doc = LoadDocument(path);
            XmlElement node = FindCmd(doc, entity);
            if (node != null)
            {
                // Only the first match is removed, and the file is written only when something
                // changed.
                node.ParentNode.RemoveChild(node);
                doc.Save(path);
            }
        }

        /// <summary>
        /// 删除所有G键命令，保留命令库
        /// </summary>
        public void DeleteAllGKeyCmdData(string configName, string folderName)
        {
            string path = GetConfigFilePath(configName, folderName);
            if (!File.Exists(path))
                return;
            XmlDocument doc = LoadDocument(path);
            XmlNode section = doc.SelectSingleNode("//GCmd");
            // Removes every child node of GCmd, including whitespace and comments, not only Cmd
            // elements.
            while (section.HasChildNodes)
                section.RemoveChild(section.FirstChild);
            doc.Save(path);
        }

        /// <summary>
        /// 保存设备录制的G键命令：事件序号1（全键盘还需批次1）清空原命令重新开始，其余追加
        /// </summary>
        public void ClearAddCmdData(CmdContentEntity entity, string configName, string folderName, int keyboardType)
        {
            string path = GetConfigFilePath(configName, folderName);
            if (!File.Exists(path))
                return;
            XmlDocument doc = LoadDocument(path);
            XmlElement cmd = FindGKey(doc, entity.Mode, entity.Gnumber);
            // Full keyboards (type 6) send in batches, so only event 1 of batch 1 starts over. For
            // example, event 1 of batch 2 is appended. Other types restart on any event 1.
            bool isNew = (entity.EventNumber == 1 && keyboardType != 6) || (entity.EventNumber == 1 && entity.batch == 1 && keyboardType == 6);
            if (cmd == null)
            {
                cmd = doc.CreateElement(CmdNode);
                cmd.SetAttribute("mode", entity.Mode.ToString());
                cmd.SetAttribute("gNumber", entity.Gnumber.ToString());
                doc.SelectSingleNode("//GCmd").AppendChild(cmd);
                // A new node is always treated as a restart, so it gets cmdName and cmdType.
                isNew = true;
            }
            if (isNew)
            {
                while (cmd.HasChildNodes)
                    cmd.RemoveChild(cmd.FirstChild);
                // Gnumber 5 gives "G5命令". cmdType comes from the CmdDetail of the event that
                // started the recording.
                cmd.SetAttribute("cmdName", "G" + entity.Gnumber + "命令");
                cmd.SetAttribute("cmdType", entity.CmdDetail.ToString());
            }
            cmd.AppendChild(CreateContentElement(doc, entity));
            doc.Save(path);
        }

        /// <summary>
        /// 同步结束后把设备中的G键命令合并到当前发送的配置文件：缺少的G键新增，类型不同的替换
        /// </summary>
        public void CompareLocalData(List<CmdWholeEntity> liDevice, string folderName)
        {
            // Index 1 of DefaultConfig is the config being sent to the device, not the default
            // one.
            string path = GetConfigFilePath(ReadDefaultConfig(folderName)[1], folderName);
            if (!File.Exists(path))
                return;
            XmlDocument doc = LoadDocument(path);
            XmlNode section = doc.SelectSingleNode("//GCmd");
            foreach (CmdWholeEntity device in liDevice)
            {
                XmlElement local = FindGKey(doc, device.mode, device.gNumber);
                // Only cmdType is compared. A local command of the same type is kept even if its
                // name or content differs from the device.
                if (local != null && ReadInt(local, "cmdType") == device.cmdType)
                    continue;
                XmlElement newNode = CreateCmdElement(doc, device);
                if (string.IsNullOrEmpty(device.cmdName))
                    newNode.SetAttribute("cmdName", "G" + device.gNumber + "命令");
                if (local != null)
                    section.ReplaceChild(newNode, local);
                else
                    section.AppendChild(newNode);
            }
            doc.Save(path);
        }

        /// <summary>
        /// 深拷贝（命令内容列表）
        /// </summary>
        public object Clone(object obj)
        {
            // Every type in the object graph must be marked Serializable, or Serialize throws. The
            // result shares no references with the input.
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, obj);
            ms.Position = 0;
            object result = bf.Deserialize(ms);
            ms.Close();
            return result;
        }
        #endregion

        #region 文件
        /// <summary>
        /// 型号文件夹下的文件和文件夹，按名称排序
        /// </summary>
        public FileSystemInfo[] GetConfigFile(string folderPath)
        {
            DirectoryInfo info = new DirectoryInfo(folderPath);
            if (!info.Exists)
                return new FileSystemInfo[0];
            FileSystemInfo[] fsArray = info.GetFileSystemInfos();
            // Ordinal and case-insensitive. Files and folders are mixed in one order, with no
            // folders-first grouping.
            Array.Sort(fsArray, (a, b) => StringComparer.OrdinalIgnoreCase.Compare(a.Name, b.Name));
            return fsArray;
        }

        /// <summary>
        /// 是否是文件夹
        /// </summary>
        public static bool IsDri(FileSystemInfo fs)
        {
            return (fs.Attributes & FileAttributes.Directory) == FileAttributes.Directory;
        }

        /// <summary>
        /// 是否是网址：http/https地址或以"www."开头的地址
        /// </summary>
        public static bool IsUrl(string str)
        {
            if (string.IsNullOrEmpty(str))
                return false;
            str = str.Trim();
            if (str.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
                str = "http://" + str;
            Uri uri;
            if (!Uri.TryCreate(str, UriKind.Absolute, out uri))
                return false;
            // Other schemes such as file or ftp return false even when they parse.
            return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) && uri.Host != string.Empty;
        }

        /// <summary>
        /// 用默认程序打开网址或文件
        /// </summary>
        public void OPenIE(string path)
        {
            if (path.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
                path = "http://" + path;
            ProcessStartInfo info = new ProcessStartInfo(path);
            // Shell execute is needed to open a document or web address with its default program,
            // not as an executable.
            info.UseShellExecute = true;
            //非Windows系统（Mono）：由桌面的默认程序打开，路径中的"\"换成"/"
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                info = new ProcessStartInfo("xdg-open", "\"" + path.Replace('\\', '/') + "\"") { UseShellExecute = false };
            Process.Start(info);
        }

        /// <summary>
        /// 取文件图标
        /// </summary>
        public static Icon GetFileIcon(string path)
        {
            return Icon.ExtractAssociatedIcon(path);
        }

        /// <summary>
        /// 用G1-G12的命令名称和模式填写打印模板，返回生成的页面路径
        /// </summary>
        /// <param name="li">G1-G12的名称，第13项为模式</param>
        /// <param name="keyboardType">键盘类型，6（全键盘）用模板(1)</param>
        public static string WriteFile(List<string> li, int keyboardType)
        {
            string templatePath = GetTemplatePath();
            // Full keyboards (type 6) use the "(1)" template. Both templates must exist in the
            // template folder, or ReadAllText throws.
            string template = keyboardType == 6 ? "G键命令打印模版(1).html" : "G键命令打印模版.html";
            string html = File.ReadAllText(templatePath + template, Encoding.UTF8);
            for (int i = 0; i < 12; i++)
            {
                // li needs at least 13 entries, or indexing throws. Names are escaped so
                // characters such as < and & cannot break the page.
                html = html.Replace("[G" + (i + 1) + "]", SecurityElement.Escape(li[i]));
            }
            html = html.Replace("[MODE]", SecurityElement.Escape(li[12]));
            string fileName = templatePath + "G键命令打印.html";
            // Every call overwrites the same output file.
            File.WriteAllText(fileName, html, Encoding.UTF8);
            return fileName;
        }

        /// <summary>
        /// 读取语言文件（每行一条），没有文件时返回null
        /// </summary>
        public List<string> GetLanguageList()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "Language.txt";
            if (!File.Exists(path))
                return null;
            return new List<string>(File.ReadAllLines(path, Encoding.UTF8));
        }
        #endregion

        #region 声音和内存
        /// <summary>
        /// 播放提示音：1 确定，0 取消；在后台线程播放，不阻塞也不抛出异常
        /// </summary>
        public void PlaySound(int type)
        {
            // SystemSounds.Play is issued from a separate thread so the caller returns at once.
            Thread th = new Thread(delegate ()
            {
                try
                {
                    if (type == 1)
                        SystemSounds.Asterisk.Play();
                    else
                        SystemSounds.Beep.Play();
                }
                catch (Exception)
                {
                }
            });
            // A background thread does not keep the process alive on exit.
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// 释放内存：垃圾回收并收缩工作集
        /// </summary>
        public static void ClearMemory()
        {
            GC.Collect();
            // Waiting for finalizers lets the memory they free be collected before the working set
            // is trimmed.
            GC.WaitForPendingFinalizers();
            try
            {
                // Passing -1 for both sizes asks Windows to trim the working set. Failures are
                // ignored.
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 区域
        /// <summary>
        /// 圆角矩形路径
        /// </summary>
        public static GraphicsPath RegionPath(int width, int height, int radius)
        {
            // d is the corner diameter, so radius 10 gives 20-by-20 arcs. Width and height should
            // each be at least d for the corners not to overlap.
            int d = radius * 2;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(width - d, 0, d, d, 270, 90);
            path.AddArc(width - d, height - d, d, d, 0, 90);
            path.AddArc(0, height - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// 由蒙版图片的不透明像素计算区域路径
        /// </summary>
        /// <param name="bitmap">蒙版图片</param>
        /// <param name="isHalfOpaque">为真时半透明像素也算在区域内，否则只算完全不透明的像素</param>
        public static GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap, bool isHalfOpaque)
        {
            GraphicsPath path = new GraphicsPath();
            int width = bitmap.Width;
            int height = bitmap.Height;
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            // Stride/4 ints per row also covers padding at row ends. Rows are indexed by stride,
            // not width.
            int[] pixels = new int[data.Stride / 4 * height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            bitmap.UnlockBits(data);
            for (int y = 0; y < height; y++)
            {
                int row = y * data.Stride / 4;
                int start = -1;
                // x runs to width inclusive, and that extra step counts as outside, so a run
                // touching the right edge is closed. For example, alphas 0,255,255 in a width-3
                // row give a rectangle at x 1 with width 2.
                for (int x = 0; x <= width; x++)
                {
                    bool inside = false;
                    if (x < width)
                    {
                        // In 32bpp ARGB the alpha byte is the top 8 bits, and the mask drops sign
                        // extension from the shift.
                        int alpha = (pixels[row + x] >> 24) & 0xFF;
                        inside = isHalfOpaque ? alpha > 0 : alpha == 255;
                    }
                    if (inside && start < 0)
                        start = x;
                    if (!inside && start >= 0)
                    {
                        path.AddRectangle(new Rectangle(start, y, x - start, 1));
                        start = -1;
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// 按蒙版图片设置控件区域，控件的背景图片和大小不变
        /// </summary>
        public static void CreateControlRegion(Control control, Bitmap bitmap, bool isHalfOpaque)
        {
            control.Region = new Region(CalculateControlGraphicsPath(bitmap, isHalfOpaque));
        }
        #endregion

        #region 滚动条
        /// <summary>
        /// 列表控件当前的垂直滚动条信息
        /// </summary>
        public SCROLLINFO tvImageListScrollInfo
        {
            get
            {
                SCROLLINFO si = new SCROLLINFO();
                si.cbSize = (uint)Marshal.SizeOf(si);
                si.fMask = SIF_ALL;
                // The return value is ignored. On failure the range, page and position stay 0.
                GetScrollInfo(controlHandle, SB_VERT, ref si);
                return si;
            }
        }

        /// <summary>
        /// 列表内容超出显示范围时显示自定义滚动条
        /// </summary>
        public void SetImageListScrollVisible()
        {
            SCROLLINFO si = tvImageListScrollInfo;
            // nPage 0 always hides the bar. With nMin 0, nMax 99 and nPage 20, there are 100
            // positions, more than 20, so it shows.
            tvscroll.Visible = si.nPage > 0 && si.nMax - si.nMin + 1 > si.nPage;
        }

        /// <summary>
        /// 自定义滚动条同步列表控件的范围、页大小和位置
        /// </summary>
        public void SetImageListScroll()
        {
            SCROLLINFO si = tvImageListScrollInfo;
            tvscroll.Minimum = si.nMin;
            tvscroll.Maximum = si.nMax;
            // The page size becomes LargeChange, so a large step scrolls one page of the list.
            tvscroll.LargeChange = (int)si.nPage;
            tvscroll.Value = si.nPos;
        }

        public static int MakeLong(short low, short high)
        {
            // Going through ushort stops a negative low from filling the high bits. Low 4 with
            // high 300 gives 300×65536+4 = 19660804, and low -1 with high 0 gives 65535.
            return (int)((ushort)low | ((uint)(ushort)high << 16));
        }
        #endregion
    }
}
