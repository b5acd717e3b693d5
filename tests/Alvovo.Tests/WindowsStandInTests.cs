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
            // 像 Windows 一样在安装钩子的（窗体）线程上取消息时执行
            SynchronizationContext old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Thread thread = Thread.CurrentThread;
            hid.InsertHook((nCode, wParam, lParam) =>
            {
                CommonClass.KeyMSG m = (CommonClass.KeyMSG)Marshal.PtrToStructure(lParam, typeof(CommonClass.KeyMSG));
                lock (keys)
                    keys.Add(new[] { wParam, m.vkCode, m.flags, Thread.CurrentThread == thread ? 1 : 0 });
                return 0;
            });
            Xdotool("key a KP_Enter alt+x");
            for (int i = 0; i < 100 && keys.Count < 8; i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            hid.UnInsertHook();
            Xdotool("key b");
            Thread.Sleep(300);
            Application.DoEvents();
            SynchronizationContext.SetSynchronizationContext(old);
            // 小键盘回车带扩展位；按住 Alt 时是 WM_SYSKEYDOWN，xdotool 先松开 Alt
            Assert.Equal(new[]
            {
                new[] { 0x100, 0x41, 0, 1 }, new[] { 0x101, 0x41, 0x80, 1 }, new[] { 0x100, 13, 1, 1 }, new[] { 0x101, 13, 0x81, 1 },
                new[] { 0x104, 0xA4, 0x20, 1 }, new[] { 0x104, 0x58, 0x20, 1 }, new[] { 0x101, 0xA4, 0x80, 1 }, new[] { 0x101, 0x58, 0x80, 1 },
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
        public void RecorderListScrollBarShowsForALongListAndScrollsIt()
        {
            using (Form form = new Form())
            {
                ControlExs.ListBoxExx list = new ControlExs.ListBoxExx { BorderStyle = BorderStyle.None, DrawMode = DrawMode.OwnerDrawFixed, ItemHeight = 18, Height = 162 };
                CSharpWin.VScrollBarEx bar = new CSharpWin.VScrollBarEx { Left = 270, Visible = false };
                form.Controls.Add(list);
                form.Controls.Add(bar);
                form.Show();
                // AlvovoGrand 录制前清空列表后同步滚动条
                CommonClass common = new CommonClass { controlHandle = list.Handle, tvscroll = bar };
                common.SetImageListScrollVisible();
                common.SetImageListScroll();
                Assert.False(bar.Visible);
                for (int i = 0; i < 50; i++)
                    list.Items.Add(new ControlExs.ListBoxItem { Title = "A" });
                common.SetImageListScrollVisible();
                common.SetImageListScroll();
                Assert.True(bar.Visible);
                Assert.Equal(49, bar.Maximum);
                // 拖滚动条（vScrollBarEx_Scroll）：位置截在 nMax - nPage + 1，列表滚到那里
                CommonClass.SCROLLINFO si = common.tvImageListScrollInfo;
                si.nPos = 45;
                Assert.Equal(41, CommonClass.SetScrollInfo(list.Handle, CommonClass.SB_VERT, ref si, true));
                Assert.True(CommonClass.PostMessage(list.Handle, CommonClass.WM_VSCROLL,
                    CommonClass.MakeLong((short)CommonClass.ThumbPosition, 41), IntPtr.Zero));
                for (int i = 0; i < 40 && list.TopIndex != 41; i++)
                {
                    Thread.Sleep(25);
                    Application.DoEvents();
                }
                Assert.Equal(41, list.TopIndex);
                CommonClass.ClearMemory();
            }
        }
    }
}
