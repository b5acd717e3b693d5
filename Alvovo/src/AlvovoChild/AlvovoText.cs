using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ControlExs;
using GenericHid;
using HIDClass.Entity;

namespace Alvovo.AlvovoChild
{
    /// <summary>
    /// 文本配置
    /// </summary>
    public partial class AlvovoText : UserControl
    {
        private AlvovoCommandEdit alvovoCmdEdit = null;//其所在的父窗口（指令编辑窗口）
        private LannerioStart lannerioStart = null;//主窗口
        private CommonClass commonClass = new CommonClass();//公共类
        private CmdWholeEntity oldEntity = null;//原来的实体对象
        //修改之前的命令名称
        private string lastName = string.Empty;

        /// <summary>
        /// AllPaintingInWmPaint takes effect only together with UserPaint, so these two flags must
        /// stay set together.
        /// </summary>
        public AlvovoText()
        {
            InitializeComponent();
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
                    cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void AlvovoText_Load(object sender, EventArgs e)
        {
            this.txtCmdName.BackColor = Color.FromArgb(83, 78, 78);
            this.txtCmdName.ForeColor = Color.FromArgb(118, 120, 123);
            this.txtContent.BackColor = Color.FromArgb(70, 67, 66);
            this.txtContent.ForeColor = Color.FromArgb(118, 120, 123);
            this.ForeColor = Color.FromArgb(118, 120, 123);

            // Mode 0 is opened directly from the start window, and other modes sit three owners
            // deep. Either cast throws if the owner chain differs.
            alvovoCmdEdit = (AlvovoCommandEdit)this.ParentForm;
            if (alvovoCmdEdit.opEntity.OperateMode == 0)
                lannerioStart = (LannerioStart)alvovoCmdEdit.Owner;//设置
            else
                lannerioStart = (LannerioStart)alvovoCmdEdit.Owner.Owner.Owner;//G键(查找主窗口)
            //判断是修改还是新建
            if (alvovoCmdEdit.opEntity.OperateType == 1)
            {
                // Only a command that is already of text type 2 is loaded. Editing another type
                // opens the boxes empty.
                if (alvovoCmdEdit.cmdEntity.cmdType == 2)
                {
                    LoadContent();
                }
            }
            // This is read after LoadContent, so lastName holds the loaded name when editing a
            // text command and is empty otherwise.
            lastName = txtCmdName.Text.Trim();
        }

        /// <summary>
        /// 加载文本
        /// </summary>
        private void LoadContent()
        {
            oldEntity = lannerioStart.liCmdWholeEntity.Find(var => var.cmdName == alvovoCmdEdit.cmdEntity.cmdName && var.mode == alvovoCmdEdit.opEntity.OperateMode
                && var.cmdType == alvovoCmdEdit.cmdEntity.cmdType && var.gNumber == alvovoCmdEdit.opEntity.OperateGNumber);
            // With no match, both boxes stay empty and oldEntity stays null.
            if (oldEntity == null)
                return;
            txtCmdName.Text = oldEntity.cmdName;
            // Only the first content item is read. SaveData always stores exactly one.
            txtContent.Text = oldEntity.CmdContent[0].Content;
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen) commonClass.PlaySound(1);
            if (txtCmdName.Text.Trim() == "")
            {
                QQMessageBox.Show(this.alvovoCmdEdit, "请输入命令名称！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.AcceptButton1);
                return;
            }
            // A match passes only when its name equals lastName, which happens when an edit keeps
            // the loaded name. When adding, lastName is empty, so any existing trimmed name is
            // rejected.
            if (alvovoCmdEdit.opEntity.OperateMode == 0)
            {
                CmdWholeEntity cmd = lannerioStart.liCmdWholeEntity.Find
                    (var => var.cmdName == txtCmdName.Text.Trim() && var.mode == 0 && var.cmdType == 2);
                //修改时可保留原来的名称
                if (cmd != null && cmd.cmdName != lastName)
                {
                    QQMessageBox.Show(this.alvovoCmdEdit, "该命令名称在命令库已存在！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.AcceptButton1);
                    return;
                }
            }
            // Content is checked and stored untrimmed, so text made only of spaces or line breaks
            // passes.
            if (string.IsNullOrEmpty(txtContent.Text))
            {
                QQMessageBox.Show(this.alvovoCmdEdit, "输入的文本内容不能为空！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.AcceptButton1);
                return;
            }
            if (alvovoCmdEdit.opEntity.OperateMode == 0)
            {
                lannerioStart.cmdType.cmdType = 2;
                lannerioStart.cmdType.cmdName = this.txtCmdName.Text.Trim();
            }
            else
            {
                if (alvovoCmdEdit.opEntity.OperateGNumber <= 6)
                {
                    AlvovoLeftChild alvovoLeftChild = (AlvovoLeftChild)alvovoCmdEdit.Owner;
                    alvovoLeftChild.cmdType.cmdType = 2;
                    alvovoLeftChild.cmdType.cmdName = this.txtCmdName.Text.Trim();
                }
            }
            SaveData();
            alvovoCmdEdit.DialogResult = DialogResult.OK;
            alvovoCmdEdit.Close();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {
            string path = lannerioStart.configDataPath + lannerioStart.hid.folderName + "\\" + lannerioStart.picEx.Tag.ToString() + ".xml";
            CmdWholeEntity wholeEntity = new CmdWholeEntity();
            List<CmdContentEntity> cmdContentEntityList = new List<CmdContentEntity>();
            wholeEntity.mode = alvovoCmdEdit.opEntity.OperateMode;
            wholeEntity.cmdType = 2;
            wholeEntity.cmdName = txtCmdName.Text.Trim();
            wholeEntity.gNumber = alvovoCmdEdit.opEntity.OperateGNumber;
            cmdContentEntityList.Add(GetCmdEntity());
            wholeEntity.CmdContent = cmdContentEntityList;
            //设置为G命令
            if (wholeEntity.gNumber != 0)
            {
                HIDCommonClass hid = lannerioStart.hid;
                byte[] cmd = null;
                if (hid.folderName == "FL8000S" || hid.folderName == "FL8000" || hid.folderName == "FL8000U" || hid.folderName == "FL8000X")
                {
                    // The button number is zero-based with no mode bits, so gNumber 1 is sent as
                    // 0x00. The third byte, 0x02, matches cmdType 2.
                    cmd = new byte[8] { 0x06, 0x0E, 0x02, (byte)(wholeEntity.gNumber - 1), 0x00, 0x00, 0x00, 0x00 };
                }
                else
                {
                    // The mode goes in the top two bits and the button number in the low six. For
                    // example, mode 1 and gNumber 3 give 67 (0x43). The byte cast keeps only the
                    // low 8 bits.
                    cmd = new byte[8] { 0x06, 0x0D, 0x02, (byte)((wholeEntity.mode << 6) + wholeEntity.gNumber), 0x00, 0x00, 0x00, 0x00 };
                }
                hid.SetDataOut(cmd);
            }
            //更新数据库列表
            if (File.Exists(path))
            {
                if (alvovoCmdEdit.opEntity.OperateType == 0)//添加
                {
                    commonClass.InsertCmdData(wholeEntity, lannerioStart.picEx.Tag.ToString() + ".xml", lannerioStart.hid.folderName);
                    lannerioStart.liCmdWholeEntity.Add(wholeEntity);
                    if (alvovoCmdEdit.opEntity.OperateMode != 0)
                        lannerioStart.hid.liGCmdWholeEntity.Add(wholeEntity);
                }
                else//编辑
                {
                    // Converting another command type into text leaves oldEntity null after load,
                    // so it is looked up here with the old type.
                    if (oldEntity == null && alvovoCmdEdit.cmdEntity.cmdType != 2)
                        oldEntity = lannerioStart.liCmdWholeEntity.Find(var => var.cmdName == alvovoCmdEdit.cmdEntity.cmdName && var.mode == alvovoCmdEdit.opEntity.OperateMode
                            && var.cmdType == alvovoCmdEdit.cmdEntity.cmdType && var.gNumber == alvovoCmdEdit.opEntity.OperateGNumber);
                    commonClass.UpdateCmdData(oldEntity, wholeEntity, lannerioStart.picEx.Tag.ToString(), lannerioStart.hid.folderName);
                    int index = lannerioStart.liCmdWholeEntity.FindIndex(var => var == oldEntity);
                    // Inserting first puts the new entry at the old one's position. FindIndex
                    // returns -1 if oldEntity is not in the list, and Insert then throws.
                    lannerioStart.liCmdWholeEntity.Insert(index, wholeEntity);
                    lannerioStart.liCmdWholeEntity.Remove(oldEntity);
                    if (alvovoCmdEdit.opEntity.OperateMode != 0)
                    {
                        // The match is by mode and gNumber. After the insert, the old entry sits
                        // at index + 1, which is the slot removed next.
                        index = lannerioStart.hid.liGCmdWholeEntity.FindIndex(var => var.mode == oldEntity.mode && var.gNumber == oldEntity.gNumber);
                        lannerioStart.hid.liGCmdWholeEntity.Insert(index, wholeEntity);
                        lannerioStart.hid.liGCmdWholeEntity.RemoveAt(index + 1);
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
            CmdContentEntity cmdCnt = new CmdContentEntity();
            cmdCnt.ID = 6;
            cmdCnt.CmdID = 4;
            cmdCnt.CmdDetail = 2;
            cmdCnt.Mode = alvovoCmdEdit.opEntity.OperateMode;
            cmdCnt.CmdName = this.txtCmdName.Text.Trim();
            cmdCnt.OperteType = alvovoCmdEdit.opEntity.OperateType;
            cmdCnt.StatusFlag = 2;
            cmdCnt.Gnumber = alvovoCmdEdit.opEntity.OperateGNumber;
            cmdCnt.KeyValue = 0;
            cmdCnt.Content = this.txtContent.Text;
            cmdCnt.EventStatus = 0;
            cmdCnt.EventNumber = 0;
            cmdCnt.EventTime = 0;
            return cmdCnt;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen) commonClass.PlaySound(0);
            AlvovoCommandEdit frm = (AlvovoCommandEdit)TopLevelControl;
            frm.Close();
        }
    }
}
