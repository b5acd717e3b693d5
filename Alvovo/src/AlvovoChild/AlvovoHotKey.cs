/*
 * Lets the user pick one hotkey command from radio buttons: each button's Tag holds a numeric key
 * value and its Text holds a display name followed by the shortcut in parentheses. On Load the
 * control finds its hosting AlvovoCommandEdit form and reaches the main window through the owner
 * chain. In edit mode for command type 6 it then checks the button matching the saved command.
 * Confirming writes the choice into the caller's cmdType, builds a command entity, sends an 8-byte
 * report through the HID object when a G number is set, and adds or replaces the entry in the XML
 * file and the in-memory lists. Load must run before either button is clicked, because it sets the
 * fields the handlers use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using HIDClass;
using Alvovo;
using ControlExs;

namespace Alvovo.AlvovoChild
{
    /// <summary>
    /// 热键配置
    /// </summary>
    public partial class AlvovoHotKey : UserControl
    {
        /// <summary>
        /// Assigned in AlvovoHotKey_Load from ParentForm, so it stays null until the control has
        /// loaded.
        /// </summary>
        AlvovoCommandEdit alvovoCmdEdit = null;//其所在的父窗口（指令编辑窗口）
        LannerioStart lannerioStart = null;//主窗口
        CommonClass commonClass = new CommonClass();//公共类
        XmlDocument xmldoc = new XmlDocument();
        /// <summary>
        /// Set by LoadContent when editing a type-6 command, or looked up in SaveData otherwise;
        /// SaveData uses it to find which list entry to replace.
        /// </summary>
        private HIDClass.Entity.CmdWholeEntity oldEntity = null;//原来的实体对象
        public AlvovoHotKey()
        {
            InitializeComponent();
            // These styles, together with the extended style in CreateParams, make the control
            // paint through an off-screen buffer.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

        }
        /// <summary>
        /// 重写以启用合成绘制，减少闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The flag is added only at run time; in the designer the base parameters are
                // returned unchanged.
                if (!DesignMode)
                    cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #region 各种事件
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlvovoHotKey_Load(object sender, EventArgs e)
        {
            this.ForeColor = System.Drawing.Color.FromArgb(118, 120, 123);
            // The cast assumes the control is hosted inside an AlvovoCommandEdit form; any other
            // parent throws InvalidCastException.
            alvovoCmdEdit = (AlvovoCommandEdit)this.ParentForm;
            // Mode 0 treats the edit form's direct owner as the main window; any other mode walks
            // three owner levels up.
            if (alvovoCmdEdit.opEntity.OperateMode == 0)
                lannerioStart = (LannerioStart)alvovoCmdEdit.Owner;
            else
                lannerioStart = (LannerioStart)alvovoCmdEdit.Owner.Owner.Owner;

            // Only an existing hotkey command (type 6) is preselected. Otherwise qqRadioButton1,
            // checked in the designer, stays the default.
            if (alvovoCmdEdit.opEntity.OperateType == 1)//表示修改状态
            {
                if (alvovoCmdEdit.cmdEntity.cmdType == 6)
                {
                    LoadContent();
                }

            }
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadContent()
        {
            // Matches on name, mode, type and G number together; the result is null if no saved
            // entity has all four.
            this.oldEntity = this.lannerioStart.liCmdWholeEntity.Find(var => var.cmdName == this.alvovoCmdEdit.cmdEntity.cmdName && var.mode == this.alvovoCmdEdit.opEntity.OperateMode && var.cmdType == this.alvovoCmdEdit.cmdEntity.cmdType && var.gNumber == this.alvovoCmdEdit.opEntity.OperateGNumber);
            // These three names are fixed strings rather than text taken from a button, so they
            // are matched explicitly. The rest are matched by text, e.g. "复制" is contained in
            // "复制(Ctrl+C)".
            if (alvovoCmdEdit.cmdEntity.cmdName == "IE下个标签")
            {
                this.rdNext.Checked = true;
            }
            else if (alvovoCmdEdit.cmdEntity.cmdName == "IE上个标签")
            {
                this.rdPre.Checked = true;
            }
            else if (alvovoCmdEdit.cmdEntity.cmdName == "默认比例")
            {
                this.rdChange.Checked = true;
            }
            else
            {
                foreach (Control c in this.Controls)
                {
                    if (c is QQRadioButton && c.Text.Contains(alvovoCmdEdit.cmdEntity.cmdName))
                    {
                        ((QQRadioButton)c).Checked = true;
                        // The first match in Controls order wins.
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSure_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen) commonClass.PlaySound(1);//播放声音
            QQRadioButton rdBtn = GetSelectControl();
            // Mode 0 writes into the main window only when a button is checked. Other modes with G
            // number up to 6 write into the owning AlvovoLeftChild. Above 6 neither is written,
            // but SaveData still runs.
            if (alvovoCmdEdit.opEntity.OperateMode == 0)//表示正常指令
            {
                if (rdBtn != null)
                {
                    lannerioStart.cmdType.cmdType = 6;
                    lannerioStart.cmdType.cmdName = GetCmdName(rdBtn);
                }
            }
            else if (alvovoCmdEdit.opEntity.OperateGNumber <= 6)
            {

                AlvovoLeftChild alvovoLeftChild = (AlvovoLeftChild)alvovoCmdEdit.Owner;
                alvovoLeftChild.cmdType.cmdType = 6;
                alvovoLeftChild.cmdType.cmdName = GetCmdName(rdBtn);
            }
            // The data is saved before the form closes with OK, so the caller sees the result only
            // after the file and lists are updated.
            SaveData();
            alvovoCmdEdit.DialogResult = DialogResult.OK;
            alvovoCmdEdit.Close();
        }
        #endregion

        #region 各种方法

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {

            // For example, folder "FL8000" and picEx tag "3" give configDataPath + "FL8000\3.xml".
            string xmlPath = lannerioStart.configDataPath + lannerioStart.hid.folderName + "\\" + lannerioStart.picEx.Tag.ToString() + ".xml";
            //获取实体
            HIDClass.Entity.CmdWholeEntity wholeEntity = new HIDClass.Entity.CmdWholeEntity();
            List<HIDClass.Entity.CmdContentEntity> wholecontent = new List<HIDClass.Entity.CmdContentEntity>();
            wholeEntity.mode = alvovoCmdEdit.opEntity.OperateMode;
            wholeEntity.cmdType = 6;
            wholeEntity.cmdName = GetCmdName(GetSelectControl());
            wholeEntity.gNumber = alvovoCmdEdit.opEntity.OperateGNumber;
            wholecontent.Add(GetCmdEntity());
            wholeEntity.CmdContent = wholecontent;
            // A non-zero G number also pushes the key assignment to the device.
            if (wholeEntity.gNumber != 0) //设置为G命令
            {
                GenericHid.HIDCommonClass hid = lannerioStart.hid;
                byte[] cmd = null;
                // For these four folders the fourth byte is gNumber - 1, e.g. G number 2 gives 1.
                // Other devices pack mode into the upper bits: mode 1, G number 3 gives (1<<6)+3 =
                // 67.
                if (hid.folderName == "FL8000S" || hid.folderName == "FL8000" || hid.folderName == "FL8000U" || hid.folderName == "FL8000X")
                {
                    cmd = new byte[8] { 0x06, 0x0E, 0x06, (byte)(wholeEntity.gNumber - 1), (byte)wholeEntity.CmdContent[0].KeyValue, 0x00, 0x00, 0x00 };
                }
                else
                {
                    // The fifth byte in both layouts is the KeyValue from the selected button's
                    // Tag.
                    cmd = new byte[8] { 0x06, 0x0D, 0x06, (byte)((wholeEntity.mode << 6) + wholeEntity.gNumber), (byte)wholeEntity.CmdContent[0].KeyValue, 0x00, 0x00, 0x00 };
                }                
                hid.SetDataOut(cmd);
            }
            // When the file is missing, the device command has already been sent but neither the
            // file nor the lists change.
            if (System.IO.File.Exists(xmlPath))
            {
                // Adding appends to the file and to the main list. Entries with a non-zero mode
                // also go into the HID object's G-command list.
                if (alvovoCmdEdit.opEntity.OperateType == 0)//添加
                {
                    commonClass.InsertCmdData(wholeEntity, lannerioStart.picEx.Tag.ToString()+".xml", lannerioStart.hid.folderName);
                    lannerioStart.liCmdWholeEntity.Add(wholeEntity);

                    if (alvovoCmdEdit.opEntity.OperateMode != 0)
                        lannerioStart.hid.liGCmdWholeEntity.Add(wholeEntity);
                }
                else//更新数据
                {
                    // LoadContent ran only for type-6 commands, so other types look up the old
                    // entity here.
                    if (this.oldEntity == null && alvovoCmdEdit.cmdEntity.cmdType != 6)//利用字符串在list中查是否存在
                       this.oldEntity = this.lannerioStart.liCmdWholeEntity.Find(var => var.cmdName == this.alvovoCmdEdit.cmdEntity.cmdName && var.mode == this.alvovoCmdEdit.opEntity.OperateMode && var.cmdType == this.alvovoCmdEdit.cmdEntity.cmdType && var.gNumber == this.alvovoCmdEdit.opEntity.OperateGNumber);
                    commonClass.UpdateCmdData(oldEntity, wholeEntity, lannerioStart.picEx.Tag.ToString(), lannerioStart.hid.folderName);
                    // Inserting the new entity at the old index and then removing the old one
                    // keeps the list order unchanged.
                    int index = this.lannerioStart.liCmdWholeEntity.FindIndex(var => var == this.oldEntity);
                    lannerioStart.liCmdWholeEntity.Insert(index, wholeEntity);
                    lannerioStart.liCmdWholeEntity.Remove(oldEntity);
                    if (alvovoCmdEdit.opEntity.OperateMode != 0)
                    {
                        // The G list is searched by mode and G number instead of by reference.
                        // After Insert the old entry sits at index + 1, which RemoveAt then drops.
                        index = lannerioStart.hid.liGCmdWholeEntity.FindIndex(var => var.mode == oldEntity.mode && var.gNumber == oldEntity.gNumber);
                        lannerioStart.hid.liGCmdWholeEntity.Insert(index, wholeEntity);
                        lannerioStart.hid.liGCmdWholeEntity.RemoveAt(index + 1);
                    }
                    
                }
            }
        }
        /// <summary>
        /// 获取实体
        /// </summary>
        /// <returns></returns>
        private HIDClass.Entity.CmdContentEntity GetCmdEntity()
        {
            // Each call to GetSelectControl rescans the Controls collection; all calls return the
            // same checked button.
            HIDClass.Entity.CmdContentEntity cmdEntity = new HIDClass.Entity.CmdContentEntity();
            cmdEntity.ID = 6;
            cmdEntity.CmdID = 4;
            cmdEntity.CmdDetail = 6;
            cmdEntity.Mode = alvovoCmdEdit.opEntity.OperateMode;
            cmdEntity.CmdName = GetCmdName(GetSelectControl());
            cmdEntity.OperteType = alvovoCmdEdit.opEntity.OperateType;
            cmdEntity.StatusFlag = 2;
            cmdEntity.Gnumber = alvovoCmdEdit.opEntity.OperateGNumber;
            // For example, 复制 has Tag "6", so KeyValue is 6.
            cmdEntity.KeyValue = int.Parse(GetSelectControl().Tag.ToString());
            cmdEntity.Content = GetCmdName(GetSelectControl());
            cmdEntity.EventStatus = 0;
            cmdEntity.EventNumber = 0;
            cmdEntity.EventTime = 0;
            return cmdEntity;
        }
        /// <summary>
        /// 得到指令名称
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private string GetCmdName(QQRadioButton control)
        {
            string cmdName = control.Text;
            // Tags 4, 5 and 13 map to fixed names. Any other tag returns the text before '(', e.g.
            // "撤销(Ctrl+Z)" gives "撤销".
            switch (int.Parse(control.Tag.ToString()))
            {
                case 4:
                    return "IE下个标签";
                case 5:
                    return "IE上个标签";
                case 13:
                    return "默认比例";
                default:
                    return cmdName.Substring(0, cmdName.IndexOf('('));
            }
        }
        /// <summary>
        /// 得到选择的控件
        /// </summary>
        /// <returns></returns>
        private QQRadioButton GetSelectControl()
        {
            // Returns the first checked QQRadioButton in Controls order, or null if none is
            // checked.
            QQRadioButton rdButton;
            foreach (Control c in this.Controls)
            {
                if (c is QQRadioButton)
                {
                    rdButton = (QQRadioButton)c;
                    if (rdButton.Checked)
                    {
                        return rdButton;
                    }
                }
            }
            return null;
        }


        #endregion
        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen) this.commonClass.PlaySound(0);//播放声音
            // Closes without setting DialogResult, unlike the confirm path, which sets OK.
            AlvovoCommandEdit frm = (AlvovoCommandEdit)TopLevelControl;
            frm.Close();
        }
    }
}
