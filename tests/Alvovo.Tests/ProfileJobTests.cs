using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ControlExs;
using Xunit;

namespace Alvovo.Tests
{
    // Jobs on profiles through LannerioStart as Main starts it (ProgramFixture).
    [Collection("Program")]
    public class ProfileJobTests
    {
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
            Assert.Equal(p.KeyboardState().table.Select(k => k.mode + " " + k.g + " " + k.type), doc.SelectNodes("//GCmd/*").Cast<XmlElement>()
                .Select(x => x.GetAttribute("mode") + " " + x.GetAttribute("gNumber") + " " + x.GetAttribute("cmdType")));
            var library = doc.SelectNodes("//CmdDatabase/*").Cast<XmlElement>().Select(x => x.GetAttribute("cmdName")).ToList();
            Assert.NotEmpty(library);
            p.Ui(() =>
            {
                Assert.Same(p.Main.picEx, ProgramFixture.Field<PictureBoxEx>(p.Main, "ConfigOne"));
                Assert.Equal(library, ProgramFixture.Field<Control>(p.Main, "plCommand").Controls.Cast<Control>().Select(c => c.Text));
                Assert.Contains(p.Main.liCmdWholeEntity, e => e.gNumber == 2 && e.cmdType == 4 && e.CmdContent[0].KeyValue == 3);
                Assert.True(p.Main.Visible && ProgramFixture.Field<Control>(p.Main, "btnAlvovoMySet").Visible);
            });
        }

        [Fact]
        public void CreateProfileWritesItsFileAndFillsASlot()
        {
            string app = Path.Combine(p.AppData, "game.exe");
            File.WriteAllText(app, "");
            var started = p.Start("btnCreatConfig_Click");
            var dialog = p.WaitForm<AlvovoConfig>();
            p.SetText(dialog, "txtCmdName", "game");
            p.SetText(dialog, "txtPath", app);
            p.Click(dialog, "btnSure");
            p.Finish(started);
            var root = new XmlDocument();
            root.Load(Path.Combine(p.DataFolder, "game.xml"));
            Assert.Equal(new[] { "game", app, "0" }, new[] { "RelatedApp", "RelatedAppPath", "IsLockApp" }.Select(a => root.DocumentElement.GetAttribute(a)));
            p.Ui(() =>
            {
                var slot = ProgramFixture.Field<PictureBoxEx>(p.Main, "ConfigTwo");
                Assert.Equal(new object[] { "game", "game" }, new object[] { slot.Tag, slot.ToolTipText });
                Assert.NotNull(slot.NormalImage);
            });
        }
    }
}
