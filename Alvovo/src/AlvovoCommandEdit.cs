/*
 * A borderless editor dialog that hosts six child editor controls, one per tab page, and switches
 * between them through a row of image buttons. The constructor builds the designer layout and then
 * docks each child control into its tab. On Load the window is clipped to a region, the macro
 * button is marked active, and in edit mode the tab matching the command type is opened. The
 * button handlers share the lastBtn field, whose Tag holds the image to restore when another
 * button becomes active. opEntity must be set before the form is shown, and cmdEntity too when
 * editing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Alvovo.Entity;


namespace Alvovo
{
    /// <summary>
    /// 命令集编辑页
    /// </summary>
    public class AlvovoCommandEdit : Form
    {
        /// <summary>
        /// 宏
        /// </summary>
        private AlvovoGrand alvovoGrand;
        /// <summary>
        /// 文本
        /// </summary>
        private AlvovoChild.AlvovoText alvovoText;
        /// <summary>
        /// 鼠标功能
        /// </summary>
        private AlvovoChild.AlvovoMouse alvovoMouse;
        /// <summary>
        /// 热键
        /// </summary>
        private AlvovoChild.AlvovoHotKey alvovoHotKey;
        /// <summary>
        /// 媒体
        /// </summary>
        private AlvovoChild.AlvovoMedia alvovoMedia;
        /// <summary>
        /// 快捷键
        /// </summary>
        private AlvovoChild.AlvovoShortcuts alvovoShortcuts;

        /// <summary>
        /// Backing fields for the two public properties; they are never filled by this form itself.
        /// </summary>
        private Alvovo.Entity.OperateTypeEntity _opEntity;
        private CmdEntity _cmdEntity;
        /// <summary>
        /// Must be assigned before Load runs, which reads OperateType with no null check.
        /// </summary>
        public OperateTypeEntity opEntity
        { get { return _opEntity; } set { _opEntity = value; } }
        /// <summary>
        /// Read only when opEntity.OperateType is 1, to choose the starting tab.
        /// </summary>
        public CmdEntity cmdEntity { get { return _cmdEntity; } set { _cmdEntity = value; } }
        /// <summary>
        /// 最近点击的按钮
        /// </summary>
        private ControlExs.ImageButton lastBtn = null;
        /// <summary>
        /// InitializeComponent must run first, because it creates the tab pages that the child
        /// controls are added to below.
        /// </summary>
        public AlvovoCommandEdit()
        {
            InitializeComponent();
            //防止控件闪烁
            this.SetStyle(ControlStyles.UserPaint, true);
            // Together these styles route all painting through double-buffered WM_PAINT handling
            // to reduce flicker.
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            //双缓存
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            alvovoGrand = new AlvovoGrand();
            alvovoGrand.Dock = DockStyle.Fill;
            tabHong.Controls.Add(alvovoGrand);

            alvovoText = new Alvovo.AlvovoChild.AlvovoText();
            alvovoText.Dock = DockStyle.Fill;
            tabText.Controls.Add(alvovoText);

            alvovoMouse = new AlvovoChild.AlvovoMouse();
            alvovoMouse.Dock = DockStyle.Fill;
            tabMouse.Controls.Add(alvovoMouse);

            alvovoHotKey = new AlvovoChild.AlvovoHotKey();
            alvovoHotKey.Dock = DockStyle.Fill;
            tabHotKey.Controls.Add(alvovoHotKey);

            alvovoMedia = new AlvovoChild.AlvovoMedia();
            alvovoMedia.Dock = DockStyle.Fill;
            tabMedia.Controls.Add(alvovoMedia);

            alvovoShortcuts = new AlvovoChild.AlvovoShortcuts();
            alvovoShortcuts.Dock = DockStyle.Fill;
            tabFastKey.Controls.Add(alvovoShortcuts);
        }

        /// <summary>
        /// Adds the WS_EX_COMPOSITED extended style outside the designer, so the whole window and
        /// its children are painted off-screen together.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!DesignMode)
                {
                    cp.ExStyle |= 0x02000000;//激活双缓冲
                }
                return cp;
            }
        }

        //用户调用窗口
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Used with ReleaseCapture in the mouse-down handler to hand a press on the form over to
        /// the system.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Runs after construction, so every tab and child control already exists when the initial
        /// selection is made.
        /// </summary>
        private void AlvovoEdit_Load(object sender, EventArgs e)
        {
            this.Region = new Region(CommonClass.RegionPath(this.Width, this.Height, 15));
            tabControl.SelectedTab = tabHong;
            // Primes the shared button state: the active button shows its "Two" image and keeps
            // its "One" image in Tag for restoring later.
            btnHong.NormalImage = Alvovo.Properties.Resources.HongTwo;
            btnHong.Tag = Alvovo.Properties.Resources.HongOne;
            lastBtn = btnHong;

            // Edit mode maps cmdType to a handler, e.g. 3 calls btnMouse_Click and selects the
            // mouse tab. Values 4 and 6 go to media and hotkey, which is not the button order on
            // screen. Any other value, or any other OperateType, leaves the macro tab selected.
            if (opEntity.OperateType == 1)
            {
                //编辑
                switch (cmdEntity.cmdType)
                {
                    case 1:
                        btnHong_Click(sender, e);
                        break;
                    case 2:
                        btnText_Click(sender, e); 
                        break;
                    case 3:
                        btnMouse_Click(sender, e); 
                        break;
                    case 4:
                        btnMedia_Click(sender, e); 
                        break;
                    case 5:
                        btnFastKey_Click(sender, e); 
                        break;
                    case 6:
                        btnHotKey_Click(sender, e); 
                        break;
                }
            }
        }

        /// <summary>
        /// The six click handlers follow one pattern, and Load also calls them directly with its
        /// own sender and arguments.
        /// </summary>
        private void btnHong_Click(object sender, EventArgs e)
        {
            // Without this guard, clicking the active button would overwrite its highlighted image
            // with the plain one stored in its Tag.
            if (btnHong == lastBtn) return;
            btnHong.NormalImage = Alvovo.Properties.Resources.HongTwo;
            // Restores the previously active button to the plain image saved in its Tag.
            lastBtn.NormalImage = (Image)lastBtn.Tag;
            lastBtn = btnHong;
            // Stores the plain image so the next switch away from this button can restore it.
            lastBtn.Tag = Alvovo.Properties.Resources.HongOne;
            tabControl.SelectedTab = tabHong;
        }

        private void btnText_Click(object sender, EventArgs e)
        {
            if (btnText == lastBtn) return;
            btnText.NormalImage = Alvovo.Properties.Resources.TextTwo;
            lastBtn.NormalImage = (Image)lastBtn.Tag;
            lastBtn = btnText;
            lastBtn.Tag = Alvovo.Properties.Resources.TextOne;
            tabControl.SelectedTab = tabText; 
        }

        private void btnMouse_Click(object sender, EventArgs e)
        {
            if (btnMouse == lastBtn) return;
            btnMouse.NormalImage = Alvovo.Properties.Resources.MouseTwo;
            lastBtn.NormalImage = (Image)lastBtn.Tag;
            lastBtn = btnMouse;
            lastBtn.Tag = Alvovo.Properties.Resources.MouseOne;
            tabControl.SelectedTab = tabMouse;
        }

        private void btnMedia_Click(object sender, EventArgs e)
        {
            if (btnMedia == lastBtn) return;
            btnMedia.NormalImage = Alvovo.Properties.Resources.MediaTwo;
            lastBtn.NormalImage = (Image)lastBtn.Tag;
            lastBtn = btnMedia;
            lastBtn.Tag = Alvovo.Properties.Resources.MediaOne;
            tabControl.SelectedTab = tabMedia;
        }

        private void btnFastKey_Click(object sender, EventArgs e)
        {
            if (btnFastKey == lastBtn) return;
            btnFastKey.NormalImage = Alvovo.Properties.Resources.FastTwo;
            lastBtn.NormalImage = (Image)lastBtn.Tag;
            lastBtn = btnFastKey;
            lastBtn.Tag = Alvovo.Properties.Resources.FastOne;
            tabControl.SelectedTab = tabFastKey;
        }

        private void btnHotKey_Click(object sender, EventArgs e)
        {
            if (btnHotKey == lastBtn) return;
            btnHotKey.NormalImage = Alvovo.Properties.Resources.HotTwo;
            lastBtn.NormalImage = (Image)lastBtn.Tag;
            lastBtn = btnHotKey;
            lastBtn.Tag = Alvovo.Properties.Resources.HotOne;
            tabControl.SelectedTab = tabHotKey;
        }

        /// <summary>
        /// Wired to both the form and the full-size background picture, so pressing on the
        /// background lets the borderless window be dragged.
        /// </summary>
        private void AlvovoCommandEdit_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture(); //释放鼠标 
            // 0x0112 is WM_SYSCOMMAND; the mouse capture is released first so the system can take
            // over the drag.
            SendMessage(Handle, 0x0112, 0xF011, 0);
        }

        /// <summary>
        /// Wired to the close picture in the top-right corner.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which disposes the child editors.
            this.Close();
        }

        /// <summary>
        /// The child editors are created in code rather than by the designer, so they are disposed
        /// here explicitly.
        /// </summary>
        private void AlvovoCommandEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            alvovoGrand.Dispose();
            alvovoText.Dispose();
            alvovoMouse.Dispose();
            alvovoHotKey.Dispose();
            alvovoMedia.Dispose();
            alvovoShortcuts.Dispose();
        }

        /// <summary>
        /// components stays null here, so only the base disposal does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlvovoCommandEdit));
            this.plMenu = new System.Windows.Forms.Panel();
            this.btnHotKey = new ControlExs.ImageButton();
            this.btnFastKey = new ControlExs.ImageButton();
            this.btnMedia = new ControlExs.ImageButton();
            this.btnMouse = new ControlExs.ImageButton();
            this.btnText = new ControlExs.ImageButton();
            this.btnHong = new ControlExs.ImageButton();
            this.label1 = new System.Windows.Forms.Label();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.tabControl = new ControlExs.TabControlEx();
            this.tabHong = new System.Windows.Forms.TabPage();
            this.tabText = new System.Windows.Forms.TabPage();
            this.tabMouse = new System.Windows.Forms.TabPage();
            this.tabMedia = new System.Windows.Forms.TabPage();
            this.tabFastKey = new System.Windows.Forms.TabPage();
            this.tabHotKey = new System.Windows.Forms.TabPage();
            this.pictureBoxEx1 = new ControlExs.PictureBoxEx();
            this.plMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnHotKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFastKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMedia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // plMenu
            // 
            this.plMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.plMenu.Controls.Add(this.btnHotKey);
            this.plMenu.Controls.Add(this.btnFastKey);
            this.plMenu.Controls.Add(this.btnMedia);
            this.plMenu.Controls.Add(this.btnMouse);
            this.plMenu.Controls.Add(this.btnText);
            this.plMenu.Controls.Add(this.btnHong);
            this.plMenu.Location = new System.Drawing.Point(28, 56);
            this.plMenu.Name = "plMenu";
            this.plMenu.Size = new System.Drawing.Size(497, 36);
            this.plMenu.TabIndex = 0; 
            //
            //btnHotKey 
            //
            this.btnHotKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.btnHotKey.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHotKey.DownImage = null;
            this.btnHotKey.HoverImage = Alvovo.Properties.Resources.HotTwo;
            this.btnHotKey.IsSmall = false;
            this.btnHotKey.Location = new System.Drawing.Point(417, 3);
            this.btnHotKey.Name = "btnHotKey";
            this.btnHotKey.NormalImage = Alvovo.Properties.Resources.HotOne;
            this.btnHotKey.Size = new System.Drawing.Size(56, 28);
            this.btnHotKey.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnHotKey.TabIndex = 56;
            this.btnHotKey.TabStop = false;
            this.btnHotKey.ToolTipText = "热键";
            this.btnHotKey.Click += new System.EventHandler(this.btnHotKey_Click); 
            //
            //btnFastKey
            //
            this.btnFastKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.btnFastKey.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFastKey.DownImage = null;
            this.btnFastKey.HoverImage = Alvovo.Properties.Resources.FastTwo;
            this.btnFastKey.IsSmall = false;
            this.btnFastKey.Location = new System.Drawing.Point(337, 3);
            this.btnFastKey.Name = "btnFastKey";
            this.btnFastKey.NormalImage = Alvovo.Properties.Resources.FastOne;
            this.btnFastKey.Size = new System.Drawing.Size(56, 28);
            this.btnFastKey.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnFastKey.TabIndex = 55;
            this.btnFastKey.TabStop = false;
            this.btnFastKey.ToolTipText = "快捷键";
            this.btnFastKey.Click += new System.EventHandler(this.btnFastKey_Click); 
            //
            //btnMedia
            //
            this.btnMedia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.btnMedia.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMedia.DownImage = null;
            this.btnMedia.HoverImage = Alvovo.Properties.Resources.MediaTwo;
            this.btnMedia.IsSmall = false;
            this.btnMedia.Location = new System.Drawing.Point(255, 3);
            this.btnMedia.Name = "btnMedia";
            this.btnMedia.NormalImage = Alvovo.Properties.Resources.MediaOne;
            this.btnMedia.Size = new System.Drawing.Size(56, 28);
            this.btnMedia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnMedia.TabIndex = 54;
            this.btnMedia.TabStop = false;
            this.btnMedia.ToolTipText = "媒体";
            this.btnMedia.Click += new System.EventHandler(this.btnMedia_Click); 
            //
            //btnMouse
            //
            this.btnMouse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.btnMouse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMouse.DownImage = null;
            this.btnMouse.HoverImage = Alvovo.Properties.Resources.MouseTwo;
            this.btnMouse.IsSmall = false;
            this.btnMouse.Location = new System.Drawing.Point(176, 3);
            this.btnMouse.Name = "btnMouse";
            this.btnMouse.NormalImage = Alvovo.Properties.Resources.MouseOne;
            this.btnMouse.Size = new System.Drawing.Size(56, 28);
            this.btnMouse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnMouse.TabIndex = 53;
            this.btnMouse.TabStop = false;
            this.btnMouse.ToolTipText = "鼠标功能";
            this.btnMouse.Click += new System.EventHandler(this.btnMouse_Click); 
            //
            //btnText
            //
            this.btnText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.btnText.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnText.DownImage = null;
            this.btnText.HoverImage = Alvovo.Properties.Resources.TextTwo;
            this.btnText.IsSmall = false;
            this.btnText.Location = new System.Drawing.Point(100, 3);
            this.btnText.Name = "btnText";
            this.btnText.NormalImage = Alvovo.Properties.Resources.TextOne;
            this.btnText.Size = new System.Drawing.Size(56, 28);
            this.btnText.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnText.TabIndex = 52;
            this.btnText.TabStop = false;
            this.btnText.ToolTipText = "文本";
            this.btnText.Click += new System.EventHandler(this.btnText_Click); 
            //
            //btnHong
            //
            this.btnHong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.btnHong.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHong.DownImage = null;
            this.btnHong.HoverImage = Alvovo.Properties.Resources.HongTwo;
            this.btnHong.IsSmall = false;
            this.btnHong.Location = new System.Drawing.Point(25, 3);
            this.btnHong.Name = "btnHong";
            this.btnHong.NormalImage = Alvovo.Properties.Resources.HongOne;
            this.btnHong.Size = new System.Drawing.Size(56, 28);
            this.btnHong.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnHong.TabIndex = 51;
            this.btnHong.TabStop = false;
            this.btnHong.ToolTipText = "宏";
            this.btnHong.Click += new System.EventHandler(this.btnHong_Click); 
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(11, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "命令编辑器"; 
            //
            //picBack
            //
            this.picBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBack.Image = Alvovo.Properties.Resources.childFormBig;
            this.picBack.Location = new System.Drawing.Point(0, 0);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(551, 408);
            this.picBack.TabIndex = 48;
            this.picBack.TabStop = false;
            this.picBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlvovoCommandEdit_MouseDown); 
            //
            //tabControl
            //
            this.tabControl.Controls.Add(this.tabHong);
            this.tabControl.Controls.Add(this.tabText);
            this.tabControl.Controls.Add(this.tabMouse);
            this.tabControl.Controls.Add(this.tabMedia);
            this.tabControl.Controls.Add(this.tabFastKey);
            this.tabControl.Controls.Add(this.tabHotKey);
            this.tabControl.Location = new System.Drawing.Point(13, 103);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(527, 292);
            this.tabControl.TabIndex = 0; 
            //
            //tabHong
            //
            this.tabHong.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.tabHong.Location = new System.Drawing.Point(4, 21);
            this.tabHong.Name = "tabHong";
            this.tabHong.Padding = new System.Windows.Forms.Padding(3);
            this.tabHong.Size = new System.Drawing.Size(519, 267);
            this.tabHong.TabIndex = 0;
            this.tabHong.Text = "宏"; 
            //
            //tabText
            //
            this.tabText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.tabText.Location = new System.Drawing.Point(4, 21);
            this.tabText.Name = "tabText";
            this.tabText.Padding = new System.Windows.Forms.Padding(3);
            this.tabText.Size = new System.Drawing.Size(519, 267);
            this.tabText.TabIndex = 1;
            this.tabText.Text = "文本"; 
            //
            //tabMouse
            //
            this.tabMouse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.tabMouse.Location = new System.Drawing.Point(4, 21);
            this.tabMouse.Name = "tabMouse";
            this.tabMouse.Padding = new System.Windows.Forms.Padding(3);
            this.tabMouse.Size = new System.Drawing.Size(519, 267);
            this.tabMouse.TabIndex = 2;
            this.tabMouse.Text = "鼠标功能"; 
            //
            //tabMedia
            //
            this.tabMedia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.tabMedia.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.tabMedia.Location = new System.Drawing.Point(4, 21);
            this.tabMedia.Name = "tabMedia";
            this.tabMedia.Size = new System.Drawing.Size(519, 267);
            this.tabMedia.TabIndex = 3;
            this.tabMedia.Text = "媒体"; 
            //
            //tabFastKey
            //
            this.tabFastKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.tabFastKey.Location = new System.Drawing.Point(4, 21);
            this.tabFastKey.Name = "tabFastKey";
            this.tabFastKey.Size = new System.Drawing.Size(519, 267);
            this.tabFastKey.TabIndex = 4;
            this.tabFastKey.Text = "快捷键";
            //
            // tabHotKey
            // 
            this.tabHotKey.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.tabHotKey.Location = new System.Drawing.Point(4, 21);
            this.tabHotKey.Name = "tabHotKey";
            this.tabHotKey.Size = new System.Drawing.Size(519, 267);
            this.tabHotKey.TabIndex = 5;
            this.tabHotKey.Text = "热键"; 
            //
            //pictureBoxEx1
            //
            this.pictureBoxEx1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.DownImage = null;
            this.pictureBoxEx1.HoverBackColor = System.Drawing.Color.Empty;
            this.pictureBoxEx1.HoverImage = Alvovo.Properties.Resources.关闭_点击;
            this.pictureBoxEx1.Image = Alvovo.Properties.Resources.关闭_常态;
            this.pictureBoxEx1.IsSmall = false;
            this.pictureBoxEx1.LeaveBackColor = System.Drawing.Color.Empty;
            this.pictureBoxEx1.Location = new System.Drawing.Point(532, 3);
            this.pictureBoxEx1.Name = "pictureBoxEx1";
            this.pictureBoxEx1.NormalImage = Alvovo.Properties.Resources.关闭_常态;
            this.pictureBoxEx1.Size = new System.Drawing.Size(14, 14);
            this.pictureBoxEx1.TabIndex = 49;
            this.pictureBoxEx1.TabStop = false;
            this.pictureBoxEx1.ToolTipText = null;
            this.pictureBoxEx1.Click += new System.EventHandler(this.btn_close_Click);
            //
            //AlvovoCommandEdit
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(60)))), ((int)(((byte)(61)))));
            this.BackgroundImage = global::Alvovo.Properties.Resources.childFormBig;
            this.ClientSize = new System.Drawing.Size(551, 408);
            this.Controls.Add(this.pictureBoxEx1);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.plMenu);
            this.Controls.Add(this.picBack);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(120)))), ((int)(((byte)(123)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlvovoCommandEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AlvovoCommandEdit_FormClosed);
            this.Load += new System.EventHandler(this.AlvovoEdit_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlvovoCommandEdit_MouseDown);
            this.plMenu.ResumeLayout(false);
            this.plMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnHotKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFastKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMedia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer-created controls; plMenu holds the six image buttons that stand in for tab
        /// selection.
        /// </summary>
        private System.Windows.Forms.Panel plMenu;
        private ControlExs.ImageButton btnHong;
        private ControlExs.ImageButton btnHotKey;
        private ControlExs.ImageButton btnFastKey;
        private ControlExs.ImageButton btnMedia;
        private ControlExs.ImageButton btnMouse;
        private ControlExs.ImageButton btnText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picBack;
        private ControlExs.TabControlEx tabControl;
        private System.Windows.Forms.TabPage tabHong;
        private System.Windows.Forms.TabPage tabText;
        private System.Windows.Forms.TabPage tabMouse;
        private System.Windows.Forms.TabPage tabMedia;
        private System.Windows.Forms.TabPage tabFastKey;
        private System.Windows.Forms.TabPage tabHotKey;
        private ControlExs.PictureBoxEx pictureBoxEx1;
        /// <summary>
        /// Designer container for components; nothing in this form adds to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
