using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alvovo
{
    /// <summary>
    /// 帮助窗口
    /// </summary>
    public partial class AlvovoHelp : Form
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        public LannerioStart lannerioStart { get; set; }

        public AlvovoHelp()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        private void AlvovoHelp_Load(object sender, EventArgs e)
        {
            // The shape is cut once from the size at load, so it is not rebuilt if the form's size
            // changes later.
            this.Region = new Region(CommonClass.RegionPath(this.Width, this.Height, 15));
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 拖动无边框窗口
        /// </summary>
        private void AlvovoHelp_MouseDown(object sender, MouseEventArgs e)
        {
            // ReleaseCapture comes first so the press no longer holds the mouse, then
            // WM_SYSCOMMAND (0x112) lets Windows drag the borderless window. Any mouse button
            // starts the drag.
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xF011, 0);
        }
    }
}
