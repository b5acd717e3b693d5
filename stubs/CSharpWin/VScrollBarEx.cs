// Stand-in for CSharpWin.VScrollBarEx (skinned vertical scroll bar); minimal, only so that
// Alvovo.CommonClass compiles in this branch. The full stand-in lives in another branch.
namespace CSharpWin
{
    public class VScrollBarEx : System.Windows.Forms.VScrollBar
    {
    }
}
