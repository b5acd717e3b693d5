namespace Alvovo
{
    partial class AlvovoConfig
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlvovoConfig));
            this.label1 = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOpen = new ControlExs.ImageButton();
            this.chkLockConfig = new ControlExs.QQCheckBox();
            this.chkCopy = new ControlExs.QQCheckBox();
            this.btnCancel = new ControlExs.ImageButton();
            this.btnSure = new ControlExs.ImageButton();
            this.panel1 = new ControlExs.PanelEx();
            this.txtCmdName = new System.Windows.Forms.TextBox();
            this.btn_close = new AlSkin.AlControl.AlButton.AlButton();
            this.panel2 = new ControlExs.PanelEx();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.plContain = new ControlExs.PanelEx();
            this.btnDrop = new ControlExs.ImageButton();
            this.lbtext = new System.Windows.Forms.Label();
            this.contextMenu = new ControlExs.ContextMenuStrip(this.components);
            this.toolDefaultItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.btnOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.plContain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDrop)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(10, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "新配置文件";
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.Location = new System.Drawing.Point(41, 51);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(29, 12);
            this.lbName.TabIndex = 3;
            this.lbName.Text = "名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(41, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "选择可执行文件";
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpen.DownImage = null;
            this.btnOpen.HoverImage = global::Alvovo.Properties.Resources.btnLookHover;
            this.btnOpen.IsSmall = false;
            this.btnOpen.Location = new System.Drawing.Point(253, 147);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.NormalImage = global::Alvovo.Properties.Resources.btnLook;
            this.btnOpen.Size = new System.Drawing.Size(44, 31);
            this.btnOpen.TabIndex = 43;
            this.btnOpen.TabStop = false;
            this.btnOpen.ToolTipText = "导入";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // chkLockConfig
            // 
            this.chkLockConfig.AutoSize = true;
            this.chkLockConfig.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.chkLockConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkLockConfig.Location = new System.Drawing.Point(42, 213);
            this.chkLockConfig.Name = "chkLockConfig";
            this.chkLockConfig.Size = new System.Drawing.Size(146, 19);
            this.chkLockConfig.TabIndex = 44;
            this.chkLockConfig.Text = "游戏期间锁定配置文件";
            this.chkLockConfig.UseVisualStyleBackColor = false;
            this.chkLockConfig.CheckedChanged += new System.EventHandler(this.chkLockConfig_CheckedChanged);
            // 
            // chkCopy
            // 
            this.chkCopy.AutoSize = true;
            this.chkCopy.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.chkCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkCopy.Location = new System.Drawing.Point(42, 243);
            this.chkCopy.Name = "chkCopy";
            this.chkCopy.Size = new System.Drawing.Size(134, 19);
            this.chkCopy.TabIndex = 45;
            this.chkCopy.Text = "从现有配置文件复制";
            this.chkCopy.UseVisualStyleBackColor = false;
            this.chkCopy.CheckedChanged += new System.EventHandler(this.chkCopy_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(61, 60, 62);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = null;
            this.btnCancel.HoverImage = global::Alvovo.Properties.Resources.取消_点击;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(433, 335);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = global::Alvovo.Properties.Resources.取消_常态;
            this.btnCancel.Size = new System.Drawing.Size(56, 23);
            this.btnCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCancel.TabIndex = 48;
            this.btnCancel.TabStop = false;
            this.btnCancel.ToolTipText = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSure
            // 
            this.btnSure.BackColor = System.Drawing.Color.FromArgb(61, 60, 62);
            this.btnSure.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSure.DownImage = null;
            this.btnSure.HoverImage = global::Alvovo.Properties.Resources.SureTwo;
            this.btnSure.IsSmall = false;
            this.btnSure.Location = new System.Drawing.Point(370, 335);
            this.btnSure.Name = "btnSure";
            this.btnSure.NormalImage = global::Alvovo.Properties.Resources.SureOne;
            this.btnSure.Size = new System.Drawing.Size(56, 23);
            this.btnSure.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnSure.TabIndex = 47;
            this.btnSure.TabStop = false;
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.panel1.BackgroundImage = global::Alvovo.Properties.Resources.configName;
            this.panel1.Controls.Add(this.txtCmdName);
            this.panel1.Location = new System.Drawing.Point(40, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(206, 32);
            this.panel1.TabIndex = 65;
            // 
            // txtCmdName
            // 
            this.txtCmdName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCmdName.Location = new System.Drawing.Point(9, 7);
            this.txtCmdName.Name = "txtCmdName";
            this.txtCmdName.Size = new System.Drawing.Size(188, 14);
            this.txtCmdName.TabIndex = 0;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.BackImg = ((System.Drawing.Bitmap)(resources.GetObject("btn_close.BackImg")));
            this.btn_close.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btn_close.IsTabFocus = false;
            this.btn_close.Location = new System.Drawing.Point(473, 3);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(22, 16);
            this.btn_close.TabIndex = 50;
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(18, 18, 18);
            this.panel2.BackgroundImage = global::Alvovo.Properties.Resources.configName;
            this.panel2.Controls.Add(this.txtPath);
            this.panel2.Location = new System.Drawing.Point(42, 146);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(204, 32);
            this.panel2.TabIndex = 66;
            // 
            // txtPath
            // 
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPath.Location = new System.Drawing.Point(9, 7);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(188, 14);
            this.txtPath.TabIndex = 0;
            // 
            // plContain
            // 
            this.plContain.BackColor = System.Drawing.Color.FromArgb(41, 39, 41);
            this.plContain.BackgroundImage = global::Alvovo.Properties.Resources.text;
            this.plContain.Controls.Add(this.btnDrop);
            this.plContain.Controls.Add(this.lbtext);
            this.plContain.Enabled = false;
            this.plContain.Location = new System.Drawing.Point(206, 243);
            this.plContain.Name = "plContain";
            this.plContain.Size = new System.Drawing.Size(107, 20);
            this.plContain.TabIndex = 67;
            // 
            // btnDrop
            // 
            this.btnDrop.BackColor = System.Drawing.Color.FromArgb(41, 39, 41);
            this.btnDrop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDrop.DownImage = null;
            this.btnDrop.HoverImage = null;
            this.btnDrop.IsSmall = false;
            this.btnDrop.Location = new System.Drawing.Point(89, 3);
            this.btnDrop.Name = "btnDrop";
            this.btnDrop.NormalImage = global::Alvovo.Properties.Resources.btn;
            this.btnDrop.Size = new System.Drawing.Size(15, 15);
            this.btnDrop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnDrop.TabIndex = 1;
            this.btnDrop.TabStop = false;
            this.btnDrop.ToolTipText = null;
            this.btnDrop.Click += new System.EventHandler(this.btnDrop_Click);
            // 
            // lbtext
            // 
            this.lbtext.BackColor = System.Drawing.Color.FromArgb(41, 39, 41);
            this.lbtext.ForeColor = System.Drawing.Color.White;
            this.lbtext.Location = new System.Drawing.Point(3, 4);
            this.lbtext.Name = "lbtext";
            this.lbtext.Size = new System.Drawing.Size(82, 15);
            this.lbtext.TabIndex = 0;
            this.lbtext.Text = "默认配置文件";
            this.lbtext.Click += new System.EventHandler(this.btnDrop_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenu.IsMarginColor = false;
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolDefaultItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.ShowImageMargin = false;
            this.contextMenu.Size = new System.Drawing.Size(128, 48);
            this.contextMenu.Click += new System.EventHandler(this.contextMenu_Click);
            // 
            // toolDefaultItem
            // 
            this.toolDefaultItem.ForeColor = System.Drawing.Color.White;
            this.toolDefaultItem.Name = "toolDefaultItem";
            this.toolDefaultItem.Size = new System.Drawing.Size(117, 22);
            this.toolDefaultItem.Text = "默认配置文件";
            this.toolDefaultItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AlvovoConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(61, 60, 62);
            this.BackgroundImage = global::Alvovo.Properties.Resources.configSet;
            this.ClientSize = new System.Drawing.Size(500, 375);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.plContain);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chkCopy);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkLockConfig);
            this.Controls.Add(this.btnOpen);
            this.ForeColor = System.Drawing.Color.FromArgb(72, 72, 74);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlvovoConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.AlvovoConfig_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlvovoConfig_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.plContain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDrop)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label label2;
        private ControlExs.ImageButton btnOpen;
        private ControlExs.QQCheckBox chkLockConfig;
        private ControlExs.QQCheckBox chkCopy;
        private ControlExs.ImageButton btnCancel;
        private ControlExs.ImageButton btnSure;
        private AlSkin.AlControl.AlButton.AlButton btn_close;
        private ControlExs.PanelEx panel1;
        private System.Windows.Forms.TextBox txtCmdName;
        private ControlExs.PanelEx panel2;
        private System.Windows.Forms.TextBox txtPath;
        private ControlExs.PanelEx plContain;
        private ControlExs.ImageButton btnDrop;
        private System.Windows.Forms.Label lbtext;
        private ControlExs.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolDefaultItem;
    }
}
