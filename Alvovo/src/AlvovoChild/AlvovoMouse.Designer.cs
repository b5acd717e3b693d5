namespace Alvovo.AlvovoChild
{
    partial class AlvovoMouse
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.qqRadioButton4 = new ControlExs.QQRadioButton();
            this.qqRadioButton6 = new ControlExs.QQRadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.qqRadioButton7 = new ControlExs.QQRadioButton();
            this.qqRadioButton8 = new ControlExs.QQRadioButton();
            this.qqRadioButton1 = new ControlExs.QQRadioButton();
            this.qqRadioButton5 = new ControlExs.QQRadioButton();
            this.qqRadioButton3 = new ControlExs.QQRadioButton();
            this.qqRadioButton2 = new ControlExs.QQRadioButton();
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
            this.label1.Location = new System.Drawing.Point(2, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "鼠标功能";
            // 
            // qqRadioButton4
            // 
            this.qqRadioButton4.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton4.Location = new System.Drawing.Point(120, 63);
            this.qqRadioButton4.Name = "qqRadioButton4";
            this.qqRadioButton4.Size = new System.Drawing.Size(73, 15);
            this.qqRadioButton4.TabIndex = 32;
            this.qqRadioButton4.Tag = "5";
            this.qqRadioButton4.Text = "向上滚动";
            this.qqRadioButton4.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton6
            // 
            this.qqRadioButton6.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton6.Location = new System.Drawing.Point(120, 85);
            this.qqRadioButton6.Name = "qqRadioButton6";
            this.qqRadioButton6.Size = new System.Drawing.Size(73, 15);
            this.qqRadioButton6.TabIndex = 33;
            this.qqRadioButton6.Tag = "6";
            this.qqRadioButton6.Text = "向下滚动";
            this.qqRadioButton6.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 37;
            this.label2.Text = "按键功能";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(118, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 38;
            this.label3.Text = "滚轮功能";
            // 
            // qqRadioButton7
            // 
            this.qqRadioButton7.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton7.Location = new System.Drawing.Point(23, 170);
            this.qqRadioButton7.Name = "qqRadioButton7";
            this.qqRadioButton7.Size = new System.Drawing.Size(71, 15);
            this.qqRadioButton7.TabIndex = 46;
            this.qqRadioButton7.Tag = "7";
            this.qqRadioButton7.Text = "双击左键";
            this.qqRadioButton7.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton8
            // 
            this.qqRadioButton8.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton8.Location = new System.Drawing.Point(23, 148);
            this.qqRadioButton8.Name = "qqRadioButton8";
            this.qqRadioButton8.Size = new System.Drawing.Size(71, 15);
            this.qqRadioButton8.TabIndex = 45;
            this.qqRadioButton8.Tag = "3";
            this.qqRadioButton8.Text = "后退";
            this.qqRadioButton8.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton1
            // 
            this.qqRadioButton1.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton1.Checked = true;
            this.qqRadioButton1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton1.Location = new System.Drawing.Point(23, 63);
            this.qqRadioButton1.Name = "qqRadioButton1";
            this.qqRadioButton1.Size = new System.Drawing.Size(71, 15);
            this.qqRadioButton1.TabIndex = 41;
            this.qqRadioButton1.TabStop = true;
            this.qqRadioButton1.Tag = "0";
            this.qqRadioButton1.Text = "单击左键";
            this.qqRadioButton1.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton5
            // 
            this.qqRadioButton5.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton5.Location = new System.Drawing.Point(23, 126);
            this.qqRadioButton5.Name = "qqRadioButton5";
            this.qqRadioButton5.Size = new System.Drawing.Size(71, 15);
            this.qqRadioButton5.TabIndex = 44;
            this.qqRadioButton5.Tag = "4";
            this.qqRadioButton5.Text = "前进";
            this.qqRadioButton5.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton3
            // 
            this.qqRadioButton3.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton3.Location = new System.Drawing.Point(23, 105);
            this.qqRadioButton3.Name = "qqRadioButton3";
            this.qqRadioButton3.Size = new System.Drawing.Size(71, 15);
            this.qqRadioButton3.TabIndex = 43;
            this.qqRadioButton3.Tag = "2";
            this.qqRadioButton3.Text = "单击中键";
            this.qqRadioButton3.UseVisualStyleBackColor = false;
            // 
            // qqRadioButton2
            // 
            this.qqRadioButton2.BackColor = System.Drawing.Color.Transparent;
            this.qqRadioButton2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.qqRadioButton2.Location = new System.Drawing.Point(23, 84);
            this.qqRadioButton2.Name = "qqRadioButton2";
            this.qqRadioButton2.Size = new System.Drawing.Size(71, 15);
            this.qqRadioButton2.TabIndex = 42;
            this.qqRadioButton2.Tag = "1";
            this.qqRadioButton2.Text = "单击右键";
            this.qqRadioButton2.UseVisualStyleBackColor = false;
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
            this.btnCancel.TabIndex = 48;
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
            this.btnSure.TabIndex = 47;
            this.btnSure.TabStop = false;
            this.btnSure.ToolTipText = null;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // AlvovoMouse
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.qqRadioButton4);
            this.Controls.Add(this.qqRadioButton6);
            this.Controls.Add(this.qqRadioButton7);
            this.Controls.Add(this.qqRadioButton8);
            this.Controls.Add(this.qqRadioButton1);
            this.Controls.Add(this.qqRadioButton5);
            this.Controls.Add(this.qqRadioButton3);
            this.Controls.Add(this.qqRadioButton2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(74)))));
            this.Name = "AlvovoMouse";
            this.Size = new System.Drawing.Size(516, 304);
            this.Load += new System.EventHandler(this.AlvovoMouse_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSure)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private ControlExs.QQRadioButton qqRadioButton4;
        private ControlExs.QQRadioButton qqRadioButton6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private ControlExs.QQRadioButton qqRadioButton7;
        private ControlExs.QQRadioButton qqRadioButton8;
        private ControlExs.QQRadioButton qqRadioButton1;
        private ControlExs.QQRadioButton qqRadioButton5;
        private ControlExs.QQRadioButton qqRadioButton3;
        private ControlExs.QQRadioButton qqRadioButton2;
        private ControlExs.ImageButton btnCancel;
        private ControlExs.ImageButton btnSure;
    }
}
