using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ControlExs;
using HIDClass.Entity;
using Xunit;

namespace Alvovo.Tests
{
    // Jobs on profiles through LannerioStart as Main starts it (ProgramFixture).
    [Collection("Program")]
    public class ProfileJobTests
    {
        /// <summary>
        /// Shared by every class in the "Program" collection, so a test must remove its profiles
        /// and slot changes in finally or the next test sees them.
        /// </summary>
        readonly ProgramFixture p;

        public ProfileJobTests(ProgramFixture fixture)
        {
            p = fixture;
        }

        [Fact]
        public void SyncMergesTheKeyboardTableAndLoadsProfileAndLibrary()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(p.DataFolder, "dataBase.xml"));
            // The keyboard's table, in order, must equal the G commands written to dataBase.xml,
            // compared by mode, G number and type.
            Assert.Equal(p.KeyboardState().table.Select(k => k.mode + " " + k.g + " " + k.type), doc.SelectNodes("//GCmd/*").Cast<XmlElement>()
                .Select(x => x.GetAttribute("mode") + " " + x.GetAttribute("gNumber") + " " + x.GetAttribute("cmdType")));
            var library = doc.SelectNodes("//CmdDatabase/*").Cast<XmlElement>().Select(x => x.GetAttribute("cmdName")).ToList();
            Assert.NotEmpty(library);
            p.Ui(() =>
            {
                Assert.Same(p.Main.picEx, ProgramFixture.Field<PictureBoxEx>(p.Main, "ConfigOne"));
                // One control per library command, in file order, titled with its cmdName.
                Assert.Equal(library, ProgramFixture.Field<Control>(p.Main, "plCommand").Controls.Cast<Control>().Select(c => c.Text));
                // G2 from the keyboard's memory (type 4, key 3) is loaded into the main window's
                // list.
                Assert.Contains(p.Main.liCmdWholeEntity, e => e.gNumber == 2 && e.cmdType == 4 && e.CmdContent[0].KeyValue == 3);
                // Visible because the fixture opened the window from the tray.
                Assert.True(p.Main.Visible && ProgramFixture.Field<Control>(p.Main, "btnAlvovoMySet").Visible);
            });
        }

        [Fact]
        public void CreateProfileWritesItsFileAndFillsASlot()
        {
            // An empty file is enough: only its path and name are linked.
            string app = App("game");
            var slot = Create("game", app);
            try
            {
                var root = new XmlDocument();
                root.Load(Path.Combine(p.DataFolder, "game.xml"));
                // RelatedApp is the file name without ".exe".
                Assert.Equal(new[] { "game", app, "0" }, new[] { "RelatedApp", "RelatedAppPath", "IsLockApp" }.Select(a => root.DocumentElement.GetAttribute(a)));
                p.Ui(() =>
                {
                    // ConfigTwo is free only while every earlier test has deleted its profile.
                    Assert.Same(ProgramFixture.Field<PictureBoxEx>(p.Main, "ConfigTwo"), slot);
                    Assert.Equal("game", slot.ToolTipText);
                    Assert.NotNull(slot.NormalImage);
                });
            }
            finally
            {
                Delete(slot);
            }
        }

        [Fact]
        public void EditRenamesTheProfileAndRelinksIt()
        {
            string app = App("edit"), other = App("other");
            var slot = Create("edit", app);
            try
            {
                // Not awaited: the item opens a modal dialog, so the handler returns only after
                // btnSure closes it.
                var started = Menu(slot, "toolEdit");
                var dialog = p.WaitForm<AlvovoConfig>();
                Assert.Equal(new[] { "edit", app }, p.Ui(() => new[] { dialog.Controls.Find("txtCmdName", true)[0].Text, dialog.Controls.Find("txtPath", true)[0].Text }));
                p.SetText(dialog, "txtCmdName", "edited");
                p.SetText(dialog, "txtPath", other);
                p.Click(dialog, "btnSure");
                p.Finish(started);
                // A rename moves the file; no copy under the old name remains.
                Assert.False(File.Exists(Path.Combine(p.DataFolder, "edit.xml")));
                var root = new XmlDocument();
                root.Load(Path.Combine(p.DataFolder, "edited.xml"));
                Assert.Equal(new[] { "other", other }, new[] { "RelatedApp", "RelatedAppPath" }.Select(a => root.DocumentElement.GetAttribute(a)));
                // Tag follows the profile name, while ToolTipText follows the linked program's
                // name ("other", from other.exe).
                Assert.Equal(new object[] { "edited", "other" }, p.Ui(() => new object[] { slot.Tag, slot.ToolTipText }));
            }
            finally
            {
                Delete(slot);
            }
        }

        [Fact]
        public void AGKeyDeletedAfterTheActiveProfileIsRenamedLeavesTheRenamedFile()
        {
            var slot = Create("named", App("named"));
            try
            {
                // Written straight into the profile file, before the switch uploads it to the
                // keyboard.
                new CommonClass().InsertCmdData(new CmdWholeEntity { mode = 1, gNumber = 1, cmdType = 4, cmdName = "G1", CmdContent = new List<CmdContentEntity> { new CmdContentEntity { CmdID = 4, CmdDetail = 4, Mode = 1, Gnumber = 1, KeyValue = 5 } } }, "named", p.Model);
                Switch(slot);
                var started = Menu(slot, "toolEdit");
                var dialog = p.WaitForm<AlvovoConfig>();
                p.SetText(dialog, "txtCmdName", "renamed");
                p.Click(dialog, "btnSure");
                p.Finish(started);
                // G1 deleted through the G-key panel's menu.
                p.Call("btnSetCommand_Click");
                var panel = p.WaitForm<AlvovoLeftChild>();
                // The right click on btnGOne selects G1 for the panel's menu.
                p.Call("btnGCommon_Click", p.Find<ImageButton>(panel, "btnGOne"), new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0), panel);
                // The drop-down the right click opened is closed before its delete handler is
                // called directly.
                p.Ui(() => ProgramFixture.Field<ToolStripDropDown>(panel, "MenuOperate").Close());
                // Started without waiting because the handler shows a modal confirmation.
                started = p.Start("toolStripDelete_Click", null, null, panel);
                p.Click(p.WaitForm<QQMessageBox>(), "btnOK");
                p.Finish(started);
                p.Call("btnSetCommand_Click");
                var root = new XmlDocument();
                root.Load(Path.Combine(p.DataFolder, "renamed.xml"));
                // The delete went to the renamed file, not to a file under the old name.
                Assert.Empty(root.SelectNodes("//GCmd/*").Cast<XmlElement>());
                Assert.Equal("renamed", CommonClass.ReadDefaultConfig(p.Model)[1]);
                // Polled, because the keyboard process writes its state file on its own time.
                p.WaitUntil(() => p.KeyboardState().table.Length == 0, "G1 deleted on the keyboard");
            }
            finally
            {
                Delete(slot);
            }
        }

        [Fact]
        public void DeletingTheActiveProfileRemovesItAndFallsBackToConfigOne()
        {
            // The keys ConfigOne put on the keyboard, macro events included, to compare after the
            // fallback.
            var start = Keys(p.KeyboardState());
            var slot = Create("gone", App("gone"));
            Switch(slot);
            // The new profile has no G keys, so switching to it leaves the keyboard's table empty.
            Assert.Empty(p.KeyboardState().table);
            Delete(slot);
            Assert.False(File.Exists(Path.Combine(p.DataFolder, "gone.xml")));
            p.Ui(() =>
            {
                Assert.Equal(new object[] { null, null, null }, new object[] { slot.Tag, slot.ToolTipText, slot.NormalImage });
                Assert.Same(Slot("ConfigOne"), p.Main.picEx);
            });
            // Falling back to ConfigOne uploads its keys again, exactly as they were.
            Assert.Equal(start, Keys(p.KeyboardState()));
        }

        [Fact]
        public void SwitchingProfilesUploadsTheirGKeys()
        {
            var start = Keys(p.KeyboardState());
            var slot = Create("switch", App("switch"));
            try
            {
                // The profile: G1 media key 5 (where ConfigOne has a macro) and G3 mouse key 1.
                var common = new CommonClass();
                // Each triple is G number, type, key: G1 type 4 key 5 and G3 type 3 key 1.
                foreach (int[] key in new[] { new[] { 1, 4, 5 }, new[] { 3, 3, 1 } })
                    common.InsertCmdData(new CmdWholeEntity { mode = 1, gNumber = key[0], cmdType = key[1], cmdName = "G" + key[0], CmdContent = new List<CmdContentEntity> { new CmdContentEntity { CmdID = key[1], CmdDetail = key[1], Mode = 1, Gnumber = key[0], KeyValue = key[2] } } }, "switch", p.Model);
                Switch(slot);
                // Only commands with a G number are sent to the keyboard; the order must match.
                Assert.Equal(common.GetCommandFromXml("switch", true, p.Model).Where(c => c.gNumber > 0).Select(c => c.mode + " " + c.gNumber + " " + c.cmdType + " " + c.CmdContent[0].KeyValue),
                    p.KeyboardState().table.Select(k => k.mode + " " + k.g + " " + k.type + " " + k.key));
                Switch(Slot("ConfigOne"));
                Assert.Equal(start, Keys(p.KeyboardState()));
            }
            finally
            {
                Delete(slot);
            }
        }

        [Fact]
        public void StartingALinkedProgramSwitchesToItsProfile()
        {
            // A program of a fresh name: a copy of sleep (its process name is the file name).
            string name = "alv" + Guid.NewGuid().ToString("N").Substring(0, 8), app = Path.Combine(p.AppData, name);
            // The fresh name keeps any other running process from matching the profile.
            Process.Start("cp", "/bin/sleep " + app).WaitForExit();
            var slot = Create(name, app);
            Process run = null;
            try
            {
                // Runs for 30 s unless killed in finally.
                run = Process.Start(new ProcessStartInfo(app, "30") { UseShellExecute = false });
                p.WaitUntil(() => p.Ui(() => p.Main.picEx == slot), "the switch to " + name);
                Uploaded();
                Assert.Empty(p.KeyboardState().table);
            }
            finally
            {
                if (run != null)
                {
                    run.Kill();
                    run.WaitForExit();
                }
                // ConfigOne is made active again before the profile is deleted.
                Switch(Slot("ConfigOne"));
                Delete(slot);
            }
        }

        [Fact]
        public void PrintOpensASheetWithTheGKeyNames()
        {
            // xdg-open hands the page to $BROWSER, here a script that keeps a copy.
            string browser = Path.Combine(p.AppData, "browser"), page = browser + ".html";
            // Copied to .tmp and then renamed, so File.Exists turns true only once the whole page
            // is there.
            File.WriteAllText(browser, "#!/bin/sh\ncp \"$1\" \"" + page + ".tmp\" && mv \"" + page + ".tmp\" \"" + page + "\"\n");
            Process.Start("chmod", "+x " + browser).WaitForExit();
            // Set in this process's environment, which the program running here passes on to
            // xdg-open.
            Environment.SetEnvironmentVariable("BROWSER", browser);
            try
            {
                p.Call("btnPrint_Click");
                p.WaitUntil(() => File.Exists(page), "the browser");
                string html = File.ReadAllText(page);
                var names = p.Ui(() => p.Main.liCmdWholeEntity.Where(c => c.gNumber > 0).Select(c => c.cmdName).ToList());
                Assert.NotEmpty(names);
                Assert.All(names, n => Assert.Contains(n, html));
                Assert.Contains("未指派", html);
            }
            finally
            {
                Environment.SetEnvironmentVariable("BROWSER", null);
            }
        }

        [Fact]
        public void ProfileDialogRefusesAnEmptyOrUsedNameAndAFullSetOfSlots()
        {
            string app = App("rule");
            var slot = Create("rule", app);
            var filled = new List<PictureBoxEx>();
            try
            {
                // File names with their contents, so any write by a refused attempt would change
                // the array.
                string[] before = Files();
                // A name of one space counts as empty.
                Assert.Equal("请输入配置文件名称！", Refused(p.Start("btnCreatConfig_Click"), " ", app));
                Assert.Equal("已存在相同名称的文件，请重新命名！", Refused(p.Start("btnCreatConfig_Click"), "rule", app));
                // "dataBase" collides with the library's own dataBase.xml.
                Assert.Equal("已存在相同名称的文件，请重新命名！", Refused(Menu(slot, "toolEdit"), "dataBase", app));
                Assert.Equal(before, Files());
                // The other slots filled as LoadConfig fills them, with the profile's image.
                p.Ui(() => filled.AddRange(Slots.Select(Slot).Where(s => s.NormalImage == null)));
                p.Ui(() => filled.ForEach(s => s.NormalImage = slot.NormalImage));
                var started = p.Start("btnCreatConfig_Click");
                Assert.Equal("配置文件已满，不能再继续添加！", Message());
                p.Finish(started);
                Assert.Equal(before, Files());
            }
            finally
            {
                // Only the slots filled here are emptied, so the slots of other tests stay as they
                // were.
                p.Ui(() => filled.ForEach(s => s.NormalImage = null));
                Delete(slot);
            }
        }

        /// <summary>
        /// The slots a new profile can take; ConfigOne, the fallback, is not among them.
        /// </summary>
        static readonly string[] Slots = { "ConfigTwo", "ConfigThree", "ConfigFour", "ConfigFive", "ConfigSix", "ConfigSeven", "ConfigEight" };

        PictureBoxEx Slot(string name)
        {
            return ProgramFixture.Field<PictureBoxEx>(p.Main, name);
        }

        string App(string name)
        {
            string app = Path.Combine(p.AppData, name + ".exe");
            File.WriteAllText(app, "");
            return app;
        }

        string[] Files()
        {
            // Sorted so that two snapshots compare in a fixed order.
            return Directory.GetFiles(p.DataFolder).OrderBy(f => f).Select(f => Path.GetFileName(f) + ":" + File.ReadAllText(f)).ToArray();
        }

        static string[] Keys(KeyboardMemory keyboard)
        {
            // Each event's numbers are joined with ':' and events with ',', so macro contents take
            // part in the comparison.
            return keyboard.table.Select(k => k.mode + " " + k.g + " " + k.type + " " + k.key + " " + string.Join(",", k.events.Select(e => string.Join(":", e)))).ToArray();
        }

        // A new profile through btnCreatConfig and its dialog; returns the slot it fills.
        PictureBoxEx Create(string name, string app)
        {
            var started = p.Start("btnCreatConfig_Click");
            var dialog = p.WaitForm<AlvovoConfig>();
            p.SetText(dialog, "txtCmdName", name);
            p.SetText(dialog, "txtPath", app);
            p.Click(dialog, "btnSure");
            p.Finish(started);
            // Single throws if no slot, or more than one, is tagged with the name.
            return p.Ui(() => Slots.Select(Slot).Single(s => (string)s.Tag == name));
        }

        // A right click on the slot, then a click on an item of its menu (which may open a dialog).
        IAsyncResult Menu(PictureBoxEx slot, string item)
        {
            // ConfigTwo_MouseDown serves every slot and acts on the sender; a right click opens
            // the slot menu for that slot.
            p.Call("ConfigTwo_MouseDown", slot, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            var menuItem = ProgramFixture.Field<ToolStripItem>(p.Main, item);
            // Not awaited, since the item may open a modal dialog that would block a waiting Ui
            // call.
            return p.Main.BeginInvoke((MethodInvoker)menuItem.PerformClick);
        }

        void Delete(PictureBoxEx slot)
        {
            var started = Menu(slot, "toolDelete");
            p.Click(p.WaitForm<QQMessageBox>(), "btnOK");
            p.Finish(started);
            // Deleting a profile uploads keys to the keyboard again; the next test must not start
            // during that upload.
            Uploaded();
        }

        void Switch(PictureBoxEx slot)
        {
            // A left click makes the slot the active profile.
            p.Call("ConfigTwo_MouseDown", slot, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Uploaded();
        }

        // The slots are enabled again once the keyboard has taken every G key (DoAfterClearAction).
        void Uploaded()
        {
            p.WaitUntil(() => p.Ui(() => Slot("ConfigOne").Enabled), "the upload");
        }

        // Fills the profile dialog, presses OK and returns the message it shows; then cancels.
        string Refused(IAsyncResult started, string name, string app)
        {
            var dialog = p.WaitForm<AlvovoConfig>();
            p.SetText(dialog, "txtCmdName", name);
            p.SetText(dialog, "txtPath", app);
            // PerformClick shows a modal message, so it is started, the message is answered, and
            // only then is it awaited.
            var sure = p.Main.BeginInvoke((MethodInvoker)((IButtonControl)p.Find<Control>(dialog, "btnSure")).PerformClick);
            string text = Message();
            p.Finish(sure);
            // Cancel closes the dialog, which lets the handler that opened it return.
            p.Click(dialog, "btnCancel");
            p.Finish(started);
            return text;
        }

        string Message()
        {
            var box = p.WaitForm<QQMessageBox>();
            string text = p.Ui(() => box.Controls.Find("lblText", true)[0].Text);
            p.Click(box, "btnOK");
            return text;
        }
    }
}
