using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Alvovo.Tests
{
    // Jobs that end or restart the program: Alvovo.exe runs as a child process on an X display of
    // its own (a window titled FL8000 in the test process would answer its FindWindow), with its
    // own settings folder and keyboard stand-in, watched by xev; optionally a tray (trayer).
    public class ProcessJobTests
    {
        sealed class Desktop : IDisposable
        {
            readonly List<Process> started = new List<Process>();
            readonly string dir = Path.Combine(Path.GetTempPath(), "alvovo-proc-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            readonly string bin = Path.GetDirectoryName(typeof(ProcessJobTests).Assembly.Location);
            readonly System.Text.StringBuilder events = new System.Text.StringBuilder();
            public readonly string Display;

            public Desktop(bool tray)
            {
                Directory.CreateDirectory(dir);
                try
                {
                    Process x = Start("Xvfb", "-displayfd 1 -nolisten tcp -screen 0 1280x1024x24", false);
                    Display = ":" + x.StandardOutput.ReadLine();
                    Process xev = Start("xev", "-root -event substructure", false);
                    xev.OutputDataReceived += (s, e) => { lock (events) events.AppendLine(e.Data); };
                    xev.BeginOutputReadLine();
                    if (tray)
                    {
                        Start("trayer", "");
                        Assert.True(Until(() => X("search --name ^panel$") != ""), "no tray");
                    }
                    string root = bin;
                    while (!File.Exists(Path.Combine(root, "stubs/Keyboard/keyboard.py")))
                        root = Path.GetDirectoryName(root.TrimEnd('/'));
                    Start("python3", Path.Combine(root, "stubs/Keyboard/keyboard.py"), false, true).StandardOutput.ReadLine();
                }
                catch
                {
                    Dispose();
                    throw;
                }
            }

            Process Start(string file, string args, bool drain = true, bool input = false)
            {
                var info = new ProcessStartInfo(file, args)
                {
                    UseShellExecute = false, RedirectStandardInput = input, RedirectStandardOutput = true, RedirectStandardError = true
                };
                info.EnvironmentVariables["DISPLAY"] = Display ?? "";
                info.EnvironmentVariables["XDG_CONFIG_HOME"] = dir;
                info.EnvironmentVariables["ALVOVO_KEYBOARD"] = Path.Combine(dir, "kb.sock");
                info.EnvironmentVariables["ALVOVO_KEYBOARD_MODEL"] = "FL8000S";
                info.EnvironmentVariables["MONO_IOMAP"] = "all";
                Process p = Process.Start(info);
                started.Add(p);
                p.ErrorDataReceived += (s, e) => { };
                p.BeginErrorReadLine();
                if (drain)
                {
                    p.OutputDataReceived += (s, e) => { };
                    p.BeginOutputReadLine();
                }
                return p;
            }

            public Process Alvovo()
            {
                return Start("mono", Path.Combine(bin, "Alvovo.exe"));
            }

            // Starts the program and waits until its Shown has hidden the main window again.
            public Process Run()
            {
                Process p = Alvovo();
                string id = "";
                Assert.True(Until(() => (id = X("search --name ^FL8000$")) != "" && Unmapped(long.Parse(id))), "not started");
                return p;
            }

            bool Unmapped(long window)
            {
                lock (events)
                    return events.ToString().Contains(string.Format("window 0x{0:x}, from_configure", window));
            }

            public string X(string args)
            {
                var info = new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                info.EnvironmentVariables["DISPLAY"] = Display;
                using (Process p = Process.Start(info))
                {
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    return output.Trim();
                }
            }

            // The main window is mapped (not hidden, not iconic).
            public bool Visible()
            {
                return X("search --onlyvisible --name ^FL8000$") != "";
            }

            // A person right-clicks the tray icon (trayer puts it at the left end of the bottom
            // edge) and clicks item 0 restore, 1 minimise or 2 exit of the menu that opens (a
            // top-level window 70 px high: three 22 px items).
            public bool Menu(int item, Func<bool> done)
            {
                for (int i = 0; i < 5; i++)
                {
                    X("mousemove 12 1011 click 3");
                    string[] menu = null;
                    if (!Until(() => (menu = X("search --onlyvisible --maxdepth 1 --name \"\" getwindowgeometry --shell %@")
                        .Split(new[] { "WINDOW=" }, StringSplitOptions.None).Select(w => w.Split('\n', '=')).FirstOrDefault(w => w.Length > 8 && w[8] == "70")) != null, 3000))
                        continue;
                    X("mousemove " + (int.Parse(menu[2]) + 50) + " " + (int.Parse(menu[4]) + 13 + 22 * item) + " click 1");
                    if (Until(done, 5000))
                        return true;
                }
                return false;
            }

            public void Dispose()
            {
                for (int i = started.Count - 1; i >= 0; i--)
                {
                    if (!started[i].HasExited)
                        Process.Start("kill", started[i].Id.ToString()).WaitForExit();
                    if (!started[i].WaitForExit(5000))
                        started[i].Kill();
                }
                Directory.Delete(dir, true);
            }
        }

        static bool Until(Func<bool> condition, int ms = 20000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                    return false;
                Thread.Sleep(100);
            }
            return true;
        }

        // J25: started again, the program finds the running one (FindWindow "FL8000"), sends it
        // message 1125 with LParam 101 and ends; the running one shows its window.
        [Fact]
        public void SecondStartShowsTheRunningWindowAndEnds()
        {
            using (var desktop = new Desktop(false))
            {
                Process first = desktop.Run();
                Assert.False(desktop.Visible());
                Assert.True(desktop.Alvovo().WaitForExit(15000), "the second start did not end");
                Assert.True(Until(desktop.Visible), "not shown");
                Assert.False(first.HasExited);
            }
        }

        // J25: the tray menu restores the window, minimises it and ends the program.
        [Fact]
        public void TrayMenuRestoresMinimisesAndExits()
        {
            using (var desktop = new Desktop(true))
            {
                Process program = desktop.Run();
                Assert.True(desktop.Menu(0, desktop.Visible), "restore");
                Assert.True(desktop.Menu(1, () => !desktop.Visible()), "minimise");
                Assert.True(desktop.Menu(0, desktop.Visible), "restore from minimised");
                Assert.True(desktop.Menu(2, () => program.HasExited), "exit");
            }
        }
    }
}
