/*
 * Edits a command of type 5 that either opens a local file, folder or shortcut target, or opens an
 * internet address, while hosted inside an AlvovoCommandEdit form. On load it finds the parent
 * form and the LannerioStart window, and when an existing type-5 command is being edited it fills
 * the fields from the stored entry. The confirm handler checks the name, path or address, writes
 * the type and name to the owning window, then calls SaveData. SaveData builds a one-item
 * CmdWholeEntity, sends an 8-byte HID report when gNumber is nonzero, and writes the command to
 * the XML file and the in-memory lists. The radio handler switches which input group is enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ControlExs;
using GenericHid;
using HIDClass.Entity;
using System.Xml;
using IWshRuntimeLibrary;
namespace Alvovo.AlvovoChild
{
    public partial class AlvovoShortcuts : System.Windows.Forms.UserControl
    {
        public AlvovoShortcuts()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer makes the control draw itself
            // off-screen during WM_PAINT only, which reduces flicker when it redraws.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);

            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);

            // 双缓冲


            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);

            // 重画大小

            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// Stays null until the Load handler runs; the button handlers and SaveData dereference it
        /// and lannerioStart, so they depend on Load having run first.
        /// </summary>
        private AlvovoCommandEdit alvovoCmdEdit = null;
        private LannerioStart lannerioStart = null;
        private CommonClass commonClass = new CommonClass();
        private XmlDocument xmldoc = new XmlDocument();
        /// <summary>
        /// The stored command being edited. It is set by LoadContent, or looked up in SaveData, and
        /// serves as the key for UpdateCmdData and for replacing the entry in the lists.
        /// </summary>
        private CmdWholeEntity oldEntity = null;
        private string selectPath = string.Empty;
        private string internetPath = string.Empty;

        /// <summary>
        /// Outside the designer this ORs in 0x2000000, the Win32 WS_EX_COMPOSITED style, so the
        /// window and its children are painted together through double buffering.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                if (!this.DesignMode)
                    cp.ExStyle |= 0x2000000;

                return cp;
            }

        }


        private void AlvovoShortcuts_Load(object sender, EventArgs e)
        {
            this.txtCmdName.BackColor = Color.FromArgb(83, 78, 78);
            this.txtCmdName.ForeColor = Color.FromArgb(118, 120, 123);
            this.txtPath.BackColor = Color.FromArgb(83, 78, 78);
            this.txtPath.ForeColor = Color.FromArgb(118, 120, 123);
            txtAddress.BackColor = Color.FromArgb(83, 78, 78);
            txtAddress.ForeColor = Color.FromArgb(118, 120, 123);
            this.ForeColor = Color.FromArgb(118, 120, 123);
            
            // The cast requires the control to sit on an AlvovoCommandEdit. In mode 0 that form's
            // Owner is the LannerioStart; in any other mode the LannerioStart is three Owner links
            // up.
            alvovoCmdEdit = (AlvovoCommandEdit)this.ParentForm;
            if (alvovoCmdEdit.opEntity.OperateMode == 0)
                lannerioStart = (LannerioStart)alvovoCmdEdit.Owner;
            else
                lannerioStart = (LannerioStart)alvovoCmdEdit.Owner.Owner.Owner;
            // Fields are preloaded only when editing (OperateType 1) a command that is already
            // type 5. A new command starts empty, with chkWayOne checked from the designer.
            if (alvovoCmdEdit.opEntity.OperateType == 1)
            {
                if (alvovoCmdEdit.cmdEntity.cmdType == 5)
                {
                    LoadContent();
                }
            }
        }

        /// <summary>
        /// 加载详细信息
        /// </summary>
        private void LoadContent()
        {
            // The stored command must match on name, mode, type and gNumber together.
            oldEntity = lannerioStart.liCmdWholeEntity.Find
                (var => var.cmdName == alvovoCmdEdit.cmdEntity.cmdName && var.mode == alvovoCmdEdit.opEntity.OperateMode && var.cmdType == alvovoCmdEdit.cmdEntity.cmdType && var.gNumber == alvovoCmdEdit.opEntity.OperateGNumber);
            // Every pass reads CmdContent[0], so the loop gives the same result as reading the
            // first item once. An empty CmdContent leaves the fields untouched.
            foreach (CmdContentEntity entity in oldEntity.CmdContent)
            {
                txtCmdName.Text = oldEntity.cmdName;
                // An EventStatus of 1 means a file and any other value means a folder, matching
                // what GetCmdEntity writes (0 for a folder, 1 for a file).
                isFolder.Checked = oldEntity.CmdContent[0].EventStatus == 1?false:true;
                // A KeyValue of 1 selects way one and 2 selects way two. For any other value both
                // radios end up unchecked, and the content goes to txtAddress.
                chkWayOne.Checked = oldEntity.CmdContent[0].KeyValue == 1 ? true : false;
                chkWayTwo.Checked = oldEntity.CmdContent[0].KeyValue == 2 ? true : false;
                if(chkWayOne.Checked)
                    txtPath.Text = oldEntity.CmdContent[0].Content;
                else
                    txtAddress.Text = oldEntity.CmdContent[0].Content;

            }
        }


        private void btnSure_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen) commonClass.PlaySound(1);
            // The name is checked after trimming, so a name of only spaces counts as empty.
            if (txtCmdName.Text.Trim() == "")
            {
                QQMessageBox.Show(this.alvovoCmdEdit, "请输入命令名称！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.AcceptButton1);
            }
            else
            {
                // Duplicate names are rejected only in mode 0 and only when adding (OperateType
                // 0). An edit may therefore keep its own name.
                if (alvovoCmdEdit.opEntity.OperateMode == 0)
                {
                    CmdWholeEntity cmd = lannerioStart.liCmdWholeEntity.Find
                        (var => var.cmdName == txtCmdName.Text.Trim() && var.mode == 0 && var.cmdType == 5);
                    if (cmd != null && alvovoCmdEdit.opEntity.OperateType == 0)
                    {
                        QQMessageBox.Show(this.alvovoCmdEdit, "该命令名称在命令库已存在！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.AcceptButton1);
                        return;
                    }
                }
                if (chkWayOne.Checked)
                {
                    if (string.IsNullOrEmpty(this.txtPath.Text))
                    {
                        QQMessageBox.Show(this.alvovoCmdEdit, "选择的文件或文件夹不能为空！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.AcceptButton1);
                        return;
                    }
                    else
                    {
                        // With the folder box checked, the path must be an existing directory.
                        // Otherwise a string that IsUrl accepts passes, and any other string must
                        // be an existing file.
                        if (isFolder.Checked)
                        {
                            if (!System.IO.Directory.Exists(txtPath.Text))
                            {
                                QQMessageBox.Show(this.alvovoCmdEdit, "选择的文件夹不存在！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.AcceptButton1);
                                return;
                            }
                        }
                        else
                        {
                            if (!CommonClass.IsUrl(txtPath.Text))
                            {
                                if (!System.IO.File.Exists(txtPath.Text))
                                {
                                    QQMessageBox.Show(this.alvovoCmdEdit, "该文件或文件夹不存在！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.AcceptButton1);
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    string newStr=txtAddress.Text;
                    if(string.IsNullOrEmpty(newStr))
                    {
                        QQMessageBox.Show(this.alvovoCmdEdit, "输入的网址不能为空！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.AcceptButton1);
                        return;
                    }
                    if(!txtAddress.Text.StartsWith("http://"))
                    {
                        newStr="http://"+txtAddress.Text;
                    }
                    if (!CommonClass.IsUrl(newStr))
                    {
                        QQMessageBox.Show(this.alvovoCmdEdit, "非合法的URL地址请重新输入！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.AcceptButton1);
                        return;
                    }
                }
                // In mode 0 the result goes to the LannerioStart's cmdType. In other modes it is
                // written to the owning AlvovoLeftChild only when gNumber is 6 or less.
                if (alvovoCmdEdit.opEntity.OperateMode == 0)
                {
                    lannerioStart.cmdType.cmdType = 5;
                    lannerioStart.cmdType.cmdName = this.txtCmdName.Text.Trim();
                }
                else
                {
                    if (alvovoCmdEdit.opEntity.OperateGNumber <= 6)
                    {
                        AlvovoLeftChild alvovoLeftChild = (AlvovoLeftChild)alvovoCmdEdit.Owner;
                        alvovoLeftChild.cmdType.cmdType = 5;
                        alvovoLeftChild.cmdType.cmdName = this.txtCmdName.Text.Trim();
                    }
                }
                // Saving happens before DialogResult is set to OK and the form is closed, so the
                // caller sees OK only after the lists have been updated.
                SaveData();
                alvovoCmdEdit.DialogResult = DialogResult.OK;
                alvovoCmdEdit.Close();
            }
        }


        private void SaveData()
        {
            // Builds the file path from configDataPath, then the device folder name, a backslash,
            // and the picEx tag with ".xml".
            string path = this.lannerioStart.configDataPath + lannerioStart.hid.folderName + "\\" + this.lannerioStart.picEx.Tag.ToString() + ".xml";
            CmdWholeEntity CmdWhole = new CmdWholeEntity();
            List<CmdContentEntity> lstCmdCnt = new List<CmdContentEntity>();
            CmdWhole.mode = alvovoCmdEdit.opEntity.OperateMode;
            CmdWhole.cmdType = 5;
            CmdWhole.cmdName = this.txtCmdName.Text.Trim();
            CmdWhole.gNumber = alvovoCmdEdit.opEntity.OperateGNumber;
            lstCmdCnt.Add(GetCmdEntity());

            CmdWhole.CmdContent = lstCmdCnt;
            // A gNumber of 0 sends no HID report. Only the file and list updates below apply.
            if (CmdWhole.gNumber != 0)
            {
                HIDCommonClass hid = this.lannerioStart.hid;
                byte[] tempByte = null;
                // The FL8000 family uses sub-command 0x0E with byte 3 set to gNumber - 1. Other
                // devices use 0x0D with byte 3 set to (mode << 6) + gNumber. For example, mode 1
                // with gNumber 3 gives 64 + 3 = 67 (0x43), while an FL8000 with gNumber 3 gives
                // 0x02.
                if (hid.folderName == "FL8000S" || hid.folderName == "FL8000" || hid.folderName == "FL8000U" || hid.folderName == "FL8000X")
                {
                    tempByte = new byte[8] { 0X06, 0X0E, 0X05, (byte)(CmdWhole.gNumber - 1), 0X00, 0X00, 0X00, 0X00 };
                }
                else
                {
                    tempByte = new byte[8] { 0X06, 0X0D, 0X05, (byte)((CmdWhole.mode << 6) + CmdWhole.gNumber), 0X00, 0X00, 0X00, 0X00 };
                }
                hid.SetDataOut(tempByte);
            }
            // If the XML file does not exist, nothing is stored and the lists are unchanged, even
            // though the HID report may already have been sent.
            if (File.Exists(path))
            {
                // Adding: the command is inserted into the file and appended to liCmdWholeEntity.
                // In a non-zero mode it is also appended to the device's liGCmdWholeEntity.
                if (alvovoCmdEdit.opEntity.OperateType == 0)
                {
                    commonClass.InsertCmdData(CmdWhole, this.lannerioStart.picEx.Tag.ToString() + ".xml", lannerioStart.hid.folderName);
                    lannerioStart.liCmdWholeEntity.Add(CmdWhole);
                    if (alvovoCmdEdit.opEntity.OperateMode != 0)
                        lannerioStart.hid.liGCmdWholeEntity.Add(CmdWhole);
                }
                else
                {
                    // When the edited command was of another type, LoadContent never ran, so the
                    // old entry is looked up here. The type-5 command then replaces it.
                    if (oldEntity == null && alvovoCmdEdit.cmdEntity.cmdType != 5)
                    {
                        this.oldEntity = lannerioStart.liCmdWholeEntity.Find
                            (var => var.cmdName == alvovoCmdEdit.cmdEntity.cmdName && var.mode == alvovoCmdEdit.opEntity.OperateMode && var.cmdType == alvovoCmdEdit.cmdEntity.cmdType && var.gNumber == alvovoCmdEdit.opEntity.OperateGNumber);
                    }
                    commonClass.UpdateCmdData(oldEntity, CmdWhole, this.lannerioStart.picEx.Tag.ToString(), lannerioStart.hid.folderName);
                    // The new entity is inserted at the old one's index before the old one is
                    // removed, so the command keeps its position in the list.
                    int cmdIndex = lannerioStart.liCmdWholeEntity.FindIndex(var => var == oldEntity);
                    lannerioStart.liCmdWholeEntity.Insert(cmdIndex, CmdWhole);
                    lannerioStart.liCmdWholeEntity.Remove(oldEntity);
                    if (alvovoCmdEdit.opEntity.OperateMode != 0)
                    {
                        // The device list is matched on mode and gNumber. Inserting at that index
                        // pushes the matched entry to index + 1, which RemoveAt then drops.
                        cmdIndex = lannerioStart.hid.liGCmdWholeEntity.FindIndex(var => var.mode == oldEntity.mode && var.gNumber == oldEntity.gNumber);
                        lannerioStart.hid.liGCmdWholeEntity.Insert(cmdIndex, CmdWhole);
                        lannerioStart.hid.liGCmdWholeEntity.RemoveAt(cmdIndex + 1);
                    }
                }
            }
        }

        /// <summary>
        /// 获取命令实体
        /// </summary>
        /// <returns></returns>
        private CmdContentEntity GetCmdEntity()
        {
            // ID, CmdID, CmdDetail and StatusFlag are fixed values for this command type. Mode,
            // operate type and gNumber come from the hosting form.
            CmdContentEntity cmdCnt = new CmdContentEntity();
            cmdCnt.ID = 6;
            cmdCnt.CmdID = 4;
            cmdCnt.CmdDetail = 5;
            cmdCnt.Mode = alvovoCmdEdit.opEntity.OperateMode;
            cmdCnt.CmdName = this.txtCmdName.Text.Trim();
            cmdCnt.OperteType = alvovoCmdEdit.opEntity.OperateType;
            cmdCnt.StatusFlag = 2;
            cmdCnt.Gnumber = alvovoCmdEdit.opEntity.OperateGNumber;
            if (chkWayOne.Checked)
            {
                cmdCnt.Content = txtPath.Text.Trim();
                cmdCnt.KeyValue = 1;
            }
            else
            {
                cmdCnt.Content = txtAddress.Text.Trim();
                cmdCnt.KeyValue = 2;
            }
                
            // The folder flag is saved even for way two; there isFolder is only disabled and keeps
            // its last checked state.
            if (this.isFolder.Checked)
                cmdCnt.EventStatus = 0;
            else
                cmdCnt.EventStatus = 1;
            cmdCnt.EventNumber = 0;
            cmdCnt.EventTime = 0;
            return cmdCnt;
        }

        /// <summary>
        /// Closes the top-level form without setting DialogResult, so nothing is saved.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen) commonClass.PlaySound(0);
            AlvovoCommandEdit parentForm = (AlvovoCommandEdit)this.TopLevelControl;
            parentForm.Close();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (!isFolder.Checked)
            {
                OpenFileDialog dialog = new OpenFileDialog();

                // The first filter entry lists both *.lnk and *.exe. Turning DereferenceLinks off
                // makes FileName the .lnk file itself, which the code below resolves through
                // WshShell.
                dialog.Filter = "可执行文件 (*.exe)|*.lnk;*.exe|所有文件|*.*";

                dialog.Title = "打开";

                dialog.RestoreDirectory = true;
                
                dialog.DereferenceLinks= false;
                
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string path = dialog.FileName;
                    if(path.Equals(""))
                    {
                        QQMessageBox.Show(alvovoCmdEdit, "路径不能为空！", "操作提示", QQMessageBoxIcon.Warning, QQMessageBoxButtons.AcceptButton1);
                        return;
                    }
                    else if (!File.Exists(path))
                    {
                        QQMessageBox.Show(alvovoCmdEdit, "指定文件不存在！", "操作提示", QQMessageBoxIcon.Warning, QQMessageBoxButtons.AcceptButton1);
                        return;
                    }
                    else
                    {
                        WshShell shell = new WshShell();
                        // The extension checks are case-sensitive: ".LNK" or ".URL" falls to the
                        // last branch, and the file path is stored as is.
                        if (Path.GetExtension(path) == ".url")
                        {
                            IWshURLShortcut link = shell.CreateShortcut(path) as IWshURLShortcut;
                            this.txtPath.Text = link.TargetPath;
                        }
                        else if (Path.GetExtension(path) == ".lnk")
                        {
                            IWshShortcut link = (IWshShortcut)shell.CreateShortcut(path);
                            this.txtPath.Text = link.TargetPath;
                            // The empty target has already been written to txtPath when this
                            // warning appears.
                            if (string.IsNullOrEmpty(link.TargetPath))
                                QQMessageBox.Show(alvovoCmdEdit, "不是合法的快捷方式！", "操作提示", QQMessageBoxIcon.Warning, QQMessageBoxButtons.AcceptButton1);
                            else
                            { }
                        }
                        else
                        {
                            this.txtPath.Text = path;
                        }
                    }
                }
            }
            else
            {
                // In folder mode a folder browser opens at C:\, and the chosen folder goes into
                // txtPath.
                FolderBrowserDialog fb = new FolderBrowserDialog();
                fb.RootFolder = System.Environment.SpecialFolder.Desktop;
                fb.SelectedPath = "C:\\";
                fb.ShowNewFolderButton = true;
                fb.Description = "请选择打开的文件夹";
                if (fb.ShowDialog() == DialogResult.OK)
                {
                    this.txtPath.Text = fb.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Only chkWayOne is wired to this handler. Because both radios share a container, checking
        /// chkWayTwo unchecks chkWayOne, which also fires this handler and enables txtAddress.
        /// </summary>
        private void chkWayOne_CheckedChanged(object sender, EventArgs e)
        {
             if (chkWayOne.Checked)
             {
                 this.txtPath.Enabled = true;
                 this.btnOpen.Enabled = true;
                 this.isFolder.Enabled = true;
                 this.txtAddress.Enabled = false;
             }
             else
             {
                 this.txtPath.Enabled = false;
                 this.btnOpen.Enabled = false;
                 this.isFolder.Enabled = false;
                 this.txtAddress.Enabled = true;
             }
        }
    }
}
