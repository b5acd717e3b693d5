// 代替外部控件库 ControlExs 的 ListBoxExx 与 ListBoxItem：自绘 ListBoxItem（图标、标题、描述）的列表框。
// canDoubleClick 为 true 时双击延时行（Description 为 "ed"）可就地改毫秒数，ChangeVisble() 收起编辑框。
// 像 Windows 的列表框一样记下自己的垂直滚动条信息（GetScrollInfo 读得到），并按 WM_VSCROLL/SB_THUMBPOSITION 滚动。
// 只含本项目调用的成员。
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ControlExs
{
    public class ListBoxItem
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public Image ItemImage { get; set; }
    }

    public class ListBoxExx : ListBox
    {
        private TextBox editBox;
        private int editIndex = -1;

        public Color BodyColor { get; set; }

        public Color TitleColor { get; set; }

        public Color DescriptionColor { get; set; }

        public Color SelectedColor { get; set; }

        public bool canDoubleClick { get; set; }

        [StructLayout(LayoutKind.Sequential)]
        private struct SCROLLINFO
        {
            public uint cbSize, fMask;
            public int nMin, nMax;
            public uint nPage;
            public int nPos, nTrackPos;
        }

        [DllImport("user32")]
        private static extern int SetScrollInfo(IntPtr hWnd, int nBar, ref SCROLLINFO lpsi, bool bRedraw);

        // 项目增删、大小或位置变化后都会重绘：此时记下范围（项目数）、页长（显示得下的行数）和首行
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            SCROLLINFO si = new SCROLLINFO();
            si.cbSize = (uint)Marshal.SizeOf(si);
            si.fMask = 0x7;                             // SIF_RANGE | SIF_PAGE | SIF_POS
            si.nMax = Items.Count - 1;
            si.nPage = (uint)(ClientSize.Height / ItemHeight);
            si.nPos = TopIndex;
            SetScrollInfo(Handle, 1, ref si, true);     // SB_VERT
        }

        protected override void WndProc(ref Message m)
        {
            // WM_VSCROLL，低字 SB_THUMBPOSITION：滚到高字给的行
            if (m.Msg == 0x115 && ((int)m.WParam & 0xFFFF) == 4)
                TopIndex = ((int)m.WParam >> 16) & 0xFFFF;
            else
                base.WndProc(ref m);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
                return;
            Rectangle rect = e.Bounds;
            using (SolidBrush back = new SolidBrush(BodyColor.IsEmpty ? BackColor : BodyColor))
                e.Graphics.FillRectangle(back, rect);
            ListBoxItem item = Items[e.Index] as ListBoxItem;
            string title = item == null ? Convert.ToString(Items[e.Index]) : item.Title;
            int x = rect.X + 2;
            if (item != null && item.ItemImage != null)
            {
                int h = rect.Height - 2;
                e.Graphics.DrawImage(item.ItemImage, new Rectangle(x, rect.Y + 1, h, h));
                x += h + 4;
            }
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Rectangle textRect = new Rectangle(x, rect.Y, rect.Right - x, rect.Height);
            TextRenderer.DrawText(e.Graphics, title, Font, textRect, selected ? SelectedColor : TitleColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (item != null && !string.IsNullOrEmpty(item.Description))
                TextRenderer.DrawText(e.Graphics, item.Description, Font, textRect, DescriptionColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            int index = IndexFromPoint(e.Location);
            ListBoxItem item = index < 0 ? null : Items[index] as ListBoxItem;
            if (canDoubleClick && item != null && item.Description == "ed")
            {
                if (editBox == null)
                {
                    editBox = new TextBox();
                    editBox.BorderStyle = BorderStyle.FixedSingle;
                    editBox.KeyDown += editBox_KeyDown;
                    editBox.Leave += delegate { ChangeVisble(); };
                    Controls.Add(editBox);
                }
                editIndex = index;
                Rectangle rect = GetItemRectangle(index);
                editBox.Bounds = new Rectangle(rect.X + rect.Height + 4, rect.Y, 80, rect.Height);
                editBox.Text = item.Title.Substring(0, Math.Max(0, item.Title.IndexOf("毫")));
                editBox.Visible = true;
                editBox.Focus();
                editBox.SelectAll();
            }
            base.OnMouseDoubleClick(e);
        }

        private void editBox_KeyDown(object sender, KeyEventArgs e)
        {
            int value;
            if (e.KeyCode == Keys.Enter && int.TryParse(editBox.Text.Trim(), out value) && value >= 0
                && editIndex >= 0 && editIndex < Items.Count)
            {
                ((ListBoxItem)Items[editIndex]).Title = value + "毫秒";
                Invalidate(GetItemRectangle(editIndex));
                ChangeVisble();
            }
            else if (e.KeyCode == Keys.Escape)
                ChangeVisble();
        }

        /// <summary>
        /// 收起延时编辑框
        /// </summary>
        public void ChangeVisble()
        {
            if (editBox != null)
                editBox.Visible = false;
            editIndex = -1;
        }
    }
}
