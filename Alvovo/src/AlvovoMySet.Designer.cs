using ControlExs;

namespace Alvovo
{
    partial class AlvovoMySet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlvovoMySet));
            CSharpWin.TrackBarColorTable trackBarColorTable1 = new CSharpWin.TrackBarColorTable();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_close = new AlSkin.AlControl.AlButton.AlButton();
            this.pic_ground = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbModeOne = new CSharpWin.TrackBarEx();
            this.rbColse = new ControlExs.QQRadioButton();
            this.rdOpen = new ControlExs.QQRadioButton();
            this.btnCancel = new ControlExs.ImageButton();
            this.btnSure = new ControlExs.ImageButton();
            this.plColor = new ControlExs.PanelEx();
            this.rd6 = new ControlExs.QQRadioButton();
            this.rd13 = new ControlExs.QQRadioButton();
            this.rd21 = new ControlExs.QQRadioButton();
            this.rd14 = new ControlExs.QQRadioButton();
            this.rd7 = new ControlExs.QQRadioButton();
            this.rd20 = new ControlExs.QQRadioButton();
            this.rd19 = new ControlExs.QQRadioButton();
            this.rd18 = new ControlExs.QQRadioButton();
            this.rd17 = new ControlExs.QQRadioButton();
            this.rd16 = new ControlExs.QQRadioButton();
            this.rd15 = new ControlExs.QQRadioButton();
            this.rd12 = new ControlExs.QQRadioButton();
            this.rd11 = new ControlExs.QQRadioButton();
            this.rd10 = new ControlExs.QQRadioButton();
            this.rd9 = new ControlExs.QQRadioButton();
            this.rd8 = new ControlExs.QQRadioButton();
            this.rd5 = new ControlExs.QQRadioButton();
            this.rd4 = new ControlExs.QQRadioButton();
            this.rd3 = new ControlExs.QQRadioButton();
            this.rd2 = new ControlExs.QQRadioButton();
            this.rd1 = new ControlExs.QQRadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.plkcColor = new System.Windows.Forms.Panel();
            this.rdkc9 = new ControlExs.QQRadioButton();
            this.rdkc8 = new ControlExs.QQRadioButton();
            this.rdkc7 = new ControlExs.QQRadioButton();
            this.rdkc6 = new ControlExs.QQRadioButton();
            this.rdkc5 = new ControlExs.QQRadioButton();
            this.rdkc4 = new ControlExs.QQRadioButton();
            this.rdkc3 = new ControlExs.QQRadioButton();
            this.rdkc2 = new ControlExs.QQRadioButton();
            this.rdkc1 = new ControlExs.QQRadioButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pic_ground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbModeOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
            this.plColor.SuspendLayout();
            this.plkcColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(21, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 30;
            this.label1.Text = "声音选项";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(12, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 14);
            this.label5.TabIndex = 3;
            this.label5.Text = "设置";
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.BackImg = ((System.Drawing.Bitmap)(resources.GetObject("btn_close.BackImg")));
            this.btn_close.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btn_close.IsTabFocus = false;
            this.btn_close.Location = new System.Drawing.Point(576, 4);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(22, 16);
            this.btn_close.TabIndex = 59;
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // pic_ground
            // 
            this.pic_ground.BackgroundImage = global::Alvovo.Properties.Resources.lightSet;
            this.pic_ground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_ground.Location = new System.Drawing.Point(0, 0);
            this.pic_ground.Name = "pic_ground";
            this.pic_ground.Size = new System.Drawing.Size(602, 351);
            this.pic_ground.TabIndex = 60;
            this.pic_ground.TabStop = false;
            this.pic_ground.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_ground_MouseDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.label9.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(24, 153);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 80;
            this.label9.Text = "暗";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.label8.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(153, 153);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 79;
            this.label8.Text = "亮";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(20, 178);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 12);
            this.label4.TabIndex = 71;
            this.label4.Text = "背光常用颜色选择";
            // 
            // tbModeOne
            // 
            this.tbModeOne.AutoSize = false;
            this.tbModeOne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.tbModeOne.ColorTable = trackBarColorTable1;
            this.tbModeOne.LargeChange = 1;
            this.tbModeOne.Location = new System.Drawing.Point(18, 120);
            this.tbModeOne.Maximum = 3;
            this.tbModeOne.Name = "tbModeOne";
            this.tbModeOne.Size = new System.Drawing.Size(153, 30);
            this.tbModeOne.TabIndex = 72;
            // 
            // rbColse
            // 
            this.rbColse.AutoSize = true;
            this.rbColse.BackColor = System.Drawing.Color.Transparent;
            this.rbColse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.rbColse.Location = new System.Drawing.Point(78, 62);
            this.rbColse.Name = "rbColse";
            this.rbColse.Size = new System.Drawing.Size(49, 19);
            this.rbColse.TabIndex = 32;
            this.rbColse.TabStop = true;
            this.rbColse.Text = "关闭";
            this.rbColse.UseVisualStyleBackColor = false;
            this.rbColse.Click += new System.EventHandler(this.rbColse_Click);
            // 
            // rdOpen
            // 
            this.rdOpen.AutoSize = true;
            this.rdOpen.BackColor = System.Drawing.Color.Transparent;
            this.rdOpen.Checked = true;
            this.rdOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.rdOpen.Location = new System.Drawing.Point(23, 62);
            this.rdOpen.Name = "rdOpen";
            this.rdOpen.Size = new System.Drawing.Size(49, 19);
            this.rdOpen.TabIndex = 31;
            this.rdOpen.TabStop = true;
            this.rdOpen.Text = "开启";
            this.rdOpen.UseVisualStyleBackColor = false;
            this.rdOpen.Click += new System.EventHandler(this.rdOpen_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = null;
            this.btnCancel.HoverImage = global::Alvovo.Properties.Resources.取消_点击;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(527, 321);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = global::Alvovo.Properties.Resources.取消_常态;
            this.btnCancel.Size = new System.Drawing.Size(56, 23);
            this.btnCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCancel.TabIndex = 58;
            this.btnCancel.TabStop = false;
            this.btnCancel.ToolTipText = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.Transparent;
            this.btnSure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSure.DownImage = null;
            this.btnSure.HoverImage = global::Alvovo.Properties.Resources.SureTwo;
            this.btnSure.IsSmall = false;
            this.btnSure.Location = new System.Drawing.Point(467, 321);
            this.btnSure.Name = "btnSure";
            this.btnSure.NormalImage = global::Alvovo.Properties.Resources.SureOne;
            this.btnSure.Size = new System.Drawing.Size(56, 23);
            this.btnSure.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnSure.TabIndex = 57;
            this.btnSure.TabStop = false;
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // plColor
            // 
            this.plColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.plColor.Controls.Add(this.rd6);
            this.plColor.Controls.Add(this.rd13);
            this.plColor.Controls.Add(this.rd21);
            this.plColor.Controls.Add(this.rd14);
            this.plColor.Controls.Add(this.rd7);
            this.plColor.Controls.Add(this.rd20);
            this.plColor.Controls.Add(this.rd19);
            this.plColor.Controls.Add(this.rd18);
            this.plColor.Controls.Add(this.rd17);
            this.plColor.Controls.Add(this.rd16);
            this.plColor.Controls.Add(this.rd15);
            this.plColor.Controls.Add(this.rd12);
            this.plColor.Controls.Add(this.rd11);
            this.plColor.Controls.Add(this.rd10);
            this.plColor.Controls.Add(this.rd9);
            this.plColor.Controls.Add(this.rd8);
            this.plColor.Controls.Add(this.rd5);
            this.plColor.Controls.Add(this.rd4);
            this.plColor.Controls.Add(this.rd3);
            this.plColor.Controls.Add(this.rd2);
            this.plColor.Controls.Add(this.rd1);
            this.plColor.Location = new System.Drawing.Point(17, 202);
            this.plColor.Name = "plColor";
            this.plColor.Size = new System.Drawing.Size(571, 113);
            this.plColor.TabIndex = 91;
            // 
            // rd6
            // 
            this.rd6.AutoSize = true;
            this.rd6.BackColor = System.Drawing.Color.Transparent;
            this.rd6.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd6.Location = new System.Drawing.Point(472, 7);
            this.rd6.Name = "rd6";
            this.rd6.Size = new System.Drawing.Size(50, 21);
            this.rd6.TabIndex = 20;
            this.rd6.TabStop = true;
            this.rd6.Tag = "6";
            this.rd6.Text = "蓝色";
            this.rd6.UseVisualStyleBackColor = false;
            // 
            // rd13
            // 
            this.rd13.AutoSize = true;
            this.rd13.BackColor = System.Drawing.Color.Transparent;
            this.rd13.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd13.Location = new System.Drawing.Point(10, 60);
            this.rd13.Name = "rd13";
            this.rd13.Size = new System.Drawing.Size(110, 21);
            this.rd13.TabIndex = 19;
            this.rd13.TabStop = true;
            this.rd13.Tag = "13";
            this.rd13.Text = "红蓝绿三色循环";
            this.rd13.UseVisualStyleBackColor = false;
            // 
            // rd21
            // 
            this.rd21.AutoSize = true;
            this.rd21.BackColor = System.Drawing.Color.Transparent;
            this.rd21.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd21.Location = new System.Drawing.Point(215, 87);
            this.rd21.Name = "rd21";
            this.rd21.Size = new System.Drawing.Size(50, 21);
            this.rd21.TabIndex = 18;
            this.rd21.TabStop = true;
            this.rd21.Tag = "21";
            this.rd21.Text = "熄灭";
            this.rd21.UseVisualStyleBackColor = false;
            // 
            // rd14
            // 
            this.rd14.AutoSize = true;
            this.rd14.BackColor = System.Drawing.Color.Transparent;
            this.rd14.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd14.Location = new System.Drawing.Point(126, 60);
            this.rd14.Name = "rd14";
            this.rd14.Size = new System.Drawing.Size(79, 21);
            this.rd14.TabIndex = 17;
            this.rd14.TabStop = true;
            this.rd14.Tag = "14";
            this.rd14.Text = "白色-呼吸";
            this.rd14.UseVisualStyleBackColor = false;
            // 
            // rd7
            // 
            this.rd7.AutoSize = true;
            this.rd7.BackColor = System.Drawing.Color.Transparent;
            this.rd7.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd7.Location = new System.Drawing.Point(10, 34);
            this.rd7.Name = "rd7";
            this.rd7.Size = new System.Drawing.Size(50, 21);
            this.rd7.TabIndex = 16;
            this.rd7.TabStop = true;
            this.rd7.Tag = "7";
            this.rd7.Text = "青色";
            this.rd7.UseVisualStyleBackColor = false;
            // 
            // rd20
            // 
            this.rd20.AutoSize = true;
            this.rd20.BackColor = System.Drawing.Color.Transparent;
            this.rd20.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd20.Location = new System.Drawing.Point(126, 87);
            this.rd20.Name = "rd20";
            this.rd20.Size = new System.Drawing.Size(79, 21);
            this.rd20.TabIndex = 15;
            this.rd20.TabStop = true;
            this.rd20.Tag = "20";
            this.rd20.Text = "红色-呼吸";
            this.rd20.UseVisualStyleBackColor = false;
            // 
            // rd19
            // 
            this.rd19.AutoSize = true;
            this.rd19.BackColor = System.Drawing.Color.Transparent;
            this.rd19.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd19.Location = new System.Drawing.Point(10, 87);
            this.rd19.Name = "rd19";
            this.rd19.Size = new System.Drawing.Size(79, 21);
            this.rd19.TabIndex = 14;
            this.rd19.TabStop = true;
            this.rd19.Tag = "19";
            this.rd19.Text = "黄色-呼吸";
            this.rd19.UseVisualStyleBackColor = false;
            // 
            // rd18
            // 
            this.rd18.AutoSize = true;
            this.rd18.BackColor = System.Drawing.Color.Transparent;
            this.rd18.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd18.Location = new System.Drawing.Point(472, 60);
            this.rd18.Name = "rd18";
            this.rd18.Size = new System.Drawing.Size(79, 21);
            this.rd18.TabIndex = 13;
            this.rd18.TabStop = true;
            this.rd18.Tag = "18";
            this.rd18.Text = "绿色-呼吸";
            this.rd18.UseVisualStyleBackColor = false;
            // 
            // rd17
            // 
            this.rd17.AutoSize = true;
            this.rd17.BackColor = System.Drawing.Color.Transparent;
            this.rd17.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd17.Location = new System.Drawing.Point(386, 60);
            this.rd17.Name = "rd17";
            this.rd17.Size = new System.Drawing.Size(79, 21);
            this.rd17.TabIndex = 12;
            this.rd17.TabStop = true;
            this.rd17.Tag = "17";
            this.rd17.Text = "青色-呼吸";
            this.rd17.UseVisualStyleBackColor = false;
            // 
            // rd16
            // 
            this.rd16.AutoSize = true;
            this.rd16.BackColor = System.Drawing.Color.Transparent;
            this.rd16.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd16.Location = new System.Drawing.Point(298, 60);
            this.rd16.Name = "rd16";
            this.rd16.Size = new System.Drawing.Size(79, 21);
            this.rd16.TabIndex = 11;
            this.rd16.TabStop = true;
            this.rd16.Tag = "16";
            this.rd16.Text = "蓝色-呼吸";
            this.rd16.UseVisualStyleBackColor = false;
            // 
            // rd15
            // 
            this.rd15.AutoSize = true;
            this.rd15.BackColor = System.Drawing.Color.Transparent;
            this.rd15.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd15.Location = new System.Drawing.Point(214, 60);
            this.rd15.Name = "rd15";
            this.rd15.Size = new System.Drawing.Size(79, 21);
            this.rd15.TabIndex = 10;
            this.rd15.TabStop = true;
            this.rd15.Tag = "15";
            this.rd15.Text = "紫色-呼吸";
            this.rd15.UseVisualStyleBackColor = false;
            // 
            // rd12
            // 
            this.rd12.AutoSize = true;
            this.rd12.BackColor = System.Drawing.Color.Transparent;
            this.rd12.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd12.Location = new System.Drawing.Point(472, 33);
            this.rd12.Name = "rd12";
            this.rd12.Size = new System.Drawing.Size(98, 21);
            this.rd12.TabIndex = 9;
            this.rd12.TabStop = true;
            this.rd12.Tag = "12";
            this.rd12.Text = "多彩呼吸跑马";
            this.rd12.UseVisualStyleBackColor = false;
            // 
            // rd11
            // 
            this.rd11.AutoSize = true;
            this.rd11.BackColor = System.Drawing.Color.Transparent;
            this.rd11.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd11.Location = new System.Drawing.Point(386, 33);
            this.rd11.Name = "rd11";
            this.rd11.Size = new System.Drawing.Size(74, 21);
            this.rd11.TabIndex = 8;
            this.rd11.TabStop = true;
            this.rd11.Tag = "11";
            this.rd11.Text = "多彩跑马";
            this.rd11.UseVisualStyleBackColor = false;
            // 
            // rd10
            // 
            this.rd10.AutoSize = true;
            this.rd10.BackColor = System.Drawing.Color.Transparent;
            this.rd10.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd10.Location = new System.Drawing.Point(299, 34);
            this.rd10.Name = "rd10";
            this.rd10.Size = new System.Drawing.Size(50, 21);
            this.rd10.TabIndex = 7;
            this.rd10.TabStop = true;
            this.rd10.Tag = "10";
            this.rd10.Text = "红色";
            this.rd10.UseVisualStyleBackColor = false;
            // 
            // rd9
            // 
            this.rd9.AutoSize = true;
            this.rd9.BackColor = System.Drawing.Color.Transparent;
            this.rd9.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd9.Location = new System.Drawing.Point(215, 34);
            this.rd9.Name = "rd9";
            this.rd9.Size = new System.Drawing.Size(50, 21);
            this.rd9.TabIndex = 6;
            this.rd9.TabStop = true;
            this.rd9.Tag = "9";
            this.rd9.Text = "黄色";
            this.rd9.UseVisualStyleBackColor = false;
            // 
            // rd8
            // 
            this.rd8.AutoSize = true;
            this.rd8.BackColor = System.Drawing.Color.Transparent;
            this.rd8.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd8.Location = new System.Drawing.Point(126, 33);
            this.rd8.Name = "rd8";
            this.rd8.Size = new System.Drawing.Size(50, 21);
            this.rd8.TabIndex = 5;
            this.rd8.TabStop = true;
            this.rd8.Tag = "8";
            this.rd8.Text = "绿色";
            this.rd8.UseVisualStyleBackColor = false;
            // 
            // rd5
            // 
            this.rd5.AutoSize = true;
            this.rd5.BackColor = System.Drawing.Color.Transparent;
            this.rd5.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd5.Location = new System.Drawing.Point(386, 7);
            this.rd5.Name = "rd5";
            this.rd5.Size = new System.Drawing.Size(50, 21);
            this.rd5.TabIndex = 4;
            this.rd5.TabStop = true;
            this.rd5.Tag = "5";
            this.rd5.Text = "紫色";
            this.rd5.UseVisualStyleBackColor = false;
            // 
            // rd4
            // 
            this.rd4.AutoSize = true;
            this.rd4.BackColor = System.Drawing.Color.Transparent;
            this.rd4.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd4.Location = new System.Drawing.Point(299, 7);
            this.rd4.Name = "rd4";
            this.rd4.Size = new System.Drawing.Size(50, 21);
            this.rd4.TabIndex = 3;
            this.rd4.TabStop = true;
            this.rd4.Tag = "4";
            this.rd4.Text = "白色";
            this.rd4.UseVisualStyleBackColor = false;
            // 
            // rd3
            // 
            this.rd3.AutoSize = true;
            this.rd3.BackColor = System.Drawing.Color.Transparent;
            this.rd3.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd3.Location = new System.Drawing.Point(215, 7);
            this.rd3.Name = "rd3";
            this.rd3.Size = new System.Drawing.Size(57, 21);
            this.rd3.TabIndex = 2;
            this.rd3.TabStop = true;
            this.rd3.Tag = "3";
            this.rd3.Text = "多彩3";
            this.rd3.UseVisualStyleBackColor = false;
            // 
            // rd2
            // 
            this.rd2.AutoSize = true;
            this.rd2.BackColor = System.Drawing.Color.Transparent;
            this.rd2.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd2.Location = new System.Drawing.Point(126, 7);
            this.rd2.Name = "rd2";
            this.rd2.Size = new System.Drawing.Size(57, 21);
            this.rd2.TabIndex = 1;
            this.rd2.TabStop = true;
            this.rd2.Tag = "2";
            this.rd2.Text = "多彩2";
            this.rd2.UseVisualStyleBackColor = false;
            // 
            // rd1
            // 
            this.rd1.AutoSize = true;
            this.rd1.BackColor = System.Drawing.Color.Transparent;
            this.rd1.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rd1.Location = new System.Drawing.Point(8, 7);
            this.rd1.Name = "rd1";
            this.rd1.Size = new System.Drawing.Size(57, 21);
            this.rd1.TabIndex = 0;
            this.rd1.TabStop = true;
            this.rd1.Tag = "1";
            this.rd1.Text = "多彩1";
            this.rd1.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(21, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 92;
            this.label2.Text = "背光亮度选择";
            // 
            // plkcColor
            // 
            this.plkcColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.plkcColor.Controls.Add(this.rdkc9);
            this.plkcColor.Controls.Add(this.rdkc8);
            this.plkcColor.Controls.Add(this.rdkc7);
            this.plkcColor.Controls.Add(this.rdkc6);
            this.plkcColor.Controls.Add(this.rdkc5);
            this.plkcColor.Controls.Add(this.rdkc4);
            this.plkcColor.Controls.Add(this.rdkc3);
            this.plkcColor.Controls.Add(this.rdkc2);
            this.plkcColor.Controls.Add(this.rdkc1);
            this.plkcColor.Location = new System.Drawing.Point(132, 38);
            this.plkcColor.Name = "plkcColor";
            this.plkcColor.Size = new System.Drawing.Size(456, 72);
            this.plkcColor.TabIndex = 93;
            this.plkcColor.Visible = false;
            // 
            // rdkc9
            // 
            this.rdkc9.AutoSize = true;
            this.rdkc9.BackColor = System.Drawing.Color.Transparent;
            this.rdkc9.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rdkc9.Location = new System.Drawing.Point(10, 40);
            this.rdkc9.Name = "rdkc9";
            this.rdkc9.Size = new System.Drawing.Size(74, 21);
            this.rdkc9.TabIndex = 8;
            this.rdkc9.TabStop = true;
            this.rdkc9.Tag = "8";
            this.rdkc9.Text = "七彩循环";
            this.rdkc9.UseVisualStyleBackColor = false;
            // 
            // rdkc8
            // 
            this.rdkc8.AutoSize = true;
            this.rdkc8.BackColor = System.Drawing.Color.Transparent;
            this.rdkc8.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rdkc8.Location = new System.Drawing.Point(384, 14);
            this.rdkc8.Name = "rdkc8";
            this.rdkc8.Size = new System.Drawing.Size(50, 21);
            this.rdkc8.TabIndex = 7;
            this.rdkc8.TabStop = true;
            this.rdkc8.Tag = "7";
            this.rdkc8.Text = "白色";
            this.rdkc8.UseVisualStyleBackColor = false;
            // 
            // rdkc7
            // 
            this.rdkc7.AutoSize = true;
            this.rdkc7.BackColor = System.Drawing.Color.Transparent;
            this.rdkc7.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rdkc7.Location = new System.Drawing.Point(332, 13);
            this.rdkc7.Name = "rdkc7";
            this.rdkc7.Size = new System.Drawing.Size(50, 21);
            this.rdkc7.TabIndex = 6;
            this.rdkc7.TabStop = true;
            this.rdkc7.Tag = "6";
            this.rdkc7.Text = "紫色";
            this.rdkc7.UseVisualStyleBackColor = false;
            // 
            // rdkc6
            // 
            this.rdkc6.AutoSize = true;
            this.rdkc6.BackColor = System.Drawing.Color.Transparent;
            this.rdkc6.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rdkc6.Location = new System.Drawing.Point(285, 13);
            this.rdkc6.Name = "rdkc6";
            this.rdkc6.Size = new System.Drawing.Size(50, 21);
            this.rdkc6.TabIndex = 5;
            this.rdkc6.TabStop = true;
            this.rdkc6.Tag = "5";
            this.rdkc6.Text = "蓝色";
            this.rdkc6.UseVisualStyleBackColor = false;
            // 
            // rdkc5
            // 
            this.rdkc5.AutoSize = true;
            this.rdkc5.BackColor = System.Drawing.Color.Transparent;
            this.rdkc5.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rdkc5.Location = new System.Drawing.Point(227, 13);
            this.rdkc5.Name = "rdkc5";
            this.rdkc5.Size = new System.Drawing.Size(50, 21);
            this.rdkc5.TabIndex = 4;
            this.rdkc5.TabStop = true;
            this.rdkc5.Tag = "4";
            this.rdkc5.Text = "青色";
            this.rdkc5.UseVisualStyleBackColor = false;
            // 
            // rdkc4
            // 
            this.rdkc4.AutoSize = true;
            this.rdkc4.BackColor = System.Drawing.Color.Transparent;
            this.rdkc4.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rdkc4.Location = new System.Drawing.Point(174, 13);
            this.rdkc4.Name = "rdkc4";
            this.rdkc4.Size = new System.Drawing.Size(50, 21);
            this.rdkc4.TabIndex = 3;
            this.rdkc4.TabStop = true;
            this.rdkc4.Tag = "3";
            this.rdkc4.Text = "绿色";
            this.rdkc4.UseVisualStyleBackColor = false;
            // 
            // rdkc3
            // 
            this.rdkc3.AutoSize = true;
            this.rdkc3.BackColor = System.Drawing.Color.Transparent;
            this.rdkc3.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rdkc3.Location = new System.Drawing.Point(120, 13);
            this.rdkc3.Name = "rdkc3";
            this.rdkc3.Size = new System.Drawing.Size(50, 21);
            this.rdkc3.TabIndex = 2;
            this.rdkc3.TabStop = true;
            this.rdkc3.Tag = "2";
            this.rdkc3.Text = "黄色";
            this.rdkc3.UseVisualStyleBackColor = false;
            // 
            // rdkc2
            // 
            this.rdkc2.AutoSize = true;
            this.rdkc2.BackColor = System.Drawing.Color.Transparent;
            this.rdkc2.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rdkc2.Location = new System.Drawing.Point(67, 13);
            this.rdkc2.Name = "rdkc2";
            this.rdkc2.Size = new System.Drawing.Size(50, 21);
            this.rdkc2.TabIndex = 1;
            this.rdkc2.TabStop = true;
            this.rdkc2.Tag = "1";
            this.rdkc2.Text = "红色";
            this.rdkc2.UseVisualStyleBackColor = false;
            // 
            // rdkc1
            // 
            this.rdkc1.AutoSize = true;
            this.rdkc1.BackColor = System.Drawing.Color.Transparent;
            this.rdkc1.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rdkc1.Location = new System.Drawing.Point(10, 13);
            this.rdkc1.Name = "rdkc1";
            this.rdkc1.Size = new System.Drawing.Size(50, 21);
            this.rdkc1.TabIndex = 0;
            this.rdkc1.TabStop = true;
            this.rdkc1.Tag = "0";
            this.rdkc1.Text = "熄灭";
            this.rdkc1.UseVisualStyleBackColor = false;
            // 
            // timer
            // 
            this.timer.Interval = 300;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // AlvovoMySet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(60)))), ((int)(((byte)(62)))));
            this.BackgroundImage = global::Alvovo.Properties.Resources.lightSet;
            this.ClientSize = new System.Drawing.Size(602, 351);
            this.Controls.Add(this.plkcColor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.plColor);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbModeOne);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rbColse);
            this.Controls.Add(this.rdOpen);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pic_ground);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(74)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlvovoMySet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.AlvovoSet_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlvovoMySet_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pic_ground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbModeOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            this.plColor.ResumeLayout(false);
            this.plColor.PerformLayout();
            this.plkcColor.ResumeLayout(false);
            this.plkcColor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ControlExs.QQRadioButton rbColse;
        private ControlExs.QQRadioButton rdOpen;
        private System.Windows.Forms.Label label5;
        private ControlExs.ImageButton btnCancel;
        private ControlExs.ImageButton btnSure;
        private AlSkin.AlControl.AlButton.AlButton btn_close;
        private System.Windows.Forms.PictureBox pic_ground;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private CSharpWin.TrackBarEx tbModeOne;
        private System.Windows.Forms.Label label4;
        private PanelEx plColor;
        private QQRadioButton rd6;
        private QQRadioButton rd13;
        private QQRadioButton rd21;
        private QQRadioButton rd14;
        private QQRadioButton rd7;
        private QQRadioButton rd20;
        private QQRadioButton rd19;
        private QQRadioButton rd18;
        private QQRadioButton rd17;
        private QQRadioButton rd16;
        private QQRadioButton rd15;
        private QQRadioButton rd12;
        private QQRadioButton rd11;
        private QQRadioButton rd10;
        private QQRadioButton rd9;
        private QQRadioButton rd8;
        private QQRadioButton rd5;
        private QQRadioButton rd4;
        private QQRadioButton rd3;
        private QQRadioButton rd2;
        private QQRadioButton rd1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel plkcColor;
        private QQRadioButton rdkc9;
        private QQRadioButton rdkc8;
        private QQRadioButton rdkc7;
        private QQRadioButton rdkc6;
        private QQRadioButton rdkc5;
        private QQRadioButton rdkc4;
        private QQRadioButton rdkc3;
        private QQRadioButton rdkc2;
        private QQRadioButton rdkc1;
        private System.Windows.Forms.Timer timer;
    }
}
