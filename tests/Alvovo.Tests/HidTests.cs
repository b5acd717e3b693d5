using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using GenericHid;
using HIDClass.Entity;
using Xunit;

namespace Alvovo.Tests
{
    // HIDCommonClass against the keyboard stand-in (stubs/Keyboard), one stand-in process per test.
    public class HidTests
    {
        /// <summary>
        /// Runs stubs/Keyboard/keyboard.py as a child process and talks to it one line per request.
        /// Its memory file is the socket path plus ".json", so a later Keyboard on the same socket
        /// starts from what an earlier one stored.
        /// </summary>
        sealed class Keyboard : IDisposable
        {
            readonly Process process;
            readonly string memory;
            public bool Forget = true;

            public Keyboard(string model, string socket)
            {
                string dir = Path.GetDirectoryName(typeof(HidTests).Assembly.Location);
                // Walks up from the test assembly's folder until the script is found. TrimEnd('/')
                // makes each step drop a whole folder even when the path ends in a slash.
                while (!File.Exists(Path.Combine(dir, "stubs/Keyboard/keyboard.py")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                // This is set on this process rather than only on info. The child inherits it, and
                // code running in this process reads the same socket path.
                Environment.SetEnvironmentVariable("ALVOVO_KEYBOARD", socket);
                memory = socket + ".json";
                var info = new ProcessStartInfo("python3", Path.Combine(dir, "stubs/Keyboard/keyboard.py"))
                {
                    UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
                };
                info.EnvironmentVariables["ALVOVO_KEYBOARD_MODEL"] = model;
                process = Process.Start(info);
                // Standard error is drained in the background and thrown away, so output on that
                // pipe cannot stall the child.
                process.ErrorDataReceived += (s, e) => { };
                process.BeginErrorReadLine();
                // Blocks until the child's first output line, so a test starts only after the
                // child has answered once.
                process.StandardOutput.ReadLine();
            }

            /// <summary>
            /// Each request must get exactly one reply line; otherwise every later reply is read
            /// for the wrong request.
            /// </summary>
            public string Command(string line)
            {
                process.StandardInput.WriteLine(line);
                return process.StandardOutput.ReadLine();
            }

            public void Dispose()
            {
                process.StandardInput.WriteLine("quit");
                // Waits up to 5 s for the exit; nothing kills the child after that.
                process.WaitForExit(5000);
                // With Forget false the memory file survives for the next session on the same
                // socket.
                if (Forget)
                    File.Delete(memory);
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
                // Handlers are attached and the window handle is set before ExitfindMyDevice, so
                // reports raised during that call are not lost.
                Hid.HaveReceiveDateEvent += e => Reports.Add(e);
                // The packet is queued before the table request goes out, so Raw keeps every
                // packet in arrival order.
                Hid.HaveReceiveDateEventByte += d => { Raw.Add(d); Hid.SetDataOutLink(new byte[] { 6, 4, 1, 0, 0, 0, 0, 0 }); };
                Hid.frmMainHandle = window;
                Hid.ExitfindMyDevice();
            }

            public CmdContentEntity Next()
            {
                CmdContentEntity e;
                // A missing report fails the test after 5 s instead of hanging it.
                Assert.True(Reports.TryTake(out e, 5000), "no report");
                return e;
            }
        }

        static string NewSocket()
        {
            // Eight hex digits of a new GUID keep each test's socket and memory file apart.
            return Path.Combine(Path.GetTempPath(), "alvovo-kb-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".sock");
        }

        /// <summary>
        /// Events come as (key, status, time) triples, numbered from 1. For example, 65,1,120,
        /// 65,0,300 gives events 1 and 2. A count that is not a multiple of 3 throws.
        /// </summary>
        static CmdWholeEntity Macro(int mode, int g, params int[] events)
        {
            var list = new List<CmdContentEntity>();
            for (int i = 0; i < events.Length; i += 3)
                list.Add(new CmdContentEntity { KeyValue = events[i], EventStatus = events[i + 1], EventTime = events[i + 2], EventNumber = i / 3 + 1 });
            return new CmdWholeEntity { mode = mode, gNumber = g, cmdType = 1, cmdName = "m", CmdContent = list };
        }

        static void Send(HIDCommonClass hid, CmdWholeEntity e)
        {
            // These four models take the 64-byte send; all others take the plain one.
            if (hid.folderName == "FL8000S" || hid.folderName == "FL8000" || hid.folderName == "FL8000U" || hid.folderName == "FL8000X")
                hid.SendDataToDevice64(e);
            else
                hid.SendDataToDevice(e);
        }

        static void AssertStatus(CmdContentEntity e, int detail, int gnumber)
        {
            // All five fields are compared as one array, so a failure shows every value at once.
            Assert.Equal(new[] { 3, detail, 0, gnumber, 0 }, new[] { e.CmdID, e.CmdDetail, e.Mode, e.Gnumber, e.KeyValue });
        }

        [Theory]
        [InlineData("FL8000S", 3, 1)]
        [InlineData("KC350_B", 6, 2)]
        public void ClearUploadThenSyncReturnsWhatWasStored(string model, int type, int mode)
        {
            string socket = NewSocket();
            // Forget is false so the second session reads what this one stored.
            using (var kb = new Keyboard(model, socket) { Forget = false })
            {
                var dev = new Device(IntPtr.Zero);
                Assert.Equal(new object[] { true, type, model }, new object[] { dev.Hid.isDeviceDetected, dev.Hid.keyboardType, dev.Hid.folderName });
                // After each connection the first report has CmdID 4, and tests wait for it before
                // sending.
                Assert.Equal(4, dev.Next().CmdID);
                dev.Hid.SetDataOut(dev.Hid.keyboardType == 6 ? new byte[] { 6, 0xD, 9, 1, 2, 3, 0, 0 } : new byte[] { 6, 0xE, 0xA, 0, 0, 0, 0, 0 });
                AssertStatus(dev.Next(), 10, 0);
                // The 60000 ms time checks that a large event time survives storing and syncing
                // back.
                Send(dev.Hid, Macro(mode, 1, 65, 1, 120, 65, 0, 300, 108, 1, 60000));
                Send(dev.Hid, new CmdWholeEntity { mode = mode, gNumber = 2, cmdType = 4, cmdName = "vol", CmdContent = new List<CmdContentEntity> { new CmdContentEntity { KeyValue = 3 } } });
                AssertStatus(dev.Next(), 0, 1);
                // One status per command; the G2 command still reports Gnumber 1.
                AssertStatus(dev.Next(), 0, 1);
                CmdContentEntity extra;
                // No third report may arrive within 300 ms.
                Assert.False(dev.Reports.TryTake(out extra, 300));
            }
            using (var kb = new Keyboard(model, socket))
            {
                var dev = new Device(IntPtr.Zero);
                Assert.Equal(4, dev.Next().CmdID);
                // Take has no timeout, so a missing packet hangs here rather than failing.
                Assert.Equal(new byte[] { 6, 1, 0, 0, 0, 0, 0, 0 }, dev.Raw.Take());
                Assert.True(dev.Hid._isSyncEnd);
                Assert.Empty(dev.Reports);
                var table = dev.Hid.liGCmdWholeEntity;
                Assert.Equal(new[] { mode + "/1/1", mode + "/2/4" }, table.Select(e => e.mode + "/" + e.gNumber + "/" + e.cmdType));
                Assert.Equal(new[] { "65 1 120 1 1", "65 0 300 2 1", "108 1 60000 3 1" },
                    table[0].CmdContent.Select(c => c.KeyValue + " " + c.EventStatus + " " + c.EventTime + " " + c.EventNumber + " " + c.batch));
                Assert.Equal(3, table[1].CmdContent.Single().KeyValue);
                // Three macro events plus the one content of G2's command.
                Assert.Equal(4, dev.Hid.licmdContent.Count);
            }
        }
            [Fact]
        public void Fl8000xSwitchRequestIsAllowedOnlyWhileNoMacroPlays()
        {
            using (var kb = new Keyboard("FL8000X", NewSocket()))
            {
                var dev = new Device(IntPtr.Zero);
                Assert.Equal(4, dev.Next().CmdID);
                // The 3000 ms event keeps the macro playing long enough for the second request.
                dev.Hid.SendDataToDevice64(Macro(1, 1, 65, 1, 3000, 65, 0, 0));
                AssertStatus(dev.Next(), 0, 1);
                byte[] ask = { 6, 0xE, 9, 0, 0, 0, 0, 0 };
                dev.Hid.SetDataOut(ask);
                AssertStatus(dev.Next(), 9, 1);
                kb.Command("press 1");
                dev.Hid.SetDataOut(ask);
                // The same request answers Gnumber 1 before G1 is pressed and 0 while its macro
                // plays.
                AssertStatus(dev.Next(), 9, 0);
            }
        }

        [Fact]
        public void KeysRecordedPressedAndDeletedOnTheKeyboardArriveAsReports()
        {
            using (var kb = new Keyboard("KC350_B", NewSocket()))
            {
                var dev = new Device(IntPtr.Zero);
                Assert.Equal(4, dev.Next().CmdID);
                dev.Hid.SendDataToDevice(new CmdWholeEntity { mode = 3, gNumber = 4, cmdType = 2, CmdContent = new List<CmdContentEntity> { new CmdContentEntity { Content = "hi" } } });
                AssertStatus(dev.Next(), 0, 1);
                kb.Command("mode 3");
                kb.Command("press 4");
                var text = dev.Next();
                Assert.Equal(new[] { 3, 2, 3, 4, 0 }, new[] { text.CmdID, text.CmdDetail, text.Mode, text.Gnumber, text.KeyValue });
                // 21 events, keys 65 to 85, status alternating 0 and 1, time equal to the index.
                kb.Command("record 5 " + string.Join(" ", Enumerable.Range(0, 21).Select(i => (65 + i) + ":" + (i % 2) + ":" + i)));
                var recorded = Enumerable.Range(0, 21).Select(i => dev.Next()).ToList();
                Assert.All(recorded, e => Assert.Equal("1 3 5", e.CmdDetail + " " + e.Mode + " " + e.Gnumber));
                Assert.Equal("65 0 0 1 1 2", string.Join(" ", new[] { recorded[0].KeyValue, recorded[0].EventStatus, recorded[0].EventTime, recorded[0].EventNumber, recorded[0].batch, recorded[0].StatusFlag }));
                // The 21st event opens batch 2 and is numbered 1 again.
                Assert.Equal("85 0 20 1 2 0", string.Join(" ", new[] { recorded[20].KeyValue, recorded[20].EventStatus, recorded[20].EventTime, recorded[20].EventNumber, recorded[20].batch, recorded[20].StatusFlag }));
                kb.Command("delete 5");
                var deleted = dev.Next();
                Assert.Equal(new[] { 3, 5, 0xFF }, new[] { deleted.Mode, deleted.Gnumber, deleted.KeyValue });
                Assert.NotEqual(1, deleted.CmdDetail);
            }
        }

        // The main window: WM_DEVICECHANGE goes to OnDeviceChange, as LannerioStart.WndProc does.
        sealed class MainWindow : Form
        {
            public Device Dev;
            public readonly List<string> Seen = new List<string>();

            protected override void WndProc(ref Message m)
            {
                // 537 is WM_DEVICECHANGE.
                if (m.Msg == 537)
                {
                    Dev.Hid.OnDeviceChange(m);
                    // Logs wParam in hex with presence as it is after handling. 8004 and 8000 are
                    // the removal-complete and arrival codes.
                    Seen.Add(m.WParam.ToInt32().ToString("X") + " " + Dev.Hid.isDeviceDetected);
                }
                base.WndProc(ref m);
            }
        }

        // Kept open: the notification thread may still post to it when the keyboard stand-in exits.
        static MainWindow window;

        [Fact]
        public void UnplugAndPlugReachTheMainWindowAndPresenceFollows()
        {
            using (var kb = new Keyboard("FL8000U", NewSocket()))
            {
                window = new MainWindow();
                // Reading Handle creates the window handle before HIDCommonClass gets it.
                window.Dev = new Device(window.Handle);
                Assert.Equal(4, window.Dev.Next().CmdID);
                // The socket watcher polls every 50 ms and may have been started by an earlier window.
                Pump(() => false, 200);
                window.Seen.Clear();
                kb.Command("unplug");
                // Messages reach WndProc only while this thread pumps. Pump returns quietly on
                // timeout, so the assert below reports it.
                Pump(() => window.Seen.Count == 1);
                kb.Command("plug");
                Pump(() => window.Seen.Count == 2);
                Assert.Equal(new[] { "8004 False", "8000 True" }, window.Seen);
                Assert.Equal(4, window.Dev.Hid.keyboardType);
                Assert.Equal(4, window.Dev.Next().CmdID);
                // One raw packet per connection.
                Assert.Equal(2, window.Dev.Raw.Count);
            }
        }

        // FileToData keeps recorded keys in files: a record list it wrote comes back, and data of
        // any other type is refused.
        [Fact]
        public void RecordDataReadsBackRecordsAndRefusesOtherTypes()
        {
            Type files = typeof(HIDCommonClass).Assembly.GetType("GenericHid.FileToData");
            Func<string, object, object> call = (name, arg) => files.GetMethod(name).Invoke(null, new[] { arg });
            var keys = new List<KeyRecord> { new KeyRecord { vCode = 65, downUp = true, sleeptime = 20, vKName = "A" } };
            // FileToData is reached by reflection, so its exceptions arrive wrapped in
            // TargetInvocationException.
            var back = (List<KeyRecord>)call("BytesToObject", call("ObjectToBytes", keys));
            Assert.Equal("65 True 20 A", string.Join(" ", back.Select(k => k.vCode + " " + k.downUp + " " + k.sleeptime + " " + k.vKName)));
            // Version serializes, but reading it back as record data is refused.
            var refused = Assert.Throws<TargetInvocationException>(() => call("BytesToObject", call("ObjectToBytes", new Version(1, 2))));
            Assert.IsType<SerializationException>(refused.InnerException);
        }

        /// <summary>
        /// Runs the message loop on the calling thread until done or the timeout. A timeout does
        /// not fail, so callers assert afterwards.
        /// </summary>
        static void Pump(Func<bool> done, int timeout = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < timeout)
                Application.DoEvents();
        }
    }
}
