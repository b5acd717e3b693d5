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
                // WS_EX_COMPOSITED paints child controls together to reduce flicker. It is left
                // off in design mode.
                if (!DesignMode)
                    cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        AlvovoCommandEdit obj = null;
        LannerioStart tempSart = null;
        CommonClass commonClass = new CommonClass();
        XmlDocument xmldoc = new XmlDocument();
        CmdWholeEntity oldEntity = null;

        private void AlvovoMouse_Load(object sender, EventArgs e)
        {
            ForeColor = Color.FromArgb(118, 120, 123);
            obj = (AlvovoCommandEdit)ParentForm;
            // Which form owns the editor depends on the mode, so the owner chain differs between
            // settings and the table view.
            if (obj.opEntity.OperateMode == 0)
                tempSart = (LannerioStart)obj.Owner;//设置
            else
                tempSart = (LannerioStart)obj.Owner.Owner.Owner;//表格控件(查找主窗口)
            //判断是修改还是新建
            if (obj.opEntity.OperateType == 1)//列表
            {
                if (obj.cmdEntity.cmdType == 3)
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
            oldEntity = tempSart.liCmdWholeEntity.Find(var =>
                         var.cmdName == obj.cmdEntity.cmdName
                         && var.mode == obj.opEntity.OperateMode
                         && var.cmdType == obj.cmdEntity.cmdType
                         && var.gNumber == obj.opEntity.OperateGNumber);
            foreach (Control item2 in Controls)
            {
                if (item2 is ControlExs.QQRadioButton)
                {
                    // A saved binding is matched by its button text, so changing a button's Text
                    // stops older saved bindings from being reselected.
                    if (item2.Text == obj.cmdEntity.cmdName)
                    {
                        ((ControlExs.QQRadioButton)item2).Checked = true;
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
            if (obj.opEntity.OperateMode == 0)
            {
                if (control != null)
                {
                    tempSart.cmdType.cmdType = 3;//鼠标功能类
                    tempSart.cmdType.cmdName = control.Text.Trim();//鼠标细分功能
                }
            }
            else
            {
                if (obj.opEntity.OperateGNumber <= 6)
                {
                    AlvovoLeftChild temp = (AlvovoLeftChild)obj.Owner;
                    temp.cmdType.cmdType = 3;//鼠标功能类
                    temp.cmdType.cmdName = control.Text.Trim();//鼠标细分功能
                }
            }

            // Saved before DialogResult is set: under Mono setting it on the modal editor closes
            // it at once and disposes this page with its buttons.
            SaveData();
            obj.DialogResult = DialogResult.OK;
            obj.Close();
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveData()
        {
            //1»组合数据
            string path = tempSart.configDataPath + tempSart.hid.folderName + @"\" + tempSart.picEx.Tag.ToString() + ".xml";
            CmdWholeEntity wholeEntity = new CmdWholeEntity();
            List<CmdContentEntity> cmdContentEntityList = new List<CmdContentEntity>();
            wholeEntity.mode = obj.opEntity.OperateMode;
            wholeEntity.cmdType = 3;
            wholeEntity.cmdName = GetSelectControl().Text;
            wholeEntity.gNumber = obj.opEntity.OperateGNumber;
            cmdContentEntityList.Add(GetCmdEntity());
            wholeEntity.CmdContent = cmdContentEntityList;
            //2»写入临时数据
            if (wholeEntity.gNumber != 0)
            {
                HIDCommonClass commonClass = tempSart.hid;
                byte[] buffer = new byte[8];
                buffer[0] = 6;
                if (commonClass.folderName == "FL8000S" || commonClass.folderName == "FL8000" || commonClass.folderName == "FL8000U" || commonClass.folderName == "FL8000X")
                {
                    buffer = new byte[8];
                    buffer[0] = 6;
                    buffer[1] = 14;     //frame类型
                    buffer[2] = 3;
                    // These models take a zero-based key index, so gNumber 1 is sent as 0. The
                    // gNumber != 0 check above keeps this from going negative.
                    buffer[3] = (byte)(wholeEntity.gNumber - 1);
                    buffer[4] = (byte)wholeEntity.CmdContent[0].KeyValue;
                }
                else
                {
                    buffer[1] = 13;     //frame类型
                    buffer[2] = 3;
                    // The mode goes into the top two bits and the key number into the low six,
                    // e.g. mode 1 and gNumber 5 give 64 + 5 = 69. The byte cast keeps only the low
                    // eight bits, so gNumber must stay below 64 and mode below 4.
                    int x = wholeEntity.mode << 6;
                    int y = wholeEntity.gNumber;
                    buffer[3] = (byte)(x + y);
                    buffer[4] = (byte)wholeEntity.CmdContent[0].KeyValue;
                }
                commonClass.SetDataOut(buffer);
            }
            //3»更新数据库列表
            if (File.Exists(path))
            {
                // The in-memory lists change only when the config file exists, so they stay in
                // step with the file.
                if (obj.opEntity.OperateType == 0)//新建也增加一条命令
                {

                    commonClass.InsertCmdData(wholeEntity, tempSart.picEx.Tag.ToString() + ".xml", tempSart.hid.folderName);
                    tempSart.liCmdWholeEntity.Add(wholeEntity);
                    if (obj.opEntity.OperateMode != 0)
                        tempSart.hid.liGCmdWholeEntity.Add(wholeEntity);
                }
                else//编辑功能
                {
                    // LoadContent only looks up the old entry for cmdType 3, so an edit that
                    // changes another type to a mouse action looks it up here.
                    if (oldEntity == null && obj.cmdEntity.cmdType != 3)
                        oldEntity = tempSart.liCmdWholeEntity.Find(var =>
                          var.cmdName == obj.cmdEntity.cmdName
                          && var.mode == obj.opEntity.OperateMode
                          && var.cmdType == obj.cmdEntity.cmdType
                          && var.gNumber == obj.opEntity.OperateGNumber);
                    commonClass.UpdateCmdData(oldEntity, wholeEntity, tempSart.picEx.Tag.ToString(), tempSart.hid.folderName);
                    //更新列表
                    int indexMom = tempSart.liCmdWholeEntity.FindIndex(var => var == oldEntity);
                    // Insert before removing so the new entry takes the old one's place. The old
                    // entry shifts to indexMom + 1 and Remove then drops it by reference.
                    tempSart.liCmdWholeEntity.Insert(indexMom, wholeEntity);
                    tempSart.liCmdWholeEntity.Remove(oldEntity);
                    if (obj.opEntity.OperateMode != 0)
                    {
                        indexMom = tempSart.hid.liGCmdWholeEntity.FindIndex(var => var.mode == oldEntity.mode
                                                                              && var.gNumber == oldEntity.gNumber);
                        // The old entry shifts to indexMom + 1 here, which is why RemoveAt uses
                        // that index. Unlike the list above, this one is matched by mode and
                        // gNumber, not by reference.
                        tempSart.hid.liGCmdWholeEntity.Insert(indexMom, wholeEntity);
                        tempSart.hid.liGCmdWholeEntity.RemoveAt(indexMom + 1);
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
            CmdContentEntity entity = new CmdContentEntity
            {
                ID = 6,
                CmdID = 4,
                CmdDetail = 3,
                Mode = obj.opEntity.OperateMode,
                CmdName = GetSelectControl().Text,
                OperteType = obj.opEntity.OperateType,
                StatusFlag = 2,//按下
                Gnumber = obj.opEntity.OperateGNumber,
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
            // This returns the first checked button in Controls order. qqRadioButton1 starts
            // checked in the designer.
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


        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen) commonClass.PlaySound(0);
            AlvovoCommandEdit sFrom = (AlvovoCommandEdit)TopLevelControl;
            sFrom.Close();
        }
    }
}
