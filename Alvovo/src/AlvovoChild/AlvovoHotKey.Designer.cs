namespace Alvovo.AlvovoChild
{
    partial class AlvovoHotKey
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rdPre = new ControlExs.QQRadioButton();
            this.rdNext = new ControlExs.QQRadioButton();
            this.qqRadioButton1 = new ControlExs.QQRadioButton();
            this.qqRadioButton5 = new ControlExs.QQRadioButton();
            this.qqRadioButton3 = new ControlExs.QQRadioButton();
            this.qqRadioButton2 = new ControlExs.QQRadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.qqRadioButton19 = new ControlExs.QQRadioButton();
            this.qqRadioButton18 = new ControlExs.QQRadioButton();
            this.qqRadioButton17 = new ControlExs.QQRadioButton();
            this.qqRadioButton16 = new ControlExs.QQRadioButton();
            this.qqRadioButton15 = new ControlExs.QQRadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.rdChange = new ControlExs.QQRadioButton();
            this.qqRadioButton13 = new ControlExs.QQRadioButton();
            this.qqRadioButton14 = new ControlExs.QQRadioButton();
            this.btnCancel = new ControlExs.ImageButton();
            this.btnSure = new ControlExs.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(5, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 51;
            this.label1.Text = "热键设置";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(46, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 71;
            this.label3.Text = "窗口命令";
            // 
            // rdPre
            // 
            this.rdPre.BackColor = System.Drawing.Color.Transparent;
            this.rdPre.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdPre.Location = new System.Drawing.Point(46, 146);
            this.rdPre.Name = "rdPre";
            this.rdPre.Size = new System.Drawing.Size(228, 15);
            this.rdPre.TabIndex = 70;
            this.rdPre.Tag = "5";
            this.rdPre.Text = "浏览器中的上一个标签(Alt+Shift+Tab)";
            this.rdPre.UseVisualStyleBackColor = false;
            // 
            // rdNext
            // 
            this.rdNext.BackColor = System.Drawing.Color.Transparent;
            this.rdNext.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdNext.Location = new System.Drawing.Point(46, 127);
            this.rdNext.Name = "rdNext";
            this.rdNext.Size = new System.Drawing.Size(200, 15);
            this.rdNext.TabIndex = 69;
            this.rdNext.Tag = "4";
            this.rdNext.Text = "浏览器中的下一个标签(Ctrl+Tab)";
            this.rdNext.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton1
            // 
            this.qqRadioButton1.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton1.Checked = true;
            this.qqRadioButton1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton1.Location = new System.Drawing.Point(46, 53);
            this.qqRadioButton1.Name = "qqRadioButton1";
            this.qqRadioButton1.Size = new System.Drawing.Size(118, 15);
            this.qqRadioButton1.TabIndex = 65;
            this.qqRadioButton1.TabStop = true;
            this.qqRadioButton1.Tag = "0";
            this.qqRadioButton1.Text = "关闭窗口(Alt+F4)";
            this.qqRadioButton1.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton5
            // 
            this.qqRadioButton5.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton5.Location = new System.Drawing.Point(46, 109);
            this.qqRadioButton5.Name = "qqRadioButton5";
            this.qqRadioButton5.Size = new System.Drawing.Size(109, 15);
            this.qqRadioButton5.TabIndex = 68;
            this.qqRadioButton5.Tag = "3";
            this.qqRadioButton5.Text = "显示桌面(Win+D)";
            this.qqRadioButton5.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton3
            // 
            this.qqRadioButton3.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton3.Location = new System.Drawing.Point(46, 90);
            this.qqRadioButton3.Name = "qqRadioButton3";
            this.qqRadioButton3.Size = new System.Drawing.Size(156, 15);
            this.qqRadioButton3.TabIndex = 67;
            this.qqRadioButton3.Tag = "2";
            this.qqRadioButton3.Text = "窗口最小化(Alt+Space+N)";
            this.qqRadioButton3.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton2
            // 
            this.qqRadioButton2.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton2.Location = new System.Drawing.Point(46, 72);
            this.qqRadioButton2.Name = "qqRadioButton2";
            this.qqRadioButton2.Size = new System.Drawing.Size(156, 15);
            this.qqRadioButton2.TabIndex = 66;
            this.qqRadioButton2.Tag = "1";
            this.qqRadioButton2.Text = "窗口最大化(Alt+Space+X)";
            this.qqRadioButton2.UseVisualStyleBackColor = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(308, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 77;
            this.label5.Text = "编辑命令";
            // 
            // qqRadioButton19
            // 
            this.qqRadioButton19.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton19.Location = new System.Drawing.Point(308, 103);
            this.qqRadioButton19.Name = "qqRadioButton19";
            this.qqRadioButton19.Size = new System.Drawing.Size(90, 15);
            this.qqRadioButton19.TabIndex = 76;
            this.qqRadioButton19.Tag = "9";
            this.qqRadioButton19.Text = "撤销(Ctrl+Z)";
            this.qqRadioButton19.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton18
            // 
            this.qqRadioButton18.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton18.Location = new System.Drawing.Point(308, 123);
            this.qqRadioButton18.Name = "qqRadioButton18";
            this.qqRadioButton18.Size = new System.Drawing.Size(90, 13);
            this.qqRadioButton18.TabIndex = 75;
            this.qqRadioButton18.Tag = "10";
            this.qqRadioButton18.Text = "重做(Ctrl+Y)";
            this.qqRadioButton18.UseVisualStyleBackColor = false;
            this.qqRadioButton18.Visible = false;
            // 
            // qqRadioButton17
            // 
            this.qqRadioButton17.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton17.Location = new System.Drawing.Point(308, 85);
            this.qqRadioButton17.Name = "qqRadioButton17";
            this.qqRadioButton17.Size = new System.Drawing.Size(90, 15);
            this.qqRadioButton17.TabIndex = 74;
            this.qqRadioButton17.Tag = "8";
            this.qqRadioButton17.Text = "黏贴(Ctrl+V)";
            this.qqRadioButton17.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton16
            // 
            this.qqRadioButton16.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton16.Location = new System.Drawing.Point(308, 67);
            this.qqRadioButton16.Name = "qqRadioButton16";
            this.qqRadioButton16.Size = new System.Drawing.Size(90, 15);
            this.qqRadioButton16.TabIndex = 73;
            this.qqRadioButton16.Tag = "7";
            this.qqRadioButton16.Text = "剪切(Ctrl+X)";
            this.qqRadioButton16.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton15
            // 
            this.qqRadioButton15.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton15.Location = new System.Drawing.Point(308, 48);
            this.qqRadioButton15.Name = "qqRadioButton15";
            this.qqRadioButton15.Size = new System.Drawing.Size(90, 15);
            this.qqRadioButton15.TabIndex = 72;
            this.qqRadioButton15.Tag = "6";
            this.qqRadioButton15.Text = "复制(Ctrl+C)";
            this.qqRadioButton15.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(47, 187);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 81;
            this.label4.Text = "缩放命令";
            // 
            // rdChange
            // 
            this.rdChange.BackColor = System.Drawing.Color.Transparent;
            this.rdChange.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdChange.Location = new System.Drawing.Point(45, 239);
            this.rdChange.Name = "rdChange";
            this.rdChange.Size = new System.Drawing.Size(150, 15);
            this.rdChange.TabIndex = 80;
            this.rdChange.Tag = "13";
            this.rdChange.Text = "默认缩放比例(Ctrl+O)";
            this.rdChange.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton13
            // 
            this.qqRadioButton13.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton13.Location = new System.Drawing.Point(45, 222);
            this.qqRadioButton13.Name = "qqRadioButton13";
            this.qqRadioButton13.Size = new System.Drawing.Size(150, 15);
            this.qqRadioButton13.TabIndex = 79;
            this.qqRadioButton13.Tag = "12";
            this.qqRadioButton13.Text = "缩小(Ctrl+鼠标滚动)";
            this.qqRadioButton13.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton14
            // 
            this.qqRadioButton14.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton14.Location = new System.Drawing.Point(45, 204);
            this.qqRadioButton14.Name = "qqRadioButton14";
            this.qqRadioButton14.Size = new System.Drawing.Size(150, 15);
            this.qqRadioButton14.TabIndex = 78;
            this.qqRadioButton14.Tag = "11";
            this.qqRadioButton14.Text = "放大(Ctrl+鼠标滚动)";
            this.qqRadioButton14.UseVisualStyleBackColor = false;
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
            this.btnCancel.TabIndex = 64;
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
            this.btnSure.TabIndex = 63;
            this.btnSure.TabStop = false;
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // AlvovoHotKey
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rdChange);
            this.Controls.Add(this.qqRadioButton13);
            this.Controls.Add(this.qqRadioButton14);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.qqRadioButton19);
            this.Controls.Add(this.qqRadioButton18);
            this.Controls.Add(this.qqRadioButton17);
            this.Controls.Add(this.qqRadioButton16);
            this.Controls.Add(this.qqRadioButton15);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.rdPre);
            this.Controls.Add(this.rdNext);
            this.Controls.Add(this.qqRadioButton1);
            this.Controls.Add(this.qqRadioButton5);
            this.Controls.Add(this.qqRadioButton3);
            this.Controls.Add(this.qqRadioButton2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(74)))));
            this.Location = new System.Drawing.Point(2, 2);
            this.Name = "AlvovoHotKey";
            this.Size = new System.Drawing.Size(516, 304);
            this.Load += new System.EventHandler(this.AlvovoHotKey_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ControlExs.ImageButton btnCancel;
        private ControlExs.ImageButton btnSure;
        private System.Windows.Forms.Label label3;
        private ControlExs.QQRadioButton rdPre;
        private ControlExs.QQRadioButton rdNext;
        private ControlExs.QQRadioButton qqRadioButton1;
        private ControlExs.QQRadioButton qqRadioButton5;
        private ControlExs.QQRadioButton qqRadioButton3;
        private ControlExs.QQRadioButton qqRadioButton2;
        private System.Windows.Forms.Label label5;
        private ControlExs.QQRadioButton qqRadioButton19;
        private ControlExs.QQRadioButton qqRadioButton18;
        private ControlExs.QQRadioButton qqRadioButton17;
        private ControlExs.QQRadioButton qqRadioButton16;
        private ControlExs.QQRadioButton qqRadioButton15;
        private System.Windows.Forms.Label label4;
        private ControlExs.QQRadioButton rdChange;
        private ControlExs.QQRadioButton qqRadioButton13;
        private ControlExs.QQRadioButton qqRadioButton14;
    }
}
