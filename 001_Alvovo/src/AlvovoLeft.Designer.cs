namespace Alvovo
{
    partial class AlvovoLeft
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
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(52, 65, 80);
            this.BackgroundImage = global::Alvovo.Properties.Resources.left;
            this.ClientSize = new System.Drawing.Size(216, 271);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AlvovoLeft";
            this.ShowInTaskbar = false;
            this.Text = "AlvovoLeft";
            this.Load += new System.EventHandler(this.AlvovoLeft_Load);
            this.LocationChanged += new System.EventHandler(this.AlvovoLeft_LocationChanged);
            this.VisibleChanged += new System.EventHandler(this.AlvovoLeft_VisibleChanged);
            this.MouseEnter += new System.EventHandler(this.AlvovoLeft_MouseEnter);
            this.ResumeLayout(false);
        }
    }
}
