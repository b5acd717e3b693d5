/*
 * Lets the user pick one mouse function for a command and stores that choice, as a page inside the
 * AlvovoCommandEdit dialog. On load it finds the LannerioStart main window through the dialog's
 * owner chain and, when editing a mouse command, checks the matching radio button. Confirming
 * records the choice on the owner window and then calls SaveData. SaveData builds a CmdWholeEntity
 * from the checked button, sends an 8-byte report to the HID device when a G number is set, and
 * adds or replaces the entry in the XML config and the in-memory lists. GetSelectControl is the
 * single source of the current choice and is called again by SaveData and GetCmdEntity.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using GenericHid;
using HIDClass.Entity;
using HIDClass;

namespace Alvovo.AlvovoChild
{
    public partial class AlvovoMouse : UserControl
    {
        public AlvovoMouse()
        {
            InitializeComponent();
            // These styles, together with CreateParams below, make the control draw itself
            // double-buffered so the transparent radio buttons on the dark background do not
            // flicker.
            SetStyle(ControlStyles.UserPaint, true);               //自行绘制
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);            //拖动改变大小时重绘
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);    //禁止擦除背景

        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The extended style bit is added only at run time, so the designer still renders
                // the control normally.
                if (!DesignMode)
                    cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// Set in the Load handler and needed by every later handler; a click before Load has run
        /// would find these null.
        /// </summary>
        AlvovoCommandEdit alvovoCmdEdit = null;
        LannerioStart lannerioStart = null;
        CommonClass commonClass = new CommonClass();
        XmlDocument xmldoc = new XmlDocument();
        /// <summary>
        /// The stored command being edited, kept so SaveData can replace it in the config file and
        /// the lists; it stays null for new commands.
        /// </summary>
        CmdWholeEntity oldEntity = null;

        private void AlvovoMouse_Load(object sender, EventArgs e)
        {
            ForeColor = Color.FromArgb(118, 120, 123);
            alvovoCmdEdit = (AlvovoCommandEdit)ParentForm;
            // OperateMode 0 means the editor is owned directly by the main window; otherwise it is
            // opened from a table three owners deep, so the cast walks Owner three times.
            if (alvovoCmdEdit.opEntity.OperateMode == 0)
                lannerioStart = (LannerioStart)alvovoCmdEdit.Owner;//设置
            else
                lannerioStart = (LannerioStart)alvovoCmdEdit.Owner.Owner.Owner;//表格控件(查找主窗口)
            //判断是修改还是新建
            if (alvovoCmdEdit.opEntity.OperateType == 1)//列表
            {
                // Preloading happens only for an existing list command that is already a mouse
                // command (cmdType 3); other types start with the designer's default selection.
                if (alvovoCmdEdit.cmdEntity.cmdType == 3)
                {
                    LoadContent();
                }
            }
        }
        /// <summary>
        /// 视图列表加载数据
        /// </summary>
        private void LoadContent()
        {
            // Matches on name, mode, type and G number together; Find returns null when no entry
            // matches, and SaveData later relies on that value.
            oldEntity = lannerioStart.liCmdWholeEntity.Find(var =>
                         var.cmdName == alvovoCmdEdit.cmdEntity.cmdName
                         && var.mode == alvovoCmdEdit.opEntity.OperateMode
                         && var.cmdType == alvovoCmdEdit.cmdEntity.cmdType
                         && var.gNumber == alvovoCmdEdit.opEntity.OperateGNumber);
            // The first radio button whose text equals the stored command name is checked and the
            // loop stops; if none matches, the designer's default stays checked.
            foreach (Control control in Controls)
            {
                if (control is ControlExs.QQRadioButton)
                {
                    if (control.Text == alvovoCmdEdit.cmdEntity.cmdName)
                    {
                        ((ControlExs.QQRadioButton)control).Checked = true;
                        break;
                    }
                }
            }
        }


        private void btnSure_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen) commonClass.PlaySound(1);
            //获取选择的对象
            ControlExs.QQRadioButton control = GetSelectControl();


            //为特定功能赋值
            if (alvovoCmdEdit.opEntity.OperateMode == 0)
            {
                if (control != null)
                {
                    lannerioStart.cmdType.cmdType = 3;//鼠标功能类
                    lannerioStart.cmdType.cmdName = control.Text.Trim();//鼠标细分功能
                }
            }
            else
            {
                // Only G numbers up to 6 write the choice back to an AlvovoLeftChild owner; higher
                // numbers skip this step and go straight to saving.
                if (alvovoCmdEdit.opEntity.OperateGNumber <= 6)
                {
                    AlvovoLeftChild alvovoLeftChild = (AlvovoLeftChild)alvovoCmdEdit.Owner;
                    alvovoLeftChild.cmdType.cmdType = 3;//鼠标功能类
                    alvovoLeftChild.cmdType.cmdName = control.Text.Trim();//鼠标细分功能
                }
            }

            // Saved before DialogResult is set: under Mono setting it on the modal editor closes
            // it at once and disposes this page with its buttons.
            SaveData();
            alvovoCmdEdit.DialogResult = DialogResult.OK;
            alvovoCmdEdit.Close();
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {
            //1»组合数据
            string path = lannerioStart.configDataPath + lannerioStart.hid.folderName + @"\" + lannerioStart.picEx.Tag.ToString() + ".xml";
            // Each mouse command carries exactly one content entry, built by GetCmdEntity from the
            // same checked button.
            CmdWholeEntity wholeEntity = new CmdWholeEntity();
            List<CmdContentEntity> cmdContentEntityList = new List<CmdContentEntity>();
            wholeEntity.mode = alvovoCmdEdit.opEntity.OperateMode;
            wholeEntity.cmdType = 3;
            wholeEntity.cmdName = GetSelectControl().Text;
            wholeEntity.gNumber = alvovoCmdEdit.opEntity.OperateGNumber;
            cmdContentEntityList.Add(GetCmdEntity());
            wholeEntity.CmdContent = cmdContentEntityList;
            //2»写入临时数据
            if (wholeEntity.gNumber != 0)
            {
                HIDCommonClass hid = lannerioStart.hid;
                byte[] buffer = new byte[8];
                buffer[0] = 6;
                // This family of devices uses frame type 14 and a zero-based G number, so G number
                // 3 is sent as 2.
                if (hid.folderName == "FL8000S" || hid.folderName == "FL8000" || hid.folderName == "FL8000U" || hid.folderName == "FL8000X")
                {
                    buffer = new byte[8];
                    buffer[0] = 6;
                    buffer[1] = 14;     //frame类型
                    buffer[2] = 3;
                    buffer[3] = (byte)(wholeEntity.gNumber - 1);
                    buffer[4] = (byte)wholeEntity.CmdContent[0].KeyValue;
                }
                else
                {
                    buffer[1] = 13;     //frame类型
                    buffer[2] = 3;
                    // Other devices pack the mode above bit 6 and the G number below it in one
                    // byte; mode 1 with G number 3 gives 64 + 3 = 67.
                    int x = wholeEntity.mode << 6;
                    int y = wholeEntity.gNumber;
                    buffer[3] = (byte)(x + y);
                    buffer[4] = (byte)wholeEntity.CmdContent[0].KeyValue;
                }
                // The report goes to the device before the file check below, so it is sent even
                // when the config file is missing.
                hid.SetDataOut(buffer);
            }
            //3»更新数据库列表
            if (File.Exists(path))
            {
                // The list and file updates run only when the XML file exists; OperateType 0 is a
                // new command, appended to the file and the main list, and also to the device's G
                // list when the mode is not 0.
                if (alvovoCmdEdit.opEntity.OperateType == 0)//新建也增加一条命令
                {

                    commonClass.InsertCmdData(wholeEntity, lannerioStart.picEx.Tag.ToString() + ".xml", lannerioStart.hid.folderName);
                    lannerioStart.liCmdWholeEntity.Add(wholeEntity);
                    if (alvovoCmdEdit.opEntity.OperateMode != 0)
                        lannerioStart.hid.liGCmdWholeEntity.Add(wholeEntity);
                }
                else//编辑功能
                {
                    // LoadContent fills oldEntity only for mouse commands, so an entry of another
                    // type being turned into a mouse command is looked up here with the same
                    // four-field match.
                    if (oldEntity == null && alvovoCmdEdit.cmdEntity.cmdType != 3)
                        oldEntity = lannerioStart.liCmdWholeEntity.Find(var =>
                          var.cmdName == alvovoCmdEdit.cmdEntity.cmdName
                          && var.mode == alvovoCmdEdit.opEntity.OperateMode
                          && var.cmdType == alvovoCmdEdit.cmdEntity.cmdType
                          && var.gNumber == alvovoCmdEdit.opEntity.OperateGNumber);
                    commonClass.UpdateCmdData(oldEntity, wholeEntity, lannerioStart.picEx.Tag.ToString(), lannerioStart.hid.folderName);
                    //更新列表
                    int index = lannerioStart.liCmdWholeEntity.FindIndex(var => var == oldEntity);
                    // Insert before removing so the new entry takes the old one's place. The old
                    // entry shifts to index + 1 and Remove then drops it by reference.
                    lannerioStart.liCmdWholeEntity.Insert(index, wholeEntity);
                    lannerioStart.liCmdWholeEntity.Remove(oldEntity);
                    if (alvovoCmdEdit.opEntity.OperateMode != 0)
                    {
                        index = lannerioStart.hid.liGCmdWholeEntity.FindIndex(var => var.mode == oldEntity.mode
                                                                              && var.gNumber == oldEntity.gNumber);
                        // The old entry shifts to index + 1 here, which is why RemoveAt uses
                        // that index. Unlike the list above, this one is matched by mode and
                        // gNumber, not by reference.
                        lannerioStart.hid.liGCmdWholeEntity.Insert(index, wholeEntity);
                        lannerioStart.hid.liGCmdWholeEntity.RemoveAt(index + 1);
                    }
                }
            }
        }

        /// <summary>
        /// 获取项目对象
        /// </summary>
        /// <returns></returns>
        private CmdContentEntity GetCmdEntity()
        {
            // The numeric fields are fixed for mouse commands; KeyValue comes from the checked
            // button's Tag, for example 3 for the button with text 后退, and int.Parse throws if a
            // Tag is not a number.
            CmdContentEntity entity = new CmdContentEntity
            {
                ID = 6,
                CmdID = 4,
                CmdDetail = 3,
                Mode = alvovoCmdEdit.opEntity.OperateMode,
                CmdName = GetSelectControl().Text,
                OperteType = alvovoCmdEdit.opEntity.OperateType,
                StatusFlag = 2,//按下
                Gnumber = alvovoCmdEdit.opEntity.OperateGNumber,
                KeyValue = int.Parse(GetSelectControl().Tag.ToString()),
                Content = GetSelectControl().Text,
                EventStatus = 0,
                EventNumber = 0,
                EventTime = 0
            };
            return entity;
        }

        /// <summary>
        /// 获取选择对象
        /// </summary>
        /// <returns></returns>
        private ControlExs.QQRadioButton GetSelectControl()
        {
            // Returns the first checked radio button in Controls order, or null when none is
            // checked.
            foreach (Control control in Controls)
            {
                if (control is ControlExs.QQRadioButton)
                {
                    ControlExs.QQRadioButton tempButton = (ControlExs.QQRadioButton)control;
                    if (tempButton.Checked)
                    {
                        return tempButton;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Closing without setting DialogResult leaves the dialog's result unchanged and saves
        /// nothing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen) commonClass.PlaySound(0);
            AlvovoCommandEdit parentForm = (AlvovoCommandEdit)TopLevelControl;
            parentForm.Close();
        }
    }
}
