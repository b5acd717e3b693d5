using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using GenericHid;
using Xunit;

namespace Alvovo.Tests
{
    // Windows 调用在 Mono 下由 stubs/Win32 回答：经项目自己的类调用
    public class WindowsStandInTests
    {
        class MsgForm : Form
        {
            public List<Message> got = new List<Message>();

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == CommonClass.WM_VSCROLL)
                    got.Add(m);
                base.WndProc(ref m);
            }
        }

        static void Xdotool(string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
                p.WaitForExit();
        }

        [Fact]
        public void KeyboardHookGetsTypedKeysWithWindowsCodes()
        {
            HIDCommonClass hid = new HIDCommonClass();
            List<int[]> keys = new List<int[]>();
            hid.InsertHook((nCode, wParam, lParam) =>
            {
                CommonClass.KeyMSG m = (CommonClass.KeyMSG)Marshal.PtrToStructure(lParam, typeof(CommonClass.KeyMSG));
                lock (keys)
                    keys.Add(new[] { wParam, m.vkCode, m.flags });
                return 0;
            });
            Xdotool("key a KP_Enter alt+x");
            for (int i = 0; i < 100 && keys.Count < 8; i++)
                Thread.Sleep(50);
            hid.UnInsertHook();
            Xdotool("key b");
            Thread.Sleep(300);
            // 小键盘回车带扩展位；按住 Alt 时是 WM_SYSKEYDOWN，xdotool 先松开 Alt
            Assert.Equal(new[]
            {
                new[] { 0x100, 0x41, 0 }, new[] { 0x101, 0x41, 0x80 }, new[] { 0x100, 13, 1 }, new[] { 0x101, 13, 0x81 },
                new[] { 0x104, 0xA4, 0x20 }, new[] { 0x104, 0x58, 0x20 }, new[] { 0x101, 0xA4, 0x80 }, new[] { 0x101, 0x58, 0x80 },
            }, keys.ToArray());
        }

        [Fact]
        public void FileIOBringsTheFormToTheFront()
        {
            using (Form back = new Form { Text = "back" })
            using (Form front = new Form { Text = "front" })
            {
                back.Show();
                front.Show();
                Application.DoEvents();
                // LannerioStart 的托盘恢复：把窗体提到前台
                IntPtr hwnd = FileIO.GetForegroundWindow();
                int forePID = FileIO.GetCurrentThreadId();
                int appPID = FileIO.GetWindowThreadProcessId(hwnd, IntPtr.Zero);
                FileIO.AttachThreadInput(forePID, appPID, true);
                Assert.True(FileIO.BringWindowToTop(back.Handle));
                FileIO.AttachThreadInput(forePID, appPID, false);
                Assert.Equal(back.Handle, FileIO.GetForegroundWindow());
            }
        }

        [Fact]
        public void ScrollInfoAndPostedScrollMessageReachTheWindow()
        {
            using (MsgForm form = new MsgForm())
            {
                form.Show();
                CommonClass.SCROLLINFO si = new CommonClass.SCROLLINFO { fMask = 7, nMax = 49, nPage = 10, nPos = 45 };
                si.cbSize = (uint)Marshal.SizeOf(si);
                // 位置截在 nMax - nPage + 1
                Assert.Equal(40, CommonClass.SetScrollInfo(form.Handle, CommonClass.SB_VERT, ref si, true));
                Assert.True(CommonClass.PostMessage(form.Handle, CommonClass.WM_VSCROLL,
                    CommonClass.MakeLong((short)CommonClass.ThumbPosition, 40), IntPtr.Zero));
                for (int i = 0; i < 40 && form.got.Count == 0; i++)
                {
                    Thread.Sleep(25);
                    Application.DoEvents();
                }
                Assert.Equal(4 | 40 << 16, (int)Assert.Single(form.got).WParam);
                CommonClass.ClearMemory();
            }
        }
    }
}
