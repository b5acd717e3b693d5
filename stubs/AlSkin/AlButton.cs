// 代替外部控件库 AlSkin 的 AlButton：以 BackImg 为背景（按 BacklightLTRB 给出的左上右下边距九宫格拉伸）的按钮；
// IsTabFocus 为 false 时不画焦点框。只含本项目调用的成员。
using System.Drawing;
using System.Windows.Forms;

namespace AlSkin.AlControl.AlButton
{
    public class AlButton : Button
    {
        private Bitmap backImg;

        public Bitmap BackImg
        {
            get { return backImg; }
            set { backImg = value; Invalidate(); }
        }

        public Rectangle BacklightLTRB { get; set; }

        public bool IsTabFocus { get; set; }

        protected override bool ShowFocusCues
        {
            get { return IsTabFocus && base.ShowFocusCues; }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (backImg == null)
            {
                base.OnPaint(pevent);
                return;
            }
            OnPaintBackground(pevent);
            Graphics g = pevent.Graphics;
            int l = BacklightLTRB.X, t = BacklightLTRB.Y, r = BacklightLTRB.Width, b = BacklightLTRB.Height;
            int w = backImg.Width, h = backImg.Height, cw = Width, ch = Height;
            int[] sx = { 0, l, w - r, w }, dx = { 0, l, cw - r, cw };
            int[] sy = { 0, t, h - b, h }, dy = { 0, t, ch - b, ch };
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    if (sx[i + 1] > sx[i] && sy[j + 1] > sy[j] && dx[i + 1] > dx[i] && dy[j + 1] > dy[j])
                        g.DrawImage(backImg, Rectangle.FromLTRB(dx[i], dy[j], dx[i + 1], dy[j + 1]),
                            Rectangle.FromLTRB(sx[i], sy[j], sx[i + 1], sy[j + 1]), GraphicsUnit.Pixel);
        }
    }
}
