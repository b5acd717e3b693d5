// 代替外部控件库 ControlExs 中只换外观的控件：本项目只用到它们继承来的成员，
// 外加 ContextMenuStrip 的 IsMarginColor（只保存设定值）。TabControlEx 不显示选项卡头，页面占满
// 整个控件（窗体用自己的按钮切换页面，页面内容按整个控件的高度排布）。
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ControlExs
{
    public class QQRadioButton : RadioButton
    {
    }

    public class QQCheckBox : CheckBox
    {
    }

    public class TabControlEx : TabControl
    {
        public override Rectangle DisplayRectangle
        {
            get { return ClientRectangle; }
        }
    }

    public class PanelEx : Panel
    {
    }

    public class ContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
        public ContextMenuStrip(IContainer container) : base(container)
        {
        }

        public bool IsMarginColor { get; set; }
    }
}
