// 代替外部控件库 CSharpWin 的 VScrollBarEx、TrackBarEx、TrackBarColorTable 和 ColorPicker。
// 本项目只用到滚动条和滑块继承来的成员、TrackBarEx.ColorTable（只保存）和 ColorPicker.SelectColor（从不显示取色框）。
using System.Drawing;
using System.Windows.Forms;

namespace CSharpWin
{
    public class VScrollBarEx : VScrollBar
    {
    }

    public class TrackBarColorTable
    {
    }

    public class TrackBarEx : TrackBar
    {
        public TrackBarColorTable ColorTable { get; set; }
    }

    public class ColorPicker
    {
        public Color SelectColor { get; set; }
    }
}
