namespace Alvovo.AlvovoChild
{
    partial class AlvovoShortcuts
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
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.isFolder = new ControlExs.QQCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkWayTwo = new ControlExs.QQRadioButton();
            this.chkWayOne = new ControlExs.QQRadioButton();
            this.panelEx1 = new ControlExs.PanelEx();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.plWay = new ControlExs.PanelEx();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.panel1 = new ControlExs.PanelEx();
            this.txtCmdName = new System.Windows.Forms.TextBox();
            this.btnCancel = new ControlExs.ImageButton();
            this.btnSure = new ControlExs.ImageButton();
            this.imageButtonplayAndPause = new ControlExs.ImageButton();
            this.btnOpen = new ControlExs.ImageButton();
            this.panelEx1.SuspendLayout();
            this.plWay.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonplayAndPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpen)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(12, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 46;
            this.label2.Text = "请自定义按键名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(5, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 50;
            this.label1.Text = "快捷键设置";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(12, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(221, 12);
            this.label3.TabIndex = 51;
            this.label3.Text = "请输入本地应用程序、文件或者快捷方式";
            // 
            // isFolder
            // 
            this.isFolder.AutoSize = true;
            this.isFolder.BackColor = System.Drawing.Color.Transparent;
            this.isFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.isFolder.Location = new System.Drawing.Point(299, 140);
            this.isFolder.Name = "isFolder";
            this.isFolder.Size = new System.Drawing.Size(98, 19);
            this.isFolder.TabIndex = 66;
            this.isFolder.Text = "是否为文件夹";
            this.isFolder.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(14, 201);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 12);
            this.label4.TabIndex = 68;
            this.label4.Text = "请输入Internet地址";
            // 
            // chkWayTwo
            // 
            this.chkWayTwo.AutoSize = true;
            this.chkWayTwo.BackColor = System.Drawing.Color.Transparent;
            this.chkWayTwo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkWayTwo.Location = new System.Drawing.Point(14, 174);
            this.chkWayTwo.Name = "chkWayTwo";
            this.chkWayTwo.Size = new System.Drawing.Size(73, 19);
            this.chkWayTwo.TabIndex = 70;
            this.chkWayTwo.Text = "方式二：";
            this.chkWayTwo.UseVisualStyleBackColor = false;
            // 
            // chkWayOne
            // 
            this.chkWayOne.AutoSize = true;
            this.chkWayOne.BackColor = System.Drawing.Color.Transparent;
            this.chkWayOne.Checked = true;
            this.chkWayOne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkWayOne.Location = new System.Drawing.Point(14, 90);
            this.chkWayOne.Name = "chkWayOne";
            this.chkWayOne.Size = new System.Drawing.Size(73, 19);
            this.chkWayOne.TabIndex = 69;
            this.chkWayOne.TabStop = true;
            this.chkWayOne.Text = "方式一：";
            this.chkWayOne.UseVisualStyleBackColor = false;
            this.chkWayOne.CheckedChanged += new System.EventHandler(this.chkWayOne_CheckedChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.BackgroundImage = global::Alvovo.Properties.Resources.FastName;
            this.panelEx1.Controls.Add(this.txtAddress);
            this.panelEx1.Location = new System.Drawing.Point(15, 216);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(204, 32);
            this.panelEx1.TabIndex = 67;
            // 
            // txtAddress
            // 
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddress.Enabled = false;
            this.txtAddress.Location = new System.Drawing.Point(6, 8);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(191, 14);
            this.txtAddress.TabIndex = 0;
            // 
            // plWay
            // 
            this.plWay.BackgroundImage = global::Alvovo.Properties.Resources.FastName;
            this.plWay.Controls.Add(this.txtPath);
            this.plWay.Location = new System.Drawing.Point(14, 135);
            this.plWay.Name = "plWay";
            this.plWay.Size = new System.Drawing.Size(204, 32);
            this.plWay.TabIndex = 65;
            // 
            // txtPath
            // 
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPath.Location = new System.Drawing.Point(6, 8);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(191, 14);
            this.txtPath.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Alvovo.Properties.Resources.FastName;
            this.panel1.Controls.Add(this.txtCmdName);
            this.panel1.Location = new System.Drawing.Point(14, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(204, 32);
            this.panel1.TabIndex = 64;
            // 
            // txtCmdName
            // 
            this.txtCmdName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCmdName.Location = new System.Drawing.Point(6, 8);
            this.txtCmdName.Name = "txtCmdName";
            this.txtCmdName.Size = new System.Drawing.Size(191, 14);
            this.txtCmdName.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = null;
            this.btnCancel.HoverImage = global::Alvovo.Properties.Resources.取消_点击;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(467, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = global::Alvovo.Properties.Resources.取消_常态;
            this.btnCancel.Size = new System.Drawing.Size(56, 23);
            this.btnCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCancel.TabIndex = 56;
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
            this.btnSure.Location = new System.Drawing.Point(405, 268);
            this.btnSure.Name = "btnSure";
            this.btnSure.NormalImage = global::Alvovo.Properties.Resources.SureOne;
            this.btnSure.Size = new System.Drawing.Size(56, 23);
            this.btnSure.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnSure.TabIndex = 55;
            this.btnSure.TabStop = false;
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // imageButtonplayAndPause
            // 
            this.imageButtonplayAndPause.BackColor = System.Drawing.Color.Transparent;
            this.imageButtonplayAndPause.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButtonplayAndPause.DownImage = null;
            this.imageButtonplayAndPause.HoverImage = global::Alvovo.Properties.Resources.btnAddCmdHover;
            this.imageButtonplayAndPause.IsSmall = false;
            this.imageButtonplayAndPause.Location = new System.Drawing.Point(280, 272);
            this.imageButtonplayAndPause.Name = "imageButtonplayAndPause";
            this.imageButtonplayAndPause.NormalImage = global::Alvovo.Properties.Resources.btnAddCmd;
            this.imageButtonplayAndPause.Size = new System.Drawing.Size(73, 29);
            this.imageButtonplayAndPause.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButtonplayAndPause.TabIndex = 52;
            this.imageButtonplayAndPause.TabStop = false;
            this.imageButtonplayAndPause.ToolTipText = "添加命令库";
            this.imageButtonplayAndPause.Visible = false;
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.Transparent;
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpen.DownImage = null;
            this.btnOpen.HoverImage = global::Alvovo.Properties.Resources.btnLookHover;
            this.btnOpen.IsSmall = false;
            this.btnOpen.Location = new System.Drawing.Point(237, 135);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.NormalImage = global::Alvovo.Properties.Resources.btnLook;
            this.btnOpen.Size = new System.Drawing.Size(46, 32);
            this.btnOpen.TabIndex = 45;
            this.btnOpen.TabStop = false;
            this.btnOpen.ToolTipText = "浏览";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // AlvovoShortcuts
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.Controls.Add(this.chkWayTwo);
            this.Controls.Add(this.chkWayOne);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.isFolder);
            this.Controls.Add(this.plWay);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.imageButtonplayAndPause);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOpen);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(74)))));
            this.Name = "AlvovoShortcuts";
            this.Size = new System.Drawing.Size(516, 304);
            this.Load += new System.EventHandler(this.AlvovoShortcuts_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.plWay.ResumeLayout(false);
            this.plWay.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButtonplayAndPause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ControlExs.ImageButton btnOpen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private ControlExs.ImageButton btnCancel;
        private ControlExs.ImageButton btnSure;
        private ControlExs.ImageButton imageButtonplayAndPause;
        private ControlExs.PanelEx panel1;
        private System.Windows.Forms.TextBox txtCmdName;
        private ControlExs.PanelEx plWay;
        private System.Windows.Forms.TextBox txtPath;
        private ControlExs.QQCheckBox isFolder;
        private ControlExs.PanelEx panelEx1;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label4;
        private ControlExs.QQRadioButton chkWayTwo;
        private ControlExs.QQRadioButton chkWayOne;
    }
}
