// 代替外部控件库 ControlExs 的 ImageButton：按常态/悬停/按下三张图切换的图片按钮，
// 画出 Text，点击时像 Button 一样设置所在窗体的 DialogResult。只含本项目调用的成员。
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlExs
{
    public class ImageButton : PictureBox, IButtonControl
    {
        private Image normalImage;
        private Image hoverImage;
        private Image downImage;
        private string toolTipText;
        private ToolTip toolTip;
        private bool isHover;
        private bool isDown;

        public ImageButton()
        {
            SetStyle(ControlStyles.Selectable, true);
        }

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

        public bool IsSmall { get; set; }

        public DialogResult DialogResult { get; set; }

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

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; Invalidate(); }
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
            ShowState();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isHover = false;
            isDown = false;
            ShowState();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Focus();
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

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            if (form != null)
                form.DialogResult = DialogResult;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(pe.Graphics, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        public void NotifyDefault(bool value)
        {
        }

        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }
    }
}
