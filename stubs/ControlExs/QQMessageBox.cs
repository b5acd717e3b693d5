// 代替外部控件库 ControlExs 的 QQMessageBox：带图标、说明文字和按钮的模态提示框。
// OK 与 AcceptButton1 只有“确定”（btnOK），OKCancel 另有“取消”（btnCancel）；返回所点按钮的 DialogResult。
// MesgIcon 与 BackgroundImg 由程序启动时设置，未设置时用系统图标与默认背景。只含本项目调用的成员。
using System.Drawing;
using System.Windows.Forms;

namespace ControlExs
{
    public enum QQMessageBoxIcon
    {
        Info,
        Question,
        Warning,
        Error
    }

    public enum QQMessageBoxButtons
    {
        OK,
        OKCancel,
        AcceptButton1
    }

    public class QQMessageBox : Form
    {
        public static Image MesgIcon { get; set; }

        public static Image BackgroundImg { get; set; }

        private QQMessageBox(string text, string caption, QQMessageBoxIcon icon, QQMessageBoxButtons buttons)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            ClientSize = new Size(340, 154);
            BackgroundImage = BackgroundImg;
            BackgroundImageLayout = ImageLayout.Stretch;

            Label lblCaption = new Label();
            lblCaption.Name = "lblCaption";
            lblCaption.Text = caption;
            lblCaption.BackColor = Color.Transparent;
            lblCaption.Bounds = new Rectangle(10, 6, 320, 18);

            PictureBox picIcon = new PictureBox();
            picIcon.Name = "picIcon";
            picIcon.BackColor = Color.Transparent;
            picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            picIcon.Bounds = new Rectangle(16, 40, 40, 40);
            picIcon.Image = MesgIcon ?? SystemIconOf(icon).ToBitmap();

            Label lblText = new Label();
            lblText.Name = "lblText";
            lblText.Text = text;
            lblText.BackColor = Color.Transparent;
            lblText.Bounds = new Rectangle(66, 34, 264, 70);
            lblText.TextAlign = ContentAlignment.MiddleLeft;

            Button btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Bounds = new Rectangle(254, 118, 72, 24);
            Controls.AddRange(new Control[] { lblCaption, picIcon, lblText, btnOK });
            AcceptButton = btnOK;
            CancelButton = btnOK;

            if (buttons == QQMessageBoxButtons.OKCancel)
            {
                Button btnCancel = new Button();
                btnCancel.Name = "btnCancel";
                btnCancel.Text = "取消";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.Bounds = new Rectangle(254, 118, 72, 24);
                btnOK.Left = 174;
                Controls.Add(btnCancel);
                CancelButton = btnCancel;
            }
        }

        private static Icon SystemIconOf(QQMessageBoxIcon icon)
        {
            switch (icon)
            {
                case QQMessageBoxIcon.Question: return SystemIcons.Question;
                case QQMessageBoxIcon.Warning: return SystemIcons.Warning;
                case QQMessageBoxIcon.Error: return SystemIcons.Error;
                default: return SystemIcons.Information;
            }
        }

        public static DialogResult Show(Form owner, string text, string caption, QQMessageBoxIcon icon, QQMessageBoxButtons buttons)
        {
            using (QQMessageBox box = new QQMessageBox(text, caption, icon, buttons))
            {
                box.StartPosition = owner != null && owner.Visible ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
                return box.ShowDialog(owner);
            }
        }
    }
}
