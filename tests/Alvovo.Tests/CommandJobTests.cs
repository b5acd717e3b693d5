using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ControlExs;
using Xunit;

namespace Alvovo.Tests
{
    // Jobs on the command library and the G keys through LannerioStart as Main starts it (ProgramFixture).
    [Collection("Program")]
    public class CommandJobTests
    {
        /// <summary>
        /// One ProgramFixture is shared by the "Program" collection, so each test leaves the panel,
        /// profile and keyboard as it found them.
        /// </summary>
        readonly ProgramFixture p;

        public CommandJobTests(ProgramFixture fixture)
        {
            p = fixture;
        }

        string ProfileFile(string name = "dataBase")
        {
            return Path.Combine(p.DataFolder, name + ".xml");
        }

        // "mode gNumber cmdType cmdName" of each command in a section of a profile.
        string[] Entries(string section, string name = "dataBase")
        {
            var doc = new XmlDocument();
            doc.Load(ProfileFile(name));
            // Each entry reads "mode gNumber cmdType cmdName", so "0 0 4 停止" is a library command
            // (mode 0, no G key) of type 4.
            return doc.SelectNodes("//" + section + "/Cmd").Cast<XmlElement>()
                .Select(x => string.Join(" ", new[] { "mode", "gNumber", "cmdType", "cmdName" }.Select(x.GetAttribute))).ToArray();
        }

        // "g type key" of each key the keyboard holds, asked of it ("show"): its state file may be half written.
        string[] Keys()
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(p.Keyboard("show"))))
                return ((KeyboardMemory)new DataContractJsonSerializer(typeof(KeyboardMemory)).ReadObject(stream)).table.Select(k => k.g + " " + k.type + " " + k.key).ToArray();
        }

        Control Library
        {
            get { return ProgramFixture.Field<Control>(p.Main, "plCommand"); }
        }

        // Raises a control's event (OnMouseDown, OnMouseEnter...) as the user's mouse would, without waiting.
        IAsyncResult Raise(Control c, string on, EventArgs e)
        {
            // OnMouseDown and the like are protected on Control, so they are reached through
            // reflection.
            MethodInfo method = typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic);
            // BeginInvoke returns at once. A handler that opens a modal box would otherwise hold
            // the test thread, which has to answer that box first.
            return p.Main.BeginInvoke((MethodInvoker)delegate { method.Invoke(c, new object[] { e }); });
        }

        static MouseEventArgs Mouse(MouseButtons button, int x = 5)
        {
            // The drags below press at x 5 and move to x 200, a 195-pixel move with the left
            // button held.
            return new MouseEventArgs(button, 1, x, 5, 0);
        }

        // A right click on a control opens its menu and remembers the control; the menu is closed again.
        void RightClick(Control c, string menu, object owner)
        {
            p.Finish(Raise(c, "OnMouseDown", Mouse(MouseButtons.Right)));
            // The menu is closed straight away, and its item handlers are then called by name with
            // p.Start.
            p.Ui(() => ProgramFixture.Field<ToolStripDropDown>(owner, menu).Close());
        }

        // Answers the QQMessageBox a started handler shows and returns its text.
        string Confirm(IAsyncResult started)
        {
            // The box is answered before Finish, since the started handler does not return while
            // the box is shown.
            var box = p.WaitForm<QQMessageBox>();
            string text = p.Find<Label>(box, "lblText").Text;
            p.Click(box, "btnOK");
            p.Finish(started);
            return text;
        }

        // Opens the G-key panel (btnTopSetCommand) if it is closed, runs body, and closes it again.
        void WithPanel(Action<AlvovoLeftChild> body)
        {
            // Whether the panel was open is recorded first, so the finally block leaves it as
            // found even when body fails.
            bool open = p.Ui(() => ProgramFixture.Field<bool>(p.Main, "_openFlag"));
            if (!open)
                p.Call("btnSetCommand_Click", ProgramFixture.Field<Control>(p.Main, "btnTopSetCommand"));
            try
            {
                body(p.WaitForm<AlvovoLeftChild>());
            }
            finally
            {
                if (!open)
                    p.Call("btnSetCommand_Click", ProgramFixture.Field<Control>(p.Main, "btnTopSetCommand"));
            }
        }

        // Waits for the clear and re-upload of a profile switch to end with the keyboard holding count keys.
        void WaitUpload(int count)
        {
            // The key count alone can match partway through, for example 0 just after the clear.
            // picturePro being hidden marks the end of the upload.
            p.WaitUntil(() => Keys().Length == count && !p.Ui(() => ProgramFixture.Field<Control>(p.Main, "picturePro").Visible), "the re-upload");
        }

        // Runs body, then writes ConfigOne's profile back as it was and re-uploads it as a switch to it
        // does, leaving the keyboard as it was.
        void KeepingGKeys(Action body)
        {
            // Both snapshots are taken before body changes anything.
            string profile = File.ReadAllText(ProfileFile()), keyboard = p.Keyboard("show");
            try
            {
                body();
            }
            finally
            {
                File.WriteAllText(ProfileFile(), profile);
                p.Ui(() => typeof(LannerioStart).GetMethod("Config_ClickCommon", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p.Main, null));
                // ConfigOne's profile holds two G keys, G1 and G2.
                WaitUpload(2);
            }
            // This sits after the finally block, so a failure in body is reported instead of this
            // comparison.
            Assert.Equal(keyboard, p.Keyboard("show"));
        }

        [Fact]
        public void LibraryCommandIsAddedEditedAndDeleted()
        {
            // Add: the media tab, "停止" chosen, OK.
            var started = p.Start("btnCommandAdd_Click");
            var dialog = p.WaitForm<AlvovoCommandEdit>();
            p.Click(dialog, "btnMedia");
            var media = p.Find<UserControl>(dialog, "AlvovoMedia");
            var stop = p.Find<RadioButton>(media, "qqRadioButton2");
            p.Ui(() => stop.Checked = true);
            p.Click(media, "btnSure");
            p.Finish(started);
            Assert.Contains("0 0 4 停止", Entries("CmdDatabase"));
            var button = p.Ui(() => Library.Controls.Cast<Control>().Single(c => c.Text == "停止"));

            // Edit from the button's menu: "前一曲" instead.
            RightClick(button, "MenuOperate", p.Main);
            started = p.Start("toolStripEdit_Click");
            dialog = p.WaitForm<AlvovoCommandEdit>();
            media = p.Find<UserControl>(dialog, "AlvovoMedia");
            stop = p.Find<RadioButton>(media, "qqRadioButton2");
            var previous = p.Find<RadioButton>(media, "qqRadioButton3");
            Assert.True(p.Ui(() => stop.Checked));
            p.Ui(() => previous.Checked = true);
            p.Click(media, "btnSure");
            p.Finish(started);
            Assert.Contains("0 0 4 前一曲", Entries("CmdDatabase"));
            Assert.DoesNotContain("0 0 4 停止", Entries("CmdDatabase"));
            Assert.Equal("前一曲", p.Ui(() => button.Text));

            // Delete, confirmed.
            Assert.Equal("是否删除该命令！", Confirm(p.Start("btnCommandDelete_Click")));
            Assert.DoesNotContain(Entries("CmdDatabase"), e => e.StartsWith("0 0 4 前一曲"));
            Assert.False(p.Ui(() => Library.Controls.Contains(button)));
            // The library held only "静音" before the add, so exactly that remains.
            Assert.Equal(new[] { "静音" }, p.Ui(() => Library.Controls.Cast<Control>().Select(c => c.Text).ToArray()));
        }

        [Fact]
        public void GKeyPanelShowsTheKeyboardsKeysUnderDefaultNames()
        {
            // The panel is closed first so that WithPanel opens it, and the test sees the opening
            // itself. It is reopened at the end.
            bool open = p.Ui(() => ProgramFixture.Field<bool>(p.Main, "_openFlag"));
            if (open)
                p.Call("btnSetCommand_Click", ProgramFixture.Field<Control>(p.Main, "btnTopSetCommand"));
            WithPanel(panel =>
            {
                Assert.True(p.Ui(() => ProgramFixture.Field<Form>(p.Main, "alvovoLeft").Visible && panel.Owner.Visible));
                Assert.Equal(new[] { "G1命令", "G2命令", "" }, new[] { "btnGOne", "btnGTwo", "btnGThree" }.Select(b => p.Find<Control>(panel, b).Text));
                // G1 is a type 1 command and G2 a type 4 command, both in mode 1. G3 has no entry.
                Assert.Equal(new[] { "1 1 1 G1命令", "1 2 4 G2命令" }, Entries("GCmd"));
            });
            Assert.False(p.Ui(() => ProgramFixture.Field<Form>(p.Main, "alvovoLeft").Visible));
            if (open)
                p.Call("btnSetCommand_Click", ProgramFixture.Field<Control>(p.Main, "btnTopSetCommand"));
        }

        [Fact]
        public void DraggingALibraryCommandOntoAGKeyStoresItThere()
        {
            KeepingGKeys(() => WithPanel(panel =>
            {
                var command = p.Ui(() => Library.Controls.Cast<Control>().Single(c => c.Text == "静音"));
                var g3 = p.Find<Control>(panel, "btnGThree");
                p.Finish(Raise(command, "OnMouseDown", Mouse(MouseButtons.Left)));
                p.Finish(Raise(command, "OnMouseMove", Mouse(MouseButtons.Left, 200)));
                p.Finish(Raise(g3, "OnMouseEnter", EventArgs.Empty));
                Assert.Equal("静音", p.Ui(() => g3.Text));
                Assert.Equal(new[] { "1 1 1 G1命令", "1 2 4 G2命令", "1 3 4 静音" }, Entries("GCmd"));
                // The keyboard holds G3 as type 4 with key 2.
                p.WaitUntil(() => Keys().Contains("3 4 2"), "G3 on the keyboard");
            }));
        }

        [Fact]
        public void EditingOneOfTwoGKeysWithTheSameLaunchCommandLeavesTheOther()
        {
            // Two different files, so the path G4 is edited to can be told apart from the one G3
            // keeps.
            string app = Path.Combine(p.AppData, "mark.exe"), other = Path.Combine(p.AppData, "other.exe");
            File.WriteAllText(app, "");
            File.WriteAllText(other, "");
            KeepingGKeys(() =>
            {
                // RunMark added to the library, then dragged onto G3 and onto G4.
                var started = p.Start("btnCommandAdd_Click");
                var dialog = p.WaitForm<AlvovoCommandEdit>();
                p.Click(dialog, "btnFastKey");
                var shortcuts = p.Find<Control>(dialog, "AlvovoShortcuts");
                p.SetText(shortcuts, "txtCmdName", "RunMark");
                p.SetText(shortcuts, "txtPath", app);
                p.Click(shortcuts, "btnSure");
                p.Finish(started);
                var command = p.Ui(() => Library.Controls.Cast<Control>().Single(c => c.Text == "RunMark"));
                WithPanel(panel =>
                {
                    foreach (string key in new[] { "btnGThree", "btnGFour" })
                    {
                        p.Finish(Raise(command, "OnMouseDown", Mouse(MouseButtons.Left)));
                        p.Finish(Raise(command, "OnMouseMove", Mouse(MouseButtons.Left, 200)));
                        p.Finish(Raise(p.Find<Control>(panel, key), "OnMouseEnter", EventArgs.Empty));
                    }
                    // G4 edited to start another program; a person's click on it first makes the panel active.
                    p.Ui(() => panel.Activate());
                    p.WaitUntil(() => p.Ui(() => Form.ActiveForm) == panel, "the panel active");
                    // The arguments are the sender, a left click, and the instance the handler
                    // runs on, the panel.
                    started = p.Start("btnGCommon_Click", p.Find<Control>(panel, "btnGFour"), Mouse(MouseButtons.Left), panel);
                    var edit = p.WaitForm<AlvovoCommandEdit>();
                    shortcuts = p.Find<Control>(edit, "AlvovoShortcuts");
                    p.SetText(shortcuts, "txtPath", other);
                    p.Click(shortcuts, "btnSure");
                    p.Finish(started);
                    // Disposed on the UI thread, as in GKeyEditorTests.OpenG3.
                    p.Ui(() => edit.Dispose());
                    var doc = new XmlDocument();
                    doc.Load(ProfileFile());
                    // The entries are sorted, so their order in the file does not matter. The
                    // point is that G3 still starts app after G4's edit.
                    Assert.Equal(new[] { "3 " + app, "4 " + other }, doc.SelectNodes("//GCmd/Cmd[@cmdType='5']").Cast<XmlElement>()
                        .Select(x => x.GetAttribute("gNumber") + " " + ((XmlElement)x.FirstChild).GetAttribute("Content")).OrderBy(s => s));
                });
            });
        }

        [Fact]
        public void DeletingAGKeyRemovesItFromProfileAndKeyboard()
        {
            KeepingGKeys(() => WithPanel(panel =>
            {
                var g2 = p.Find<Control>(panel, "btnGTwo");
                RightClick(g2, "MenuOperate", panel);
                // Called with no sender or event arguments on the panel. The key is already
                // remembered from the right click.
                Assert.Equal("是否删除该命令！", Confirm(p.Start("toolStripDelete_Click", null, null, panel)));
                Assert.Equal("", p.Ui(() => g2.Text));
                Assert.Equal(new[] { "1 1 1 G1命令" }, Entries("GCmd"));
                // Only G1 is left, as type 1 with key 0.
                p.WaitUntil(() => Keys().SequenceEqual(new[] { "1 1 0" }), "G2 deleted on the keyboard");
            }));
        }

        [Fact]
        public void RestoreClearsAllGKeysOfTheProfileAndTheKeyboard()
        {
            KeepingGKeys(() =>
            {
                Assert.Equal("该操作将清空该配置文件下所有G键的命令,是否继续?", Confirm(p.Start("picRestore_Click")));
                Assert.Empty(Entries("GCmd"));
                Assert.Equal(new[] { "0 0 4 静音" }, Entries("CmdDatabase"));
                // The in-memory list must also hold no G keys, not just the file.
                Assert.DoesNotContain(p.Ui(() => p.Main.liCmdWholeEntity.ToArray()), e => e.gNumber != 0);
                p.WaitUntil(() => Keys().Length == 0, "the keyboard cleared");
            });
        }

        [Fact]
        public void ALockedProfileWhoseAppRunsRefusesGKeyEdits()
        {
            // A random name, so a profile left over from an aborted run cannot collide with this
            // one.
            string name = "lk" + Guid.NewGuid().ToString("N").Substring(0, 6), app = Path.Combine(p.AppData, name);
            Process.Start("cp", "/bin/sleep " + app).WaitForExit();
            Process running = null;
            string keyboard = p.Keyboard("show");
            try
            {
                var started = p.Start("btnCreatConfig_Click");
                var dialog = p.WaitForm<AlvovoConfig>();
                p.SetText(dialog, "txtCmdName", name);
                p.SetText(dialog, "txtPath", app);
                var locked = p.Find<CheckBox>(dialog, "chkLockConfig");
                p.Ui(() => locked.Checked = true);
                p.Click(dialog, "btnSure");
                p.Finish(started);
                var slot = p.Ui(() => ProgramFixture.Field<Control>(p.Main, "picBack").Controls.OfType<PictureBoxEx>().Single(s => name.Equals(s.Tag)));
                p.Finish(Raise(slot, "OnMouseDown", Mouse(MouseButtons.Left)));
                // The new profile has no G keys, so the upload ends with an empty keyboard.
                WaitUpload(0);
                // It is started only after the switch, so the lock is met on the G key, not on the
                // switch.
                running = Process.Start(app, "600");
                WithPanel(panel =>
                {
                    string before = File.ReadAllText(ProfileFile(name));
                    var g1 = p.Find<Control>(panel, "btnGOne");
                    // The refusal comes on the mouse down on G1 itself. No editor opens, and
                    // neither the profile nor the keyboard changes.
                    Assert.Equal("该配置文件相应的应用程序正在运行，配置文件已被锁定！", Confirm(Raise(g1, "OnMouseDown", Mouse(MouseButtons.Left))));
                    Assert.Empty(p.Ui(() => Application.OpenForms.OfType<AlvovoCommandEdit>().ToArray()));
                    Assert.Equal(before, File.ReadAllText(ProfileFile(name)));
                    Assert.Empty(Keys());
                });
                // Deleting the active profile switches back to ConfigOne.
                RightClick(slot, "ConfigMeun", p.Main);
                Confirm(p.Start("toolDelete_Click"));
                Assert.False(File.Exists(ProfileFile(name)));
                WaitUpload(2);
                Assert.Same(p.Main.picEx, ProgramFixture.Field<PictureBoxEx>(p.Main, "ConfigOne"));
                Assert.Equal(keyboard, p.Keyboard("show"));
            }
            finally
            {
                // The process is killed before its file is deleted.
                if (running != null)
                    running.Kill();
                File.Delete(app);
            }
        }
    }
}
