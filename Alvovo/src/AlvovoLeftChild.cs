/*
 * Shows a borderless panel of up to six G-key slots over its owner form and maps stored commands
 * onto them. LannerioStart, the owner's owner, supplies the device's G-key entries, the device
 * folder name, the config paths and the HID link. Each time the panel becomes visible,
 * ChangeBackImage lays out the slots and LoadCmd reconciles the device entries with
 * liCmdWholeEntity for the current mode, writing config changes as it goes. Hovering a slot while
 * a command is selected in LannerioStart assigns that command, saves it and sends it to the
 * device. A left press opens AlvovoCommandEdit; a right press on a filled slot opens MenuOperate,
 * whose handlers act on the slot kept in btnGCommon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alvovo.Entity;
using HIDClass;
using ControlExs;
using HIDClass.Entity;
using System.IO;
using Alvovo.Enum;

namespace Alvovo
{
    //代表拖动快速命令 到宏键的事件时发生(AlvovoLeft)
    public partial class AlvovoLeftChild : Form
    {
        /// <summary>
        /// Runs the designer setup first, because it sets TransparencyKey to Color.Transparent and
        /// that value must then be overwritten.
        /// </summary>
        public AlvovoLeftChild()
        {
            InitializeComponent();
            // Makes every pixel in the form's back colour see-through, so only the slot panels and
            // their images show.
            this.TransparencyKey = this.BackColor;
        }

        //快速命令执行对象
        CommonClass commonClass=new CommonClass();
        //当前操作编辑备忘录按钮
        ImageButton btnGCommon = null;
        //模式1,2,3
        public int mode {get; set;}

        /// <summary>
        /// The full stored command list that LoadCmd, the hover handler and delete search and edit
        /// in place; entries with mode 0 act as the source commands that can be dragged in.
        /// </summary>
        public List<CmdWholeEntity> liCmdWholeEntity { get; set; }

        //选中的命令类型
        public CmdEntity cmdType { get; set; }

        //初始化G1G2G3
        List<CmdWholeEntity> _liGCmdWholeEntity = null;

        /// <summary>
        /// Set in Load from Owner.Owner; every other method reads device and config data through
        /// it, so none of them can run before Load.
        /// </summary>
        LannerioStart lannerioStart = null;

        /// <summary>
        /// Only creates cmdType, positions the form and lays out the slots; the slot contents are
        /// filled later by ChangeBackImage when the form becomes visible.
        /// </summary>
        void AlvovoLeftChild_Load(object sender, EventArgs e)
        {
            // A fresh instance, so a dialog that is cancelled straight away leaves an empty name
            // and a type of 0.
            cmdType=new CmdEntity();
            //给Left设定当前窗口的位置
            this.Location = this.Owner.Location;
            // The owner's owner must be an LannerioStart, or this cast throws and the panel never
            // loads.
            lannerioStart = (LannerioStart)this.Owner.Owner;
            //初始化G键
            _liGCmdWholeEntity = lannerioStart.hid.liGCmdWholeEntity;

            //设置位置
            if (lannerioStart.hid.folderName == "FL8000S" || lannerioStart.hid.folderName == "FL8000" || lannerioStart.hid.folderName == "FL8000U")
            {
                // For the first three folder names only four slots are used, spread over the
                // form's height with gaps of about 47–49 pixels.
                this.plGOne.Location = new System.Drawing.Point(21, 45);
                this.plGTwo.Location = new System.Drawing.Point(21, 92);
                this.plGThree.Location = new System.Drawing.Point(21, 141);
                this.plGFour.Location = new System.Drawing.Point(21, 190);
                //隐藏G5G6的背景图片
                plGFive.Visible = false;
                plGSix.Visible = false;
            }
            else if (lannerioStart.hid.folderName == "FL8000X")
            {
                // For this folder name the designer layout is restored and all six slots are
                // shown; any other name keeps whatever layout and visibility the panels already
                // have.
                this.plGOne.Location = new System.Drawing.Point(21, 25);
                this.plGTwo.Location = new System.Drawing.Point(21,62);
                this.plGThree.Location = new System.Drawing.Point(21, 101);
                this.plGFour.Location = new System.Drawing.Point(21, 140);
                plGFive.Visible = true;
                plGSix.Visible = true;
            }
        }

        /// <summary>
        /// 加载语言
        /// </summary>
        void LoadLauguage()
        {
            //当前语言+1=语言数组编号
            List<string> liTemp = lannerioStart.liLanArr[(int)Program.CurrLangType + 1];
            // The language table's row is CurrLangType + 1; its element 1 becomes the drop hint
            // shown on all six command buttons.
            if (liTemp != null && liTemp.Count > 0)
            {
                //根据字符串数组构造窗体
                btnGOne.ToolTipText = liTemp[1];
                btnGTwo.ToolTipText = liTemp[1];
                btnGThree.ToolTipText = liTemp[1];
                btnGFour.ToolTipText = liTemp[1];
                btnGFive.ToolTipText = liTemp[1];
                btnGSix.ToolTipText = liTemp[1];
            }
            
        }

        //加载命令到Panel中
        void LoadCmd()
        {
            // Clears the text and tag of every button first, so slots with no matching entry for
            // this mode end up empty.
            ClearBtnData();
            // Each entry here comes from the device; the loop either shows the stored version of
            // it or adopts the device version as the stored one.
            foreach (CmdWholeEntity gEntiy in _liGCmdWholeEntity)
            {
                // Entries above 7 are skipped; a 7 passes, but SetCmdValue has no case for it, so
                // no button changes.
                if (gEntiy.gNumber > 7) continue;

                // Written once per loop pass, so one load logs the count as many times as there
                // are entries.
                GenericHid.HIDCommonClass.WriteInLog("加载个数" + _liGCmdWholeEntity.Count, 0);
                //根据前面的命令查找是否有对应的命令
                CmdWholeEntity entiy = liCmdWholeEntity.Find(var => var.mode == gEntiy.mode && var.cmdType == gEntiy.cmdType && var.gNumber == gEntiy.gNumber);
                //判断具体命令是否匹配
                CmdContentEntity tempCmdContentEntiy = null;
                // The stored entry counts as the same command only if its content also matches the
                // device's first content item, so a device entry must have at least one content
                // item.
                if (entiy != null)
                {
                    // Single-key commands match on key value, event status and event time;
                    // shortcuts match on event time alone; every other type matches on key value.
                    if (gEntiy.cmdType == (int)CmdType.单键)
                    {
                        tempCmdContentEntiy = entiy.CmdContent.Find(var => var.KeyValue == gEntiy.CmdContent[0].KeyValue && var.EventStatus == gEntiy.CmdContent[0].EventStatus && var.EventTime == gEntiy.CmdContent[0].EventTime);
                    }
                    else if (gEntiy.cmdType == (int)CmdType.快捷键)
                    {
                        tempCmdContentEntiy = entiy.CmdContent.Find(var => var.EventTime == gEntiy.CmdContent[0].EventTime);
                    }
                    else
                    {
                        tempCmdContentEntiy = entiy.CmdContent.Find(var => var.KeyValue == gEntiy.CmdContent[0].KeyValue);
                    }
                }
                
                if (tempCmdContentEntiy != null)
                {
                    // A full match in the current mode shows the stored entry, which keeps the
                    // name the user gave it.
                    if (entiy.mode == mode)
                    {
                        SetCmdValue(entiy);
                    }
                }
                //如果没找到，说明没有该命令需要新建一个
                else
                {
                    // No full match: if the device entry belongs to the current mode, it is
                    // renamed to the default "G<n>命令" and adopted; entries for other modes are
                    // left alone.
                    if (gEntiy.mode == mode)
                    {
                        GenericHid.HIDCommonClass.WriteInLog("改变1：" + _liGCmdWholeEntity.Count, 0);
                        gEntiy.cmdName = "G" + gEntiy.gNumber + "命令";
                        foreach (CmdContentEntity content in gEntiy.CmdContent)
                        {
                            content.CmdName = "G" + gEntiy.gNumber + "命令";
                        }
                        SetCmdValue(gEntiy);
                        string configName = lannerioStart.picEx.Tag.ToString();
                        // A stored entry with the same mode, type and number but different content
                        // is replaced by the device version in the config file and in the list.
                        if (entiy != null)
                        {
                            //用设备中的命令替换原有命令
                            commonClass.UpdateCmdData(entiy, gEntiy, configName, lannerioStart.hid.folderName);
                            int index = liCmdWholeEntity.FindIndex(var => var == entiy);
                            // Inserting before removing keeps the new entry at the old entry's
                            // position; after the insert the old entry sits one place later and
                            // Remove drops it.
                            liCmdWholeEntity.Insert(index, gEntiy);
                            liCmdWholeEntity.Remove(entiy);
                        }
                        else
                        {
                            //配置文件存在时才插入
                            string configFile = lannerioStart.configDataPath + lannerioStart.hid.folderName + "\\" + configName + ".xml";
                            // With no stored entry, the device entry is saved only if the current
                            // config file exists; it is then added to LannerioStart's list, not to
                            // liCmdWholeEntity.
                            if (File.Exists(configFile))
                            {
                                commonClass.InsertCmdData(gEntiy, configName + ".xml", lannerioStart.hid.folderName);
                                lannerioStart.liCmdWholeEntity.Add(gEntiy);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 设置备忘录命令名
        /// </summary>
        /// <param name="entiy"></param>
        void SetCmdValue(CmdWholeEntity entiy)
        {
            // Writes the name to the button for slots 1–6 and falls back to "G<n>命令" when the name
            // is null or empty. The command type goes in Tag as a boxed int, which the (int) casts
            // in the press and edit handlers rely on.
            switch (entiy.gNumber)
            {
                case 1:
                    btnGOne.Text = string.IsNullOrEmpty(entiy.cmdName) ? "G1命令" : entiy.cmdName;
                    btnGOne.Tag = entiy.cmdType;
                    break;
                case 2:
                    btnGTwo.Text = string.IsNullOrEmpty(entiy.cmdName) ? "G2命令" : entiy.cmdName;
                    btnGTwo.Tag = entiy.cmdType;
                    break;
                case 3:
                    btnGThree.Text = string.IsNullOrEmpty(entiy.cmdName) ? "G3命令" : entiy.cmdName;
                    btnGThree.Tag = entiy.cmdType;
                    break;
                case 4:
                    btnGFour.Text = string.IsNullOrEmpty(entiy.cmdName) ? "G4命令" : entiy.cmdName;
                    btnGFour.Tag = entiy.cmdType;
                    break;
                case 5:
                    btnGFive.Text = string.IsNullOrEmpty(entiy.cmdName) ? "G5命令" : entiy.cmdName;
                    btnGFive.Tag = entiy.cmdType;
                    break;
                case 6:
                    btnGSix.Text = string.IsNullOrEmpty(entiy.cmdName) ? "G6命令" : entiy.cmdName;
                    btnGSix.Tag = entiy.cmdType;
                    break;
            }

        }

        //清空按钮信息
        private void ClearBtnData()
        {
            // Only goes one level deep: every child of each top-level panel is cleared, including
            // the small label buttons next to the command buttons.
            foreach (Control item in this.Controls)
            {
                if (item as Panel != null)
                {
                    foreach (Control child in (item as Panel).Controls)
                    {
                        child.Text = "";
                        child.Tag = null;
                    }
                }
            }
        }

        /// <summary>
        /// Fires when the form is shown or hidden, after Load has set lannerioStart; any failure
        /// during layout or loading is logged instead of being raised.
        /// </summary>
        private void AlvovoLeftChild_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                ChangeBackImage();
            }
            catch (Exception ex)
            {
                GenericHid.HIDCommonClass.WriteInLog("加载G1-G6异常：" + ex.ToString(),0);
            }
        }
        //改变背景图片
        public void ChangeBackImage()
        {
            // Repeats the layout from Load, so a folder name that changed while the form was
            // hidden takes effect the next time the form is shown.
            if (lannerioStart.hid.folderName == "FL8000S" || lannerioStart.hid.folderName == "FL8000" || lannerioStart.hid.folderName == "FL8000U")
            {
                this.plGOne.Location = new System.Drawing.Point(21, 45);
                this.plGTwo.Location = new System.Drawing.Point(21, 92);
                this.plGThree.Location = new System.Drawing.Point(21, 141);
                this.plGFour.Location = new System.Drawing.Point(21, 190);
                //隐藏G5G6的背景图片
                plGFive.Visible = false;
                plGSix.Visible = false;
            }
            else if (lannerioStart.hid.folderName == "FL8000X")
            {
                this.plGOne.Location = new System.Drawing.Point(21, 25);
                this.plGTwo.Location = new System.Drawing.Point(21,62);
                this.plGThree.Location = new System.Drawing.Point(21, 101);
                this.plGFour.Location = new System.Drawing.Point(21, 140);
                plGFive.Visible = true;
                plGSix.Visible = true;
            }
            // The red images are put back only for mode 1; in other modes the panels keep whatever
            // images they already have.
            if (mode == 1)
            {
                plGOne.BackgroundImage = Alvovo.Properties.Resources.G1_Red;
                plGTwo.BackgroundImage = Alvovo.Properties.Resources.G2_Red;
                plGThree.BackgroundImage = Alvovo.Properties.Resources.G3_Red;
                plGFour.BackgroundImage = Alvovo.Properties.Resources.G4_Red;
                plGFive.BackgroundImage = Alvovo.Properties.Resources.G5_Red;
                plGSix.BackgroundImage = Alvovo.Properties.Resources.G6_Red;
            }
            // Reloads the slot contents on every visibility change, so switching mode before
            // showing the panel shows that mode's commands.
            LoadCmd();
        }

        /// <summary>
        /// Acts as the drop target. Nothing happens unless LannerioStart reports a selected command
        /// button, and this local btnGCommon leaves the field used by the menu handlers untouched.
        /// </summary>
        private void btnGCommon_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            ImageButton btnGCommon = (ImageButton)sender;
            ImageButton btnCmd = ((LannerioStart)Owner.Owner).GetSelectBtn();
            if (btnCmd != null)
            {
                // Checked only once a command is being dropped, so merely hovering never brings up
                // the lock warning.
                if (IsAppLock()) return;
                // The source is the mode-0 entry whose name and type match the selected button;
                // its Tag must parse as an int.
                CmdWholeEntity entity = liCmdWholeEntity.Find(var => var.cmdName == btnCmd.Text.Trim() && var.mode == 0 && var.cmdType == int.Parse(btnCmd.Tag.ToString()));
                //命令的键号
                int gNumber = GetGnumber(btnGCommon);
                //判断原先是否已经保存了该备忘录
                CmdWholeEntity tempEntity = new CmdWholeEntity { gNumber = gNumber, mode = this.mode,cmdName=entity.cmdName,cmdType=entity.cmdType };
                //复制命令内容并设置键号与模式
                List<CmdContentEntity> contents = new List<CmdContentEntity>();
                // Copies each content item with the target key number and mode, so later edits to
                // the slot's copy never change the mode-0 source.
                foreach (CmdContentEntity cmd in entity.CmdContent)
                {
                    contents.Add(new CmdContentEntity
                    {
                        ID = cmd.ID,
                        CmdID = cmd.CmdID,
                        CmdName = cmd.CmdName,
                        CmdDetail = cmd.CmdDetail,
                        OperteType = cmd.OperteType,
                        StatusFlag = cmd.StatusFlag,
                        KeyValue = cmd.KeyValue,
                        Content = cmd.Content,
                        EventStatus = cmd.EventStatus,
                        EventNumber = cmd.EventNumber,
                        EventTime = cmd.EventTime,
                        Gnumber = gNumber,
                        Mode = this.mode
                    });
                }
                tempEntity.CmdContent = contents;
                // An empty slot gets a new entry in the config file named after picEx.Tag and in
                // both lists.
                if (string.IsNullOrEmpty(btnGCommon.Text.Trim()))
                {
                    //插入配置文件
                    commonClass.InsertCmdData(tempEntity, lannerioStart.picEx.Tag.ToString() + ".xml", lannerioStart.hid.folderName);
                    //插入集合
                    liCmdWholeEntity.Add(tempEntity);
                    _liGCmdWholeEntity.Add(tempEntity);
                }
                //否则已存在，则替换
                else
                {
                    // A filled slot's old entry is found by its shown name, mode, key number and
                    // type, then replaced in the config file and in both lists.
                    CmdWholeEntity oldEntity = liCmdWholeEntity.Find(var => var.cmdName == btnGCommon.Text.Trim() && var.mode == this.mode  && var.gNumber == gNumber && var.cmdType == int.Parse(btnGCommon.Tag.ToString()));
                    //更新
                    commonClass.UpdateCmdData(oldEntity, tempEntity, lannerioStart.picEx.Tag.ToString(), lannerioStart.hid.folderName);
                    //替换集合信息
                    int index = liCmdWholeEntity.FindIndex(var => var == oldEntity);
                    liCmdWholeEntity.Insert(index, tempEntity);
                    liCmdWholeEntity.Remove(oldEntity);
                    index = _liGCmdWholeEntity.FindIndex(var => var.mode == oldEntity.mode && var.gNumber == oldEntity.gNumber);
                    _liGCmdWholeEntity.Insert(index, tempEntity);
                    // The insert shifted the old entry to index + 1, so RemoveAt drops it and the
                    // new entry keeps its position.
                    _liGCmdWholeEntity.RemoveAt(index + 1);
                }
                // The button copies the source's Text and Tag directly, so its Tag has whatever
                // type the source button's Tag holds.
                btnGCommon.Text = btnCmd.Text;
                btnGCommon.Tag = btnCmd.Tag;
                //如果设备是 小键盘
                if (lannerioStart.hid.folderName == "FL8000S" || lannerioStart.hid.folderName == "FL8000" || lannerioStart.hid.folderName == "FL8000U" || lannerioStart.hid.folderName == "FL8000X")
                    lannerioStart.hid.SendDataToDevice64(tempEntity);
                else//设备是全键盘
                    lannerioStart.hid.SendDataToDevice(tempEntity);
      
            }
        }

        //获取命令Gnumber
        private int GetGnumber(ImageButton btnGCommon)
        {
            // Maps the six command buttons to 1–6 by control name; any other control gives 0.
            if (btnGCommon.Name == "btnGOne")
                return 1;
            else if (btnGCommon.Name == "btnGTwo")
                return 2;
            else if (btnGCommon.Name == "btnGThree")
                return 3;
            else if (btnGCommon.Name == "btnGFour")
                return 4;
            else if (btnGCommon.Name == "btnGFive")
                return 5;
            else if (btnGCommon.Name == "btnGSix")
                return 6;
            else return 0;
        }

        //判断当前配置文件下绑定的应用程序是否被锁定
        private bool IsAppLock()
        {
            // picEx.Tag holds the current config name; the config named "dataBase" is never
            // treated as locked.
            string fileName = lannerioStart.picEx.Tag.ToString();
            if (fileName != "dataBase")
            {
                ConfigAppEntity entity = lannerioStart.liCongfigApp.Find(var => var.ConfigFileName == fileName);
                // A config is locked only if its app binding is marked IsLock and a process with
                // that app name is running; the warning is shown once and true is returned on the
                // first match.
                if (entity != null)
                {
                    if (entity.IsLock)
                    {
                        System.Diagnostics.Process[] proccessArray = System.Diagnostics.Process.GetProcessesByName(entity.AppName);
                        foreach (System.Diagnostics.Process proccess in proccessArray)
                        {
                            if (proccess.ProcessName == entity.AppName)
                            {
                                ControlExs.QQMessageBox.Show(this, "该配置文件相应的应用程序正在运行，配置文件已被锁定！", "提示", ControlExs.QQMessageBoxIcon.Warning, ControlExs.QQMessageBoxButtons.OK);
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 设置G键操作类型页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGCommon_Click(object sender, MouseEventArgs e)
        {
            // Runs on MouseDown for any mouse button, so a locked config blocks both the editor
            // and the context menu.
            if (IsAppLock()) return;
            // Saved so the delete and edit menu items know which slot was right-pressed.
            btnGCommon = (ImageButton)sender;
            if (e.Button == MouseButtons.Left)
            {


                int gNumber = GetGnumber(btnGCommon);

                AlvovoCommandEdit frm = new AlvovoCommandEdit();
                frm.Owner = this;
                OperateTypeEntity entity = new OperateTypeEntity();
                CmdEntity cmdEntity = new CmdEntity();
                entity.OperateMode = mode;
                entity.OperateGNumber = gNumber;
                //空类型
                if (string.IsNullOrEmpty(btnGCommon.Text.Trim()))
                {
                    entity.OperateType = 0;
                }
                else
                {
                    entity.OperateType = 1;
                    entity.OperateContent = btnGCommon.Text;
                    cmdEntity.cmdType = (int)btnGCommon.Tag;
                    cmdEntity.cmdName = btnGCommon.Text.Trim();
                }
                frm.opEntity = entity;
                frm.cmdEntity = cmdEntity;
                // The editor's result is read from this form's cmdType, not from frm, so the new
                // name and type must be stored there before the dialog returns OK.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    btnGCommon.Text = cmdType.cmdName;
                    // A type of 0 clears the Tag, which is what marks the slot as holding no typed
                    // command.
                    if (cmdType.cmdType != 0)
                        btnGCommon.Tag = cmdType.cmdType;
                    else btnGCommon.Tag = null;
                }
                frm.Dispose();
            }
            else
            {
                //说明是空按钮
                if (string.IsNullOrEmpty(btnGCommon.Text.Trim()))
                {
                    // Right-pressing an empty slot does nothing, so the menu handlers only ever
                    // run for a slot that shows a command.
                    return;
                }
                //当前按钮项鼠标右击则显示右击菜单
                MenuOperate.Show(btnGCommon, e.Location);
            }

        }

        /// <summary>
        /// Removes the slot's command from the config file, from both lists and from the device,
        /// then empties the slot.
        /// </summary>
        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            int gNumber = GetGnumber(btnGCommon);
            if (btnGCommon != null)
            {
                if (ControlExs.QQMessageBox.Show(this, "是否删除该命令！", "提示", ControlExs.QQMessageBoxIcon.Question, ControlExs.QQMessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    CmdWholeEntity entity = liCmdWholeEntity.Find(var => var.cmdName == btnGCommon.Text.Trim() && var.mode == this.mode && var.cmdType == int.Parse(btnGCommon.Tag.ToString()) && var.gNumber == gNumber);
                    commonClass.DeleteCmdData(entity, lannerioStart.sendConfig, lannerioStart.hid.folderName);
                    liCmdWholeEntity.Remove(entity);
                    // Removes every entry in the G-key list for this mode, type and number, not
                    // just the first one.
                    _liGCmdWholeEntity.RemoveAll(var => var.mode == this.mode && var.cmdType == int.Parse(btnGCommon.Tag.ToString()) && var.gNumber == gNumber);
                    byte[] data;
                    //FL800X系列 小键盘
                    if (lannerioStart.hid.folderName == "FL8000S" || lannerioStart.hid.folderName == "FL8000" || lannerioStart.hid.folderName == "FL8000U" || lannerioStart.hid.folderName == "FL8000X")
                    {
                        data = new byte[] { 0x06, 0x0E, 0x07, 0, 0, 0, 0, 0 };
                        // The key number travels as a 0-based index, e.g. G3 sends 2.
                        data[3] = (byte)(gNumber - 1);
                        lannerioStart.hid.SetDataOut(data); 
                    }
                    //全键盘
                    else
                    {
                        byte operateType = byte.Parse(btnGCommon.Tag.ToString());
                        // Packs mode, a fixed 0x30 and the key number into one byte; e.g. mode 1,
                        // G3 gives 64 + 48 + 3 = 115 (0x73). Mode must stay below 4 for the shift
                        // to fit in the byte.
                        int cmdMode = mode << 6;
                        int cmdReset = 0x30;
                        byte gCode = (byte)(cmdMode + cmdReset + gNumber);
                        data = new byte[] { 0x06, 0x0D, operateType, gCode, 0, 0, 0, 0 };
                        lannerioStart.hid.SetDataOut(data); 
                    }
                    btnGCommon.Text = "";
                    btnGCommon.Tag = null;
                }
            }
        }

        /// <summary>
        /// Does the same as a left press on a filled slot, but skips the lock check and always
        /// opens in change mode, because the menu only opens for filled slots.
        /// </summary>
        private void toolStripEdit_Click(object sender, EventArgs e)
        {
            int gNumber = GetGnumber(btnGCommon);
            AlvovoCommandEdit frm = new AlvovoCommandEdit();
            frm.Owner = this;
            OperateTypeEntity entity = new OperateTypeEntity();
            CmdEntity cmdEntity = new CmdEntity();
            entity.OperateMode = mode;
            entity.OperateGNumber = gNumber;
            entity.OperateType = 1;
            entity.OperateContent = btnGCommon.Text;
            cmdEntity.cmdType = (int)btnGCommon.Tag;
            cmdEntity.cmdName = btnGCommon.Text.Trim();
            frm.opEntity = entity;
            frm.cmdEntity = cmdEntity;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                btnGCommon.Text = cmdType.cmdName;
                if (cmdType.cmdType != 0)
                    btnGCommon.Tag = cmdType.cmdType;
                else btnGCommon.Tag = null;
            }
            frm.Dispose();
        }

        /// <summary>
        /// Closing this panel kills the whole process at once, so no other form's closing handlers
        /// run and nothing after this line runs.
        /// </summary>
        private void AlvovoLeftChild_FormClosed(object sender, FormClosedEventArgs e)
        {
            System.Diagnostics.Process.GetCurrentProcess().Kill(); 
        }
    }
}
