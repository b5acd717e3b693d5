namespace Alvovo
{
    partial class AlvovoHelp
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
            this.label1 = new System.Windows.Forms.Label();
            this.lbHelp = new System.Windows.Forms.Label();
            this.btn_close = new ControlExs.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(11, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "帮助";
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlvovoHelp_MouseDown);
            // 
            // lbHelp
            // 
            this.lbHelp.BackColor = System.Drawing.Color.Transparent;
            this.lbHelp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(120)))), ((int)(((byte)(123)))));
            this.lbHelp.Location = new System.Drawing.Point(30, 45);
            this.lbHelp.Name = "lbHelp";
            this.lbHelp.Size = new System.Drawing.Size(440, 300);
            this.lbHelp.TabIndex = 1;
            this.lbHelp.Text = "配置文件：左侧图标为配置文件，单击切换；“新建配置文件”按钮新建，右键图标可编辑或删除。\r\n\r\n" +
                "导入、导出：导入或导出配置文件。打印：打印当前配置文件的G键命令表。\r\n\r\n" +
                "命令库：“添加”新建宏、文本、鼠标、媒体、快捷键或热键命令，“删除”删除选中的命令，右键命令可修改或删除。\r\n\r\n" +
                "G键：“自定义”打开G键面板；把命令库中的命令拖到G键上即完成设置，单击G键编辑命令，右键可删除。\r\n\r\n" +
                "恢复默认：清除全部G键设置。设置（部分键盘）：键盘背光颜色、亮度与按键声音。\r\n\r\n" +
                "最小化：窗口最小化。关闭：窗口隐藏到托盘，双击托盘图标恢复，托盘菜单中的“退出”结束程序。\r\n\r\n" +
                "未连接键盘时，只能使用帮助、最小化和关闭按钮。";
            this.lbHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlvovoHelp_MouseDown);
            // 
            // btn_close
            // 
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_close.DownImage = null;
            this.btn_close.HoverImage = global::Alvovo.Properties.Resources.关闭_点击;
            this.btn_close.IsSmall = false;
            this.btn_close.Location = new System.Drawing.Point(478, 6);
            this.btn_close.Name = "btn_close";
            this.btn_close.NormalImage = global::Alvovo.Properties.Resources.关闭_常态;
            this.btn_close.Size = new System.Drawing.Size(14, 14);
            this.btn_close.TabIndex = 2;
            this.btn_close.TabStop = false;
            this.btn_close.ToolTipText = "关闭";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // AlvovoHelp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(60)))), ((int)(((byte)(62)))));
            this.BackgroundImage = global::Alvovo.Properties.Resources.configSet;
            this.ClientSize = new System.Drawing.Size(500, 375);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.lbHelp);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(120)))), ((int)(((byte)(123)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlvovoHelp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "帮助";
            this.Load += new System.EventHandler(this.AlvovoHelp_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AlvovoHelp_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btn_close)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbHelp;
        private ControlExs.ImageButton btn_close;
    }
}
