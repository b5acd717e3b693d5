namespace Alvovo
{
    partial class LannerioStart
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LannerioStart));
            this.picBackImage = new System.Windows.Forms.PictureBox();
            this.lbPro = new System.Windows.Forms.Label();
            this.picturePro = new System.Windows.Forms.PictureBox();
            this.timerClear = new System.Windows.Forms.Timer(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.vScrollBarEx = new CSharpWin.VScrollBarEx();
            this.btnCreatConfig = new ControlExs.ImageButton();
            this.btnPrint = new ControlExs.ImageButton();
            this.btnTopSetCommand = new ControlExs.PictureBoxEx();
            this.btnImport = new ControlExs.ImageButton();
            this.picRestore = new ControlExs.PictureBoxEx();
            this.btnHelp = new ControlExs.PictureBoxEx();
            this.btnOut = new ControlExs.ImageButton();
            this.btnAlvovoMySet = new ControlExs.PictureBoxEx();
            this.btn_mini = new ControlExs.PictureBoxEx();
            this.btnCommandAdd = new ControlExs.ImageButton();
            this.picBack = new ControlExs.PanelEx();
            this.ConfigOne = new ControlExs.PictureBoxEx();
            this.ConfigTwo = new ControlExs.PictureBoxEx();
            this.ConfigThree = new ControlExs.PictureBoxEx();
            this.ConfigFour = new ControlExs.PictureBoxEx();
            this.ConfigSeven = new ControlExs.PictureBoxEx();
            this.ConfigSix = new ControlExs.PictureBoxEx();
            this.ConfigEight = new ControlExs.PictureBoxEx();
            this.ConfigFive = new ControlExs.PictureBoxEx();
            this.outerPanel = new ControlExs.PanelEx();
            this.plCommand = new ControlExs.PanelEx();
            this.btnCommandDelete = new ControlExs.ImageButton();
            this.btn_close = new ControlExs.PictureBoxEx();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuMain = new ControlExs.ContextMenuStrip(this.components);
            this.ToolStripMenuItemMax = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemMin = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOperate = new ControlExs.ContextMenuStrip(this.components);
            this.toolStripdelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ConfigMeun = new ControlExs.ContextMenuStrip(this.components);
            this.toolEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolDefualt = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBackImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCreatConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTopSetCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRestore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAlvovoMySet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_mini)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCommandAdd)).BeginInit();
            this.picBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigSeven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigSix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigEight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigFive)).BeginInit();
            this.outerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCommandDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            this.contextMenuMain.SuspendLayout();
            this.MenuOperate.SuspendLayout();
            this.ConfigMeun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // picBackImage
            // 
            this.picBackImage.BackColor = System.Drawing.Color.Transparent;
            this.picBackImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBackImage.Image = global::Alvovo.Properties.Resources.FL8000Main;
            this.picBackImage.Location = new System.Drawing.Point(0, 0);
            this.picBackImage.Name = "picBackImage";
            this.picBackImage.Size = new System.Drawing.Size(838, 710);
            this.picBackImage.TabIndex = 71;
            this.picBackImage.TabStop = false;
            this.picBackImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LannerioStart_MouseDown);
            // 
            // lbPro
            // 
            this.lbPro.AutoSize = true;
            this.lbPro.BackColor = System.Drawing.Color.Black;
            this.lbPro.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.lbPro.Location = new System.Drawing.Point(753, 524);
            this.lbPro.Name = "lbPro";
            this.lbPro.Size = new System.Drawing.Size(17, 12);
            this.lbPro.TabIndex = 87;
            this.lbPro.Text = "22";
            this.lbPro.Visible = false;
            // 
            // picturePro
            // 
            this.picturePro.BackColor = System.Drawing.Color.Black;
            this.picturePro.Image = ((System.Drawing.Image)(resources.GetObject("picturePro.Image")));
            this.picturePro.Location = new System.Drawing.Point(725, 517);
            this.picturePro.Name = "picturePro";
            this.picturePro.Size = new System.Drawing.Size(26, 26);
            this.picturePro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picturePro.TabIndex = 93;
            this.picturePro.TabStop = false;
            this.picturePro.Visible = false;
            // 
            // timerClear
            // 
            this.timerClear.Interval = 5000;
            this.timerClear.Tick += new System.EventHandler(this.timerClear_Tick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(8)))), ((int)(((byte)(20)))));
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(191, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 12);
            this.label4.TabIndex = 95;
            this.label4.Text = "V1.1";
            // 
            // vScrollBarEx
            // 
            this.vScrollBarEx.Location = new System.Drawing.Point(553, 542);
            this.vScrollBarEx.Name = "vScrollBarEx";
            this.vScrollBarEx.Size = new System.Drawing.Size(17, 132);
            this.vScrollBarEx.TabIndex = 60;
            this.vScrollBarEx.Visible = false;
            this.vScrollBarEx.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarEx_Scroll);
            // 
            // btnCreatConfig
            // 
            this.btnCreatConfig.BackColor = System.Drawing.Color.Black;
            this.btnCreatConfig.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCreatConfig.DownImage = null;
            this.btnCreatConfig.HoverImage = global::Alvovo.Properties.Resources.addTwo;
            this.btnCreatConfig.IsSmall = false;
            this.btnCreatConfig.Location = new System.Drawing.Point(599, 542);
            this.btnCreatConfig.Name = "btnCreatConfig";
            this.btnCreatConfig.NormalImage = global::Alvovo.Properties.Resources.addOne;
            this.btnCreatConfig.Size = new System.Drawing.Size(28, 28);
            this.btnCreatConfig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnCreatConfig.TabIndex = 49;
            this.btnCreatConfig.TabStop = false;
            this.btnCreatConfig.ToolTipText = "新建配置文件";
            this.btnCreatConfig.Click += new System.EventHandler(this.btnCreatConfig_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Black;
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrint.DownImage = null;
            this.btnPrint.HoverImage = global::Alvovo.Properties.Resources.printTwo;
            this.btnPrint.IsSmall = false;
            this.btnPrint.Location = new System.Drawing.Point(717, 547);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.NormalImage = global::Alvovo.Properties.Resources.printOne;
            this.btnPrint.Size = new System.Drawing.Size(45, 20);
            this.btnPrint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnPrint.TabIndex = 50;
            this.btnPrint.TabStop = false;
            this.btnPrint.ToolTipText = "打印";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnTopSetCommand
            // 
            this.btnTopSetCommand.BackColor = System.Drawing.Color.Transparent;
            this.btnTopSetCommand.DownImage = null;
            this.btnTopSetCommand.HoverBackColor = System.Drawing.Color.Empty;
            this.btnTopSetCommand.HoverImage = global::Alvovo.Properties.Resources.DefineBack;
            this.btnTopSetCommand.Image = global::Alvovo.Properties.Resources.DefineHead;
            this.btnTopSetCommand.IsSmall = false;
            this.btnTopSetCommand.LeaveBackColor = System.Drawing.Color.Empty;
            this.btnTopSetCommand.Location = new System.Drawing.Point(599, 26);
            this.btnTopSetCommand.Name = "btnTopSetCommand";
            this.btnTopSetCommand.NormalImage = global::Alvovo.Properties.Resources.DefineHead;
            this.btnTopSetCommand.Size = new System.Drawing.Size(20, 20);
            this.btnTopSetCommand.TabIndex = 81;
            this.btnTopSetCommand.TabStop = false;
            this.btnTopSetCommand.ToolTipText = "自定义";
            this.btnTopSetCommand.Click += new System.EventHandler(this.btnSetCommand_Click);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.Black;
            this.btnImport.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnImport.DownImage = null;
            this.btnImport.HoverImage = global::Alvovo.Properties.Resources.inputTwo;
            this.btnImport.IsSmall = false;
            this.btnImport.Location = new System.Drawing.Point(636, 541);
            this.btnImport.Name = "btnImport";
            this.btnImport.NormalImage = global::Alvovo.Properties.Resources.inputOne;
            this.btnImport.Size = new System.Drawing.Size(31, 30);
            this.btnImport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnImport.TabIndex = 48;
            this.btnImport.TabStop = false;
            this.btnImport.ToolTipText = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // picRestore
            // 
            this.picRestore.BackColor = System.Drawing.Color.Transparent;
            this.picRestore.DownImage = null;
            this.picRestore.HoverBackColor = System.Drawing.Color.Empty;
            this.picRestore.HoverImage = global::Alvovo.Properties.Resources.RestoreTwo;
            this.picRestore.Image = global::Alvovo.Properties.Resources.RestoreOne;
            this.picRestore.IsSmall = false;
            this.picRestore.LeaveBackColor = System.Drawing.Color.Empty;
            this.picRestore.Location = new System.Drawing.Point(628, 26);
            this.picRestore.Name = "picRestore";
            this.picRestore.NormalImage = global::Alvovo.Properties.Resources.RestoreOne;
            this.picRestore.Size = new System.Drawing.Size(19, 19);
            this.picRestore.TabIndex = 94;
            this.picRestore.TabStop = false;
            this.picRestore.ToolTipText = "恢复默认";
            this.picRestore.Click += new System.EventHandler(this.picRestore_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.DownImage = null;
            this.btnHelp.HoverBackColor = System.Drawing.Color.Empty;
            this.btnHelp.HoverImage = global::Alvovo.Properties.Resources.HelpBack;
            this.btnHelp.Image = global::Alvovo.Properties.Resources.HelpHead;
            this.btnHelp.IsSmall = false;
            this.btnHelp.LeaveBackColor = System.Drawing.Color.Empty;
            this.btnHelp.Location = new System.Drawing.Point(685, 23);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.NormalImage = global::Alvovo.Properties.Resources.HelpHead;
            this.btnHelp.Size = new System.Drawing.Size(25, 25);
            this.btnHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnHelp.TabIndex = 83;
            this.btnHelp.TabStop = false;
            this.btnHelp.ToolTipText = "帮助";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnOut
            // 
            this.btnOut.BackColor = System.Drawing.Color.Black;
            this.btnOut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOut.DownImage = null;
            this.btnOut.HoverImage = global::Alvovo.Properties.Resources.OutTwo;
            this.btnOut.IsSmall = false;
            this.btnOut.Location = new System.Drawing.Point(678, 542);
            this.btnOut.Name = "btnOut";
            this.btnOut.NormalImage = global::Alvovo.Properties.Resources.OutOne;
            this.btnOut.Size = new System.Drawing.Size(31, 30);
            this.btnOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnOut.TabIndex = 49;
            this.btnOut.TabStop = false;
            this.btnOut.ToolTipText = "导出";
            this.btnOut.Click += new System.EventHandler(this.btnOut_Click);
            // 
            // btnAlvovoMySet
            // 
            this.btnAlvovoMySet.BackColor = System.Drawing.Color.Transparent;
            this.btnAlvovoMySet.DownImage = null;
            this.btnAlvovoMySet.HoverBackColor = System.Drawing.Color.Empty;
            this.btnAlvovoMySet.HoverImage = global::Alvovo.Properties.Resources.SetBack;
            this.btnAlvovoMySet.Image = global::Alvovo.Properties.Resources.SetHead;
            this.btnAlvovoMySet.IsSmall = false;
            this.btnAlvovoMySet.LeaveBackColor = System.Drawing.Color.Empty;
            this.btnAlvovoMySet.Location = new System.Drawing.Point(653, 23);
            this.btnAlvovoMySet.Name = "btnAlvovoMySet";
            this.btnAlvovoMySet.NormalImage = global::Alvovo.Properties.Resources.SetHead;
            this.btnAlvovoMySet.Size = new System.Drawing.Size(25, 25);
            this.btnAlvovoMySet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnAlvovoMySet.TabIndex = 82;
            this.btnAlvovoMySet.TabStop = false;
            this.btnAlvovoMySet.ToolTipText = "设置";
            this.btnAlvovoMySet.Visible = false;
            this.btnAlvovoMySet.Click += new System.EventHandler(this.btnAlvovoMySet_Click);
            // 
            // btn_mini
            // 
            this.btn_mini.BackColor = System.Drawing.Color.Transparent;
            this.btn_mini.DownImage = null;
            this.btn_mini.HoverBackColor = System.Drawing.Color.Empty;
            this.btn_mini.HoverImage = global::Alvovo.Properties.Resources.minBack;
            this.btn_mini.Image = global::Alvovo.Properties.Resources.minHead;
            this.btn_mini.IsSmall = false;
            this.btn_mini.LeaveBackColor = System.Drawing.Color.Empty;
            this.btn_mini.Location = new System.Drawing.Point(718, 18);
            this.btn_mini.Name = "btn_mini";
            this.btn_mini.NormalImage = global::Alvovo.Properties.Resources.minHead;
            this.btn_mini.Size = new System.Drawing.Size(23, 25);
            this.btn_mini.TabIndex = 84;
            this.btn_mini.TabStop = false;
            this.btn_mini.ToolTipText = "最小化";
            this.btn_mini.Click += new System.EventHandler(this.btn_mini_Click);
            // 
            // btnCommandAdd
            // 
            this.btnCommandAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnCommandAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCommandAdd.DownImage = null;
            this.btnCommandAdd.HoverImage = global::Alvovo.Properties.Resources.addHover;
            this.btnCommandAdd.IsSmall = false;
            this.btnCommandAdd.Location = new System.Drawing.Point(531, 510);
            this.btnCommandAdd.Name = "btnCommandAdd";
            this.btnCommandAdd.NormalImage = global::Alvovo.Properties.Resources.addNormal;
            this.btnCommandAdd.Size = new System.Drawing.Size(22, 19);
            this.btnCommandAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnCommandAdd.TabIndex = 46;
            this.btnCommandAdd.TabStop = false;
            this.btnCommandAdd.ToolTipText = "添加";
            this.btnCommandAdd.Click += new System.EventHandler(this.btnCommandAdd_Click);
            // 
            // picBack
            // 
            this.picBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.picBack.Controls.Add(this.ConfigOne);
            this.picBack.Controls.Add(this.ConfigTwo);
            this.picBack.Controls.Add(this.ConfigThree);
            this.picBack.Controls.Add(this.ConfigFour);
            this.picBack.Controls.Add(this.ConfigSeven);
            this.picBack.Controls.Add(this.ConfigSix);
            this.picBack.Controls.Add(this.ConfigEight);
            this.picBack.Controls.Add(this.ConfigFive);
            this.picBack.Location = new System.Drawing.Point(596, 581);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(177, 98);
            this.picBack.TabIndex = 63;
            // 
            // ConfigOne
            // 
            this.ConfigOne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
            this.ConfigOne.BackgroundImage = global::Alvovo.Properties.Resources.picFile;
            this.ConfigOne.DownImage = null;
            this.ConfigOne.HoverBackColor = System.Drawing.Color.Empty;
            this.ConfigOne.HoverImage = global::Alvovo.Properties.Resources.DefaultTwo;
            this.ConfigOne.Image = global::Alvovo.Properties.Resources.DefaultOne;
            this.ConfigOne.IsSmall = false;
            this.ConfigOne.LeaveBackColor = System.Drawing.Color.Empty;
            this.ConfigOne.Location = new System.Drawing.Point(5, 9);
            this.ConfigOne.Name = "ConfigOne";
            this.ConfigOne.NormalImage = global::Alvovo.Properties.Resources.DefaultOne;
            this.ConfigOne.Size = new System.Drawing.Size(36, 36);
            this.ConfigOne.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ConfigOne.TabIndex = 72;
            this.ConfigOne.TabStop = false;
            this.ConfigOne.Tag = "dataBase";
            this.ConfigOne.ToolTipText = "默认配置文件";
            this.ConfigOne.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConfigTwo_MouseDown);
            // 
            // ConfigTwo
            // 
            this.ConfigTwo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
            this.ConfigTwo.DownImage = null;
            this.ConfigTwo.HoverBackColor = System.Drawing.Color.Empty;
            this.ConfigTwo.HoverImage = null;
            this.ConfigTwo.IsSmall = false;
            this.ConfigTwo.LeaveBackColor = System.Drawing.Color.Empty;
            this.ConfigTwo.Location = new System.Drawing.Point(48, 9);
            this.ConfigTwo.Name = "ConfigTwo";
            this.ConfigTwo.NormalImage = null;
            this.ConfigTwo.Size = new System.Drawing.Size(37, 36);
            this.ConfigTwo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ConfigTwo.TabIndex = 73;
            this.ConfigTwo.TabStop = false;
            this.ConfigTwo.ToolTipText = null;
            this.ConfigTwo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConfigTwo_MouseDown);
            // 
            // ConfigThree
            // 
            this.ConfigThree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
            this.ConfigThree.DownImage = null;
            this.ConfigThree.HoverBackColor = System.Drawing.Color.Empty;
            this.ConfigThree.HoverImage = null;
            this.ConfigThree.IsSmall = false;
            this.ConfigThree.LeaveBackColor = System.Drawing.Color.Empty;
            this.ConfigThree.Location = new System.Drawing.Point(91, 9);
            this.ConfigThree.Name = "ConfigThree";
            this.ConfigThree.NormalImage = null;
            this.ConfigThree.Size = new System.Drawing.Size(37, 36);
            this.ConfigThree.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ConfigThree.TabIndex = 74;
            this.ConfigThree.TabStop = false;
            this.ConfigThree.ToolTipText = null;
            this.ConfigThree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConfigTwo_MouseDown);
            // 
            // ConfigFour
            // 
            this.ConfigFour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
            this.ConfigFour.DownImage = null;
            this.ConfigFour.HoverBackColor = System.Drawing.Color.Empty;
            this.ConfigFour.HoverImage = null;
            this.ConfigFour.IsSmall = false;
            this.ConfigFour.LeaveBackColor = System.Drawing.Color.Empty;
            this.ConfigFour.Location = new System.Drawing.Point(135, 9);
            this.ConfigFour.Name = "ConfigFour";
            this.ConfigFour.NormalImage = null;
            this.ConfigFour.Size = new System.Drawing.Size(37, 36);
            this.ConfigFour.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ConfigFour.TabIndex = 75;
            this.ConfigFour.TabStop = false;
            this.ConfigFour.ToolTipText = null;
            this.ConfigFour.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConfigTwo_MouseDown);
            // 
            // ConfigSeven
            // 
            this.ConfigSeven.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
            this.ConfigSeven.DownImage = null;
            this.ConfigSeven.HoverBackColor = System.Drawing.Color.Empty;
            this.ConfigSeven.HoverImage = null;
            this.ConfigSeven.IsSmall = false;
            this.ConfigSeven.LeaveBackColor = System.Drawing.Color.Empty;
            this.ConfigSeven.Location = new System.Drawing.Point(91, 52);
            this.ConfigSeven.Name = "ConfigSeven";
            this.ConfigSeven.NormalImage = null;
            this.ConfigSeven.Size = new System.Drawing.Size(37, 36);
            this.ConfigSeven.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ConfigSeven.TabIndex = 87;
            this.ConfigSeven.TabStop = false;
            this.ConfigSeven.ToolTipText = null;
            this.ConfigSeven.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConfigTwo_MouseDown);
            // 
            // ConfigSix
            // 
            this.ConfigSix.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
            this.ConfigSix.DownImage = null;
            this.ConfigSix.HoverBackColor = System.Drawing.Color.Empty;
            this.ConfigSix.HoverImage = null;
            this.ConfigSix.IsSmall = false;
            this.ConfigSix.LeaveBackColor = System.Drawing.Color.Empty;
            this.ConfigSix.Location = new System.Drawing.Point(48, 52);
            this.ConfigSix.Name = "ConfigSix";
            this.ConfigSix.NormalImage = null;
            this.ConfigSix.Size = new System.Drawing.Size(37, 36);
            this.ConfigSix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ConfigSix.TabIndex = 86;
            this.ConfigSix.TabStop = false;
            this.ConfigSix.Tag = "";
            this.ConfigSix.ToolTipText = "";
            this.ConfigSix.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConfigTwo_MouseDown);
            // 
            // ConfigEight
            // 
            this.ConfigEight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
            this.ConfigEight.DownImage = null;
            this.ConfigEight.HoverBackColor = System.Drawing.Color.Empty;
            this.ConfigEight.HoverImage = null;
            this.ConfigEight.IsSmall = false;
            this.ConfigEight.LeaveBackColor = System.Drawing.Color.Empty;
            this.ConfigEight.Location = new System.Drawing.Point(135, 52);
            this.ConfigEight.Name = "ConfigEight";
            this.ConfigEight.NormalImage = null;
            this.ConfigEight.Size = new System.Drawing.Size(37, 36);
            this.ConfigEight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ConfigEight.TabIndex = 88;
            this.ConfigEight.TabStop = false;
            this.ConfigEight.ToolTipText = null;
            this.ConfigEight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConfigTwo_MouseDown);
            // 
            // ConfigFive
            // 
            this.ConfigFive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(47)))), ((int)(((byte)(47)))));
            this.ConfigFive.DownImage = null;
            this.ConfigFive.HoverBackColor = System.Drawing.Color.Empty;
            this.ConfigFive.HoverImage = null;
            this.ConfigFive.IsSmall = false;
            this.ConfigFive.LeaveBackColor = System.Drawing.Color.Empty;
            this.ConfigFive.Location = new System.Drawing.Point(5, 52);
            this.ConfigFive.Name = "ConfigFive";
            this.ConfigFive.NormalImage = null;
            this.ConfigFive.Size = new System.Drawing.Size(37, 36);
            this.ConfigFive.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ConfigFive.TabIndex = 76;
            this.ConfigFive.TabStop = false;
            this.ConfigFive.ToolTipText = null;
            this.ConfigFive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConfigTwo_MouseDown);
            // 
            // outerPanel
            // 
            this.outerPanel.BackColor = System.Drawing.Color.Transparent;
            this.outerPanel.Controls.Add(this.plCommand);
            this.outerPanel.Location = new System.Drawing.Point(65, 542);
            this.outerPanel.Name = "outerPanel";
            this.outerPanel.Size = new System.Drawing.Size(488, 132);
            this.outerPanel.TabIndex = 53;
            // 
            // plCommand
            // 
            this.plCommand.AutoScroll = true;
            this.plCommand.BackColor = System.Drawing.Color.Transparent;
            this.plCommand.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.plCommand.Location = new System.Drawing.Point(0, 0);
            this.plCommand.Name = "plCommand";
            this.plCommand.Size = new System.Drawing.Size(508, 132);
            this.plCommand.TabIndex = 52;
            // 
            // btnCommandDelete
            // 
            this.btnCommandDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnCommandDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCommandDelete.DownImage = null;
            this.btnCommandDelete.HoverImage = global::Alvovo.Properties.Resources.delHover;
            this.btnCommandDelete.IsSmall = false;
            this.btnCommandDelete.Location = new System.Drawing.Point(501, 510);
            this.btnCommandDelete.Name = "btnCommandDelete";
            this.btnCommandDelete.NormalImage = global::Alvovo.Properties.Resources.delNormal;
            this.btnCommandDelete.Size = new System.Drawing.Size(22, 19);
            this.btnCommandDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnCommandDelete.TabIndex = 45;
            this.btnCommandDelete.TabStop = false;
            this.btnCommandDelete.ToolTipText = "删除";
            this.btnCommandDelete.Click += new System.EventHandler(this.btnCommandDelete_Click);
            // 
            // btn_close
            // 
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.DownImage = null;
            this.btn_close.HoverBackColor = System.Drawing.Color.Empty;
            this.btn_close.HoverImage = global::Alvovo.Properties.Resources.maxBack;
            this.btn_close.Image = global::Alvovo.Properties.Resources.maxHead;
            this.btn_close.IsSmall = false;
            this.btn_close.LeaveBackColor = System.Drawing.Color.Empty;
            this.btn_close.Location = new System.Drawing.Point(747, 19);
            this.btn_close.Name = "btn_close";
            this.btn_close.NormalImage = global::Alvovo.Properties.Resources.maxHead;
            this.btn_close.Size = new System.Drawing.Size(23, 25);
            this.btn_close.TabIndex = 85;
            this.btn_close.TabStop = false;
            this.btn_close.ToolTipText = "关闭";
            this.btn_close.Click += new System.EventHandler(this.btn_Minclose_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuMain;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "FL8000";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ToolStripMenuItemMax_Click);
            // 
            // contextMenuMain
            // 
            this.contextMenuMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuMain.IsMarginColor = false;
            this.contextMenuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemMax,
            this.ToolStripMenuItemMin,
            this.ToolStripMenuItemClose});
            this.contextMenuMain.Name = "contextMenuMain";
            this.contextMenuMain.Size = new System.Drawing.Size(107, 70);
            // 
            // ToolStripMenuItemMax
            // 
            this.ToolStripMenuItemMax.ForeColor = System.Drawing.Color.White;
            this.ToolStripMenuItemMax.Name = "ToolStripMenuItemMax";
            this.ToolStripMenuItemMax.Size = new System.Drawing.Size(106, 22);
            this.ToolStripMenuItemMax.Text = "最大化";
            this.ToolStripMenuItemMax.Click += new System.EventHandler(this.ToolStripMenuItemMax_Click);
            // 
            // ToolStripMenuItemMin
            // 
            this.ToolStripMenuItemMin.ForeColor = System.Drawing.Color.White;
            this.ToolStripMenuItemMin.Name = "ToolStripMenuItemMin";
            this.ToolStripMenuItemMin.Size = new System.Drawing.Size(106, 22);
            this.ToolStripMenuItemMin.Text = "最小化";
            this.ToolStripMenuItemMin.Click += new System.EventHandler(this.btn_mini_Click);
            // 
            // ToolStripMenuItemClose
            // 
            this.ToolStripMenuItemClose.ForeColor = System.Drawing.Color.White;
            this.ToolStripMenuItemClose.Name = "ToolStripMenuItemClose";
            this.ToolStripMenuItemClose.Size = new System.Drawing.Size(106, 22);
            this.ToolStripMenuItemClose.Text = "退出";
            this.ToolStripMenuItemClose.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // MenuOperate
            // 
            this.MenuOperate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MenuOperate.IsMarginColor = false;
            this.MenuOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripdelete,
            this.toolStripEdit});
            this.MenuOperate.Name = "contextMenu";
            this.MenuOperate.Size = new System.Drawing.Size(95, 48);
            // 
            // toolStripdelete
            // 
            this.toolStripdelete.ForeColor = System.Drawing.Color.White;
            this.toolStripdelete.Name = "toolStripdelete";
            this.toolStripdelete.Size = new System.Drawing.Size(94, 22);
            this.toolStripdelete.Text = "删除";
            this.toolStripdelete.Click += new System.EventHandler(this.btnCommandDelete_Click);
            // 
            // toolStripEdit
            // 
            this.toolStripEdit.ForeColor = System.Drawing.Color.White;
            this.toolStripEdit.Name = "toolStripEdit";
            this.toolStripEdit.Size = new System.Drawing.Size(94, 22);
            this.toolStripEdit.Text = "修改";
            this.toolStripEdit.Click += new System.EventHandler(this.toolStripEdit_Click);
            // 
            // ConfigMeun
            // 
            this.ConfigMeun.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ConfigMeun.IsMarginColor = true;
            this.ConfigMeun.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolEdit,
            this.toolDelete,
            this.toolDefualt});
            this.ConfigMeun.Name = "contextMenu";
            this.ConfigMeun.ShowCheckMargin = true;
            this.ConfigMeun.ShowImageMargin = false;
            this.ConfigMeun.Size = new System.Drawing.Size(95, 70);
            // 
            // toolEdit
            // 
            this.toolEdit.ForeColor = System.Drawing.Color.White;
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new System.Drawing.Size(94, 22);
            this.toolEdit.Text = "编辑";
            this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolDelete
            // 
            this.toolDelete.ForeColor = System.Drawing.Color.White;
            this.toolDelete.Name = "toolDelete";
            this.toolDelete.Size = new System.Drawing.Size(94, 22);
            this.toolDelete.Text = "删除";
            this.toolDelete.Click += new System.EventHandler(this.toolDelete_Click);
            // 
            // toolDefualt
            // 
            this.toolDefualt.CheckOnClick = true;
            this.toolDefualt.ForeColor = System.Drawing.Color.White;
            this.toolDefualt.Name = "toolDefualt";
            this.toolDefualt.Size = new System.Drawing.Size(94, 22);
            this.toolDefualt.Text = "默认";
            this.toolDefualt.Visible = false;
            this.toolDefualt.Click += new System.EventHandler(this.toolDefualt_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Alvovo.Properties.Resources.FL8000;
            this.pictureBox1.Location = new System.Drawing.Point(189, 149);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(144, 35);
            this.pictureBox1.TabIndex = 96;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.btnSetCommand_Click);
            // 
            // lbTip
            // 
            this.lbTip.AutoSize = true;
            this.lbTip.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lbTip.Location = new System.Drawing.Point(598, 682);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(143, 12);
            this.lbTip.TabIndex = 97;
            this.lbTip.Text = "G键正在执行中，请稍后！";
            this.lbTip.Visible = false;
            // 
            // LannerioStart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.BackgroundImage = global::Alvovo.Properties.Resources.FL8000SMain;
            this.ClientSize = new System.Drawing.Size(838, 710);
            this.Controls.Add(this.lbTip);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnCreatConfig);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnTopSetCommand);
            this.Controls.Add(this.picturePro);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lbPro);
            this.Controls.Add(this.picRestore);
            this.Controls.Add(this.vScrollBarEx);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnOut);
            this.Controls.Add(this.btnAlvovoMySet);
            this.Controls.Add(this.btn_mini);
            this.Controls.Add(this.btnCommandAdd);
            this.Controls.Add(this.picBack);
            this.Controls.Add(this.outerPanel);
            this.Controls.Add(this.btnCommandDelete);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.picBackImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LannerioStart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FL8000";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LannerioStart_FormClosed);
            this.Load += new System.EventHandler(this.LannerioStart_Load);
            this.Shown += new System.EventHandler(this.LannerioStart_Shown);
            this.LocationChanged += new System.EventHandler(this.LannerioStart_LocationChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LannerioStart_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LannerioStart_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LannerioStart_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.picBackImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCreatConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTopSetCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAlvovoMySet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_mini)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCommandAdd)).EndInit();
            this.picBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ConfigOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigSeven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigSix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigEight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConfigFive)).EndInit();
            this.outerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnCommandDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            this.contextMenuMain.ResumeLayout(false);
            this.MenuOperate.ResumeLayout(false);
            this.ConfigMeun.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ControlExs.ImageButton btnCommandDelete;
        private ControlExs.ImageButton btnCommandAdd;
        private ControlExs.ImageButton btnImport;
        private ControlExs.ImageButton btnOut;
        private ControlExs.ImageButton btnPrint;
        private ControlExs.PanelEx outerPanel;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private ControlExs.ImageButton btnCreatConfig;
        private ControlExs.ContextMenuStrip contextMenuMain;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMax;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMin;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemClose;
        private CSharpWin.VScrollBarEx vScrollBarEx;
        private ControlExs.ContextMenuStrip MenuOperate;
        private System.Windows.Forms.ToolStripMenuItem toolStripdelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripEdit;
        private ControlExs.PictureBoxEx ConfigOne;
        private ControlExs.PictureBoxEx ConfigTwo;
        private ControlExs.PictureBoxEx ConfigThree;
        private ControlExs.PictureBoxEx ConfigFour;
        private ControlExs.PictureBoxEx ConfigFive;
        private ControlExs.PictureBoxEx btnAlvovoMySet;
        private ControlExs.PictureBoxEx btnHelp;
        private ControlExs.PictureBoxEx btn_mini;
        private ControlExs.PictureBoxEx btn_close;
        private System.Windows.Forms.PictureBox picBackImage;
        private ControlExs.ContextMenuStrip ConfigMeun;
        private System.Windows.Forms.ToolStripMenuItem toolEdit;
        private System.Windows.Forms.ToolStripMenuItem toolDefualt;
        private System.Windows.Forms.ToolStripMenuItem toolDelete;
        private ControlExs.PanelEx picBack;
        private ControlExs.PictureBoxEx ConfigEight;
        private ControlExs.PictureBoxEx ConfigSeven;
        private ControlExs.PictureBoxEx ConfigSix;
        private System.Windows.Forms.Label lbPro;
        private System.Windows.Forms.PictureBox picturePro;
        private System.Windows.Forms.Timer timerClear;
        private ControlExs.PictureBoxEx picRestore;
        private System.Windows.Forms.Label label4;
        private ControlExs.PictureBoxEx btnTopSetCommand;
        private ControlExs.PanelEx plCommand;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbTip;
    }
}
