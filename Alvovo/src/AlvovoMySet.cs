/*
 * Shows a borderless settings dialog for the voice on/off flag, a light color mode and a
 * brightness level. LoadConfig runs from the Load handler: it reads these from the device's
 * dataBase.xml into the radio buttons and track bar. On confirm, btnSure_Click reads the controls
 * back, sends an 8-byte report to the HID device through SendDataToDevice, writes the file in
 * SaveConfig, and closes. The "FL8000S" device uses the plkcColor panel with its own tag
 * numbering; every other device uses plColor, whose tags follow ModeColor. For plColor the timer
 * blinks the checked button every 300 ms.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using Alvovo.Entity;
using CSharpWin;
using ControlExs;

namespace Alvovo
{
    public partial class AlvovoMySet : Form
    {
        #region 成员变量
        /// <summary>
        /// Set by LoadConfig and reused by SaveConfig, so both always touch the same per-device
        /// file.
        /// </summary>
        private string configPath;
        /// <summary>
        /// 7种常用颜色下面的三种类型的颜色集合
        /// </summary>
        private List<ModeSetEntity> liEntty = new List<ModeSetEntity>();
        /// <summary>
        /// 选择的常用颜色
        /// </summary>
        private Panel panelPress = null;
        /// <summary>
        /// Only SetModeColor reads it, copying its SelectColor onto panelPress.
        /// </summary>
        ColorPicker colorPicker = new ColorPicker();
        /// <summary>
        /// 颜色选择器是否打开
        /// </summary>
        public bool openColor = false;
        /// <summary>
        /// 声音状态
        /// </summary>
        private int isOpenVoice = 1;
        /// <summary>
        /// 颜色
        /// </summary>
        private int colorIndex = 1;
        /// <summary>
        /// Instance used for PlaySound; the voice flag itself is the static
        /// CommonClass.IsVoiceOpen.
        /// </summary>
        CommonClass commonClass = new CommonClass();
        /// <summary>
        /// Paired with SendMessage in the mouse-down handlers so the captionless form can be
        /// dragged.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();//声明本地的函数ReleaseCapture()
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// 颜色模式
        /// </summary>
        private enum ModeColor
        {
            /// <summary>
            /// Numbering starts at 1, so each plColor button's Tag equals its mode value: for
            /// example rd6 has Tag "6", which is B_STATIC, and rd21 has Tag "21", which is ALL_OFF.
            /// That number is sent as byte 3 of the report.
            /// </summary>
            MULTI_COLOR1_STATIC = 1,//多彩
            MULTI_COLOR2_STATIC,//多彩2
            MULTI_COLOR3_STATIC,//多彩3
            RGB_STATIC,//白色
            RB_STATIC,// 紫色
            B_STATIC,//蓝色
            GB_STATIC,//青色
            G_STATIC,//绿色
            RG_STATIC,//黄色
            R_STATIC,//红色
            MULTI_COLOR123_RUN,//多彩跑马
            MULTI_COLOR123_BREATH_RUN,//多彩呼吸跑马
            R_G_B_BREATH_RUN,//红绿蓝循环
            RGB_BREATH,//白色呼吸
            RB_BREATH,//紫色呼吸
            B_BREATH,//蓝色呼吸
            GB_BREATH,//青色呼吸
            G_BREATH,//绿色呼吸
            RG_BREATH,//黄色呼吸
            R_BREATH,//红色呼吸
            ALL_OFF,//熄灭
        }
        /// <summary>
        /// The button the timer blinks. It is assigned only on the non-FL8000S path of LoadConfig,
        /// which is also the only place the timer is started.
        /// </summary>
        private ControlExs.QQRadioButton tempRd = null;
     
        /// <summary>
        /// Must be assigned before the form loads, because LoadConfig, btnSure_Click and
        /// SendDataToDevice all read its hid and configDataPath.
        /// </summary>
        public LannerioStart lannerioStart { get; set; }
        #endregion
        public AlvovoMySet()
        {
            InitializeComponent();
            // Together with the composited style in CreateParams, these styles reduce flicker when
            // the blinking button and the background image repaint.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

        }
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!this.DesignMode)
                {
                    // WS_EX_COMPOSITED makes Windows paint the whole window, child controls
                    // included, in one buffered pass; it is skipped in the designer.
                    cp.ExStyle |= 0x02000000;
                }
                return cp;
            }
        }
        #region AlvovoSet_Load 
        private void AlvovoSet_Load(object sender, EventArgs e)
        {
            // Clips the window to the path from CommonClass.RegionPath, built from the current
            // size and 10, so the form must already be at its final size here.
            this.Region = new Region(CommonClass.RegionPath(this.Width, this.Height, 10));
            this.ForeColor = System.Drawing.Color.FromArgb(118, 120, 123);
            LoadConfig();
        }
        #endregion
        #region LoadConfig
        /// <summary>
        /// LoadConfig
        /// </summary>
        private void LoadConfig()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // Each device folder has its own file. If the file is missing, nothing is loaded and
            // the designer defaults stay: voice on, no color checked, brightness 0.
            configPath = lannerioStart.configDataPath  + lannerioStart.hid.folderName + "\\dataBase.xml";
            if (System.IO.File.Exists(configPath))
            {
                xmlDoc.Load(configPath);
                XmlNode xn = xmlDoc.SelectSingleNode("//VoiceStatus");
                // Any number other than 1 counts as off; text that is not a number makes int.Parse
                // throw.
                if (int.Parse(xn.InnerText) == 1)
                {
                    this.rdOpen.Checked = true;
                    this.rbColse.Checked = false;
                    isOpenVoice = 1;
                }
                else
                {
                    this.rdOpen.Checked = false;
                    this.rbColse.Checked = true;
                    isOpenVoice = 0;
                }
                xn = xmlDoc.SelectSingleNode("//SetValue");
                // Both the Color and Light attributes must exist on SetValue, or the indexer
                // returns null and reading Value throws.
                colorIndex = int.Parse(xn.Attributes["Color"].Value);
                int light = int.Parse(xn.Attributes["Light"].Value);
                tbModeOne.Value = light;
                // FL8000S swaps in the nine-button panel and moves it to where plColor sits. Its
                // tags run from 0 to 8, so a stored Color of 8 checks rdkc9.
                if (lannerioStart.hid.folderName == "FL8000S")
                {
                    plkcColor.Visible = true;
                    this.plColor.Visible = false;
                    plkcColor.Location = plColor.Location;
                    foreach (Control c in plkcColor.Controls)
                    {
                        if (c is QQRadioButton)
                        {
                            if (c.Tag.ToString() == colorIndex.ToString())
                            {
                                QQRadioButton radioButton = (QQRadioButton)c;
                                radioButton.Checked = true;
                            }
                        }
                    }
                }
                else
                {

                    // Tags are compared as strings, so a stored Color of 12 checks only rd12. If
                    // no tag matches, tempRd stays null and the timer is never started.
                    foreach (Control c in plColor.Controls)
                    {
                        if (c is QQRadioButton)
                        {
                            if (c.Tag.ToString() == colorIndex.ToString())
                            {
                                QQRadioButton radioButton = (QQRadioButton)c;
                                radioButton.Checked = true;
                                tempRd = radioButton;
                                timer.Start();
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region SetModeColor
        public void SetModeColor()
        {
            panelPress.BackColor = colorPicker.SelectColor;
        }
        #endregion
        #region btnSure_Click
        private void btnSure_Click(object sender, EventArgs e)
        {
            // The static flag is set before the click sound, so turning voice on plays the confirm
            // sound at once.
            if (rdOpen.Checked)
                CommonClass.IsVoiceOpen = true;
            else
                CommonClass.IsVoiceOpen = false;
            if (CommonClass.IsVoiceOpen)
                commonClass.PlaySound(1);
            // The last checked button in the controls loop wins. If none is checked, colorIndex
            // keeps the value loaded from the file.
            if (lannerioStart.hid.folderName =="FL8000S")
            {
                foreach (Control c in plkcColor.Controls)
                {
                    if (c is QQRadioButton)
                    {
                        QQRadioButton radioButton = (QQRadioButton)c;
                        if (radioButton.Checked == true)
                            colorIndex = int.Parse(radioButton.Tag.ToString());
                    }
                }
            }
            else
            {
                foreach (Control c in plColor.Controls)
                {
                    if (c is QQRadioButton)
                    {
                        QQRadioButton radioButton = (QQRadioButton)c;
                        if (radioButton.Checked == true)
                            colorIndex = int.Parse(radioButton.Tag.ToString());
                    }
                }
            }
            
            // Sends before saving, and saves only the index the device was sent.
            SendDataToDevice(colorIndex);
            SaveConfig(colorIndex);
            this.Close();
        }
        #endregion
        #region SendDataToDevice
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="colorIndex"></param>
        private void SendDataToDevice(int colorIndex)
        {
            GenericHid.HIDCommonClass hid = lannerioStart.hid;
            byte[] sendData = null;
            // Only byte 1 differs by device: 0x0E for FL8000S and FL8000U, 0x0D otherwise. Bytes 5
            // to 7 stay zero.
            if (hid.folderName == "FL8000S" ||hid.folderName == "FL8000U")
            {
                sendData = new byte[8];
                sendData[0] = 0x06;
                sendData[1] = 0x0E;
            }
            else
            {
                sendData = new byte[8];
                sendData[0] = 0x06;
                sendData[1] = 0x0D;
            }
            sendData[2] = 0x08;
            int lightvalue = tbModeOne.Value;
            // For example, with rd16 checked the report is 06 0D 08 10 followed by the brightness
            // byte.
            sendData[3] = (byte)colorIndex;//colorIndex是ModeColor的枚举值
            // The track bar's Maximum is 3 and it has no Minimum set, so this byte is in the range
            // 0 to 3.
            sendData[4] = (byte)lightvalue;
            hid.SetDataOut(sendData);
        }
        #endregion
        #region SaveConfig
        /// <summary>
        /// SaveConfig
        /// </summary>
        private void SaveConfig( int colorIndex)
        {
            // Saves nothing if the file was deleted after loading. The voice value written comes
            // from isOpenVoice, which the radio click handlers keep current.
            if (System.IO.File.Exists(configPath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(configPath);
                XmlNode xn = xmlDoc.SelectSingleNode("//VoiceStatus");
                xn.InnerText = isOpenVoice.ToString();
                xn = xmlDoc.SelectSingleNode("//SetValue");
                xn.Attributes["Color"].Value = colorIndex.ToString();
                xn.Attributes["Light"].Value = tbModeOne.Value.ToString();
                xmlDoc.Save(configPath);
            }
        }
        #endregion
        #region btnCancel_Click
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen)
                commonClass.PlaySound(0);
            // Closes without sending or saving, so the device and file keep their earlier values.
            this.plColor.Dispose();
            this.plkcColor.Dispose();
            this.Close();
        }
        #endregion

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AlvovoMySet_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // WM_SYSCOMMAND with a move command starts a system drag of the window; WM_LBUTTONUP
            // then ends the mouse press the drag consumed.
            SendMessage(Handle, 0x112, 0xF011, 0);
            SendMessage(Handle, 0x0202, 0, 0);
        }

        /// <summary>
        /// Mirrors the radio state into isOpenVoice, which SaveConfig writes; the same happens in
        /// rbColse_Click with the values swapped.
        /// </summary>
        private void rdOpen_Click(object sender, EventArgs e)
        {
            if (this.rdOpen.Checked)
            {
                isOpenVoice = 1;
            }
            else
            {
                isOpenVoice = 0;
            }
        }

        private void rbColse_Click(object sender, EventArgs e)
        {
            if (this.rbColse.Checked)
            {
                isOpenVoice = 0;
            }
            else
            {
                isOpenVoice = 1;
            }
        }

        private void pic_ground_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0x112, 0xF011, 0);
            SendMessage(Handle, 0x0202, 0, 0);
        }


        /// <summary>
        /// If the user checks another button, the old one is first made visible again so it is not
        /// left hidden. tempRd then follows the first checked button found.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (!tempRd.Checked)
            {
                tempRd.Visible = true;
                foreach (Control c in plColor.Controls)
                {
                    if (c is QQRadioButton)
                    {
                        QQRadioButton radioButton = (QQRadioButton)c;
                        if (radioButton.Checked == true)
                        {
                            tempRd = radioButton;
                            break;
                        }
                    }
                }
            }
            // Toggling on each 300 ms tick makes the selected mode flash at a rate of about 1.7
            // blinks per second.
            if (tempRd.Visible)
                tempRd.Visible = false;
            else
                tempRd.Visible = true;
        }
    }
}
