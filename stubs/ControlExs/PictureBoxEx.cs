// 代替外部控件库 ControlExs 的 PictureBoxEx：按常态/悬停/按下三张图和悬停/离开背景色切换的图片框。
// 只含本项目调用的成员；ToolTipText 作为提示显示（本项目在其中存关联的进程名）。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlExs
{
    public class PictureBoxEx : PictureBox
    {
        private Image normalImage;
        private Image hoverImage;
        private Image downImage;
        private string toolTipText;
        private ToolTip toolTip;
        private bool isHover;
        private bool isDown;

        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; ShowState(); }
        }

        public Image HoverImage
        {
            get { return hoverImage; }
            set { hoverImage = value; ShowState(); }
        }

        public Image DownImage
        {
            get { return downImage; }
            set { downImage = value; ShowState(); }
        }

        public Color HoverBackColor { get; set; }

        public Color LeaveBackColor { get; set; }

        public bool IsSmall { get; set; }

        public string ToolTipText
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                if (toolTip == null && !string.IsNullOrEmpty(value))
                    toolTip = new ToolTip();
                if (toolTip != null)
                    toolTip.SetToolTip(this, value);
            }
        }

        //按当前鼠标状态显示相应的图片
        private void ShowState()
        {
            if (isDown && downImage != null)
                Image = downImage;
            else if (isHover && hoverImage != null)
                Image = hoverImage;
            else
                Image = normalImage;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isHover = true;
            if (HoverBackColor != Color.Empty)
                BackColor = HoverBackColor;
            ShowState();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isHover = false;
            isDown = false;
            if (LeaveBackColor != Color.Empty)
                BackColor = LeaveBackColor;
            ShowState();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isDown = true;
                ShowState();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            isDown = false;
            ShowState();
            base.OnMouseUp(e);
        }
    }
}
