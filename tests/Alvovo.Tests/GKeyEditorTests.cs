using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ControlExs;
using Xunit;

namespace Alvovo.Tests
{
    // J16/J19: a G key edited through the command editor opened from the G-key panel (ProgramFixture).
    [Collection("Program")]
    public class GKeyEditorTests
    {
        readonly ProgramFixture p;

        public GKeyEditorTests(ProgramFixture fixture)
        {
            p = fixture;
        }

        // Clicks G3 on the open G-key panel and lets work use the editor that opens; returns once
        // the editor has closed.
        void OpenG3(Action<AlvovoCommandEdit> work)
        {
            var panel = p.WaitForm<AlvovoLeftChild>();
            // A person's click on the key first makes the panel the active window.
            p.Ui(() => panel.Activate());
            p.WaitUntil(() => p.Ui(() => Form.ActiveForm) == panel, "the panel active");
            AlvovoCommandEdit edit = null;
            try
            {
                var started = p.Start("btnGCommon_Click", p.Find<ImageButton>(panel, "btnGThree"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), panel);
                work(edit = p.WaitForm<AlvovoCommandEdit>());
                p.Finish(started);
            }
            finally
            {
                // Closed or not, the editor goes here: its finalizer would leave its owner on another thread.
                if (edit != null)
                    p.Ui(() => edit.Dispose());
            }
        }

        // Clicks G3 (empty in the fixture) on the G-key panel, lets fill work the editor, then hands
        // G3's profile entry and keyboard entry to check; G3 is deleted through the panel's menu after.
        void EditG3(int type, string name, Action<AlvovoCommandEdit> fill, Action<XmlElement, KeyboardMemory.Key> check)
        {
            bool open = ProgramFixture.Field<bool>(p.Main, "_openFlag");
            if (!open)
                p.Call("btnSetCommand_Click");
            var panel = p.WaitForm<AlvovoLeftChild>();
            var key = p.Find<ImageButton>(panel, "btnGThree");
            try
            {
                OpenG3(fill);
                Assert.Equal(new object[] { name, type }, p.Ui(() => new[] { key.Text, key.Tag }));
                KeyboardMemory.Key stored = null;
                p.WaitUntil(() => (stored = p.KeyboardState().table.FirstOrDefault(k => k.g == 3 && k.type == type)) != null, "G3 on the keyboard");
                XmlElement entry = G3Entry();
                Assert.Equal(new[] { "1", type.ToString(), name }, new[] { "mode", "cmdType", "cmdName" }.Select(a => entry.GetAttribute(a)));
                check(entry, stored);
            }
            finally
            {
                if (p.Ui(() => key.Text) != "")
                {
                    var started = p.Start("toolStripDelete_Click", null, null, panel);
                    p.Click(p.WaitForm<QQMessageBox>(), "btnOK");
                    p.Finish(started);
                    p.WaitUntil(() => !p.KeyboardState().table.Any(k => k.g == 3), "G3 deleted");
                }
                if (!open)
                    p.Call("btnSetCommand_Click");
            }
        }

        XmlElement G3Entry()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(p.DataFolder, "dataBase.xml"));
            return (XmlElement)doc.SelectSingleNode("//GCmd/*[@gNumber='3']");
        }

        IntPtr Hook()
        {
            return ProgramFixture.Field<IntPtr>(p.Main.hid, "hHook");
        }

        static string Content(XmlElement entry, string attribute)
        {
            return string.Join(" ", entry.ChildNodes.Cast<XmlElement>().Select(c => c.GetAttribute(attribute)));
        }

        // Mouse, media and hotkey share one path: a radio button, btnSure, one 06 0E t g-1 k packet.
        [Theory]
        [InlineData("btnMouse", "AlvovoMouse", "qqRadioButton8", 3, 3, "后退")]
        [InlineData("btnMedia", "AlvovoMedia", "qqRadioButton5", 4, 6, "后一曲")]
        [InlineData("btnHotKey", "AlvovoHotKey", "qqRadioButton5", 6, 3, "显示桌面")]
        public void KeyEditedToAKeyCommandIsStoredAndSent(string tab, string page, string radio, int type, int value, string name)
        {
            EditG3(type, name, edit =>
            {
                p.Click(edit, tab);
                var control = p.Find<Control>(edit, page);
                p.Ui(() => ((RadioButton)control.Controls.Find(radio, true).Single()).Checked = true);
                p.Click(control, "btnSure");
            }, (entry, stored) =>
            {
                Assert.Equal(value + " " + type, Content(entry, "KeyValue") + " " + Content(entry, "CmdDetail"));
                Assert.Equal(value, stored.key);
            });
        }

        [Fact]
        public void KeyEditedToTextIsStoredAndSent()
        {
            EditG3(2, "问候", edit =>
            {
                p.Click(edit, "btnText");
                var control = p.Find<Control>(edit, "AlvovoText");
                p.SetText(control, "txtCmdName", "问候");
                p.SetText(control, "txtContent", "你好 world");
                p.Click(control, "btnSure");
            }, (entry, stored) =>
            {
                Assert.Equal("你好 world", Content(entry, "Content"));
                // Confirmed with the macro page's list empty, the key's command is cleared.
                OpenG3(edit =>
                {
                    p.Click(edit, "btnHong");
                    var started = p.Start("btnSure_Click", null, null, p.Find<Control>(edit, "AlvovoGrand"));
                    p.Click(p.WaitForm<QQMessageBox>(), "btnOK");
                    p.Finish(started);
                });
                Assert.Null(G3Entry());
                Assert.DoesNotContain(p.Ui(() => p.Main.liCmdWholeEntity.ToList()), c => c.gNumber == 3);
                p.WaitUntil(() => !p.KeyboardState().table.Any(k => k.g == 3), "G3 cleared on the keyboard");
            });
        }

        [Fact]
        public void KeyEditedToLaunchAProgramIsStoredAndSent()
        {
            string app = Path.Combine(p.AppData, "tool.exe");
            File.WriteAllText(app, "");
            EditG3(5, "工具", edit =>
            {
                p.Click(edit, "btnFastKey");
                var control = p.Find<Control>(edit, "AlvovoShortcuts");
                p.SetText(control, "txtCmdName", "工具");
                p.SetText(control, "txtPath", app);
                p.Click(control, "btnSure");
            }, (entry, stored) => Assert.Equal(app + " 1 1", Content(entry, "Content") + " " + Content(entry, "KeyValue") + " " + Content(entry, "EventStatus")));
        }

        [Fact]
        public void KeyEditedToARecordedMacroIsStoredAndSent()
        {
            string rows = null;
            EditG3(1, "AB", edit =>
            {
                var control = p.Find<Control>(edit, "AlvovoGrand");
                var list = p.Find<ListBox>(control, "listBoxEx");
                // Stopped before any key, the recording ends and its hook goes.
                p.Click(control, "btnBegin");
                Assert.NotEqual(IntPtr.Zero, Hook());
                p.Click(control, "btnStop");
                Assert.Equal(IntPtr.Zero, Hook());
                p.Click(control, "btnBegin");
                using (Process x = Process.Start(new ProcessStartInfo("xdotool", "key a b") { UseShellExecute = false }))
                    x.WaitForExit();
                p.WaitUntil(() => p.Ui(() => list.Items.Count) == 7, "the recorded keys");
                p.Click(control, "btnStop");
                p.SetText(control, "txtCmdName", "AB");
                rows = p.Ui(() => string.Join(" ", list.Items.Cast<ListBoxItem>().Select(i => i.Title)));
                p.Click(control, "btnSure");
            }, (entry, stored) =>
            {
                // Each key down and up (the row's picture tells which), each followed by its delay.
                var delays = entry.ChildNodes.Cast<XmlElement>().Select(c => c.GetAttribute("EventTime")).ToArray();
                Assert.Equal(string.Format("A {0}毫秒 A {1}毫秒 B {2}毫秒 B {3}毫秒", delays), rows);
                Assert.Equal("65 65 66 66", Content(entry, "KeyValue"));
                Assert.Equal("1 0 1 0", Content(entry, "EventStatus"));
                Assert.Equal(new[] { "65 1 " + delays[0], "65 0 " + delays[1], "66 1 " + delays[2], "66 0 " + delays[3] }, stored.events.Select(e => string.Join(" ", e)));
                // A recording cancelled with the editor takes its hook with it.
                OpenG3(edit =>
                {
                    var control = p.Find<Control>(edit, "AlvovoGrand");
                    p.Click(control, "btnBegin");
                    Assert.NotEqual(IntPtr.Zero, Hook());
                    p.Click(control, "btnCancel");
                });
                Assert.Equal(IntPtr.Zero, Hook());
            });
        }

        // Recorded with the delay box clear, then ticked before OK: the macro is saved, with no delays.
        [Fact]
        public void MacroRecordedWithoutDelaysIsSavedWhenTheDelayBoxIsTickedLater()
        {
            EditG3(1, "AB", edit =>
            {
                var control = p.Find<Control>(edit, "AlvovoGrand");
                var box = p.Find<CheckBox>(control, "chRecordTime");
                var list = p.Find<ListBox>(control, "listBoxEx");
                p.Ui(() => box.Checked = false);
                p.Click(control, "btnBegin");
                using (Process x = Process.Start(new ProcessStartInfo("xdotool", "key a b") { UseShellExecute = false }))
                    x.WaitForExit();
                p.WaitUntil(() => p.Ui(() => list.Items.Count) == 4, "the recorded keys");
                p.Click(control, "btnStop");
                p.Ui(() => box.Checked = true);
                p.SetText(control, "txtCmdName", "AB");
                p.Click(control, "btnSure");
            }, (entry, stored) => Assert.Equal("65 65 66 66 0 0 0 0", Content(entry, "KeyValue") + " " + Content(entry, "EventTime")));
        }
    }
}
