using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using Alvovo.Entity;

namespace Alvovo
{
    public partial class AlvovoMySet : Form
    {        
        public AlvovoMySet()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// 创建窗体
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams ret = base.CreateParams;
                if (!this.DesignMode)
                {
                    // This style is applied only at run time, so the designer surface is
                    // unaffected.
                    ret.ExStyle |= 0x02000000;
                }
                return ret;
            }
        }

        private string configPath;
        
        private void AlvovoSet_Load(object sender, EventArgs e)
        {
            this.Region = new Region(CommonClass.RegionPath(this.Width, this.Height, 10));
            this.ForeColor = Color.FromArgb(118, 120, 123);
            LoadConfig();
        }

        /// <summary>
        /// 加载配置信息
        /// </summary>
        private void LoadConfig()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            configPath = lannerioStart.configDataPath + lannerioStart.hid.folderName + "\\dataBase.xml";
            
            // Without the file, the controls keep their designer defaults (sound on, no colour
            // checked) and the fields stay at 1. SaveConfig then writes nothing either.
            if (File.Exists(configPath))
            {
                doc.Load(configPath);
                XmlNode node = doc.SelectSingleNode("//VoiceStatus");
                if (int.Parse(node.InnerText) == 1)
                {
                    rdOpen.Checked = true;
                    rbColse.Checked = false;
                    isOpenVoice = 1;
                }
                else
                {
                    rdOpen.Checked = false;
                    rbColse.Checked = true;
                    isOpenVoice = 0;
                }
                node = doc.SelectSingleNode("//SetValue");
                // SetValue must carry integer Color and Light attributes. A missing node or
                // non-numeric text throws here, and nothing in this dialog catches it.
                colorIndex = int.Parse(node.Attributes["Color"].Value);
                int light = int.Parse(node.Attributes["Light"].Value);
                tbModeOne.Value = light;
                // FL8000S swaps in the 9-button panel at plColor's position. There rdkcN holds Tag
                // N−1, for example rdkc1 is 0 and rdkc9 is 8.
                if (lannerioStart.hid.folderName == "FL8000S")
                {
                    plkcColor.Visible = true;
                    plColor.Visible = false;
                    plkcColor.Location = plColor.Location;
                    foreach (Control control in plkcColor.Controls)
                    {
                        if (control is ControlExs.QQRadioButton)
                        {
                            if (control.Tag.ToString() == colorIndex.ToString())
                            {
                                ControlExs.QQRadioButton qqRd = (ControlExs.QQRadioButton)control;
                                qqRd.Checked = true;
                            }
                        }
                    }
                }
                else
                {
                    foreach (Control control in plColor.Controls)
                    {
                        if (control is ControlExs.QQRadioButton)
                        {
                            if (control.Tag.ToString() == colorIndex.ToString())
                            {
                                ControlExs.QQRadioButton qqRd = (ControlExs.QQRadioButton)control;
                                qqRd.Checked = true;
                                tempRd = qqRd;
                                // Only this branch starts the blink, so an FL8000S selection never
                                // blinks. timer_Tick scans plColor alone.
                                timer.Start();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 按键颜色设置
        /// </summary>
        public void SetModeColor()
        {            
            panelPress.BackColor = colorPicker.SelectColor;
        }

        private ColorPicker colorPicker = new ColorPicker();
        public bool openColor = false;
        private List<ModeSetEntity> liEntty = new List<ModeSetEntity>();
        private Panel panelPress = null;

        private int isOpenVoice = 1;
        private int colorIndex = 1;        
        private CommonClass commonClass = new CommonClass();
        /// <summary>
        /// 确定
        /// </summary>        
        private void btnSure_Click(object sender, EventArgs e)
        {
            if (rdOpen.Checked)
                CommonClass.IsVoiceOpen = true;
            else
                CommonClass.IsVoiceOpen = false;
            // This runs after IsVoiceOpen is updated. Turning sound on plays the click at once,
            // and turning it off is silent.
            if (CommonClass.IsVoiceOpen)
                commonClass.PlaySound(1);
            if (lannerioStart.hid.folderName == "FL8000S")
            {
                // If no button is checked, colorIndex keeps the value loaded from the file, or 1
                // when there was no file.
                foreach (Control control in plkcColor.Controls)
                {
                    if (control is ControlExs.QQRadioButton)
                    {
                        ControlExs.QQRadioButton qqRd = (ControlExs.QQRadioButton)control;
                        if (qqRd.Checked)
                            colorIndex = int.Parse(qqRd.Tag.ToString());
                    }
                }
            }
            else
            {
                foreach (Control control in plColor.Controls)
                {
                    if (control is ControlExs.QQRadioButton)
                    {
                        ControlExs.QQRadioButton qqRd = (ControlExs.QQRadioButton)control;
                        if (qqRd.Checked)
                            colorIndex = int.Parse(qqRd.Tag.ToString());
                    }
                }
            }
            
            // The report goes out before the file is written. An exception while sending leaves
            // dataBase.xml unchanged and the dialog open.
            SendDataToDevice(colorIndex);
            SaveConfig(colorIndex);

            this.Close();
        } 

        /// <summary>
        /// 发送数据
        /// </summary>        
        private void SendDataToDevice(int colorIndex)
        {
            GenericHid.HIDCommonClass hid = lannerioStart.hid;
            byte[] data = null;
            // FL8000S and FL8000U share the 0x0e second byte; every other model gets 0x0d. FL8000U
            // still uses plColor's 1–21 codes, not the FL8000S 0–8 codes.
            if (hid.folderName == "FL8000S" || hid.folderName == "FL8000U")
            {
                data = new byte[8] { 0x06, 0x0e, 0x08, 0x08, 0, 0, 0, 0 };
            }
            else
            {
                data = new byte[8] { 0x06, 0x0d, 0x08, 0x08, 0, 0, 0, 0 };
            }
            int light = tbModeOne.Value;
            // The 0x08 preset in byte 3 is always overwritten. Codes are 0–8 on FL8000S and 1–21
            // otherwise, so the byte cast never truncates.
            data[3] = (byte)colorIndex;
            // The slider's Maximum is 3, so byte 4 carries at most 3.
            data[4] = (byte)light;
            hid.SetDataOut(data);            
        }

        /// <summary>
        /// 保存配置信息
        /// </summary>        
        private void SaveConfig(int colorIndex)
        {
            if (File.Exists(configPath))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(configPath);
                XmlNode node = doc.SelectSingleNode("//VoiceStatus");
                // isOpenVoice is kept by the radio click handlers, not taken from
                // CommonClass.IsVoiceOpen.
                node.InnerText = isOpenVoice.ToString();
                node = doc.SelectSingleNode("//SetValue");
                node.Attributes["Color"].Value = colorIndex.ToString();
                node.Attributes["Light"].Value = tbModeOne.Value.ToString();
                doc.Save(configPath); 
            }
        }

        /// <summary>
        /// 取消
        /// </summary>        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CommonClass.IsVoiceOpen)
                commonClass.PlaySound(0);
            plColor.Dispose();
            plkcColor.Dispose();
            this.Close();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>        
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 窗体拖动
        /// </summary>        
        private void AlvovoMySet_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border or title bar. Releasing capture and sending SC_DRAGMOVE lets
            // Windows drag the window.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_DRAGMOVE, 0);
            SendMessage(this.Handle, WM_LBUTTONUP, 0, 0);
        }
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_DRAGMOVE = 0xF011;
        private const int WM_LBUTTONUP = 0x0202;
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        
        /// <summary>
        /// This keeps isOpenVoice in step with the radios so SaveConfig stores the visible choice.
        /// </summary>
        private void rdOpen_Click(object sender, EventArgs e)
        {
            if (rdOpen.Checked)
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
            if (rbColse.Checked)
            {
                isOpenVoice = 0;
            }
            else
            { 
                isOpenVoice = 1;
            }
        }

        /// <summary>
        /// pic_ground fills the whole form and receives its mouse presses, so it repeats the drag
        /// code.
        /// </summary>
        private void pic_ground_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_DRAGMOVE, 0);
            SendMessage(this.Handle, WM_LBUTTONUP, 0, 0);
        }

        public LannerioStart lannerioStart { get; set; }
        private ControlExs.QQRadioButton tempRd = null;
        private void timer_Tick(object sender, EventArgs e)
        {
            // When the user has picked another mode, the old button is shown again before tracking
            // moves on, so it is not left hidden. At a 300 ms interval one on/off cycle takes 600
            // ms.
            if (!tempRd.Checked)
            {
                tempRd.Visible = true;
                foreach (Control control in plColor.Controls)
                {
                    if (control is ControlExs.QQRadioButton)
                    {
                        ControlExs.QQRadioButton qqRd = (ControlExs.QQRadioButton)control;
                        if (qqRd.Checked)
                        {
                            tempRd = qqRd;
                            break;
                        }
                    }
                }
            }
            if (tempRd.Visible)
                tempRd.Visible = false;
            else
                tempRd.Visible = true;
        }

        /// <summary>
        /// Values equal the Tags of rd1–rd21 in plColor. The FL8000S 0–8 codes do not follow this
        /// numbering.
        /// </summary>
        private enum ModeColor : int
        {
            MULTI_COLOR1_STATIC = 1,
            MULTI_COLOR2_STATIC = 2,
            MULTI_COLOR3_STATIC = 3,
            RGB_STATIC = 4,
            RB_STATIC = 5,
            B_STATIC = 6,
            GB_STATIC = 7,
            G_STATIC = 8,
            RG_STATIC = 9,
            R_STATIC = 10,
            MULTI_COLOR123_RUN = 11,
            MULTI_COLOR123_BREATH_RUN = 12,
            R_G_B_BREATH_RUN = 13,
            RGB_BREATH = 14,
            RB_BREATH = 15,
            B_BREATH = 16,
            GB_BREATH = 17,
            G_BREATH = 18,
            RG_BREATH = 19,
            R_BREATH = 20,
            ALL_OFF = 21,
        }
    }
}
