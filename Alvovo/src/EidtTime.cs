using System.Windows.Forms;

namespace Alvovo
{
    /// <summary>
    /// 编辑延时窗口（宏编辑页只创建它，不显示）
    /// </summary>
    public class EidtTime : Form
    {
    }
}
