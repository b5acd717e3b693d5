using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Alvovo.Enum;

namespace Alvovo
{
    static class Program
    {
        /// <summary>
        /// 当前语言
        /// </summary>
        public static LangType CurrLangType = LangType.中文;

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            //程序已在运行：让其主窗口显示出来（消息1125，LParam 101），本次启动退出
            IntPtr hWnd = FindWindow(null, "FL8000");
            if (hWnd != IntPtr.Zero)
            {
                SendMessage(hWnd, 1125, 0, 101);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LannerioStart());
        }
    }
}
