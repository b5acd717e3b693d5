using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GenericHid;
using HIDClass.Entity;
using Xunit;

namespace Alvovo.Tests
{
    // HIDCommonClass against the keyboard stand-in (stubs/Keyboard), one stand-in process per test.
    public class HidTests
    {
        sealed class Keyboard : IDisposable
        {
            readonly Process process;

            public Keyboard(string model, string socket)
            {
                string dir = Path.GetDirectoryName(typeof(HidTests).Assembly.Location);
                while (!File.Exists(Path.Combine(dir, "stubs/Keyboard/keyboard.py")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                Environment.SetEnvironmentVariable("ALVOVO_KEYBOARD", socket);
                var info = new ProcessStartInfo("python3", Path.Combine(dir, "stubs/Keyboard/keyboard.py"))
                {
                    UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
                };
                info.EnvironmentVariables["ALVOVO_KEYBOARD_MODEL"] = model;
                process = Process.Start(info);
                process.ErrorDataReceived += (s, e) => { };
                process.BeginErrorReadLine();
                process.StandardOutput.ReadLine();
            }

            public string Command(string line)
            {
                process.StandardInput.WriteLine(line);
                return process.StandardOutput.ReadLine();
            }

            public void Dispose()
            {
                process.StandardInput.WriteLine("quit");
                process.WaitForExit(5000);
            }
        }

        sealed class Device
        {
            public readonly HIDCommonClass Hid = new HIDCommonClass();
            public readonly BlockingCollection<CmdContentEntity> Reports = new BlockingCollection<CmdContentEntity>();
            public readonly BlockingCollection<byte[]> Raw = new BlockingCollection<byte[]>();

            // The main window's handlers: a raw packet asks for the G-key table.
            public Device(IntPtr window)
            {
                Hid.HaveReceiveDateEvent += e => Reports.Add(e);
                Hid.HaveReceiveDateEventByte += d => { Raw.Add(d); Hid.SetDataOutLink(new byte[] { 6, 4, 1, 0, 0, 0, 0, 0 }); };
                Hid.frmMainHandle = window;
                Hid.ExitfindMyDevice();
            }

            public CmdContentEntity Next()
            {
                CmdContentEntity e;
                Assert.True(Reports.TryTake(out e, 5000), "no report");
                return e;
            }
        }

        static string NewSocket()
        {
            return Path.Combine(Path.GetTempPath(), "alvovo-kb-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".sock");
        }

        static CmdWholeEntity Macro(int mode, int g, params int[] events)
        {
            var list = new List<CmdContentEntity>();
            for (int i = 0; i < events.Length; i += 3)
                list.Add(new CmdContentEntity { KeyValue = events[i], EventStatus = events[i + 1], EventTime = events[i + 2], EventNumber = i / 3 + 1 });
            return new CmdWholeEntity { mode = mode, gNumber = g, cmdType = 1, cmdName = "m", CmdContent = list };
        }

        static void Send(HIDCommonClass hid, CmdWholeEntity e)
        {
            if (hid.folderName == "FL8000S" || hid.folderName == "FL8000" || hid.folderName == "FL8000U" || hid.folderName == "FL8000X")
                hid.SendDataToDevice64(e);
            else
                hid.SendDataToDevice(e);
        }

        static void AssertStatus(CmdContentEntity e, int detail, int gnumber)
        {
            Assert.Equal(new[] { 3, detail, 0, gnumber, 0 }, new[] { e.CmdID, e.CmdDetail, e.Mode, e.Gnumber, e.KeyValue });
        }

        [Theory]
        [InlineData("FL8000S", 3, 1)]
        [InlineData("KC350_B", 6, 2)]
        public void ClearUploadThenSyncReturnsWhatWasStored(string model, int type, int mode)
        {
            string socket = NewSocket();
            using (var kb = new Keyboard(model, socket))
            {
                var dev = new Device(IntPtr.Zero);
                Assert.Equal(new object[] { true, type, model }, new object[] { dev.Hid.isDeviceDetected, dev.Hid.keyboardType, dev.Hid.folderName });
                Assert.Equal(4, dev.Next().CmdID);
                dev.Hid.SetDataOut(dev.Hid.keyboardType == 6 ? new byte[] { 6, 0xD, 9, 1, 2, 3, 0, 0 } : new byte[] { 6, 0xE, 0xA, 0, 0, 0, 0, 0 });
                AssertStatus(dev.Next(), 10, 0);
                Send(dev.Hid, Macro(mode, 1, 65, 1, 120, 65, 0, 300, 108, 1, 60000));
                Send(dev.Hid, new CmdWholeEntity { mode = mode, gNumber = 2, cmdType = 4, cmdName = "vol", CmdContent = new List<CmdContentEntity> { new CmdContentEntity { KeyValue = 3 } } });
                AssertStatus(dev.Next(), 0, 1);
                AssertStatus(dev.Next(), 0, 1);
            }
            using (var kb = new Keyboard(model, socket))
            {
                var dev = new Device(IntPtr.Zero);
                Assert.Equal(4, dev.Next().CmdID);
                Assert.Equal(new byte[] { 6, 1, 0, 0, 0, 0, 0, 0 }, dev.Raw.Take());
                Assert.True(dev.Hid._isSyncEnd);
                Assert.Equal(0, dev.Reports.Count);
                var table = dev.Hid.liGCmdWholeEntity;
                Assert.Equal(new[] { mode + "/1/1", mode + "/2/4" }, table.Select(e => e.mode + "/" + e.gNumber + "/" + e.cmdType));
                Assert.Equal(new[] { "65 1 120 1 1", "65 0 300 2 1", "108 1 60000 3 1" },
                    table[0].CmdContent.Select(c => c.KeyValue + " " + c.EventStatus + " " + c.EventTime + " " + c.EventNumber + " " + c.batch));
                Assert.Equal(3, table[1].CmdContent.Single().KeyValue);
                Assert.Equal(4, dev.Hid.licmdContent.Count);
            }
        }
    }
}
