using System;
using System.Collections.Generic;
using System.IO;
using HIDClass.Entity;
using Xunit;

namespace Alvovo.Tests
{
    // 数据根目录在 %APPDATA% 下：测试期间把它指向临时目录
    public class CommonClassTests : IDisposable
    {
        /// <summary>
        /// Saved here and put back in Dispose. xUnit builds a new instance for each test, so each
        /// test gets its own home.
        /// </summary>
        readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        readonly string home = Path.Combine(Path.GetTempPath(), "cc" + Guid.NewGuid().ToString("N"));
        readonly string folder;
        readonly CommonClass common = new CommonClass();

        public CommonClassTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            // The profiles live under FL8000Driver/DataBase/<device> in the data root.
            folder = Path.Combine(home, "FL8000Driver", "DataBase", "FL8000");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "P1.xml"),
                "<Root IsLockApp=\"0\" RelatedAppPath=\"a.exe\" RelatedApp=\"a\" RelatedPic=\"\"><CmdDatabase /><GCmd /></Root>");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
            Directory.Delete(home, true);
        }

        static CmdWholeEntity Cmd(int mode, int type, string name, int g, int keyValue)
        {
            return new CmdWholeEntity { mode = mode, cmdType = type, cmdName = name, gNumber = g,
                CmdContent = new List<CmdContentEntity> { new CmdContentEntity { CmdDetail = type, Mode = mode, Gnumber = g,
                    KeyValue = keyValue, Content = "c:\\x y", EventNumber = 1, EventTime = 250, batch = 2 } } };
        }

        List<CmdWholeEntity> Read()
        {
            return common.GetCommandFromXml("P1", true, "FL8000");
        }

        [Fact]
        public void InsertUpdateDelete_AreReadBack()
        {
            // InsertCmdData takes the file name with ".xml", while the other calls take the
            // profile name without it.
            common.InsertCmdData(Cmd(0, 1, "macro", 0, 65), "P1.xml", "FL8000");
            common.InsertCmdData(Cmd(1, 3, "mouse", 2, 1), "P1.xml", "FL8000");
            List<CmdWholeEntity> li = Read();
            Assert.Equal(2, li.Count);
            CmdContentEntity c = li[0].CmdContent[0];
            Assert.Equal(new object[] { "macro", 1, 65, "c:\\x y", 1, 250, 2 },
                new object[] { li[0].cmdName, li[0].cmdType, c.KeyValue, c.Content, c.EventNumber, c.EventTime, c.batch });
            // Read with false, P1 gives no G-key commands (gNumber other than 0).
            Assert.Empty(common.GetCommandFromXml("P1", false, "FL8000").FindAll(e => e.gNumber != 0));

            common.UpdateCmdData(li[0], Cmd(0, 1, "macro2", 0, 66), "P1", "FL8000");
            // 旧命令为空：替换同模式同G键的命令
            common.UpdateCmdData(null, Cmd(1, 4, "media", 2, 3), "P1", "FL8000");
            li = Read();
            Assert.Equal(new[] { "macro2", "media" }, li.ConvertAll(e => e.cmdName));
            Assert.Equal(66, li[0].CmdContent[0].KeyValue);

            // A null command is tolerated: no throw and no change.
            common.DeleteCmdData(null, "P1", "FL8000");
            common.DeleteCmdData(li[1], "P1", "FL8000");
            Assert.Equal(new[] { "macro2" }, Read().ConvertAll(e => e.cmdName));
        }

        [Fact]
        public void DeleteAllGKeyCmdData_KeepsLibrary()
        {
            common.InsertCmdData(Cmd(0, 1, "macro", 0, 65), "P1.xml", "FL8000");
            common.InsertCmdData(Cmd(1, 3, "mouse", 2, 1), "P1.xml", "FL8000");
            common.InsertCmdData(Cmd(2, 3, "mouse", 3, 1), "P1.xml", "FL8000");
            common.DeleteAllGKeyCmdData("P1", "FL8000");
            Assert.Equal(new[] { "macro" }, Read().ConvertAll(e => e.cmdName));
        }

        [Fact]
        public void ClearAddCmdData_FirstReportRestartsLaterOnesAppend()
        {
            common.InsertCmdData(Cmd(1, 3, "mouse", 2, 1), "P1.xml", "FL8000");
            // EventNumber 1 replaces G2's mouse command with a new type 1 command named "G2命令".
            // EventNumber 2 then appends a second step, giving KeyValues 65 and 66.
            common.ClearAddCmdData(new CmdContentEntity { Mode = 1, Gnumber = 2, CmdDetail = 1, EventNumber = 1, KeyValue = 65 }, "P1", "FL8000", 2);
            common.ClearAddCmdData(new CmdContentEntity { Mode = 1, Gnumber = 2, CmdDetail = 1, EventNumber = 2, KeyValue = 66 }, "P1", "FL8000", 2);
            CmdWholeEntity e = Read()[0];
            Assert.Equal(new object[] { "G2命令", 1, 65, 66 },
                new object[] { e.cmdName, e.cmdType, e.CmdContent[0].KeyValue, e.CmdContent[1].KeyValue });
            Assert.Equal(2, e.CmdContent.Count);
        }

        [Fact]
        public void CompareLocalData_AddsDeviceKeyToSendProfile()
        {
            // CompareLocalData works on the profile named second here, P1.
            CommonClass.WriteDefaultConfig("dataBase|P1", "FL8000");
            common.InsertCmdData(Cmd(1, 3, "mouse", 2, 1), "P1.xml", "FL8000");
            CmdWholeEntity device = Cmd(1, 4, null, 5, 3);
            // G2 is already local and keeps its name "mouse". G5 exists only on the device and is
            // added as "G5命令" with key 3.
            common.CompareLocalData(new List<CmdWholeEntity> { Cmd(1, 3, "other", 2, 1), device }, "FL8000");
            List<CmdWholeEntity> li = Read();
            Assert.Equal(new[] { "mouse", "G5命令" }, li.ConvertAll(e => e.cmdName));
            Assert.Equal(3, li[1].CmdContent[0].KeyValue);
        }

        [Fact]
        public void DefaultConfig_DefaultsWithoutFileAndReadsWhatIsWritten()
        {
            // With no default config file, both names are "dataBase".
            Assert.Equal(new[] { "dataBase", "dataBase" }, CommonClass.ReadDefaultConfig("FL8000"));
            CommonClass.WriteDefaultConfig("dataBase|P1", "FL8000");
            Assert.Equal(new[] { "dataBase", "P1" }, CommonClass.ReadDefaultConfig("FL8000"));
        }

        [Fact]
        public void IsUrl_AcceptsAddressesNotPaths()
        {
            Assert.True(CommonClass.IsUrl("https://example.com/a"));
            Assert.True(CommonClass.IsUrl("www.example.com"));
            Assert.False(CommonClass.IsUrl("C:\\Program Files\\a.exe"));
            Assert.False(CommonClass.IsUrl("/usr/bin/a"));
        }

        [Fact]
        public void WriteFile_PageHoldsNamesAndMode()
        {
            string template = Path.Combine(home, "FL8000Driver", "Template");
            Directory.CreateDirectory(template);
            // The templates are copied from the test output folder into the temporary data root.
            foreach (string f in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Template")))
                File.Copy(f, Path.Combine(template, Path.GetFileName(f)));
            List<string> li = new List<string>();
            // Twelve key names and the mode as the thirteenth item. The name "a<b" checks that the
            // page escapes HTML.
            for (int i = 1; i <= 12; i++) li.Add(i == 11 ? "a<b" : "name" + i);
            li.Add("模式2");
            string page = File.ReadAllText(CommonClass.WriteFile(li, 6));
            Assert.Contains("<td>G12</td><td>name12</td>", page);
            Assert.Contains("a&lt;b", page);
            Assert.Contains("模式2", page);
            // No "[G" placeholder may be left in the page.
            Assert.DoesNotContain("[G", page);
        }
    }
}
