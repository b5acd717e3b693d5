/*
 * Creates or edits an XML configuration file tied to an executable, inside the profile folder
 * named by the LannerioStart owner. On load in edit mode (a right-clicked slot exists and
 * addConfig is false), it reads the existing file's Root attributes into the form and hides the
 * copy option. In both modes it then fills the drop-down menu with the other config names in the
 * folder. On confirm, the chosen exe's icon becomes a Base64 PNG, and the form writes a new file,
 * copies an existing one, or edits and renames the original. It then pushes the results onto
 * lannerioStart and closes with OK. lannerioStart must be assigned before Load, which dereferences
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using ControlExs;

namespace Alvovo
{
    public partial class AlvovoConfig : Form
    {
        /// <summary>
        /// Owner that supplies the config folder (configDataPath plus hid.folderName) and the
        /// right-clicked slot, and that receives the results in btnSure_Click.
        /// </summary>
        private LannerioStart _lannerioStart;

        public LannerioStart lannerioStart
        {
            set { _lannerioStart = value; }
            get { return _lannerioStart; }
        }
        /// <summary>
        /// True when creating a new file. False, together with a non-null rightClickedSlot, means
        /// editing the file named by that slot's Tag.
        /// </summary>
        private bool _addConfig;

        public bool addConfig
        {
            get { return _addConfig; }
            set { _addConfig = value; }
        }

        /// <summary>
        /// btnOpen_Click sets this to the chosen exe's name without extension. btnSure_Click
        /// declares a local of the same name for the Base64 icon, which hides this field there.
        /// </summary>
        string processStr = string.Empty;   //定义获取的进程名称变量
        CommonClass commonClass = new CommonClass();
        string appPath = string.Empty;           //定义应用程序全路径
        /// <summary>
        /// Reused as a temporary; LoadAllConfigName creates a new instance for each menu entry.
        /// </summary>
        ToolStripMenuItem item = null;
        FileSystemInfo[] fileList = null;

        /// <summary>
        /// Name of the file when the form opened in edit mode, so btnSure_Click can accept an
        /// existing file that is the one being edited.
        /// </summary>
        string lastName = string.Empty;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        #region 公开方法 构造方法 和属性

        public AlvovoConfig()
        {
            InitializeComponent();
            // Double buffering with all painting in WM_PAINT reduces flicker while the skinned
            // controls redraw; ResizeRedraw repaints the whole form on resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!this.DesignMode)
                {
                    // Adds the WS_EX_COMPOSITED extended style so child windows are painted
                    // together, double-buffered. It is skipped in the designer.
                    cp.ExStyle |= 0x02000000;
                }
                return cp;
            }
        }
        #endregion

        #region 窗体加载
        private void AlvovoConfig_Load(object sender, EventArgs e)
        {
            // Region clipping runs in Load, when Width and Height are final; the form uses 15 and
            // plContain uses 8 as the last RegionPath argument.
            this.Region = new Region(CommonClass.RegionPath(this.Width, this.Height, 15));
            plContain.Region = new Region(CommonClass.RegionPath(plContain.Width, plContain.Height, 8));
            this.ForeColor = Color.FromArgb(118, 120, 123);
            this.txtCmdName.BackColor = Color.FromArgb(75, 73, 72);
            this.txtCmdName.ForeColor = Color.FromArgb(118, 120, 123);
            this.txtPath.BackColor = Color.FromArgb(75, 73, 72);
            this.txtPath.ForeColor = Color.FromArgb(118, 120, 123);
            // Edit mode needs both a right-clicked slot and addConfig false; otherwise the fields
            // stay empty for a new file.
            if (lannerioStart.rightClickedSlot != null && addConfig == false)
            {
                // 加载配置文件的属性到页面
                this.txtCmdName.Text = lannerioStart.rightClickedSlot.Tag.ToString();
                lastName = this.txtCmdName.Text;
                // No separator is inserted before folderName, so configDataPath must end with one.
                // For example, "D:\cfg\" + "P1" + "\\" + "A" + ".xml" gives "D:\cfg\P1\A.xml".
                string path = lannerioStart.configDataPath + lannerioStart.hid.folderName + "\\" + this.txtCmdName.Text + ".xml";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(path);
                XmlNode xn = xmlDoc.SelectSingleNode("//Root");
                // If the file or the RelatedAppPath or IsLockApp attribute is missing, Load throws
                // here instead of showing the form.
                string appString = xn.Attributes["RelatedAppPath"].Value.ToString();
                this.txtPath.Text = appString;
                this.chkCopy.Visible = false;
                // Moves the lock checkbox down 30 pixels, from y 213 to 243, into the spot of the
                // hidden copy checkbox.
                this.chkLockConfig.Location = new Point(this.chkLockConfig.Location.X, this.chkLockConfig.Location.Y + 30);
                this.plContain.Visible = false;
                string lockStr = xn.Attributes["IsLockApp"].Value.ToString();
                // Only the exact string "1" counts as locked; any other value leaves the box
                // unchecked.
                if (lockStr == "1") this.chkLockConfig.Checked = true;
                else this.chkLockConfig.Checked = false;

            }
            LoadAllConfigName();
        }

        /// <summary>
        /// 加载所有的配置文件名称
        /// </summary>
        private void LoadAllConfigName()
        {
            // The listing is re-read every time the form loads, so the menu reflects the folder's
            // current files.
            fileList = lannerioStart.commonClass.GetConfigFile(lannerioStart.configDataPath + lannerioStart.hid.folderName);
            foreach (FileSystemInfo file in fileList)
            {
                string configName = Path.GetFileNameWithoutExtension(file.Name);
                // Skips the reserved files dataBase, DefaultConfig and globalConfig, and entries
                // that CommonClass.IsDri flags. dataBase is still reachable through the fixed
                // toolDefaultItem entry, which CopyFileToNew maps to dataBase.xml.
                if (configName != "dataBase" && configName != "DefaultConfig" && configName != "globalConfig" && !CommonClass.IsDri(file))
                {
                    item = new ToolStripMenuItem();
                    item.ForeColor = Color.White;
                    item.Size = new Size(117, 22);
                    item.Text = configName;
                    item.TextAlign = ContentAlignment.MiddleLeft;
                    this.contextMenu.Items.Add(item);
                }
            }
        }
        #endregion

        #region 依附窗体

        /// <summary>
        /// 更改配置文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSure_Click(object sender, EventArgs e)
        {
            // Sound 1 plays on confirm and sound 0 on cancel, only while CommonClass.IsVoiceOpen
            // is set.
            if (CommonClass.IsVoiceOpen) commonClass.PlaySound(1);
            // Checks run in order: name, path, then whether the file exists. Each failure shows a
            // message and returns, leaving the form open with its input.
            if (string.IsNullOrEmpty(txtCmdName.Text.Trim()))
            {
                QQMessageBox.Show(this, "请输入配置文件名称！", "提示", QQMessageBoxIcon.Info, QQMessageBoxButtons.OK);
                return;
            }
            if (string.IsNullOrEmpty(txtPath.Text.Trim()))
            {
                QQMessageBox.Show(this, "请选择关联的应用程序！", "提示", QQMessageBoxIcon.Info, QQMessageBoxButtons.OK);
                return;
            }
            if (!File.Exists(txtPath.Text.Trim()))
            {
                QQMessageBox.Show(this, "关联的应用程序不存在！", "提示", QQMessageBoxIcon.Info, QQMessageBoxButtons.OK);
                return;
            }
            // The exe's icon is stored in the RelatedPic attribute as Base64 PNG text, so it
            // survives in XML without binary data.
            Icon processIcon = CommonClass.GetFileIcon(txtPath.Text.Trim());
            Image processPic = processIcon.ToBitmap();
            MemoryStream ms = new MemoryStream();
            byte[] arr = null;
            processPic.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            arr = ms.ToArray();
            string processStr = Convert.ToBase64String(arr);

            //保存文件到xml中
            string fileName = txtCmdName.Text.Trim() + ".xml";
            string processXmlPath = lannerioStart.configDataPath + lannerioStart.hid.folderName + "\\" + fileName;
            if (addConfig)
            {

                // When adding, any existing file with this name blocks the save, including one
                // that differs only in case on a case-insensitive file system.
                if (File.Exists(processXmlPath))
                {
                    QQMessageBox.Show(this, "已存在相同名称的文件，请重新命名！", "提示", QQMessageBoxIcon.Info, QQMessageBoxButtons.OK);
                    return;
                }

                if (chkCopy.Checked == false)
                {
                    //新建一个配置文件
                    string lockStatus = chkLockConfig.Checked == true ? "1" : "0";
                    XmlDocument xmlDoc = new XmlDocument();
                    StringBuilder sbXml = new StringBuilder();
                    sbXml.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
                    // The path and app name pass through SecurityElement.Escape because they are
                    // concatenated into attribute text. The Base64 string needs no escaping, since
                    // it uses only letters, digits, '+', '/' and '='.
                    sbXml.Append("<Root IsLockApp=\"" + lockStatus + "\" RelatedAppPath=\"" + SecurityElement.Escape(txtPath.Text.Trim()) + "\" RelatedApp=\"" + SecurityElement.Escape(Path.GetFileNameWithoutExtension(txtPath.Text.Trim()))
                                + "\" RelatedPic=\"" + processStr + "\">");
                    // A new file starts with empty CmdDatabase and GCmd sections.
                    sbXml.Append("<CmdDatabase>");
                    sbXml.Append("</CmdDatabase>");
                    sbXml.Append("<GCmd>");
                    sbXml.Append("</GCmd>");
                    sbXml.Append("</Root>");
                    xmlDoc.LoadXml(sbXml.ToString());
                    xmlDoc.Save(processXmlPath);
                }
                else
                {
                    //复制文件到新建
                    CopyFileToNew(processStr);
                }
            }
            else
            {
                if (File.Exists(processXmlPath))
                {
                    // In edit mode a name clash is allowed only when the text equals lastName. The
                    // comparison uses the untrimmed text, while the path uses the trimmed name.
                    if (txtCmdName.Text != lastName)
                    {
                        QQMessageBox.Show(this, "已存在相同名称的文件，请重新命名！", "提示", QQMessageBoxIcon.Info, QQMessageBoxButtons.OK);
                        return;
                    }
                }
                // chkCopy is hidden in edit mode and starts unchecked, so editing takes this
                // branch.
                if (chkCopy.Checked == false)
                {
                    //修改原有配置文件
                    string lockStatus = chkLockConfig.Checked == true ? "1" : "0";
                    // The edit is saved under the old name taken from the slot's Tag, then moved
                    // to the path built from the new name.
                    string xmlPath = lannerioStart.configDataPath + lannerioStart.hid.folderName + "\\" + lannerioStart.rightClickedSlot.Tag.ToString() + ".xml";
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(xmlPath);
                    XmlNode xn = xmlDoc.SelectSingleNode("//Root");
                    xn.Attributes["RelatedAppPath"].Value = txtPath.Text.Trim();
                    xn.Attributes["RelatedApp"].Value = Path.GetFileNameWithoutExtension(txtPath.Text.Trim());
                    xn.Attributes["RelatedPic"].Value = processStr;
                    xn.Attributes["IsLockApp"].Value = lockStatus;
                    xmlDoc.Save(xmlPath);
                    //重新命名配置文件
                    File.Move(xmlPath, processXmlPath);
                }
            }
            // The caller reads these fields after ShowDialog returns OK.
            lannerioStart.nowImage = processPic;

            lannerioStart.nowConfigName = txtCmdName.Text.Trim();
            lannerioStart.relateApp = Path.GetFileNameWithoutExtension(txtPath.Text.Trim());
            lannerioStart.isLock = chkLockConfig.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 复制一个配置文件到新文件
        /// </summary>
        /// <param name="processPic">关联程序图标的Base64字符串</param>
        private void CopyFileToNew(string processPic)
        {
            string xmlPath = string.Empty;
            string newFilePath = string.Empty;
            // The target name comes from the same trimmed text btnSure_Click has already checked
            // for a clash, so File.Copy does not meet an existing target from that check.
            newFilePath = lannerioStart.configDataPath + lannerioStart.hid.folderName + "\\" + txtCmdName.Text.Trim() + ".xml";
            // The fixed label text selects the dataBase.xml template; any other label text is
            // taken as the name of a config file in the same folder.
            if (lbtext.Text == "默认配置文件")
            {
                xmlPath = lannerioStart.configDataPath + lannerioStart.hid.folderName + "\\" + "dataBase.xml";
            }
            else
            {
                xmlPath = lannerioStart.configDataPath + lannerioStart.hid.folderName + "\\" + lbtext.Text.Trim() + ".xml";
            }
            if (!File.Exists(xmlPath)) return;
            File.Copy(xmlPath, newFilePath);
            string lockStatus = chkLockConfig.Checked == true ? "1" : "0";
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(newFilePath);
            XmlNode xn = xdoc.SelectSingleNode("//Root");
            if (lbtext.Text == "默认配置文件")
            {
                // SetAttribute creates attributes that the template may lack. The other branch
                // assigns through Attributes[...], which needs each attribute to exist already.
                XmlElement xe = (XmlElement)xn;
                xe.SetAttribute("RelatedAppPath", txtPath.Text.Trim());
                xe.SetAttribute("RelatedApp", Path.GetFileNameWithoutExtension(txtPath.Text.Trim()));
                xe.SetAttribute("RelatedPic", processPic);
                xe.SetAttribute("IsLockApp", lockStatus);
            }
            else
            {
                xn.Attributes["RelatedAppPath"].Value = txtPath.Text.Trim();
                xn.Attributes["RelatedApp"].Value = Path.GetFileNameWithoutExtension(txtPath.Text.Trim());
                xn.Attributes["RelatedPic"].Value = processPic;
                xn.Attributes["IsLockApp"].Value = lockStatus;
            }

            xdoc.Save(newFilePath);
        }

        /// <summary>
        /// 取消修改配置文件按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen) commonClass.PlaySound(0);
            Close();
        }

        /// <summary>
        /// 取消操作按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_close_Click(object sender, EventArgs e)
        {
            // Closes without a sound and without setting DialogResult, so a ShowDialog caller
            // receives Cancel.
            Close();
        }
        private void btnDrop_Click(object sender, EventArgs e)
        {
            // The offset is relative to btnDrop, which sits at x 89 inside plContain. So -90
            // aligns the menu roughly with plContain's left edge, and 16 places it just below the
            // 15-pixel button.
            contextMenu.Show(btnDrop, new Point(-90, 16));
        }
        #endregion

        #region TXT选择应用程序

        /// <summary>
        /// 打开关联的程序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "可执行文件 (*.exe)|*.exe|所有文件|*.*";
            dlg.Title = "打开";
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                appPath = dlg.FileName;

                // A file without an extension yields an empty string, which also fails the check
                // below.
                string appExt = Path.GetExtension(appPath);
                string[] exts = { ".exe" };                             //只允许exe类型的应用程序
                processStr = Path.GetFileNameWithoutExtension(appPath);      //获取关联进程的名称
                // Extensions are compared in lower case, so ".EXE" is accepted too.
                if (!exts.Contains(appExt.ToLower()))
                {
                    MessageBox.Show("仅能打开exe格式的文件！");
                    return;
                }
                FileInfo fileInfo = new FileInfo(dlg.FileName);
                // The text box is filled only after the extension check passes, so a rejected file
                // leaves the previous path in place.
                this.txtPath.Text = dlg.FileName;


            }
        }

        /// <summary>
        /// 移动窗体使用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlvovoConfig_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture is released first so the system-command message sent next can take
            // over the drag of this borderless form.
            ReleaseCapture();
            SendMessage(this.Handle,//handle to window
                    0x112,//message
                    0xF011,//system command
                    0);
        }
        #endregion

        #region 复制现有配置
        private void chkCopy_CheckedChanged(object sender, EventArgs e)
        {
            // The source picker is usable only while copying is checked, which keeps lbtext at its
            // default unless the user opts in.
            if (this.chkCopy.Checked) this.plContain.Enabled = true;
            else this.plContain.Enabled = false;
        }
        #endregion

        private void chkLockConfig_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void contextMenu_Click(object sender, EventArgs e)
        {
            // Copies the text of whichever item is highlighted when the menu is clicked. If none
            // is selected, lbtext keeps its value. Picking toolDefaultItem restores the default
            // label, which CopyFileToNew maps to dataBase.xml.
            for (int i = 0; i < this.contextMenu.Items.Count; i++)
            {
                if (contextMenu.Items[i].Selected)
                {
                    lbtext.Text=contextMenu.Items[i].Text.Trim();
                }
            }
        }

    }
}
