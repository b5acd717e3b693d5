// 代替外部控件库 ControlExs 中只换外观的控件：本项目只用到它们继承来的成员，
// 外加 ContextMenuStrip 的 IsMarginColor（只保存设定值）。
using System.ComponentModel;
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
