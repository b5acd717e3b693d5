using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ControlExs;
using Xunit;

namespace Alvovo.Tests
{
    // Import, export and the FL8000X switch through LannerioStart as Main starts it (ProgramFixture).
    [Collection("Program")]
    public class ImportExportTests
    {
        /// <summary>
        /// Every slot except ConfigOne, which holds the profile selected at start.
        /// </summary>
        static readonly string[] Slots = { "ConfigTwo", "ConfigThree", "ConfigFour", "ConfigFive", "ConfigSix", "ConfigSeven", "ConfigEight" };
        readonly ProgramFixture p;

        public ImportExportTests(ProgramFixture fixture)
        {
            p = fixture;
        }

        // A profile as the profile dialog writes it, linked to an app that is not running.
        static string Profile(string app)
        {
            var ms = new MemoryStream();
            // A real PNG, so RelatedPic decodes into the slot's image.
            new Bitmap(16, 16).Save(ms, ImageFormat.Png);
            return "<?xml version=\"1.0\" encoding=\"utf-8\" ?><Root IsLockApp=\"0\" RelatedAppPath=\"/opt/" + app + "\" RelatedApp=\"" + app +
                "\" RelatedPic=\"" + Convert.ToBase64String(ms.ToArray()) + "\"><CmdDatabase></CmdDatabase><GCmd></GCmd></Root>";
        }

        // Mono's file dialog is a form titled as the dialog: type the path into its focused file
        // name box and press Enter (its accept button).
        void FillFileDialog(string title, string path)
        {
            Form dialog = null;
            // The dialog is found and captured in one step, so the form filled is the one that
            // matched.
            p.WaitUntil(() => (dialog = p.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.Visible))) != null, title);
            p.Ui(() =>
            {
                // The focused control is taken to be the file name box.
                dialog.ActiveControl.Text = path;
                ((IButtonControl)dialog.AcceptButton).PerformClick();
            });
        }

        PictureBoxEx Slot(string name)
        {
            return ProgramFixture.Field<PictureBoxEx>(p.Main, name);
        }

        [Fact]
        public void ImportCopiesTheProfileIntoTheModelFolderAndFillsASlot()
        {
            // copy is where the import must place the file, in the model folder.
            string file = Path.Combine(p.AppData, "imported.xml"), copy = Path.Combine(p.DataFolder, "imported.xml");
            File.WriteAllText(file, Profile("importedapp"));
            var started = p.Start("btnImport_Click");
            FillFileDialog("导入配置文件", file);
            p.Finish(started);
            try
            {
                Assert.Equal(File.ReadAllText(file), File.ReadAllText(copy));
                // Exactly one slot may carry the imported profile's name.
                PictureBoxEx slot = p.Ui(() => Slots.Select(Slot).Single(s => "imported".Equals(s.Tag)));
                p.Ui(() => Assert.Equal(new object[] { "importedapp", true }, new object[] { slot.ToolTipText, slot.NormalImage != null }));
                // Deleted as a person does: the slot's menu, then OK.
                p.Ui(() => p.Main.rightClickedSlot = slot);
                started = p.Start("toolDelete_Click");
                p.Click(p.WaitForm<QQMessageBox>(), "btnOK");
                p.Finish(started);
                p.Ui(() => Assert.Null(slot.NormalImage));
            }
            finally
            {
                File.Delete(file);
                // The delete must also remove the copy from the model folder.
                Assert.False(File.Exists(copy));
            }
        }

        [Fact]
        public void ExportCopiesTheSelectedProfileToTheChosenFile()
        {
            string file = Path.Combine(p.AppData, "exported");
            var started = p.Start("btnOut_Click");
            FillFileDialog("导出配置文件", file);
            p.Finish(started);
            // Export appends ".xml" and writes the selected profile, dataBase.xml, unchanged.
            Assert.Equal(File.ReadAllText(Path.Combine(p.DataFolder, "dataBase.xml")), File.ReadAllText(file + ".xml"));
            File.Delete(file + ".xml");
        }

        // On FL8000X a slot click only asks the keyboard; while a macro plays it answers busy and
        // the program shows lbTip and stays on the profile.
        [Fact]
        public void FL8000XRefusesTheSwitchWhileAMacroPlays()
        {
            string state = p.Socket + ".x.json";
            // G1 holds a macro whose first event lasts 2500 ms.
            File.WriteAllText(state, "{\"table\": [{\"mode\": 1, \"g\": 1, \"type\": 1, \"key\": 0, \"events\": [[65, 1, 2500], [65, 0, 0]]}], \"colour\": 1, \"brightness\": 3}");
            p.WithKeyboard("FL8000X", state, folder => File.WriteAllText(Path.Combine(folder, "second.xml"), Profile("secondapp")), x =>
            {
                PictureBoxEx one = Slot("ConfigOne"), two = Slot("ConfigTwo");
                // At start ConfigOne is selected and second.xml fills ConfigTwo.
                p.Ui(() => Assert.Equal(new object[] { one, "second" }, new object[] { p.Main.picEx, two.Tag }));
                Control tip = ProgramFixture.Field<Control>(p.Main, "lbTip");
                var click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                x.StandardInput.WriteLine("press 1");
                // The reply is read so stdin and stdout stay in step.
                x.StandardOutput.ReadLine();
                // Timed from the press, so 2600 ms is past the 2500 ms event.
                var playing = Stopwatch.StartNew();
                p.Call("ConfigTwo_MouseDown", two, click);
                p.WaitUntil(() => p.Ui(() => tip.Visible), "lbTip");
                p.Ui(() => Assert.Equal(new object[] { one, "G键正在执行中，请稍后！" }, new object[] { p.Main.picEx, tip.Text }));
                p.WaitUntil(() => p.Ui(() => !tip.Visible) && playing.ElapsedMilliseconds > 2600, "the macro's end");
                // Both slots use ConfigTwo's handler. Switching back to ConfigOne leaves the
                // selection as later tests expect.
                foreach (PictureBoxEx slot in new[] { two, one })
                {
                    p.Call("ConfigTwo_MouseDown", slot, click);
                    p.WaitUntil(() => p.Ui(() => p.Main.picEx == slot && one.Enabled), "the switch");
                }
            });
        }
    }
}
