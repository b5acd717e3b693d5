using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ControlExs;
using CSharpWin;
using HIDClass.Entity;
using Xunit;

namespace Alvovo.Tests
{
    // Jobs at the keyboard itself (cable, G keys pressed, recorded, deleted) and the lighting and
    // help windows, through LannerioStart as Main starts it (ProgramFixture).
    [Collection("Program")]
    public class KeyboardJobTests
    {
        readonly ProgramFixture p;

        public KeyboardJobTests(ProgramFixture fixture)
        {
            p = fixture;
        }

        string Profile { get { return Path.Combine(p.DataFolder, "dataBase.xml"); } }

        // The profile's G-key entry for G<g> (mode 1), or null.
        XmlElement GEntry(int g)
        {
            var doc = new XmlDocument();
            doc.Load(Profile);
            // Only mode 1 entries match; null when G<g> has none.
            return (XmlElement)doc.SelectSingleNode("//GCmd/*[@mode='1' and @gNumber='" + g + "']");
        }

        bool InLists(int g)
        {
            // G<g> counts as present if either list still holds it.
            return p.Ui(() => p.Main.liCmdWholeEntity.Exists(c => c.mode == 1 && c.gNumber == g) || p.Main.hid.liGCmdWholeEntity.Exists(c => c.mode == 1 && c.gNumber == g));
        }

        // A person opens the G-key panel, clicks the empty G3, picks the editor's tab and fills it.
        void AssignG3(string tab, string editor, params string[] fields)
        {
            // The same call opens and closes the panel; the finally closes it even when a step
            // fails.
            p.Call("btnSetCommand_Click");
            try
            {
                var panel = p.WaitForm<AlvovoLeftChild>();
                // The click on the key activates the panel, which owns the editor.
                p.Ui(() => panel.Activate());
                // The key click below needs the panel active first.
                p.WaitUntil(() => p.Ui(() => Form.ActiveForm) == panel, "the panel active");
                var started = p.Start("btnGCommon_Click", p.Find<Control>(panel, "btnGThree"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), panel);
                var dialog = p.WaitForm<AlvovoCommandEdit>();
                p.Click(dialog, tab);
                var page = p.Find<Control>(dialog, editor);
                // fields come as name, value pairs.
                for (int i = 0; i < fields.Length; i += 2)
                    p.SetText(page, fields[i], fields[i + 1]);
                p.Click(page, "btnSure");
                p.Finish(started);
            }
            finally
            {
                p.Call("btnSetCommand_Click");
            }
        }

        // A person at the keyboard; waits until the program has handled the reports it sends back
        // (the profile is not read while the program may be writing it).
        string Keyboard(string line, int reports)
        {
            int seen = 0;
            // Interlocked keeps the count exact whichever thread raises the event.
            GenericHid.HIDCommonClass.HaveReceiveDateHandler handled = e => Interlocked.Increment(ref seen);
            p.Main.hid.HaveReceiveDateEvent += handled;
            try
            {
                string reply = p.Keyboard(line);
                // The count must equal reports exactly; an extra report makes this wait time out.
                p.WaitUntil(() => seen == reports, line);
                return reply;
            }
            finally
            {
                // Removed in finally so later tests do not count into this one.
                p.Main.hid.HaveReceiveDateEvent -= handled;
            }
        }

        // Deleted on the keyboard, so G3 is empty again for the other tests.
        void DeleteG3()
        {
            // A deletion sends one report.
            Keyboard("delete 3", 1);
            Assert.False(InLists(3) || GEntry(3) != null);
        }

        [Fact]
        public void UnplugShowsTheNotFoundScreenAndPlugSyncsAgain()
        {
            p.Call("btnSetCommand_Click");
            Image main = p.Ui(() => p.Main.BackgroundImage);
            var commands = p.Main.liCmdWholeEntity;
            // Captured before the unplug to show that the next sync starts a new watcher.
            var watcher = ProgramFixture.Field<Thread>(p.Main, "watcherThread");
            p.Keyboard("unplug");
            try
            {
                p.WaitUntil(() => !p.Ui(() => ProgramFixture.Field<bool>(p.Main, "isHaveDevice")), "the removal");
                p.Ui(() =>
                {
                    var back = ProgramFixture.Field<PictureBox>(p.Main, "picBackImage");
                    Assert.NotSame(main, back.Image);
                    Assert.Same(back.Image, p.Main.BackgroundImage);
                    // It covers all but the help, close and minimise buttons.
                    Assert.Equal(new[] { "btn_mini", "btn_close", "btnHelp" }, back.Parent.Controls.Cast<Control>().TakeWhile(c => c != back).Select(c => c.Name));
                    Assert.False(ProgramFixture.Field<Form>(p.Main, "alvovoLeft").Visible || ProgramFixture.Field<bool>(p.Main, "_openFlag"));
                });
            }
            finally
            {
                p.Keyboard("plug");
            }
            p.WaitUntil(() => p.Ui(() => ProgramFixture.Field<bool>(p.Main, "isHaveDevice")), "the arrival");
            p.WaitSync();
            p.Ui(() =>
            {
                var back = ProgramFixture.Field<PictureBox>(p.Main, "picBackImage");
                // After the plug the picture goes to the bottom of the z-order.
                Assert.Equal(back.Parent.Controls.Count - 1, back.Parent.Controls.GetChildIndex(back));
                Assert.NotSame(commands, p.Main.liCmdWholeEntity);
                Assert.Contains(p.Main.liCmdWholeEntity, c => c.gNumber == 2 && c.cmdType == 4);
            });
            // The new sync's app watcher replaces the old one, which stops.
            p.WaitUntil(() => !watcher.IsAlive, "the old app watcher to stop", 3000);
        }

        [Fact]
        public void PressingATextKeyPutsItsTextOnTheClipboard()
        {
            AssignG3("btnText", "AlvovoText", "txtCmdName", "greeting", "txtContent", "hello from G3");
            try
            {
                Assert.Equal("2", GEntry(3).GetAttribute("cmdType"));
                // The upload to the keyboard happens later, so its state is polled.
                p.WaitUntil(() => p.KeyboardState().table.Any(k => k.g == 3 && k.type == 2), "G3 as text on the keyboard");
                Keyboard("press 3", 1);
                p.WaitUntil(() => p.Ui(() => Clipboard.GetText()) == "hello from G3", "the clipboard");
            }
            finally
            {
                DeleteG3();
            }
        }

        // KC350_B keeps a command per mode on a G key; a press in mode 2 pastes mode 2's text.
        [Fact]
        public void PressingATextKeyInModeTwoPastesThatModesText()
        {
            string state = p.Socket + ".kc.json";
            // G1 holds a text command in both mode 1 and mode 2.
            File.WriteAllText(state, "{\"table\": [{\"mode\": 1, \"g\": 1, \"type\": 2, \"key\": 0, \"events\": []}," +
                " {\"mode\": 2, \"g\": 1, \"type\": 2, \"key\": 0, \"events\": []}], \"colour\": 1, \"brightness\": 3}");
            p.WithKeyboard("KC350_B", state, folder =>
            {
                // Written before the program starts, so its sync finds both texts in the KC350_B
                // folder.
                foreach (var text in new[] { "first", "second" })
                    new CommonClass().InsertCmdData(new CmdWholeEntity { mode = text == "first" ? 1 : 2, gNumber = 1, cmdType = 2, cmdName = text, CmdContent = new List<CmdContentEntity>
                        { new CmdContentEntity { ID = 6, CmdID = 4, CmdDetail = 2, StatusFlag = 2, Content = text } } }, "dataBase", "KC350_B");
            }, kb =>
            {
                foreach (var line in new[] { "mode 2", "press 1" })
                {
                    kb.StandardInput.WriteLine(line);
                    kb.StandardOutput.ReadLine();
                }
                p.WaitUntil(() => p.Ui(() => Clipboard.GetText()) == "second", "mode 2's text on the clipboard");
            });
        }

        [Fact]
        public void PressingALaunchKeyStartsItsProgram()
        {
            string script = Path.Combine(p.AppData, "launch.sh"), marker = script + ".ran";
            File.WriteAllText(script, "#!/bin/sh\ntouch '" + marker + "'\n");
            // The script is started directly, so it needs the executable bit.
            Process.Start("chmod", "+x " + script).WaitForExit();
            AssignG3("btnFastKey", "AlvovoShortcuts", "txtCmdName", "launch", "txtPath", script);
            try
            {
                p.WaitUntil(() => p.KeyboardState().table.Any(k => k.g == 3 && k.type == 5), "G3 as launch key on the keyboard");
                Keyboard("press 3", 1);
                p.WaitUntil(() => File.Exists(marker), "the program to start");
            }
            finally
            {
                DeleteG3();
            }
        }

        // A recording made on the keyboard is stored in the profile and the lists; a deletion made
        // there removes it again.
        [Fact]
        public void RecordingAndDeletingOnTheKeyboardReachTheProfile()
        {
            // Three events give three reports.
            Keyboard("record 3 66:1:50 66:0:20 67:1:0", 3);
            try
            {
                XmlElement entry = GEntry(3);
                Assert.Equal(new[] { "G3命令", "1" }, new[] { entry.GetAttribute("cmdName"), entry.GetAttribute("cmdType") });
                Assert.Equal(new[] { "66 1 50", "66 0 20", "67 1 0" }, entry.ChildNodes.Cast<XmlElement>()
                    .Select(x => x.GetAttribute("KeyValue") + " " + x.GetAttribute("EventStatus") + " " + x.GetAttribute("EventTime")));
                p.Ui(() =>
                {
                    var key = p.Main.liCmdWholeEntity.Single(c => c.mode == 1 && c.gNumber == 3);
                    // The program and the HID class share one entry object, not copies.
                    Assert.Same(key, p.Main.hid.liGCmdWholeEntity.Single(c => c.mode == 1 && c.gNumber == 3));
                    Assert.Equal(new[] { 66, 66, 67 }, key.CmdContent.Select(c => c.KeyValue));
                });
            }
            finally
            {
                DeleteG3();
            }
            // Once G3 is deleted only the starting G1 and G2 remain on the keyboard.
            Assert.Equal(new[] { 1, 2 }, p.KeyboardState().table.Select(k => k.g));
        }

        [Fact]
        public void LightingAndSoundAreSentToTheKeyboardAndSaved()
        {
            // Profile, keyboard state and voice flag are saved for the finally to restore.
            string saved = File.ReadAllText(Profile);
            var before = p.KeyboardState();
            bool voice = CommonClass.IsVoiceOpen;
            try
            {
                var started = p.Start("btnAlvovoMySet_Click");
                var dialog = p.WaitForm<AlvovoMySet>();
                p.Click(dialog, "rdkc5");
                p.Click(dialog, "rbColse");
                var light = p.Find<TrackBarEx>(dialog, "tbModeOne");
                p.Ui(() => light.Value = 1);
                var radio = p.Find<QQRadioButton>(dialog, "rdkc5");
                // The expected colour is read from the chosen button's Tag.
                int colour = p.Ui(() => int.Parse(radio.Tag.ToString()));
                p.Click(dialog, "btnSure");
                p.Finish(started);
                // The packet goes out after the dialog closes, so brightness is polled.
                p.WaitUntil(() => p.KeyboardState().brightness == 1, "the lighting packet");
                Assert.Equal(colour, p.KeyboardState().colour);
                var doc = new XmlDocument();
                doc.Load(Profile);
                var set = (XmlElement)doc.SelectSingleNode("//SetValue");
                Assert.Equal(new[] { colour.ToString(), "1", "0" }, new[] { set.GetAttribute("Color"), set.GetAttribute("Light"), doc.SelectSingleNode("//VoiceStatus").InnerText });
                Assert.False(CommonClass.IsVoiceOpen);
            }
            finally
            {
                File.WriteAllText(Profile, saved);
                CommonClass.IsVoiceOpen = voice;
                // Sends the earlier colour and brightness back so later tests see the starting
                // lighting.
                p.Ui(() => p.Main.hid.SetDataOut(new byte[] { 6, 0x0E, 8, (byte)before.colour, (byte)before.brightness, 0, 0, 0 }));
                p.WaitUntil(() => p.KeyboardState().brightness == before.brightness, "the lighting restored");
            }
        }

        [Fact]
        public void HelpShowsOneWindowThatItsCloseButtonCloses()
        {
            p.Call("btnHelp_Click");
            var help = p.WaitForm<AlvovoHelp>();
            // The click on the help button activates the main window first.
            p.Ui(() => p.Main.Activate());
            p.WaitUntil(() => p.Ui(() => Form.ActiveForm) == p.Main, "the main window active");
            // Clicked again while the main window is active: the same help window comes forward
            // and no second one opens.
            p.Call("btnHelp_Click");
            p.WaitUntil(() => p.Ui(() => Form.ActiveForm) == help, "the help window active again");
            Assert.Equal(new[] { help }, p.Ui(() => Application.OpenForms.OfType<AlvovoHelp>().ToArray()));
            Assert.True(p.Ui(() => help.Visible));
            p.Click(help, "btn_close");
            // Its close button disposes the window, not merely hides it.
            Assert.True(p.Ui(() => help.IsDisposed));
        }
    }
}
