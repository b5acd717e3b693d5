/*
 * Shows a set of radio buttons for media and system commands and saves the checked one as a type 4
 * command: its Text becomes the command name and its Tag, parsed as an integer, becomes the key
 * value. On load it finds the hosting AlvovoCommandEdit and the LannerioStart form through their
 * owner chains, and when editing a type 4 command it checks the matching button. Confirming writes
 * type 4 and the name into the caller's cmdType. SaveData then builds a new entity, sends an
 * 8-byte output report when the group number is nonzero, and adds or replaces the entity in the
 * XML file and the in-memory lists.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using GenericHid;
using HIDClass.Entity;

namespace Alvovo.AlvovoChild
{
    public partial class AlvovoMedia : UserControl
    {
       
        /// <summary>
        /// Set only in AlvovoMedia_Load and read by every later handler, so the button handlers
        /// rely on Load having run first.
        /// </summary>
        AlvovoCommandEdit alvovoCmdEdit = null;
        LannerioStart lannerioStart = null;
        CommonClass commonClass = new CommonClass();
        XmlDocument xmldoc = new XmlDocument();
        //保存编辑时的旧实体
        CmdWholeEntity oldEntity = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AlvovoMedia()
        {
            InitializeComponent();
            // UserPaint, DoubleBuffer and AllPaintingInWmPaint together paint into an off-screen
            // buffer in one pass with no separate background erase; ResizeRedraw repaints the
            // whole control after a resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }


        /// <summary>
        /// 禁止背景擦除,防止背景绘制时闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x2000000 is the Win32 WS_EX_COMPOSITED extended style, which double-buffers the
                // control together with its children; it is left off in the designer.
                if (!this.DesignMode) cp.ExStyle |= 0x2000000;
                return cp;
            }
        }
         
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlvovoMedia_Load(object sender, EventArgs e)
        { 
              // Replaces the darker ForeColor set by InitializeComponent.
              this.ForeColor = System.Drawing.Color.FromArgb(118, 120, 123);
              // This control must be hosted in a AlvovoCommandEdit form, or the cast throws.
              alvovoCmdEdit = (AlvovoCommandEdit)this.ParentForm;
              // For mode 0 the edit form is owned by LannerioStart directly. For other modes
              // LannerioStart is three owner levels up.
              if (alvovoCmdEdit.opEntity.OperateMode == 0)
                  lannerioStart = (LannerioStart)alvovoCmdEdit.Owner;
              else
                  lannerioStart = (LannerioStart)alvovoCmdEdit.Owner.Owner.Owner;
              // OperateType 1 is edit (SaveData treats 0 as new). The button is preselected only
              // if the stored command is type 4, the type this control writes.
              if (alvovoCmdEdit.opEntity.OperateType == 1)
              {
                  if (alvovoCmdEdit.cmdEntity.cmdType == 4)
                  {
                      LoadContent();
                  }
              }    
        }
         
        /// <summary>
        /// 加载内容
        /// </summary>
        private void LoadContent()
        {
            // Takes the first entity that matches on name, mode, type and group number, or null if
            // none does. SaveData later replaces this entity.
            oldEntity = lannerioStart.liCmdWholeEntity.Find(var => var.cmdName == alvovoCmdEdit.cmdEntity.cmdName && var.mode == alvovoCmdEdit.opEntity.OperateMode && var.cmdType == alvovoCmdEdit.cmdEntity.cmdType && var.gNumber == alvovoCmdEdit.opEntity.OperateGNumber);
            foreach (Control c in panel.Controls)
            {
                // Buttons are matched by visible text, the same string stored as cmdName, so
                // changing a button's text stops saved commands from being preselected.
                if (c is ControlExs.QQRadioButton && c.Text == alvovoCmdEdit.cmdEntity.cmdName)
                {
                    ((ControlExs.QQRadioButton)c).Checked = true;
                    break;
                }
            }
        }
        /// <summary>
        /// 确认事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSure_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen)
                commonClass.PlaySound(1);
            ControlExs.QQRadioButton box = GetSelectControl();
            // Mode 0 writes the result into LannerioStart. Other modes write it into the owning
            // AlvovoLeftChild, and only when the group number is at most 6.
            if (alvovoCmdEdit.opEntity.OperateMode == 0)//组合健
            {
                if (box != null)
                {
                    lannerioStart.cmdType.cmdType = 4;
                    // The name is trimmed here, while SaveData and GetCmdEntity store the
                    // untrimmed Text.
                    lannerioStart.cmdType.cmdName = box.Text.Trim();
                }
            }
            else//子组合健
            {
                if (alvovoCmdEdit.opEntity.OperateGNumber <= 6)
                {
                    AlvovoLeftChild alvovoLeftChild = (AlvovoLeftChild)alvovoCmdEdit.Owner;
                    alvovoLeftChild.cmdType.cmdType = 4;
                    alvovoLeftChild.cmdType.cmdName = box.Text.Trim();
                }   
            }
            //关闭
            // SaveData reads the selection and opEntity, so it runs before the form is closed
            // (under Mono setting DialogResult closes it).
            SaveData();
            alvovoCmdEdit.DialogResult = DialogResult.OK;
            alvovoCmdEdit.Close();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {
            // Builds configDataPath + folderName + "\" + picEx Tag + ".xml". For example, folder
            // FL8000 and Tag 2 give configDataPath + "FL8000\2.xml".
            string path = lannerioStart.configDataPath + lannerioStart.hid.folderName + "\\" + lannerioStart.picEx.Tag.ToString() + ".xml";
            CmdWholeEntity newEntity = new CmdWholeEntity();
            List<CmdContentEntity> liContenEntity = new List<CmdContentEntity>();
            newEntity.mode = alvovoCmdEdit.opEntity.OperateMode;
            newEntity.cmdType = 4;
            newEntity.cmdName = GetSelectControl().Text;
            newEntity.gNumber = alvovoCmdEdit.opEntity.OperateGNumber;
            liContenEntity.Add(GetCmdEntity());
            newEntity.CmdContent = liContenEntity;
            //报告ID为6的命令字符串
            if (newEntity.gNumber != 0)
            {
                // Group number 0 sends no report; only the file and the lists are updated.
                HIDCommonClass currentHid = lannerioStart.hid;
                byte[] dataOut = new byte[8];
                dataOut[0] = 0x06;
                // For these four folder names byte 1 is 0x0E and byte 3 is the zero-based group
                // number, so gNumber 3 is sent as 2.
                if (currentHid.folderName == "FL8000S" || currentHid.folderName == "FL8000" || currentHid.folderName == "FL8000U" || currentHid.folderName == "FL8000X")
                {
                    dataOut = new byte[8];
                    dataOut[0] = 0x06;
                    dataOut[1] = 0x0E;
                    dataOut[2] = 0x04; //多媒体
                    //用系统号指定子命令
                    dataOut[3] = (byte)(newEntity.gNumber - 1);
                    // The key value is the button's Tag. For example, the default checked
                    // qqRadioButton1 has Tag "3" and sends 3.
                    dataOut[4] = (byte)newEntity.CmdContent[0].KeyValue;
                }
                else
                {
                    dataOut[1] = 0x0D;
                    dataOut[2] = 0x04; //多媒体
                    int mode = newEntity.mode << 6;
                    int gNumber = newEntity.gNumber;
                    // Mode goes into the top two bits and gNumber into the low bits. For example,
                    // mode 1 and gNumber 3 give 64 + 3 = 67 (0x43). The byte cast keeps only the
                    // low 8 bits, so only modes 0 to 3 survive and gNumber must stay below 64.
                    dataOut[3] = (byte)(mode + gNumber);
                    //多媒体指定
                    dataOut[4] = (byte)newEntity.CmdContent[0].KeyValue;
                }
                currentHid.SetDataOut(dataOut);
            }
            // When the file is missing, nothing is saved and the lists stay unchanged, but the
            // report above has already been sent.
            if (File.Exists(path))
            {
                // A new command is appended to the file and to liCmdWholeEntity. Nonzero modes
                // also append it to the device's group list.
                if (alvovoCmdEdit.opEntity.OperateType == 0) /// 新建命令字符串
                {
                    commonClass.InsertCmdData(newEntity, lannerioStart.picEx.Tag.ToString() + ".xml", lannerioStart.hid.folderName);
                    lannerioStart.liCmdWholeEntity.Add(newEntity);
                    if (alvovoCmdEdit.opEntity.OperateMode != 0) lannerioStart.hid.liGCmdWholeEntity.Add(newEntity);
                }
                else //编辑命令字符串
                {

                    //新建组合键 这个时候oldEntity为null
                    if (oldEntity == null && alvovoCmdEdit.cmdEntity.cmdType != 4)
                    {
                        // When the command being edited had another type, LoadContent never ran,
                        // so the old entity is looked up here by its original name and type.
                        oldEntity = this.lannerioStart.liCmdWholeEntity.Find(var => var.cmdName == alvovoCmdEdit.cmdEntity.cmdName && var.mode == alvovoCmdEdit.opEntity.OperateMode && var.cmdType == alvovoCmdEdit.cmdEntity.cmdType && var.gNumber == alvovoCmdEdit.opEntity.OperateGNumber);
                    }
                    commonClass.UpdateCmdData(oldEntity, newEntity, lannerioStart.picEx.Tag.ToString(), lannerioStart.hid.folderName);
                    // The new entity is inserted at the old entity's index and the old one is then
                    // removed by reference, so the new entity keeps the old position. For example,
                    // old at 2 → new at 2, old moves to 3 and is removed.
                    int index = lannerioStart.liCmdWholeEntity.FindIndex(var => var == oldEntity);
                    lannerioStart.liCmdWholeEntity.Insert(index, newEntity);
                    lannerioStart.liCmdWholeEntity.Remove(oldEntity);
                    if (alvovoCmdEdit.opEntity.OperateMode != 0)
                    {
                        
                        // The group list is matched only on mode and gNumber. After the insert the
                        // old element sits at index + 1, and RemoveAt drops it.
                        index = lannerioStart.hid.liGCmdWholeEntity.FindIndex(var => var.mode == oldEntity.mode && var.gNumber == oldEntity.gNumber);
                        lannerioStart.hid.liGCmdWholeEntity.Insert(index, newEntity);
                        lannerioStart.hid.liGCmdWholeEntity.RemoveAt(index+1);
                    }
                }
            }
        }
        /// <summary>
        /// 获取命令实体
        /// </summary> 
        private CmdContentEntity GetCmdEntity()
        {
            // ID 6, CmdID 4 and CmdDetail 4 are fixed for this kind of command. KeyValue comes
            // from the checked button's Tag, which holds a decimal string on every button.
            CmdContentEntity cmdEntity = new CmdContentEntity()
            {
                ID = 6,
                CmdID = 4,
                CmdDetail = 4,
                Mode = alvovoCmdEdit.opEntity.OperateMode,
                CmdName = GetSelectControl().Text,
                OperteType = alvovoCmdEdit.opEntity.OperateType,
                StatusFlag = 2,
                Gnumber = alvovoCmdEdit.opEntity.OperateGNumber,
                KeyValue = int.Parse(GetSelectControl().Tag.ToString()),
                Content = GetSelectControl().Text,
                EventStatus = 0,
                EventNumber = 0,
                EventTime = 0
            };
            return cmdEntity;
        }

        /// <summary>
        /// 获取选择的控件
        /// </summary>
        /// <returns></returns>
        private ControlExs.QQRadioButton GetSelectControl()
        {
            // Returns the first checked button in panel.Controls order, or null when none is
            // checked; qqRadioButton1 starts checked.
            foreach (Control c in panel.Controls)
            {
                if (c is ControlExs.QQRadioButton)
                {
                    ControlExs.QQRadioButton radioButton = (ControlExs.QQRadioButton)c;
                    if (radioButton.Checked)
                    {
                        return radioButton;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen)
                commonClass.PlaySound(0);
            // Assumes the top-level form is a AlvovoCommandEdit.
            AlvovoCommandEdit parentForm = (AlvovoCommandEdit)this.TopLevelControl;
            parentForm.Close();
        }
    }
}
