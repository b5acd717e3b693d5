/*
 * Records a keyboard macro through a global keyboard hook, shows it as press, release and delay
 * rows in a list, and saves it to the device, an XML file and the in-memory command lists.
 * btnBegin_Click installs KeyboardHookProc. Each later key event appends to listCmd an entry for
 * the previous event, together with the delay that followed it, and btnStop_Click adds the last
 * entry and removes the hook. The fields keyCode, isKeyPress, eventNum and statusAction carry the
 * last event's state between hook calls, and GetCmdEntity reads them. btnSure_Click stops any
 * recording, checks the input with IsNotCmdEmpty and hands SaveData to a background thread, which
 * marshals its UI work back with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Timers;
using System.Xml;
using ControlExs;
using System.Threading;
using System.Media;


namespace Alvovo
{
    public partial class AlvovoGrand : UserControl
    {
        //命令状态
        private int statusAction = 2;
        //键码
        private int keyCode = -1;
        //是否是按下状态
        private bool isKeyPress = true;
        //鼠标结构体
        private CommonClass.KeyMSG m;
        //计时器
        DateTime startTime;
        /// <summary>
        /// Elapsed time shown by timer_Tick: the time since startTime plus pauseSpan.
        /// </summary>
        TimeSpan span;
        /// <summary>
        /// Added to the clock in timer_Tick; main_KeyDown and main_KeyUp reset it to zero.
        /// </summary>
        TimeSpan pauseSpan;
        //添加事件次数
        private int eventNum = 0;
        /// <summary>
        /// Ticks of the last span; main_KeyDown and main_KeyUp divide it by 10000 (ticks per
        /// millisecond) to get their delay.
        /// </summary>
        private long tempTime = 0;


        //所在的命令编辑窗口
        AlvovoCommandEdit alvovoCmdEdit = null;

        /// <summary>
        /// XML文件
        /// </summary>
        XmlDocument xmldoc = new XmlDocument();
        //窗体派生
        LannerioStart lannerioStart = null;

        //录制状态
        bool makeStatus = false;
        /// <summary>
        /// 临时存储命令内容
        /// </summary>
        List<HIDClass.Entity.CmdContentEntity> listCmd = new List<HIDClass.Entity.CmdContentEntity>();
        //时间累加器
        System.Timers.Timer timer = new System.Timers.Timer();
        /// <summary>
        /// Formatted as the seconds field when main_KeyDown and main_KeyUp reset label1.
        /// </summary>
        int time = 0;
        /// <summary>
        /// Created in AlvovoGrand_Load, so every handler that uses it relies on Load having run
        /// first.
        /// </summary>
        CommonClass commonClass = null;
        //编辑的原始数据
        HIDClass.Entity.CmdWholeEntity oldEntity = null;
        //最大命令条数
        int maxCount = 10;
        /// <summary>
        /// AddListBox adds no row once the list holds more than this many, so at most 20 rows: 10
        /// entries, each with a key row and a delay row.
        /// </summary>
        int maxBoxCount1 = 19;
        /// <summary>
        /// Row cap when delays are not recorded: more than 9 rows stops AddListBox, so at most 10
        /// key rows. Load raises this cap together with maxCount.
        /// </summary>
        int maxBoxCount2 = 9;
        //修改之前的命令名称
        string lastName = string.Empty;
        EidtTime editTime = new EidtTime();
        /// <summary>
        /// 构造函数
        /// </summary>
        public AlvovoGrand()
        {
            InitializeComponent();

            //设置双缓存
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            // UserPaint, double buffering and AllPaintingInWmPaint together cut flicker from the
            // owner-drawn children; ResizeRedraw repaints the whole control on every resize.
            SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!this.DesignMode)
                {
                    // 0x2000000 is WS_EX_COMPOSITED, so the window and its children are painted
                    // bottom to top in one double-buffered pass. The designer does not get it.
                    cp.ExStyle |= 0x2000000;
                }
                return cp;
            }
        }

        private void AlvovoGrand_Load(object sender, EventArgs e)
        {
            // This is a process-wide static, so it turns off the cross-thread check for every
            // control, not just this one.
            Control.CheckForIllegalCrossThreadCalls = false;
            commonClass = new CommonClass();
            // CommonClass's scroll helpers, called after every list change below, work on this
            // list box handle and this scroll bar.
            commonClass.controlHandle = listBoxEx.Handle;
            commonClass.tvscroll = vScrollBarEx;
            InitTime();
            // The cast throws if the host form is not an AlvovoCommandEdit; that form's opEntity
            // and cmdEntity drive every branch below.
            alvovoCmdEdit = (AlvovoCommandEdit)ParentForm;

            // In mode 0 the owner is LannerioStart itself. Otherwise it sits three owners up, and
            // only then does this control listen for HongHandlerEvent.
            if (alvovoCmdEdit.opEntity.OperateMode == 0)
                lannerioStart = (LannerioStart)alvovoCmdEdit.Owner;
            else
            {
                lannerioStart = (LannerioStart)alvovoCmdEdit.Owner.Owner.Owner;
                lannerioStart.HongHandlerEvent += new LannerioStart.HongHandler(MyHongHandlerEvent);
            }
                
            //键码大于8模块的命令条数
            if (lannerioStart.hid.keyboardType == 6)
            {
                // Keyboard type 6 allows 60 entries, and the row caps follow as 2×60−1 and 60−1 to
                // match the greater-than tests in AddListBox.
                maxCount = 60;
                maxBoxCount1 = 119;
                maxBoxCount2 = 59;
            }
            // Only an edit of an existing macro (OperateType 1, cmdType 1) loads its rows. A new
            // command, or an edit of another command type, starts empty.
            if (alvovoCmdEdit.opEntity.OperateType == 1)
            {
                if (alvovoCmdEdit.cmdEntity.cmdType == 1)
                {
                    txtCmdName.Text = alvovoCmdEdit.cmdEntity.cmdName;
                    LoadContent();
                    listBoxEx.canDoubleClick = true;
                }
            }
            txtCmdName.BackColor = Color.FromArgb(70, 67, 66);
            txtCmdName.ForeColor = Color.FromArgb(118, 120, 123);
            txtTime.BackColor = Color.FromArgb(70, 67, 66);
            txtTime.ForeColor = Color.FromArgb(118, 120, 123);
            listBoxEx.BackColor = Color.FromArgb(70, 67, 66);
            listBoxEx.ForeColor = Color.FromArgb(118, 120, 123);
            this.ForeColor = Color.FromArgb(118, 120, 123);
            // Taken after the name is loaded, so IsNotCmdEmpty lets a macro keep its own name in
            // the duplicate check.
            lastName = txtCmdName.Text.Trim();
        }

        /// <summary>
        /// Handler for LannerioStart's HongHandlerEvent, which is wired only outside mode 0; it
        /// closes the editor form without saving.
        /// </summary>
        public void MyHongHandlerEvent()
        {
            // Unsubscribes first so the handler is not left on LannerioStart after the form closes.
            lannerioStart.HongHandlerEvent -= MyHongHandlerEvent;
            AlvovoCommandEdit parentForm = (AlvovoCommandEdit)TopLevelControl;
            // TopLevelControl is null once the control is off any form, and the close is then
            // skipped.
            if (parentForm != null)
                parentForm.Close();
        }

        /// <summary>  
        /// 加载文本  
        /// </summary>  
        private void LoadContent()
        {
            listBoxEx.Items.Clear();
            
            // The stored command is matched on name, mode, type and G number together. With no
            // match, the list stays empty and listCmd keeps its current content.
            oldEntity = lannerioStart.liCmdWholeEntity.Find(var => var.cmdName == alvovoCmdEdit.cmdEntity.cmdName && var.mode == alvovoCmdEdit.opEntity.OperateMode
                && var.cmdType == alvovoCmdEdit.cmdEntity.cmdType && var.gNumber == alvovoCmdEdit.opEntity.OperateGNumber);
            if (oldEntity == null)
                return;
            string key;
            foreach(var item in oldEntity.CmdContent)
            {
                key = string.Empty;
                // Keypad Enter is stored as 108 (see KeyboardHookProc) and shown as Return; other
                // codes show their Keys name.
                if (item.KeyValue == 108)
                    key = "Return";
                else
                    key = ((Keys)item.KeyValue).ToString();
                // Each entry becomes its key row (EventStatus 1 is a press, anything else a
                // release), followed by its delay row; AddListBox drops the delay row when delays
                // are not recorded. Example: the entries A press 120 and A release 300 give the
                // rows A, 120毫秒, A, 300毫秒.
                AddListBox(0, key, item.EventStatus == 1 ? 1 : 2);
                AddListBox(item.EventTime, key, 3);
            }
            listCmd = (List<HIDClass.Entity.CmdContentEntity>)commonClass.Clone(oldEntity.CmdContent);
        }

        /// <summary>
        /// Returns true when saving must stop: an empty list (after a warning, or after the delete
        /// path below), an empty name, or a mode-0 macro name that another command already uses.
        /// </summary>
        private bool IsNotCmdEmpty()
        {
            if (listBoxEx.Items.Count == 0)
            {
                if (alvovoCmdEdit.opEntity.OperateType == 0)
                {
                    QQMessageBox.Show(alvovoCmdEdit, "当前没有录制命令，请录制命令！",
                        "提示", QQMessageBoxIcon.Warning, QQMessageBoxButtons.OK);
                    return true;
                }
                else
                {
                    // When an edited command has been cleared down to no rows, the user is offered
                    // its deletion instead of a save; either answer stops the save.
                    DialogResult dr = QQMessageBox.Show(alvovoCmdEdit, "是否清除该命令！",
                    "提示", QQMessageBoxIcon.Question, QQMessageBoxButtons.OKCancel);
                    if (dr == DialogResult.OK)
                    {
                        // LoadContent only runs for macros; the command of another type is looked
                        // up here, as SaveData does.
                        if (oldEntity == null && alvovoCmdEdit.cmdEntity.cmdType != 1)
                            oldEntity = lannerioStart.liCmdWholeEntity.Find(var => var.cmdName == alvovoCmdEdit.cmdEntity.cmdName && var.mode == alvovoCmdEdit.opEntity.OperateMode
                                 && var.cmdType == alvovoCmdEdit.cmdEntity.cmdType && var.gNumber == alvovoCmdEdit.opEntity.OperateGNumber);
                        //删除xxx.xml文件缓存数据
                        commonClass.DeleteCmdData(oldEntity, lannerioStart.sendConfig, lannerioStart.hid.folderName);
                        //删除keyconfig本地数据
                        lannerioStart.liCmdWholeEntity.Remove(oldEntity);
                        //删除g键缓存
                        if (alvovoCmdEdit.opEntity.OperateMode != 0)
                            lannerioStart.hid.liGCmdWholeEntity.RemoveAll(var => var.mode == alvovoCmdEdit.opEntity.OperateMode && var.cmdType == alvovoCmdEdit.cmdEntity.cmdType
                                && var.gNumber == alvovoCmdEdit.opEntity.OperateGNumber);

                        // Example: mode 1 and G number 3 give gCode = 64 + 0x30 + 3 = 115 (0x73).
                        // byte.Parse throws if cmdType does not fit in a byte.
                        byte cmdType = byte.Parse(alvovoCmdEdit.cmdEntity.cmdType.ToString());
                        int cmdMode = alvovoCmdEdit.opEntity.OperateMode << 6;
                        int cmdReset = 0x30;
                        byte gCode = (byte)(cmdMode + cmdReset + alvovoCmdEdit.opEntity.OperateGNumber);
                        byte[] buff = null;
                        //删除设备端缓存
                        if (lannerioStart.hid.folderName == "FL8000S" || lannerioStart.hid.folderName == "FL8000" || lannerioStart.hid.folderName == "FL8000U" || lannerioStart.hid.folderName == "FL8000X")
                        {
                            // FL8000-family devices take the G number counted from 0 in byte 3
                            // instead of a gCode; for example, G number 1 gives 0.
                            buff = new byte[] { 6, 14, 7, 0, 0, 0, 0, 0 };
                            buff[3] = (byte)(alvovoCmdEdit.opEntity.OperateGNumber - 1);
                        }
                        else
                            buff = new byte[] { 6, 14, cmdType, gCode, 0, 0, 0, 0 };
                        lannerioStart.hid.SetDataOut(buff);
                        // Resets the binding's shown type and name. In mode 0 these live on
                        // LannerioStart; otherwise they live on the AlvovoLeftChild owner, and
                        // only G numbers up to 6 are reset.
                        if (alvovoCmdEdit.opEntity.OperateMode == 0)
                        {
                            lannerioStart.cmdType.cmdType = 0;
                            lannerioStart.cmdType.cmdName = "";
                        }
                        else
                        {
                            if (alvovoCmdEdit.opEntity.OperateGNumber <= 6)
                            {
                                AlvovoLeftChild alvovoLeftChild = (AlvovoLeftChild)alvovoCmdEdit.Owner;
                                alvovoLeftChild.cmdType.cmdType = 0;
                                alvovoLeftChild.cmdType.cmdName = "";
                            }
                        }
                        lannerioStart.HongHandlerEvent -= MyHongHandlerEvent;
                        alvovoCmdEdit.DialogResult = DialogResult.OK;
                        alvovoCmdEdit.Close();
                    }
                    return true;
                }
            }
            if (txtCmdName.Text.Trim() == "")
            {
                QQMessageBox.Show(alvovoCmdEdit, "请输入命令名称！",
                    "提示", QQMessageBoxIcon.Warning, QQMessageBoxButtons.OK);
                return true;
            }
            else
            {
                // The duplicate-name check covers mode-0 macros only. A match equal to lastName is
                // the macro being edited, so it passes.
                if (alvovoCmdEdit.opEntity.OperateMode == 0)
                {
                    var tempEntity = (lannerioStart.liCmdWholeEntity.Find(var => var.cmdName == txtCmdName.Text.Trim() && var.mode == 0 && var.cmdType == 1));
                    if (tempEntity != null && tempEntity.cmdName != lastName)
                    {
                        QQMessageBox.Show(alvovoCmdEdit, "该命令名称在命令库已存在！",
                            "提示", QQMessageBoxIcon.Warning, QQMessageBoxButtons.OK);
                        return true;
                    }
                }
            }
            return false;
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen)
                commonClass.PlaySound(1);
            // Ends any running recording first, so its last entry is added and the hook removed
            // before the list is checked.
            btnStop_Click(sender, e);
            Thread.Sleep(100);
            if (IsNotCmdEmpty())
                return;
            if (alvovoCmdEdit.opEntity.OperateMode == 0)
            {
                // Records the new binding's type (1, macro) and name. In mode 0 they go on
                // LannerioStart; otherwise they go on the AlvovoLeftChild owner for G numbers up
                // to 6, with both OperateType branches doing the same.
                lannerioStart.cmdType.cmdType = 1;
                lannerioStart.cmdType.cmdName = txtCmdName.Text.Trim();
            }
            else
            {
                if (alvovoCmdEdit.opEntity.OperateType == 0)
                {
                    if (alvovoCmdEdit.opEntity.OperateGNumber <= 6)
                    {
                        AlvovoLeftChild alvovoLeftChild = (AlvovoLeftChild)alvovoCmdEdit.Owner;
                        alvovoLeftChild.cmdType.cmdType = 1;
                        alvovoLeftChild.cmdType.cmdName = txtCmdName.Text.Trim();
                    }
                }
                else
                {
                    if (alvovoCmdEdit.opEntity.OperateGNumber <= 6)
                    {
                        AlvovoLeftChild alvovoLeftChild = (AlvovoLeftChild)alvovoCmdEdit.Owner;
                        alvovoLeftChild.cmdType.cmdType = 1;
                        alvovoLeftChild.cmdType.cmdName = txtCmdName.Text.Trim();
                    }
                }
            }
            lannerioStart.HongHandlerEvent -= MyHongHandlerEvent;
            // SaveData runs off the UI thread so the progress image can paint while the device and
            // file are written; SaveData closes the form itself through Invoke.
            new Thread(() =>
            {
                SaveData();
            }).Start();
        }

        /// <summary>
        /// Copies the delay rows back into listCmd in order. Each row title 'N毫秒' is read up to 毫,
        /// so '250毫秒' gives 250.
        /// </summary>
        private void CompareSendData()
        {
            List<int> temp = new List<int>();
            foreach (ControlExs.ListBoxItem item in listBoxEx.Items)
            {
                //"ed" is record dela time
                if (item.Description == "ed")
                {
                    temp.Add(int.Parse(item.Title.Substring(0, item.Title.IndexOf("毫"))));
                }
            }
            // The n-th delay row belongs to the n-th listCmd entry. Entries without a delay row (a
            // recording made with delays off) keep their EventTime.
            int index = 0;
            foreach (var item in listCmd)
            {
                if(index < temp.Count && item.EventTime != temp[index])
                {
                    item.EventTime = temp[index];
                }
                index++;
            }
        }

        /// <summary>
        /// Runs on a background thread started by btnSure_Click. It builds one entity from listCmd
        /// and the form's operation data, writes it to the device and the local data, then closes
        /// the form with DialogResult OK.
        /// </summary>
        private void SaveData()
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    picturePro.Visible = true;
                }));
                // The path is configDataPath + folderName + \ + picEx.Tag + .xml. When that file
                // is missing, the device is still written, but the XML file and both lists are
                // left unchanged.
                string configFilePath = lannerioStart.configDataPath + lannerioStart.hid.folderName + "\\" + lannerioStart.picEx.Tag.ToString() + ".xml";   //xml数据文件路径
                HIDClass.Entity.CmdWholeEntity entity = new HIDClass.Entity.CmdWholeEntity();

                // Row delays override entry delays only when delays were recorded; otherwise each
                // entry keeps the EventTime it already holds.
                if (chRecordTime.Checked)
                    CompareSendData();

                // The entity takes the listCmd list object itself, not a copy.
                entity.CmdContent = listCmd;
                entity.mode = alvovoCmdEdit.opEntity.OperateMode;
                entity.cmdType = 1;
                entity.cmdName = txtCmdName.Text.Trim();
                entity.gNumber = alvovoCmdEdit.opEntity.OperateGNumber;
                //发送数据
                if (entity.gNumber != 0)
                {
                    GenericHid.HIDCommonClass hid = lannerioStart.hid;
                    if (hid.folderName == "FL8000S" || hid.folderName == "FL8000" || hid.folderName == "FL8000U" || hid.folderName == "FL8000X")
                        hid.SendDataToDevice64(entity);
                    else
                        hid.SendDataToDevice(entity);
                }
                if (File.Exists(configFilePath))
                {
                    // A new command is appended to the XML file, to LannerioStart's list and,
                    // outside mode 0, to the G-key list.
                    if (alvovoCmdEdit.opEntity.OperateType == 0)
                    {
                        commonClass.InsertCmdData(entity, lannerioStart.picEx.Tag.ToString() + ".xml", lannerioStart.hid.folderName);
                        lannerioStart.liCmdWholeEntity.Add(entity);
                        if (alvovoCmdEdit.opEntity.OperateMode != 0)
                            lannerioStart.hid.liGCmdWholeEntity.Add(entity);
                    }
                    else
                    {
                        //双击编辑存储命令
                        //1.xml文件替换数据
                        //2.Keyconfig替换旧数据
                        //3.g104替换命令数据
                        if (oldEntity == null && alvovoCmdEdit.cmdEntity.cmdType != 1)
                            oldEntity = lannerioStart.liCmdWholeEntity.Find(var => var.cmdName == alvovoCmdEdit.cmdEntity.cmdName && var.mode == alvovoCmdEdit.opEntity.OperateMode
                                 && var.cmdType == alvovoCmdEdit.cmdEntity.cmdType && var.gNumber == alvovoCmdEdit.opEntity.OperateGNumber);
                        // With no entries in listCmd, the stored content is kept, so only the name
                        // and other fields change.
                        if (listCmd.Count == 0)
                        {
                            entity.CmdContent = oldEntity.CmdContent;
                        }

                        commonClass.UpdateCmdData(oldEntity, entity, lannerioStart.picEx.Tag.ToString(), lannerioStart.hid.folderName);
                        // Inserting at the old index and then removing the old object keeps the
                        // command at the same position in the list.
                        int index = lannerioStart.liCmdWholeEntity.FindIndex(var => var == oldEntity);
                        lannerioStart.liCmdWholeEntity.Insert(index, entity);
                        lannerioStart.liCmdWholeEntity.Remove(oldEntity);
                        if (alvovoCmdEdit.opEntity.OperateMode != 0)
                        {
                            // In the G-key list the old command is found by mode and G number.
                            // After the new one is inserted at that index, the old one sits at
                            // index + 1 and is removed.
                            index = lannerioStart.hid.liGCmdWholeEntity.FindIndex(var => var.mode == oldEntity.mode && var.gNumber == oldEntity.gNumber);
                            lannerioStart.hid.liGCmdWholeEntity.Insert(index, entity);
                            lannerioStart.hid.liGCmdWholeEntity.RemoveAt(index + 1);
                        }
                    }
                }
                // After an exception above this Invoke is skipped: the form stays open, and the
                // catch hides the progress image and tells the user.
                this.Invoke(new MethodInvoker(() =>
                {
                    picturePro.Visible = false;
                    alvovoCmdEdit.DialogResult = DialogResult.OK;
                    alvovoCmdEdit.Close();
                }));
            }
            catch (Exception ex)
            {
                // Skips the message when the control is already disposed, where Invoke would
                // throw.
                if (!IsDisposed)
                    this.Invoke(new MethodInvoker(() =>
                    {
                        picturePro.Visible = false;
                        QQMessageBox.Show(alvovoCmdEdit, "保存失败：" + ex.Message, "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                    }));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving, so nothing in listCmd reaches the device or the file.
            lannerioStart.HongHandlerEvent -= MyHongHandlerEvent;
            if (CommonClass.IsVoiceOpen)
                commonClass.PlaySound(0);
            AlvovoCommandEdit parentForm = (AlvovoCommandEdit)TopLevelControl;
            parentForm.Close();
        }

        private void btnDrop_Click(object sender, EventArgs e)
        {
            // The menu is placed 91 pixels left of the button, which sits at x 89 in its panel, so
            // it lines up with the panel's left edge. The 16-pixel drop puts it just below the
            // 15-pixel button.
            contextMenu.Show(btnDrop, new Point(-91, 16));
        }

        private void contextMenu_Click(object sender, EventArgs e)
        {
            // Copies the highlighted item's text into lbtext; a click with nothing highlighted
            // leaves lbtext unchanged.
            for (int i = 0; i < contextMenu.Items.Count; i++)
            {
                if (contextMenu.Items[i].Selected)
                {
                    lbtext.Text = contextMenu.Items[i].Text.Trim();
                }
            }
        }

        private void btnBegin_Click(object sender, EventArgs e)
        {
            // Double-click is turned off before the makeStatus check, so a second Begin during a
            // recording still disables it.
            listBoxEx.canDoubleClick = false;
            listBoxEx.ChangeVisble();
            if (makeStatus)
                return;
            
            // keyCode, isKeyPress and eventNum are not reset here. btnStop_Click and
            // btnClear_Click reset them, so a new recording starts at its first event.
            makeStatus = true;
            //录制前先清除命令数据
            listBoxEx.Items.Clear();
            listCmd.Clear();

            commonClass.SetImageListScrollVisible();
            commonClass.SetImageListScroll();

            // The hook stays until btnStop_Click, or until Dispose if the form closes while
            // recording.
            lannerioStart.hid.UnInsertHook();
            lannerioStart.hid.InsertHook(KeyboardHookProc);
        }

        private int KeyboardHookProc(int nCode, int wParam, IntPtr lParam)
        {
            // GetCmdEntity, AddListBox and CompareSendData all read the delay option, so it is
            // held fixed while recording; btnStop_Click enables it again.
            chRecordTime.Enabled = false;
            m = (CommonClass.KeyMSG)Marshal.PtrToStructure(lParam, typeof(CommonClass.KeyMSG));
            // 0x0100 and 0x0104 are WM_KEYDOWN and WM_SYSKEYDOWN, the latter sent when Alt is
            // held.
            if (wParam == 0x0100 || wParam == 0x0104)
            {
                // A held key sends repeated keydown messages with the same code (keypad Enter is
                // stored as 108, as below). While the last event was a press of that key they are
                // ignored, so one hold records one press.
                if ((m.vkCode == 13 && m.flags == 1 ? 108 : m.vkCode) == keyCode && isKeyPress)
                {
                    return 0;
                }
                else
                {
                    // An entry is written for the previous event only when the next one arrives,
                    // since its delay is the gap until then; GetCmdEntity still reads that
                    // previous event's keyCode, isKeyPress and eventNum. The first key of a
                    // recording has no predecessor, so it writes nothing.
                    if (eventNum > 0)
                    {
                        // Ticks are 100 ns, so dividing by 10000 gives milliseconds, capped at
                        // 60000 (one minute).
                        int curSpanTime = (int)((System.DateTime.Now.Ticks - startTime.Ticks) / 10000);
                        if (curSpanTime > 60000)
                            curSpanTime = 60000;
                        // The first entry of a recording gets status 2 and every later one gets 0.
                        if (listCmd.Count == 0)
                            statusAction = 2;
                        else
                            statusAction = 0;
                        // Past maxCount no entry is stored, but AddListBox keeps adding rows up to
                        // its own cap.
                        if (listCmd.Count < maxCount)
                            listCmd.Add(GetCmdEntity(0, curSpanTime));
                        AddListBox(curSpanTime, null, 3);
                    }
                    AddListBox(0, ((Keys)m.vkCode).ToString(), 1);
                    //小键盘回车
                    if (m.vkCode == 13 && m.flags == 1)
                        keyCode = 108;
                    else
                        keyCode = m.vkCode;

                    eventNum++;
                    isKeyPress = true;
                    startTime = DateTime.Now;
                }
            }

            // 0x0101 and 0x0105 are WM_KEYUP and WM_SYSKEYUP. Unlike a key-down, every release
            // writes the entry for the preceding event. Example: A goes down at t and up at t+120
            // ms, so the release adds 'A press, 120', then the rows 120毫秒 and A.
            if (wParam == 0x0101 || wParam == 0x0105)
            {
                int curSpanTime = (int)((System.DateTime.Now.Ticks - startTime.Ticks) / 10000);
                if (curSpanTime > 60000)
                    curSpanTime = 60000;
                if (listCmd.Count == 0)
                    statusAction = 2;
                else
                    statusAction = 0;
                if (listCmd.Count < maxCount)
                    listCmd.Add(GetCmdEntity(0, curSpanTime));
                AddListBox(curSpanTime, null, 3);
                AddListBox(0, ((Keys)m.vkCode).ToString(), 2);
                // On release, the keypad Enter flags value is 0x81 instead of the 1 seen on press.
                if (m.vkCode == 13 && m.flags == 0x81)
                    keyCode = 108;
                else
                    keyCode = m.vkCode;
                statusAction = 0;
                eventNum++;
                isKeyPress = false;
                startTime = DateTime.Now;
            }
            System.Diagnostics.Debug.WriteLine(listCmd.Count.ToString());
            return 0;
        }

        /// <summary>
        /// Builds one stored entry from the fields that describe the last event: its key, press or
        /// release, its position eventNum and statusAction. spanTime becomes EventTime only when
        /// delays are recorded. Example: the press of the first key is written at its release with
        /// EventNumber 1.
        /// </summary>
        private HIDClass.Entity.CmdContentEntity GetCmdEntity(int keyIndex, int spanTime)
        {
            HIDClass.Entity.CmdContentEntity cmdEntity = new HIDClass.Entity.CmdContentEntity();
            cmdEntity.ID = 6;
            cmdEntity.CmdID = 4;
            cmdEntity.CmdDetail = 1;
            cmdEntity.Mode = alvovoCmdEdit.opEntity.OperateMode;
            cmdEntity.CmdName = txtCmdName.Text.Trim();
            cmdEntity.OperteType = alvovoCmdEdit.opEntity.OperateType;
            cmdEntity.StatusFlag = statusAction;
            cmdEntity.Gnumber = alvovoCmdEdit.opEntity.OperateGNumber;
            cmdEntity.KeyValue = keyCode;
            label1.Text = statusAction.ToString();
            cmdEntity.EventStatus = isKeyPress ? 1 : 0;
            cmdEntity.EventNumber = eventNum;
            if (chRecordTime.Checked)
                cmdEntity.EventTime = spanTime;
            else
                cmdEntity.EventTime = 0;
            return cmdEntity;
        }

        /// <summary>
        /// flag 1 adds a press row and 2 a release row, both titled with Key; 3 adds a delay row
        /// titled with time. Any other flag adds an empty row.
        /// </summary>
        private void AddListBox(long time, string Key, int flag)
        {
            if (listBoxEx.Items.Count > maxBoxCount1)
            {
                return;
            }
            else if(listBoxEx.Items.Count > maxBoxCount2 && !chRecordTime.Checked)
            {
                return;
            }
            else
            {
                ControlExs.ListBoxItem listBoxItem = new ControlExs.ListBoxItem();
                if (flag == 1)
                {
                    listBoxItem.Title = Key;
                    listBoxItem.ItemImage = Properties.Resources.HongDown;
                }
                if (flag == 2)
                {
                    listBoxItem.Title = Key;
                    listBoxItem.ItemImage = Properties.Resources.HongUp;
                }
                if (flag == 3)
                {
                    // Delay rows exist only when delays are recorded, so the rows then alternate
                    // key and delay in the order CompareSendData reads them.
                    if (chRecordTime.Checked)
                    {
                        listBoxItem.Title = time + "毫秒";
                        listBoxItem.Description = "ed";
                        listBoxItem.ItemImage = Properties.Resources.HongClock;
                    }
                    else
                        return;
                }
                listBoxEx.Items.Add(listBoxItem);
                commonClass.SetImageListScrollVisible();
                commonClass.SetImageListScroll();
            }
        }

        /// <summary>
        /// Ends a recording: writes the last event's entry with the delay since that event, adds
        /// its delay row, resets the event state and removes the hook. Example: A pressed,
        /// released, then Stop 300 ms later adds 'A release, 300'.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            chRecordTime.Enabled = true;
            listBoxEx.canDoubleClick = true;
            // Returns before adding anything when not recording or when no key has been captured
            // yet; the checkbox and double click are still re-enabled, and a recording with no
            // key yet still ends and removes its hook.
            if (makeStatus && keyCode == -1)
            {
                makeStatus = false;
                lannerioStart.hid.UnInsertHook();
            }
            if (!makeStatus || keyCode == -1)
                return;
            makeStatus = false;
            int curSpanTime = (int)((System.DateTime.Now.Ticks - startTime.Ticks) / 10000);
            if (curSpanTime > 60000)
                curSpanTime = 60000;
            if (listCmd.Count == 0)
                statusAction = 2;
            else
                statusAction = 0;
            if(listCmd.Count < maxCount)
                listCmd.Add(GetCmdEntity(0, curSpanTime));
            AddListBox(curSpanTime, null, 3);
            statusAction = 2;
            keyCode = -1;
            isKeyPress = true;
            eventNum = 0;
            lannerioStart.hid.UnInsertHook();
        }

        /// <summary>
        /// Resets the same event state as btnStop_Click and empties the rows and listCmd. During a
        /// recording the hook stays in place, and the next key is taken as the first event.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            listBoxEx.canDoubleClick = false;
            listBoxEx.ChangeVisble();
            btnBegin.Focus();
            statusAction = 2;
            keyCode = -1;
            isKeyPress = true;
            eventNum = 0;
            listBoxEx.Items.Clear();
            listCmd.Clear();

            commonClass.SetImageListScrollVisible();
            commonClass.SetImageListScroll();
        }

        private void vScrollBarEx_Scroll(object sender, ScrollEventArgs e)
        {
            // Sets the list box's own vertical scroll position to the custom bar's new value, then
            // posts WM_VSCROLL with a thumb-position request carrying that position so the list
            // box scrolls its items to match.
            CommonClass.SCROLLINFO si = commonClass.tvImageListScrollInfo;
            si.nPos = e.NewValue;
            CommonClass.SetScrollInfo(listBoxEx.Handle, CommonClass.SB_VERT, ref si, true);
            CommonClass.PostMessage(listBoxEx.Handle, CommonClass.WM_VSCROLL,
                CommonClass.MakeLong((Int16)CommonClass.ThumbPosition, (Int16)si.nPos), IntPtr.Zero);
        }

        //小时钟计时器
        public void InitTime()
        {
            // Interval is 1 ms; System.Timers.Timer raises Elapsed on a thread-pool thread. Only
            // main_KeyDown and main_KeyUp enable it.
            this.timer.Interval = 1;
            this.timer.Elapsed += new ElapsedEventHandler(timer_Tick);
        }
        private void timer_Tick(object sender, EventArgs e)
        {
            // The elapsed ticks become a DateTime so they format as HH:mm:ss:fff; for example, 1.5
            // s shows as 00:00:01:500.
            span = (System.DateTime.Now - startTime).Add(pauseSpan);
            DateTime d = new DateTime(span.Ticks);
            label1.Text = d.ToString("HH:mm:ss:fff");
            tempTime = span.Ticks;
        }

        /// <summary>
        /// 判断控件是否已注册指定事件
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="control"></param>
        private bool GetEventExist(string eventName, Control control)
        {
            //获得类型为Component的Events属性
            PropertyInfo propertyInfo = typeof(Button).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic);
            //获得属性值
            EventHandlerList eventHandlerList = (EventHandlerList)propertyInfo.GetValue(control, null);
            //获得在C#中的事件
            FieldInfo fieldInfo = typeof(Control).GetField(eventName, BindingFlags.Static | BindingFlags.NonPublic);
            //获得具体某个事件
            Delegate d = eventHandlerList[fieldInfo.GetValue(null)];

            // Reads the control's non-public Events list and looks up the entry keyed by the
            // static non-public Control field named eventName; a non-null entry means a handler is
            // registered.
            if (d != null) return true;
            else return false;
        }

        /// <summary>
        /// Records from KeyEventArgs and the clock timer instead of the hook. A repeat of the last
        /// key code only updates label4; a new key writes the previous event with the delay from
        /// tempTime, adds a press row and restarts the clock.
        /// </summary>
        void main_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == keyCode)
            {
                label4.Text = "一样";
            }
            else
            {
                label4.Text = "不一样";
                timer.Enabled = false;
                if (eventNum > 0)
                {
                    int curSpanTime = (int)(tempTime / 10000);
                    if (curSpanTime > 60000)
                        curSpanTime = 60000;
                    //录入值到数据
                    listCmd.Add(GetCmdEntity(0, curSpanTime));
                    //加入到盘符
                    AddListBox(curSpanTime, null, 3);
                }
                AddListBox(0, e.KeyData.ToString(), 1);
                keyCode = e.KeyValue;
                eventNum++;
                isKeyPress = true;
                pauseSpan = new System.TimeSpan(0);//重置延迟
                label1.Text = string.Format("00:00:{0}:000", time.ToString("00"));
                timer.Enabled = true;
               
                startTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Writes the previous event with the timer's delay, adds a delay row and a release row,
        /// and restarts the clock from zero.
        /// </summary>
        void main_KeyUp(object sender, KeyEventArgs e)
        {
            timer.Enabled = false;
            int curSpanTime = (int)(tempTime / 10000);
            if (curSpanTime > 60000)
                curSpanTime = 60000;
            //录入值到数据
            listCmd.Add(GetCmdEntity(0, curSpanTime));
            //加入到盘符
            AddListBox(curSpanTime, null, 3);
            AddListBox(0, e.KeyData.ToString(), 2);
            keyCode = e.KeyValue;
            statusAction = 0;
            eventNum++;
            isKeyPress = false;
            pauseSpan = new System.TimeSpan(0);//重置延迟
            label1.Text = string.Format("00:00:{0}:000", time.ToString("00"));
            timer.Enabled = true;
           
            startTime = DateTime.Now;
        }

        private void listBoxEx_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
    }
}
