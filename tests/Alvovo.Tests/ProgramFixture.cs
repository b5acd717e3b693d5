using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HIDClass.Entity;
using Xunit;

namespace Alvovo.Tests
{
    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture> { }

    // The keyboard stand-in's state file (stubs/Keyboard/keyboard.py).
    [DataContract]
    public class KeyboardMemory
    {
        [DataContract]
        public class Key
        {
            [DataMember] public int mode, g, type, key;
            [DataMember] public int[][] events;
        }
        [DataMember] public Key[] table;
        [DataMember] public int colour, brightness;
    }

    // The program as Main starts it, in this process on its own UI thread, with the keyboard
    // stand-in as FL8000S on its own socket and %APPDATA% (XDG_CONFIG_HOME) in a fresh folder.
    // Never close Main: its FormClosed and btn_close_Click kill the process.
    public sealed class ProgramFixture : IDisposable
    {
        public const int Timeout = 10000;
        public readonly string AppData = Path.Combine(Path.GetTempPath(), "alvovo-jobs-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        public readonly string Socket, StateFile, Model = "FL8000S";
        public LannerioStart Main;
        // Exceptions that reached Application.ThreadException on the UI thread.
        public readonly List<Exception> Errors = new List<Exception>();
        readonly Process keyboard;
        readonly Thread ui;
        readonly string oldConfig, oldSocket;

        // Profiles of the model: <AppData>/FL8000Driver/DataBase/FL8000S/
        public string DataFolder { get { return Path.Combine(AppData, "FL8000Driver/DataBase", Model); } }

        public ProgramFixture()
        {
            Directory.CreateDirectory(AppData);
            Socket = AppData + ".sock";
            StateFile = Socket + ".json";
            oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            oldSocket = Environment.GetEnvironmentVariable("ALVOVO_KEYBOARD");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
            Environment.SetEnvironmentVariable("ALVOVO_KEYBOARD", Socket);
            // The keyboard remembers G1 (a macro: A down, A up) and G2 (media key 3).
            File.WriteAllText(StateFile, "{\"table\": [{\"mode\": 1, \"g\": 1, \"type\": 1, \"key\": 0, \"events\": [[65, 1, 100], [65, 0, 0]]}," +
                " {\"mode\": 1, \"g\": 2, \"type\": 4, \"key\": 3, \"events\": []}], \"colour\": 1, \"brightness\": 3}");
            // As for Alvovo.exe, the base folder ends with a separator (the runner's domain has none).
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The library already holds one command: the shipped data folder plus a media command.
            LannerioStart.CopyDirectory(Path.Combine(bin, "dataBase"), Path.Combine(AppData, "FL8000Driver/DataBase"));
            new CommonClass().InsertCmdData(new CmdWholeEntity { cmdType = 4, cmdName = "静音", CmdContent = new List<CmdContentEntity> { new CmdContentEntity { ID = 6, CmdID = 4, CmdDetail = 4, KeyValue = 2, StatusFlag = 2, Content = "静音" } } }, "dataBase", Model);

            keyboard = StartKeyboard(Model, StateFile);

            // Program.Main on an STA thread; it runs Application.Run(new LannerioStart()).
            ui = new Thread(() =>
            {
                Application.ThreadException += (s, e) => { lock (Errors) Errors.Add(e.Exception); };
                try
                {
                    typeof(LannerioStart).Assembly.GetType("Alvovo.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                }
                catch (Exception e)
                {
                    lock (Errors) Errors.Add(e);
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            WaitUntil(() => (Main = Application.OpenForms.OfType<LannerioStart>().FirstOrDefault()) != null && Main.IsHandleCreated, "the main window");
            WaitSync();
            // A person opens the window from the tray icon.
            Call("ToolStripMenuItemMax_Click");
        }

        // Starts a keyboard stand-in of the model on Socket, plugged in, with its memory in state.
        public Process StartKeyboard(string model, string state)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/Keyboard/keyboard.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            var info = new ProcessStartInfo("python3", Path.Combine(dir, "stubs/Keyboard/keyboard.py"))
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
            };
            info.EnvironmentVariables["ALVOVO_KEYBOARD"] = Socket;
            info.EnvironmentVariables["ALVOVO_KEYBOARD_MODEL"] = model;
            info.EnvironmentVariables["ALVOVO_KEYBOARD_STATE"] = state;
            Process process = Process.Start(info);
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            process.StandardOutput.ReadLine();
            return process;
        }

        // Unplugs the keyboard and plugs in one of model instead, its memory in state; prepare
        // first fills the model's profile folder, which is put back afterwards. action gets the
        // keyboard once it is synced; then the fixture's keyboard is plugged in again and synced.
        public void WithKeyboard(string model, string state, Action<string> prepare, Action<Process> action)
        {
            string folder = Path.Combine(AppData, "FL8000Driver/DataBase", model), saved = folder + ".saved";
            LannerioStart.CopyDirectory(folder, saved);
            Process other = null;
            Keyboard("unplug");
            try
            {
                prepare(folder);
                WaitUntil(() => Ui(() => !Main.hid.isDeviceDetected), "the unplug");
                other = StartKeyboard(model, state);
                WaitUntil(() => Ui(() => Main.hid.isDeviceDetected && Main.hid.folderName == model), model);
                WaitSync();
                action(other);
            }
            finally
            {
                if (other != null)
                {
                    other.StandardInput.WriteLine("quit");
                    other.WaitForExit(5000);
                }
                WaitUntil(() => Ui(() => !Main.hid.isDeviceDetected), "the unplug");
                Directory.Delete(folder, true);
                Directory.Move(saved, folder);
                File.Delete(state);
                Keyboard("plug");
                WaitUntil(() => Ui(() => Main.hid.isDeviceDetected && Main.hid.folderName == Model), Model);
                WaitSync();
            }
        }

        // Waits until the sync with the keyboard has ended and DoAfterSyncEnd has run.
        public void WaitSync()
        {
            WaitUntil(() => Ui(() => !Field<bool>(Main, "haveReceive") && Main.hid._isSyncEnd), "the sync");
            Ui(() => { });
            Ui(() => { });
        }

        // Runs an action on the UI thread and waits for it.
        public void Ui(Action action)
        {
            Finish(Main.BeginInvoke(action));
        }

        public T Ui<T>(Func<T> func)
        {
            T result = default(T);
            Ui(() => { result = func(); });
            return result;
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        // Calls a handler of target (default Main) on the UI thread without waiting for it, as a
        // click on its control would; the sender defaults to the control of the handler's name.
        public IAsyncResult Start(string handler, object sender = null, EventArgs e = null, object target = null)
        {
            target = target ?? Main;
            MethodInfo method = target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (sender == null && target is Control)
                sender = Ui(() => ((Control)target).Controls.Find(handler.Substring(0, handler.LastIndexOf('_')), true).FirstOrDefault());
            return Main.BeginInvoke((MethodInvoker)delegate { method.Invoke(target, new object[] { sender, e ?? EventArgs.Empty }); });
        }

        // Waits for a handler started with Start to return; fails on exceptions it threw or that
        // reached Application.ThreadException since the last call.
        public void Finish(IAsyncResult started)
        {
            WaitUntil(() => started.IsCompleted, "the UI thread");
            Main.EndInvoke(started);
            lock (Errors)
            {
                var seen = Errors.ToArray();
                Errors.Clear();
                Assert.Empty(seen);
            }
        }

        // Calls a handler and waits for it.
        public void Call(string handler, object sender = null, EventArgs e = null, object target = null)
        {
            Finish(Start(handler, sender, e, target));
        }

        public T WaitForm<T>() where T : Form
        {
            T form = null;
            WaitUntil(() => (form = Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible))) != null, typeof(T).Name);
            return form;
        }

        public T Find<T>(Control root, string name) where T : Control
        {
            return (T)Ui(() => root.Controls.Find(name, true).Single());
        }

        public void SetText(Control root, string name, string text)
        {
            Control c = Find<Control>(root, name);
            Ui(() => c.Text = text);
        }

        // Clicks a button of a form: IButtonControl.PerformClick, else the control's OnClick.
        public void Click(Control root, string name)
        {
            Control c = Find<Control>(root, name);
            Ui(() =>
            {
                if (c is IButtonControl)
                    ((IButtonControl)c).PerformClick();
                else
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
            });
        }

        // A person at the keyboard: press N, record N VK:D:MS..., delete N, unplug, plug, show.
        public string Keyboard(string line)
        {
            lock (keyboard)
            {
                keyboard.StandardInput.WriteLine(line);
                return keyboard.StandardOutput.ReadLine();
            }
        }

        public KeyboardMemory KeyboardState()
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(File.ReadAllText(StateFile))))
                return (KeyboardMemory)new DataContractJsonSerializer(typeof(KeyboardMemory)).ReadObject(stream);
        }

        public void WaitUntil(Func<bool> done, string what, int timeout = Timeout)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > timeout)
                    lock (Errors)
                        Assert.True(false, "timed out waiting for " + what + "\n" + string.Join("\n", Errors.Take(3)));
                Thread.Sleep(20);
            }
        }

        static void KeepFromFinalizer(Control control)
        {
            GC.SuppressFinalize(control);
            var components = control.GetType().GetField("components", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(control) as System.ComponentModel.IContainer;
            if (components != null)
                foreach (System.ComponentModel.IComponent component in components.Components)
                    GC.SuppressFinalize(component);
            foreach (Control child in control.Controls)
                KeepFromFinalizer(child);
            if (control is Form)
                foreach (Form owned in ((Form)control).OwnedForms)
                    KeepFromFinalizer(owned);
        }

        public void Dispose()
        {
            // Hidden to the tray, the app watcher stopped, then the UI thread's message loop ends
            // (a quit message, which closes no form), so the window never answers another
            // keyboard's arrival in later tests.
            MethodInfo quit = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostQuitMessage", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            Main.BeginInvoke((MethodInvoker)delegate
            {
                typeof(LannerioStart).GetField("endThread", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Main, true);
                typeof(LannerioStart).GetMethod("btn_Minclose_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Main, new object[] { null, EventArgs.Empty });
                // The forms stay undisposed: their finalizers would run at the app domain's
                // unload, where Mono's Form.Dispose(false) throws and the unload times out.
                foreach (Form form in Application.OpenForms)
                    KeepFromFinalizer(form);
                KeepFromFinalizer(Main);
                quit.Invoke(null, new object[] { 0 });
            });
            ui.Join(Timeout);
            keyboard.StandardInput.WriteLine("quit");
            keyboard.WaitForExit(5000);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
            Environment.SetEnvironmentVariable("ALVOVO_KEYBOARD", oldSocket);
            File.Delete(StateFile);
            Directory.Delete(AppData, true);
        }
    }
}
