namespace Alvovo
{
    partial class AlvovoGrand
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
            // A recording still running when the editor closes (cancel, close) takes its keyboard
            // hook with it.
            if (disposing && makeStatus)
                lannerioStart.hid.UnInsertHook();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::Alvovo.AlvovoGrand));
            this.lbtitle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chRecordTime = new ControlExs.QQCheckBox();
            this.contextMenu = new ControlExs.ContextMenuStrip(this.components);
            this.简体中文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.英文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.韩文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4 = new ControlExs.PanelEx();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.panel3 = new ControlExs.PanelEx();
            this.vScrollBarEx = new CSharpWin.VScrollBarEx();
            this.panel5 = new ControlExs.PanelEx();
            this.listBoxEx = new ControlExs.ListBoxExx();
            this.panel1 = new ControlExs.PanelEx();
            this.txtCmdName = new System.Windows.Forms.TextBox();
            this.panel2 = new ControlExs.PanelEx();
            this.btnDrop = new ControlExs.ImageButton();
            this.lbtext = new System.Windows.Forms.Label();
            this.btnClear = new ControlExs.ImageButton();
            this.btnStop = new ControlExs.ImageButton();
            this.btnBegin = new ControlExs.ImageButton();
            this.btnCancel = new ControlExs.ImageButton();
            this.btnSure = new ControlExs.ImageButton();
            this.picturePro = new System.Windows.Forms.PictureBox();
            this.contextMenu.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDrop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePro)).BeginInit();
            this.SuspendLayout();
            // 
            // lbtitle
            // 
            this.lbtitle.AutoSize = true;
            this.lbtitle.BackColor = System.Drawing.Color.Transparent;
            this.lbtitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbtitle.Location = new System.Drawing.Point(2, 2);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(65, 12);
            this.lbtitle.TabIndex = 0;
            this.lbtitle.Text = "宏命令设置";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(319, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 29;
            this.label2.Text = "请自定义按键名称";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(322, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 31;
            this.label3.Text = "重复选项";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(322, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 32;
            this.label4.Text = "延时(毫秒)";
            this.label4.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(229, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 66;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // chRecordTime
            // 
            this.chRecordTime.AutoSize = true;
            this.chRecordTime.BackColor = System.Drawing.Color.Transparent;
            this.chRecordTime.Checked = true;
            this.chRecordTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chRecordTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chRecordTime.Location = new System.Drawing.Point(12, 51);
            this.chRecordTime.Name = "chRecordTime";
            this.chRecordTime.Size = new System.Drawing.Size(122, 19);
            this.chRecordTime.TabIndex = 28;
            this.chRecordTime.Text = "记录事件间的延迟";
            this.chRecordTime.UseVisualStyleBackColor = false;
            // 
            // contextMenu
            // 
            this.contextMenu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenu.IsMarginColor = false;
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.简体中文ToolStripMenuItem,
            this.英文ToolStripMenuItem,
            this.韩文ToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.ShowImageMargin = false;
            this.contextMenu.Size = new System.Drawing.Size(94, 70);
            this.contextMenu.Click += new System.EventHandler(this.contextMenu_Click);
            // 
            // 简体中文ToolStripMenuItem
            // 
            this.简体中文ToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.简体中文ToolStripMenuItem.Name = "简体中文ToolStripMenuItem";
            this.简体中文ToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.简体中文ToolStripMenuItem.Text = "无      ";
            // 
            // 英文ToolStripMenuItem
            // 
            this.英文ToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.英文ToolStripMenuItem.Name = "英文ToolStripMenuItem";
            this.英文ToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.英文ToolStripMenuItem.Text = "按下时";
            // 
            // 韩文ToolStripMenuItem
            // 
            this.韩文ToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.韩文ToolStripMenuItem.Name = "韩文ToolStripMenuItem";
            this.韩文ToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.韩文ToolStripMenuItem.Text = "切换";
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::Alvovo.Properties.Resources.HongTime;
            this.panel4.Controls.Add(this.txtTime);
            this.panel4.Location = new System.Drawing.Point(393, 141);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(54, 25);
            this.panel4.TabIndex = 65;
            this.panel4.Visible = false;
            // 
            // txtTime
            // 
            this.txtTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTime.Location = new System.Drawing.Point(4, 6);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(46, 14);
            this.txtTime.TabIndex = 66;
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::Alvovo.Properties.Resources.TextEvent;
            this.panel3.Controls.Add(this.vScrollBarEx);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Location = new System.Drawing.Point(9, 75);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(294, 177);
            this.panel3.TabIndex = 64;
            // 
            // vScrollBarEx
            // 
            this.vScrollBarEx.Location = new System.Drawing.Point(267, 8);
            this.vScrollBarEx.Name = "vScrollBarEx";
            this.vScrollBarEx.Size = new System.Drawing.Size(17, 160);
            this.vScrollBarEx.TabIndex = 67;
            this.vScrollBarEx.Visible = false;
            this.vScrollBarEx.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBarEx_Scroll);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.listBoxEx);
            this.panel5.Location = new System.Drawing.Point(5, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(256, 174);
            this.panel5.TabIndex = 0;
            // 
            // listBoxEx
            // 
            this.listBoxEx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(67)))), ((int)(((byte)(66)))));
            this.listBoxEx.BodyColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(67)))), ((int)(((byte)(66)))));
            this.listBoxEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxEx.canDoubleClick = false;
            this.listBoxEx.DescriptionColor = System.Drawing.Color.Black;
            this.listBoxEx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxEx.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.listBoxEx.FormattingEnabled = true;
            this.listBoxEx.ItemHeight = 18;
            this.listBoxEx.Location = new System.Drawing.Point(9, 8);
            this.listBoxEx.Name = "listBoxEx";
            this.listBoxEx.SelectedColor = System.Drawing.Color.White;
            this.listBoxEx.Size = new System.Drawing.Size(268, 162);
            this.listBoxEx.TabIndex = 68;
            this.listBoxEx.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(120)))), ((int)(((byte)(123)))));
            this.listBoxEx.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxEx_MouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Alvovo.Properties.Resources.HongName;
            this.panel1.Controls.Add(this.txtCmdName);
            this.panel1.Location = new System.Drawing.Point(321, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(179, 32);
            this.panel1.TabIndex = 63;
            // 
            // txtCmdName
            // 
            this.txtCmdName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCmdName.Location = new System.Drawing.Point(10, 9);
            this.txtCmdName.Name = "txtCmdName";
            this.txtCmdName.Size = new System.Drawing.Size(162, 14);
            this.txtCmdName.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::Alvovo.Properties.Resources.text;
            this.panel2.Controls.Add(this.btnDrop);
            this.panel2.Controls.Add(this.lbtext);
            this.panel2.Location = new System.Drawing.Point(324, 181);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(107, 20);
            this.panel2.TabIndex = 60;
            this.panel2.Visible = false;
            // 
            // btnDrop
            // 
            this.btnDrop.BackColor = System.Drawing.Color.Transparent;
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
            this.lbtext.ForeColor = System.Drawing.Color.White;
            this.lbtext.Location = new System.Drawing.Point(3, 4);
            this.lbtext.Name = "lbtext";
            this.lbtext.Size = new System.Drawing.Size(82, 15);
            this.lbtext.TabIndex = 0;
            this.lbtext.Text = "无";
            this.lbtext.Click += new System.EventHandler(this.btnDrop_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClear.DownImage = null;
            this.btnClear.HoverImage = global::Alvovo.Properties.Resources.CommonTwo;
            this.btnClear.IsSmall = false;
            this.btnClear.Location = new System.Drawing.Point(142, 26);
            this.btnClear.Name = "btnClear";
            this.btnClear.NormalImage = global::Alvovo.Properties.Resources.CommonOne;
            this.btnClear.Size = new System.Drawing.Size(52, 19);
            this.btnClear.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClear.TabIndex = 42;
            this.btnClear.TabStop = false;
            this.btnClear.Text = "清除";
            this.btnClear.ToolTipText = null;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.Transparent;
            this.btnStop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStop.DownImage = null;
            this.btnStop.HoverImage = global::Alvovo.Properties.Resources.CommonTwo;
            this.btnStop.IsSmall = false;
            this.btnStop.Location = new System.Drawing.Point(78, 26);
            this.btnStop.Name = "btnStop";
            this.btnStop.NormalImage = global::Alvovo.Properties.Resources.CommonOne;
            this.btnStop.Size = new System.Drawing.Size(52, 19);
            this.btnStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnStop.TabIndex = 41;
            this.btnStop.TabStop = false;
            this.btnStop.Text = "停止";
            this.btnStop.ToolTipText = null;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnBegin
            // 
            this.btnBegin.BackColor = System.Drawing.Color.Transparent;
            this.btnBegin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBegin.DownImage = null;
            this.btnBegin.Font = new System.Drawing.Font("宋体", 8.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBegin.HoverImage = global::Alvovo.Properties.Resources.CommonTwo;
            this.btnBegin.IsSmall = false;
            this.btnBegin.Location = new System.Drawing.Point(16, 26);
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.NormalImage = global::Alvovo.Properties.Resources.CommonOne;
            this.btnBegin.Size = new System.Drawing.Size(52, 19);
            this.btnBegin.TabIndex = 40;
            this.btnBegin.TabStop = false;
            this.btnBegin.Text = "开始录制";
            this.btnBegin.ToolTipText = null;
            this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DownImage = null;
            this.btnCancel.HoverImage = global::Alvovo.Properties.Resources.取消_点击;
            this.btnCancel.IsSmall = false;
            this.btnCancel.Location = new System.Drawing.Point(464, 265);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = global::Alvovo.Properties.Resources.取消_常态;
            this.btnCancel.Size = new System.Drawing.Size(56, 23);
            this.btnCancel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnCancel.TabIndex = 39;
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
            this.btnSure.Location = new System.Drawing.Point(402, 265);
            this.btnSure.Name = "btnSure";
            this.btnSure.NormalImage = global::Alvovo.Properties.Resources.SureOne;
            this.btnSure.Size = new System.Drawing.Size(56, 23);
            this.btnSure.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnSure.TabIndex = 38;
            this.btnSure.TabStop = false;
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // picturePro
            // 
            this.picturePro.BackColor = System.Drawing.Color.Transparent;
            this.picturePro.Image = ((System.Drawing.Image)(resources.GetObject("picturePro.Image")));
            this.picturePro.Location = new System.Drawing.Point(216, 24);
            this.picturePro.Name = "picturePro";
            this.picturePro.Size = new System.Drawing.Size(26, 26);
            this.picturePro.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picturePro.TabIndex = 94;
            this.picturePro.TabStop = false;
            this.picturePro.Visible = false;
            // 
            // AlvovoGrand
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.Controls.Add(this.picturePro);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnBegin);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chRecordTime);
            this.Controls.Add(this.lbtitle);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(74)))));
            this.Name = "AlvovoGrand";
            this.Size = new System.Drawing.Size(516, 304);
            this.Load += new System.EventHandler(this.AlvovoGrand_Load);
            this.contextMenu.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDrop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbtitle;
        private ControlExs.QQCheckBox chRecordTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private ControlExs.ImageButton btnSure;
        private ControlExs.ImageButton btnCancel;
        private ControlExs.ImageButton btnStop;
        private ControlExs.ImageButton btnBegin;
        private ControlExs.ImageButton btnClear;
        private ControlExs.PanelEx panel2;
        private ControlExs.ImageButton btnDrop;
        private System.Windows.Forms.Label lbtext;
        private ControlExs.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem 简体中文ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 英文ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 韩文ToolStripMenuItem;
        private ControlExs.PanelEx panel1;
        private System.Windows.Forms.TextBox txtCmdName;
        private ControlExs.PanelEx panel3;
        private ControlExs.PanelEx panel4;
        private System.Windows.Forms.TextBox txtTime;
        private ControlExs.PanelEx panel5;
        private ControlExs.ListBoxExx listBoxEx;
        private CSharpWin.VScrollBarEx vScrollBarEx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picturePro;
    }
}
