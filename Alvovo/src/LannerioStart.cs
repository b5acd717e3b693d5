/*
 * Runs the main window of a HID device configuration tool. hid detects the device and raises
 * report events, and the form shows up to eight profile slots (ConfigOne to ConfigEight) read from
 * XML files in the per-model data folder, plus the mode-0 commands of the active profile as
 * buttons in plCommand. hid_HaveReceiveDateEvent dispatches each report by CmdDetail and CmdID: it
 * can paste text, launch a file or URL, record a G-key command through UpdateHongData, switch
 * profile, or start a resend on a worker thread. A byte report starts the link handshake in
 * SendLinkData, and the device's CmdID 4 reply runs DoAfterSyncEnd, which reloads slots and
 * commands and starts the watcher thread that switches profile when a linked app starts. picEx is
 * the active slot and sendConfig its profile name; most handlers read picEx.Tag as a file name, so
 * picEx must always point at a filled slot.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using CSharpWin;
using ControlExs;
using GenericHid;
using Alvovo.Entity;
using HIDClass.Entity;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Xml;
using Microsoft.Win32;

namespace Alvovo
{
    public partial class LannerioStart : Form
    {
        #region 调用windows函数
        /// <summary>
        /// Region functions from GDI and user32. In this form the outline is applied through the
        /// managed Region property, built from fromGraphicsPath, and not through these imports.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern int CreateRoundRectRgn(int x1, int y1, int x2, int y2, int x3, int y3);//创建一个圆角型范围的区域
        [DllImport("user32.dll")]
        public static extern int SetWindowRgn(IntPtr hwnd, int hRgn, bool bRedraw);//设置窗口在指定区域显示
        /// <summary>
        /// ReleaseCapture and SendMessage are used only by LannerioStart_MouseDown, on a press over
        /// the background of the borderless form.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// CreateParams ORs this into the extended style. Windows then paints the form and all its
        /// child windows double-buffered, bottom to top, which reduces flicker among the many
        /// overlapping picture boxes.
        /// </summary>
        private const int WS_EX_COMPOSITED = 0x02000000;
        private const int WS_MINIMIZEBOX = 0x00020000;   // Winuser.h中定义
        private const int WS_MAXIMIZEBOX = 0x00010000;   // Winuser.h中定义
        private const int WS_SYSMENU = 0x00080000;  //窗口标题栏上创建控制菜单框
        private const int CS_DBLCLKS = 0x8;
        #endregion
        #region 成员变量
        /// <summary>
        /// Suffix for the Name of each command button built in AddCommand. It only grows, so names
        /// stay distinct after deletions. Button positions do not depend on it; they come from
        /// plCommand.Controls.Count.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Last known connection state. WndProc compares it with hid.isDeviceDetected so that
        /// images swap only on a real change. btnHelp_Click uses it to decide whether to highlight
        /// the header button.
        /// </summary>
        private bool isHaveDevice = false;
        /// <summary>
        /// Backing delegate for HongHandlerEvent. hid_HaveReceiveDateEvent invokes it, with no
        /// arguments, just before UpdateHongData stores a G-key report.
        /// </summary>
        private HongHandler _hongHandler;
        /// <summary>
        /// Set in CreatFolder. When true, profile data lives under the roaming AppData folder;
        /// otherwise it lives in the install folder's DataBase directory.
        /// </summary>
        public bool IsHighSystemVersion;//是否是宽字节操作系统
        /// <summary>
        /// Number of entries DoAfterClearAction has passed so far. SetVisible(3) divides it by the
        /// size of hid.liGCmdWholeEntity to show the percentage.
        /// </summary>
        private int cmdIndex = 0;
        /// <summary>
        /// Scratch holder that AddCommand reads name and type from, so LoadCmd fills it before
        /// every AddCommand call. toolStripEdit_Click reads it after the edit dialog returns OK.
        /// </summary>
        private CmdEntity _cmdType;
        /// <summary>
        /// _nowImage, _nowConfigName, _relateApp and _isLock carry the AlvovoConfig result to
        /// btnCreatConfig_Click and toolEdit_Click. Those handlers read the fields only after
        /// ShowDialog returns OK.
        /// </summary>
        private Image _nowImage;
        private string _nowConfigName;
        private string _relateApp;
        private bool _isLock;
        /// <summary>
        /// Ends with a backslash. Callers append hid.folderName and then "\\" plus a file name, for
        /// example "...\\DataBase\\FL8000\\dataBase.xml".
        /// </summary>
        private string _configDataPath;
        #endregion            
        #region 事件
        #endregion

        #region 属性
        public CmdEntity cmdType
        {
            get { return _cmdType; }
            set { _cmdType = value; }
        }
        /// <summary>
        /// Add and remove are lock-free. Each pass combines the handler with the value read and
        /// swaps it in only if _hongHandler still holds that value. If another thread replaced it
        /// in between, the loop retries with the new value, so concurrent subscriptions are not
        /// lost.
        /// </summary>
        public event HongHandler HongHandlerEvent
        {
            add
            {
                HongHandler current = _hongHandler;
                HongHandler expected;
                do
                {
                    expected = current;
                    // CompareExchange returns the value it found. When that equals expected the
                    // swap took effect and the loop ends; otherwise current holds the newer
                    // delegate for the next attempt.
                    current = System.Threading.Interlocked.CompareExchange<HongHandler>(ref _hongHandler, (HongHandler)System.Delegate.Combine(expected, value), current);
                }
                while (current != expected);
            }
            remove
            {
                HongHandler current = _hongHandler;
                HongHandler expected;
                do
                {
                    expected = current;
                    current = System.Threading.Interlocked.CompareExchange<HongHandler>(ref _hongHandler, (HongHandler)System.Delegate.Remove(expected, value), current);
                }
                while (current != expected);
            }
        }
        /// <summary>
        /// Subscribers learn only that a G-key report arrived, not its contents. They must read the
        /// stored lists if they need the data.
        /// </summary>
        public delegate void HongHandler();

        public Image nowImage
        {
            get { return _nowImage; }
            set { _nowImage = value; }
        }
        public string nowConfigName
        {
            get { return _nowConfigName; }
            set { _nowConfigName = value; }
        }
        public string relateApp
        {
            get { return _relateApp; }
            set { _relateApp = value; }
        }
        public bool isLock
        {
            get { return _isLock; }
            set { _isLock = value; }
        }
        /// <summary>
        /// 存放配置文件路径
        /// </summary>
        public String configDataPath
        {
            get { return _configDataPath; }
            set { _configDataPath = value; }
        }      
        #endregion

        /// <summary>
        /// UserPaint, DoubleBuffer and AllPaintingInWmPaint together make the form draw into an
        /// offscreen buffer during WM_PAINT only, with no separate background erase. ResizeRedraw
        /// repaints the whole client area on resize.
        /// </summary>
        public LannerioStart()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }
        /// <summary>
        /// Side panel form, created in LannerioStart_Load but not shown there.
        /// LannerioStart_LocationChanged keeps it pinned to this form, and _openFlag records
        /// whether it should be visible.
        /// </summary>
        private AlvovoLeft alvovoLeft = null;
        /// <summary>
        /// Whether the user opened the side panel. ShowChildForm re-shows the panel only when this
        /// is true, so restoring from the tray does not reopen a panel the user closed. WndProc
        /// clears it on disconnect.
        /// </summary>
        private bool _openFlag = false;
        /// <summary>
        /// Set on every mouse press on a command button. The delete and edit handlers and
        /// GetSelectBtn act on it, and it becomes null after a delete.
        /// </summary>
        ImageButton imageButtonCommand = null;//当前选择的按钮
        /// <summary>
        /// No method in this file changes it. It is handed to alvovoLeft, and btnPrint_Click uses
        /// it to choose which mode's G keys to print.
        /// </summary>
        int mode = 1;
        /// <summary>
        /// Records which header button last received its highlighted image: 1 for the command setup
        /// button, 2 for settings, 3 for help. GetMemuNow uses it to put that button back to its
        /// normal image.
        /// </summary>
        private int mainMemu = 0;
        /// <summary>
        /// Set by imageButton_MouseMove when the pointer leaves the pressed button's bounds.
        /// GetSelectBtn consumes it, and SetStatus clears it.
        /// </summary>
        private bool cmdMove = false;
        System.Timers.Timer timer = new System.Timers.Timer();
        System.Timers.Timer timerCmd = new System.Timers.Timer();
        public CommonClass commonClass = new CommonClass();
        public HIDCommonClass hid = new HIDCommonClass();
        /// <summary>
        /// All commands of the active profile, for every mode, as read from its XML file.
        /// hid.liGCmdWholeEntity holds the entries with gNumber above 0, and both lists reference
        /// the same objects, so an edit through one list shows in the other.
        /// </summary>
        public List<HIDClass.Entity.CmdWholeEntity> liCmdWholeEntity = new List<HIDClass.Entity.CmdWholeEntity>();
        /// <summary>
        /// Active profile slot; its Tag is the profile file name without ".xml". It starts at
        /// ConfigOne in LannerioStart_Load, and LoadConfig moves it to the slot that matches the
        /// saved sendConfig.
        /// </summary>
        public PictureBoxEx picEx = null;
        /// <summary>
        /// Read from and written to one "default|send" string through ReadDefaultConfig and
        /// WriteDefaultConfig, paired with sendConfig.
        /// </summary>
        public string defaultConfig = string.Empty;
        public string sendConfig = "dataBase";//发送到设备端的配置文件
        /// <summary>
        /// One entry per custom profile, holding its linked app name, lock flag and IsStart flag.
        /// FindStartAppAfter polls against it, and the import, edit and delete handlers keep it in
        /// step with the slots.
        /// </summary>
        public List<ConfigAppEntity> liCongfigApp = new List<ConfigAppEntity>();
        /// <summary>
        /// Polling thread that runs FindStartAppAfter. The loop ends when endThread is set or when
        /// this field points at a newer thread.
        /// </summary>
        private Thread watcherThread = null;
        private bool endThread = false;
        /// <summary>
        /// Latch that lets only the first CmdID 4 reply after a connection run DoAfterSyncEnd.
        /// WndProc sets it to true on connect and to false on disconnect.
        /// </summary>
        private bool haveReceive = true;
        /// <summary>
        /// Handshake flag for DoAfterClearAction. A mode-0 report with Gnumber 1 sets it to true
        /// (send the next entry), and one with Gnumber 0 sets it to false.
        /// </summary>
        public bool CanSendData = true;
        public string dataFolder = string.Empty;//程序数据文件存储路径
        /// <summary>
        /// Outline computed once in LannerioStart_Load. LannerioStart_Shown and
        /// ToolStripMenuItemMax_Click apply it as the form's Region.
        /// </summary>
        private GraphicsPath fromGraphicsPath = null;
        /// <summary>
        /// Slot waiting for device confirmation. ConfigTwo_MouseDown stores it for FL8000X, and the
        /// CmdDetail 9 report with Gnumber 1 then makes it active.
        /// </summary>
        Object mysender = null;
        AlvovoMySet alvovoMySet = null;
        AlvovoHelp alvovoHelp = null;
        int timeIndex = 0;
        /// <summary>
        /// True while DoAfterClearAction is sending. During that time hid_HaveReceiveByteDateEvent
        /// ignores byte reports instead of restarting the handshake.
        /// </summary>
        Boolean isConfigChange = false;
        /// <summary>
        /// Written on every right press of a slot, before the empty-slot check. It is used by
        /// toolEdit_Click and toolDelete_Click.
        /// </summary>
        public PictureBoxEx rightClickedSlot = null;
        public List<List<string>> liLanArr = null;
        /// <summary>
        /// Localised strings from commonClass.GetLanguageList. LoadLauguage reads them by fixed
        /// position.
        /// </summary>
        private List<string> liLan = null;
        private void LannerioStart_Load(object sender, EventArgs e)
        {
            CreatFolder();//创建程序数据文件夹
            SetControlRegion();
            // The window outline is computed from the region image here and applied in
            // LannerioStart_Shown and on restore.
            fromGraphicsPath = CommonClass.CalculateControlGraphicsPath(global::Alvovo.Properties.Resources.G350MainRegion, false);
            // Turns off the cross-thread access check for every control of the form, so code on
            // other threads can touch controls without an InvalidOperationException.
            CheckForIllegalCrossThreadCalls = false;
            // ConfigOne has Tag "dataBase" in the designer. It remains the active slot until
            // LoadConfig finds the saved profile in another slot.
            picEx = ConfigOne;
            //注册设备连接事件
            hid.HaveReceiveDateEvent += new HIDCommonClass.HaveReceiveDateHandler(hid_HaveReceiveDateEvent);
            //注册设备连接事件
            hid.HaveReceiveDateEventByte += new HIDCommonClass.HaveReceiveByteDataHandler(hid_HaveReceiveByteDateEvent);
            cmdType = new CmdEntity();
            QQMessageBox.MesgIcon = global::Alvovo.Properties.Resources.Gicon;
            QQMessageBox.BackgroundImg = global::Alvovo.Properties.Resources.backImg;             

            alvovoLeft = new AlvovoLeft();
            // The side panel's outline comes from the leftRegion image.
            // LannerioStart_LocationChanged positions the panel later.
            CommonClass.CreateControlRegion(alvovoLeft, global::Alvovo.Properties.Resources.leftRegion, true);
            timerClear.Enabled = true;            
            // Reading Handle creates the window handle if it does not exist yet. hid receives it
            // before the device search below.
            hid.frmMainHandle = this.Handle;
            hid.ExitfindMyDevice();
            isHaveDevice = hid.isDeviceDetected;
            // With no device the "not found" picture covers the form and is brought to the front.
            // SetHelpInNoDevice then raises only help, close and minimise above it. Keyboard types
            // 0 and 2 share one picture.
            if (!isHaveDevice)
            {
                isHaveDevice = hid.isDeviceDetected;
                if (hid.keyboardType == 2||hid.keyboardType==0) picBackImage.Image = global::Alvovo.Properties.Resources.FL8000NoFind;
                if (hid.keyboardType == 3) picBackImage.Image = global::Alvovo.Properties.Resources.FL8000SNOFind;
                if (hid.keyboardType == 6) picBackImage.Image = global::Alvovo.Properties.Resources.KC350_BNoFind;
                this.BackgroundImage = picBackImage.Image;                
                picBackImage.BringToFront();
                SetHelpInNoDevice();
            }
            else
            {
                // With a device, types 2, 3 and 6 each pick a main picture and a logo with its
                // position. Any other type keeps the designer images. WndProc repeats this mapping
                // when a device arrives.
                if (hid.keyboardType == 2) 
                { 
                    picBackImage.Image = global::Alvovo.Properties.Resources.FL8000Main; 
                    pictureBox1.Image = global::Alvovo.Properties.Resources.FL8000;
                    pictureBox1.Location = new Point(189, 149);
                }
                if (hid.keyboardType == 3)
                {
                    picBackImage.Image = global::Alvovo.Properties.Resources.FL8000SMain;
                    pictureBox1.Image = global::Alvovo.Properties.Resources.FL8000s;
                    pictureBox1.Location = new Point(186, 148);
                }
                if (hid.keyboardType == 6) 
                {
                    picBackImage.Image = global::Alvovo.Properties.Resources.KC350_BMain;
                    pictureBox1.Image = global::Alvovo.Properties.Resources.FL8000s;
                    pictureBox1.Location = new Point(186, 148);
                }
                this.BackgroundImage = picBackImage.Image;                
            }
        }
        private void CreatFolder()
        {
            // When true, data goes under %AppData%\FL8000Driver: DataBase is seeded once by
            // copying the install folder's dataBase tree, log is created empty, and Template
            // receives two print templates. Each folder is filled only if it does not yet exist,
            // so later user edits survive restarts. On the other branch configDataPath is the
            // install folder's DataBase and nothing is created.
            IsHighSystemVersion =CommonClass.IsHighSystemVersion();
            if (IsHighSystemVersion)
            {
                configDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FL8000Driver\\DataBase\\";
                String userDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FL8000Driver\\DataBase";
                String userFilePath = AppDomain.CurrentDomain.BaseDirectory + "dataBase";
                if (!Directory.Exists(userDataPath))
                {
                    //创建配置文件存放文件夹,把原来安装目录下配置文件复制到数据文件夹中
                    CopyDirectory(userFilePath, userDataPath);
                }
                userDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FL8000Driver\\log";
                if (!Directory.Exists(userDataPath))
                {
                    Directory.CreateDirectory(userDataPath);                   
                }
                //创建打印模板文件夹
                userDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\FL8000Driver\\Template";
                if (!Directory.Exists(userDataPath))
                {
                    // The folder exists from here on, so these two copies happen only on the first
                    // start. File.Copy throws if a source template is missing from the install
                    // folder.
                    Directory.CreateDirectory(userDataPath);
                    String saveFontPath = userDataPath + "\\G键命令打印模版.html";                   
                    File.Copy(AppDomain.CurrentDomain.BaseDirectory + @"Template\G键命令打印模版.html", saveFontPath, true);
                    saveFontPath = userDataPath + "\\G键命令打印模版(1).html";
                    File.Copy(AppDomain.CurrentDomain.BaseDirectory + @"Template\G键命令打印模版(1).html", saveFontPath, true);
                }
            }
            else
            {
                configDataPath = AppDomain.CurrentDomain.BaseDirectory + "DataBase\\";
            }
        }

        //复制目录及目录下的文件
        public static void CopyDirectory(string sourcePath, string destinationPath)
        {
            // Copies recursively and overwrites existing files. Example: source\FL8000\a.xml is
            // copied to destination\FL8000\a.xml. DirectoryInfo.GetFileSystemInfos throws
            // DirectoryNotFoundException if sourcePath does not exist, and by then the destination
            // folder has already been created.
            DirectoryInfo info = new DirectoryInfo(sourcePath);
            Directory.CreateDirectory(destinationPath);
            foreach (System.IO.FileSystemInfo fsi in info.GetFileSystemInfos())
            {
                String destName = Path.Combine(destinationPath, fsi.Name);
                if (fsi is System.IO.FileInfo) //如果是文件，复制文件
                    File.Copy(fsi.FullName, destName, true);
                else  //如果是文件夹，新建文件夹，递归
                {
                    Directory.CreateDirectory(destName);
                    CopyDirectory(fsi.FullName, destName);
                }
            }
        }
        //根据应用程序循环查找配置的应用程序是否启动，如果启动，则切换配置
        private void FindStartAppAfter()
        {
            // Polls all processes once a second. A linked app that is running while its IsStart is
            // false triggers one profile switch, and IsStart is then set so the same run does not
            // switch again. This loop only sets IsStart to true; toolEdit_Click can clear it. Any
            // exception, such as reading ProcessName of a process that has just exited (Mono reads
            // it late), ends that poll silently. The loop ends once a later sync has started a newer
            // watcher in watcherThread, since endThread is cleared again by that one.
            endThread = false;
            while (!endThread && watcherThread == Thread.CurrentThread)
            {
                try
                {
                    // switchProfile is built once per poll and captures the variable pro, not a
                    // copy. Invoke runs it synchronously on the UI thread before the loop
                    // advances, so it always sees the process that just matched.
                    MethodInvoker switchProfile = null;
                    Process pro = null;
                    Process[] processes = Process.GetProcesses();
                    for (int i = 0; i < processes.Length; i++)
                    {
                        pro = processes[i];
                        foreach (ConfigAppEntity entity in liCongfigApp)
                        {
                            // Every match in one poll triggers its own switch. If two linked apps
                            // are both newly running, the one found later in process order ends up
                            // active.
                            if (pro.ProcessName == entity.AppName && !entity.IsStart)
                            {
                                if (switchProfile == null)
                                    switchProfile = delegate
                                    {
                                        InvokeMethod(pro);
                                    };
                                this.Invoke(switchProfile);
                                entity.IsStart = true;
                            }
                        }

                    }
                }
                catch (System.Exception)
                {

                }
                Thread.Sleep(1000);
            }
        }
        private void InvokeMethod(Process pro)
        {
            // Synthetic left press with a click count of 2 and coordinates (0, 0).
            // ConfigTwo_MouseDown checks only the button, so the press acts like a user click on
            // the slot.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 1);
            // Each slot's ToolTipText holds its linked app name. ConfigOne is never checked. Every
            // matching slot is clicked in order, so if two slots link the same app the later one
            // wins. A slot that is already active is left alone by ConfigTwo_MouseDown.
            if (pro.ProcessName == ConfigTwo.ToolTipText)
            {
                ConfigTwo_MouseDown(ConfigTwo, e);
            }
            if (pro.ProcessName == ConfigThree.ToolTipText)
            {
                ConfigTwo_MouseDown(ConfigThree, e);
            }
            if (pro.ProcessName == ConfigFour.ToolTipText)
            {
                ConfigTwo_MouseDown(ConfigFour, e);
            }
            if (pro.ProcessName == ConfigFive.ToolTipText)
            {
                ConfigTwo_MouseDown(ConfigFive, e);
            }
            if (pro.ProcessName == ConfigSix.ToolTipText)
            {
                ConfigTwo_MouseDown(ConfigSix, e);
            }
            if (pro.ProcessName == ConfigSeven.ToolTipText)
            {
                ConfigTwo_MouseDown(ConfigSeven, e);
            }
            if (pro.ProcessName == ConfigEight.ToolTipText)
            {
                ConfigTwo_MouseDown(ConfigEight, e);
            }
        }


        private void hid_HaveReceiveDateEvent(HIDClass.Entity.CmdContentEntity entity)
        {
            try
            {                
                Thread th;               
                MethodInvoker paste = null;
                MethodInvoker launch = null;
                MethodInvoker SetPic = null;
                MethodInvoker Visible_true = null;
                MethodInvoker Visible_false = null;
                // CmdID 0 reports are ignored entirely.
                if (entity.CmdID == 0) return;
                //判断命令为快捷键RCP或快捷键URL，判断模式为非模式0时执行
                CmdWholeEntity temp = liCmdWholeEntity.Find(var => var.gNumber == entity.Gnumber && var.mode == entity.Mode);
                // CmdDetail 2 outside mode 0 pastes the stored text of the first content entry
                // into whichever window has focus.
                if (entity.CmdDetail == 2 && entity.Mode != 0)
                {
                    paste = delegate
                    {
                        CopyContent(temp.CmdContent[0].Content);
                    };
                    this.Invoke(paste);
                    return;
                }
                // CmdDetail 5 outside mode 0 opens the first content as a URL through OPenIE.
                // Otherwise it starts the content if it names an existing file or folder, and any
                // other value is only logged.
                if (entity.CmdDetail == 5 && entity.Mode != 0)
                {
                    launch = delegate
                    {
                        if (CommonClass.IsUrl(temp.CmdContent[0].Content))
                        {
                            commonClass.OPenIE(temp.CmdContent[0].Content);

                        }
                        else
                        {
                            if (File.Exists(temp.CmdContent[0].Content) || Directory.Exists(temp.CmdContent[0].Content))
                                System.Diagnostics.Process.Start(temp.CmdContent[0].Content);
                            else
                                HIDCommonClass.WriteInLog("打开文件或文件夹不存在", 0);
                        }
                    };
                    this.Invoke(launch);
                    HIDCommonClass.WriteInLog("快捷键:" + entity.CmdDetail + "," + entity.Mode + "," + entity.Gnumber, 0);
                    return;
                }
                // A CmdDetail 1 report outside mode 0, or any report with a non-zero KeyValue, is
                // a G-key assignment; KeyValue 0xFF means delete. Subscribers are notified first
                // and then the stored data is updated. The method does not return here, so the
                // checks below still see the same report.
                if ((entity.CmdDetail == 1 && entity.Mode != 0) || entity.KeyValue != 0 || entity.KeyValue == 0xFF)
                {
                    if (_hongHandler != null)
                    {
                        _hongHandler();
                    }
                    UpdateHongData(entity);                    
                }
                // CmdDetail 9 with Gnumber 1 confirms the FL8000X switch requested in
                // ConfigTwo_MouseDown: the slot saved in mysender becomes active and its profile
                // is loaded. Any other Gnumber shows lbTip for one second, sleeping on this
                // callback's thread between the two Invoke calls.
                if (entity.CmdDetail == 9)
                {
                    if (entity.Gnumber == 1)
                    {
                        if (SetPic == null)
                            SetPic = delegate
                            {
                                if (picEx != null)
                                {
                                    picEx.BackgroundImage = null;
                                }
                                picEx = mysender as PictureBoxEx;
                                if (picEx.NormalImage != null)
                                    ((PictureBoxEx)mysender).BackgroundImage = global::Alvovo.Properties.Resources.picFile;

                                //启动切换配置文件功能（切换配置文件命令）
                                Config_ClickCommon();
                            };
                        this.Invoke(SetPic);
                    }
                    else
                    {
                        if (Visible_true == null)
                            Visible_true = delegate
                            {
                                lbTip.Visible = true;
                            };
                        this.Invoke(Visible_true);
                        Thread.Sleep(1000);
                        if (Visible_false == null)
                            Visible_false = delegate
                            {
                                lbTip.Visible = false;
                            };
                        this.Invoke(Visible_false);
                    }
                    return;
                }
                // CmdDetail 10 starts a full resend on a new thread. DoAfterClearAction then waits
                // for mode-0 acknowledgements that arrive through this same handler, so the
                // handler has to return rather than wait itself.
                if (entity.CmdDetail == 10)
                {
                    th = new Thread(delegate ()
                    {
                        DoAfterClearAction();
                    });
                    th.Start();
                    return;
                }
                //4号命令返回，代表设置透传完成，加载配置数据，并开启查找应用配置文件线程
                if (entity.CmdID == 4)
                {
                    // BeginInvoke queues DoAfterSyncEnd on the UI thread without blocking this
                    // callback. The latch is cleared first, so a second CmdID 4 reply does
                    // nothing.
                    if (haveReceive)
                    {
                        haveReceive = false;
                        //当panel控件中的小键盘enable属性为假时，不能接受，要获取主窗体的handle，用BeginInvoke方式执行，
                        MethodInvoker syncEnd = delegate
                        {
                            DoAfterSyncEnd();
                        };
                        this.BeginInvoke(syncEnd);
                    }
                    return;
                }
                // These two cases are the acknowledgements DoAfterClearAction waits for: Gnumber 1
                // allows the next send and Gnumber 0 holds it back. CmdDetail 9 reports were
                // already handled above.
                if (entity.Mode == 0 && entity.Gnumber == 1 && entity.CmdDetail != 9)
                {
                    CanSendData = true;
                    return;
                }
                if (entity.Mode == 0 && entity.Gnumber == 0 && entity.CmdDetail != 9)
                {
                    CanSendData = false;
                    return;
                }
            }
            catch (Exception ex)
            {

                HIDCommonClass.WriteInLog(ex.ToString(), 0);
            }

        }
        //更新G键命名   hid_HaveReceiveDateEvent函数中调用，用于配置G键命令到软件主界面，并更改传入的物理配置文件
        public void UpdateHongData(CmdContentEntity entity)
        {
            //查找命令容器中是否存在指定模式和G建时的命令对象，若存在，则更新命令对象，若不存在，则创建并存放到命令容器中
            CmdWholeEntity oldEntity = liCmdWholeEntity.Find(var => var.mode == entity.Mode && var.gNumber == entity.Gnumber);
            //查找数据库是否存在此命令
            CmdWholeEntity oldDeviceEntity = hid.liGCmdWholeEntity.Find(var => var.mode == entity.Mode && var.gNumber == entity.Gnumber);
            // oldEntity is the entry in the UI list and oldDeviceEntity the entry in the device
            // list, both matched on mode and G number. A report for a key that is only in the UI
            // list is dropped.
            if (oldEntity != null && oldDeviceEntity == null)
            {
                return;
            }
            //接收到数据0xFF为删除指定mode和G建的命令
            if (entity.KeyValue == 0xFF)
            {
                if (oldEntity == null && oldDeviceEntity == null)
                {
                    return;
                }
                // If only the device list had the entry, Remove(null) on the UI list returns false
                // and changes nothing. The file update is still called, with a null entity.
                liCmdWholeEntity.Remove(oldEntity);
                hid.liGCmdWholeEntity.Remove(oldDeviceEntity);
                // Deletion and ClearAddCmdData receive the active profile name without an
                // extension, while InsertCmdData below receives it with ".xml" appended.
                commonClass.DeleteCmdData(oldEntity, picEx.Tag.ToString(), hid.folderName);
            }
            else
            {
                if (oldEntity != null && oldDeviceEntity != null)
                {
                    //家庭版本等只支持一个命令设置G键，按下一次，清空之前的命令，置为后按下的命令,专业版支持一个节点添加多个命令，通过输入情况的不同执行不同动作
                    if ((entity.EventNumber == 1 && hid.keyboardType != 6) || (entity.EventNumber == 1 && entity.batch == 1 && hid.keyboardType == 6))
                    {
                        entity.StatusFlag = 2;
                        oldEntity.CmdContent.Clear();
                        oldEntity.CmdContent.Add(entity);
                        oldEntity.cmdName = "G" + entity.Gnumber + "命令";
                        oldEntity.cmdType = entity.CmdDetail;
                        // Insert followed by RemoveAt(index + 1) replaces the device-list entry in
                        // place and keeps its position. index cannot be -1 here, because
                        // oldDeviceEntity matched the same mode and G number. Afterwards both lists
                        // hold the same object.
                        int index = hid.liGCmdWholeEntity.FindIndex(var => var.mode == oldEntity.mode && var.gNumber == oldEntity.gNumber);
                        hid.liGCmdWholeEntity.Insert(index, oldEntity);
                        hid.liGCmdWholeEntity.RemoveAt(index + 1);
                    }
                    else
                    {
                        oldEntity.CmdContent.Add(entity);
                        int index = hid.liGCmdWholeEntity.FindIndex(var => var.mode == oldEntity.mode && var.gNumber == oldEntity.gNumber);
                        hid.liGCmdWholeEntity.Insert(index, oldEntity);
                        hid.liGCmdWholeEntity.RemoveAt(index + 1);
                    }
                    // Writes the new content into the active profile's file. The keyboard type is
                    // passed along so the file layout can follow the model.
                    commonClass.ClearAddCmdData(entity, picEx.Tag.ToString(), hid.folderName, hid.keyboardType);
                }
                else
                {
                    entity.StatusFlag = 2;
                    // For a new G key, one object is created and added to both lists, so later
                    // edits through either list stay in step.
                    CmdWholeEntity wholeEntity = new CmdWholeEntity();
                    wholeEntity.mode = entity.Mode;
                    wholeEntity.cmdType = entity.CmdDetail;
                    wholeEntity.cmdName = "G" + entity.Gnumber + "命令";
                    wholeEntity.gNumber = entity.Gnumber;
                    List<CmdContentEntity> liTemp = new List<CmdContentEntity>();
                    liTemp.Add(entity);
                    wholeEntity.CmdContent = liTemp;
                    liCmdWholeEntity.Add(wholeEntity);
                    hid.liGCmdWholeEntity.Add(wholeEntity);
                    commonClass.InsertCmdData(wholeEntity, picEx.Tag.ToString() + ".xml", hid.folderName);
                }
            }
            //AlvovoLeft界面改变背景，提示用户设置过按键              
            alvovoLeft.ChangeBack();
        }

        private void hid_HaveReceiveByteDateEvent(byte[] data)
        {
            // While a resend runs, byte reports are ignored. At any other time each byte report
            // restarts the link handshake.
            if (isConfigChange)
                return;
            SendLinkData();

        }

        /// <summary>
        /// 发送命令将指定路径下的数据传送到HID设备上，只需发送一次,
        /// </summary>
        /// 
        private void SendLinkData()
        {
            // Empties hid's content and device lists and marks the sync unfinished before sending
            // the 8-byte report. Only the first three bytes are set and the rest stay zero. The
            // device's CmdID 4 reply later runs DoAfterSyncEnd.
            hid.licmdContent.Clear();
            hid._liGCmdWholeEntity.Clear();
            hid._isSyncEnd = false;
            Byte[] data = new Byte[8];
            data[0] = 0x06;
            data[1] = 0x04;
            data[2] = 0x01;
            hid.SetDataOutLink(data);
        }
        private void DoAfterSyncEnd()
        {
            // Setting endThread stops an earlier watcher. The old loop also exits once
            // watcherThread is replaced below, even though the new thread clears endThread again
            // when it starts.
            if (watcherThread != null)
                endThread = true;

            // The order matters. LoadConfig fills the slots and moves picEx to the saved profile,
            // and only then are commands read from picEx's file. Clearing liCongfigApp first keeps
            // LoadConfig from adding duplicate app entries.
            commonClass.CompareLocalData(hid.liGCmdWholeEntity, hid.folderName);

            liCongfigApp.Clear();

            LoadConfig();

            liCmdWholeEntity = commonClass.GetCommandFromXml(picEx.Tag.ToString(), true, hid.folderName);
            // The panel is cleared before LoadCmd because AddCommand places each button by the
            // current control count.
            plCommand.Controls.Clear();
            LoadCmd();

            watcherThread = new Thread(delegate ()
            {
                FindStartAppAfter();
            });
            watcherThread.Start();
            // Models 3, 4 and 5 show the settings button, which the designer hides.
            if (hid.keyboardType == 3 || hid.keyboardType == 4 || hid.keyboardType == 5)
                this.BeginInvoke(new MethodInvoker(delegate ()
                {
                    btnAlvovoMySet.Visible = true;
                }));
            // The side panel receives the same list instance, not a copy, so later changes to it
            // are visible there.
            alvovoLeft.liCmdWholeEntity = liCmdWholeEntity;
        }


        /// <summary>
        /// 将内容复制到粘贴板
        /// </summary>
        /// <param name="content"></param>
        private void CopyContent(string content)
        {
            if (content != null)
            {
                // Passing true keeps the text on the clipboard after the process exits. SendKeys
                // then types Ctrl+V into the focused window. Both need the UI thread, which is why
                // the caller uses Invoke. A null content does nothing.
                Clipboard.SetDataObject(content, true);//将字符串写入Windows剪切板
                SendKeys.Send("^v");//模拟CTRL+V快捷键的方法。
            }
        }
        private void SetDefaultSelectPic()
        {
            // The picFile background marks the selected slot. This moves the mark back to
            // ConfigOne but does not change picEx.
            ConfigOne.BackgroundImage = global::Alvovo.Properties.Resources.picFile;
            ConfigTwo.BackgroundImage = null;
            ConfigThree.BackgroundImage = null;
            ConfigFour.BackgroundImage = null;
            ConfigFive.BackgroundImage = null;
            ConfigSix.BackgroundImage = null;
            ConfigSeven.BackgroundImage = null;
            ConfigEight.BackgroundImage = null;
        }
        private void ResetConfig()
        {
            // Empties slots two to eight so LoadConfig can refill them in file order. ConfigOne is
            // never cleared because it stands for the dataBase profile.
            ConfigTwo.NormalImage = null;
            ConfigTwo.HoverImage = null;
            ConfigTwo.ToolTipText = null;
            ConfigTwo.Tag = null;

            ConfigThree.NormalImage = null;
            ConfigThree.HoverImage = null;
            ConfigThree.ToolTipText = null;
            ConfigThree.Tag = null;

            ConfigFour.NormalImage = null;
            ConfigFour.HoverImage = null;
            ConfigFour.ToolTipText = null;
            ConfigFour.Tag = null;

            ConfigFive.NormalImage = null;
            ConfigFive.HoverImage = null;
            ConfigFive.ToolTipText = null;
            ConfigFive.Tag = null;

            ConfigSix.NormalImage = null;
            ConfigSix.HoverImage = null;
            ConfigSix.ToolTipText = null;
            ConfigSix.Tag = null;

            ConfigSeven.NormalImage = null;
            ConfigSeven.HoverImage = null;
            ConfigSeven.ToolTipText = null;
            ConfigSeven.Tag = null;

            ConfigEight.NormalImage = null;
            ConfigEight.HoverImage = null;
            ConfigEight.ToolTipText = null;
            ConfigEight.Tag = null;
        }
        /// <summary>
        /// 程序加载时读取配置文件信息
        /// </summary>
        private void LoadConfig()
        {
            ResetConfig();
            SetDefaultSelectPic();
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            // Element 0 is the default profile and element 1 the profile to send, matching the
            // "default|send" string that WriteDefaultConfig stores.
            defaultConfig = CommonClass.ReadDefaultConfig(hid.folderName)[0];
            sendConfig = CommonClass.ReadDefaultConfig(hid.folderName)[1];
            FileSystemInfo[] fsArray = null;
            fsArray = commonClass.GetConfigFile(configDataPath + hid.folderName);//循环读取自定义配置文件
            foreach (System.IO.FileSystemInfo fs in fsArray)
            {
                // dataBase.xml belongs to ConfigOne, and the two other named files are settings,
                // so they never take a slot. Entries that CommonClass.IsDri accepts are skipped as
                // well.
                if (fs.Name == "dataBase.xml" || fs.Name == "DefaultConfig.txt" || fs.Name == "globalConfig.xml" || CommonClass.IsDri(fs))
                {
                    continue;
                }

                // Each profile file must have a Root element with the attributes RelatedPic (a
                // base64 image), RelatedApp and IsLockApp. A missing attribute or a bad image
                // throws, and the files after it are not loaded.
                document.Load(fs.FullName);
                XmlNode rootNode = document.SelectSingleNode("//Root");
                String imageString = rootNode.Attributes["RelatedPic"].Value.ToString();
                // Called before the slot checks, so an eighth or later custom file still gets an
                // app entry even though every slot is already taken.
                AddConfigApp(rootNode.Attributes["RelatedApp"].Value.ToString(), rootNode.Attributes["IsLockApp"].Value.ToString(), Path.GetFileNameWithoutExtension(fs.Name));
                Byte[] array = Convert.FromBase64String(imageString);
                MemoryStream ms = new MemoryStream(array);
                Bitmap bmp = new Bitmap(ms);
                ms.Close();
                // Files fill slots two to eight in the order GetConfigFile returns them. The slot
                // whose name equals sendConfig becomes picEx and takes the selection mark from
                // ConfigOne.
                if (ConfigTwo.NormalImage == null)
                {
                    ConfigTwo.NormalImage = bmp;
                    ConfigTwo.HoverImage = bmp;
                    ConfigTwo.Tag = Path.GetFileNameWithoutExtension(fs.Name);
                    ConfigTwo.ToolTipText = rootNode.Attributes["RelatedApp"].Value.ToString();
                    if (ConfigTwo.Tag.ToString() == sendConfig)
                    {
                        ConfigOne.BackgroundImage = null;
                        ConfigTwo.BackgroundImage = global::Alvovo.Properties.Resources.picFile;
                        picEx = ConfigTwo;
                    }
                    continue;
                }
                if (ConfigThree.NormalImage == null)
                {
                    ConfigThree.NormalImage = bmp;
                    ConfigThree.HoverImage = bmp;
                    ConfigThree.Tag = Path.GetFileNameWithoutExtension(fs.Name);
                    ConfigThree.ToolTipText = rootNode.Attributes["RelatedApp"].Value.ToString();
                    if (ConfigThree.Tag.ToString() == sendConfig)
                    {
                        ConfigOne.BackgroundImage = null;
                        ConfigThree.BackgroundImage = global::Alvovo.Properties.Resources.picFile;
                        picEx = ConfigThree;
                    }
                    continue;
                }
                if (ConfigFour.NormalImage == null)
                {
                    ConfigFour.NormalImage = bmp;
                    ConfigFour.HoverImage = bmp;
                    ConfigFour.Tag = Path.GetFileNameWithoutExtension(fs.Name);
                    ConfigFour.ToolTipText = rootNode.Attributes["RelatedApp"].Value.ToString();
                    if (ConfigFour.Tag.ToString() == sendConfig)
                    {
                        ConfigOne.BackgroundImage = null;
                        ConfigFour.BackgroundImage = global::Alvovo.Properties.Resources.picFile;
                        picEx = ConfigFour;
                    }
                    continue;
                }
                if (ConfigFive.NormalImage == null)
                {
                    ConfigFive.NormalImage = bmp;
                    ConfigFive.HoverImage = bmp;
                    ConfigFive.Tag = Path.GetFileNameWithoutExtension(fs.Name);
                    ConfigFive.ToolTipText = rootNode.Attributes["RelatedApp"].Value.ToString();
                    if (ConfigFive.Tag.ToString() == sendConfig)
                    {
                        ConfigOne.BackgroundImage = null;
                        ConfigFive.BackgroundImage = global::Alvovo.Properties.Resources.picFile;
                        picEx = ConfigFive;
                    }
                    continue;
                }
                if (ConfigSix.NormalImage == null)
                {
                    ConfigSix.NormalImage = bmp;
                    ConfigSix.HoverImage = bmp;
                    ConfigSix.Tag = Path.GetFileNameWithoutExtension(fs.Name);
                    ConfigSix.ToolTipText = rootNode.Attributes["RelatedApp"].Value.ToString();
                    if (ConfigSix.Tag.ToString() == sendConfig)
                    {
                        ConfigOne.BackgroundImage = null;
                        ConfigSix.BackgroundImage = global::Alvovo.Properties.Resources.picFile;
                        picEx = ConfigSix;
                    }
                    continue;
                }
                if (ConfigSeven.NormalImage == null)
                {
                    ConfigSeven.NormalImage = bmp;
                    ConfigSeven.HoverImage = bmp;
                    ConfigSeven.Tag = Path.GetFileNameWithoutExtension(fs.Name);
                    ConfigSeven.ToolTipText = rootNode.Attributes["RelatedApp"].Value.ToString();
                    if (ConfigSeven.Tag.ToString() == sendConfig)
                    {
                        ConfigOne.BackgroundImage = null;
                        ConfigSeven.BackgroundImage = global::Alvovo.Properties.Resources.picFile;
                        picEx = ConfigSeven;
                    }
                    continue;
                }
                if (ConfigEight.NormalImage == null)
                {
                    ConfigEight.NormalImage = bmp;
                    ConfigEight.HoverImage = bmp;
                    ConfigEight.Tag = Path.GetFileNameWithoutExtension(fs.Name);
                    ConfigEight.ToolTipText = rootNode.Attributes["RelatedApp"].Value.ToString();
                    if (ConfigEight.Tag.ToString() == sendConfig)
                    {
                        ConfigOne.BackgroundImage = null;
                        ConfigEight.BackgroundImage = global::Alvovo.Properties.Resources.picFile;
                        picEx = ConfigEight;
                    }
                    continue;
                }
            }
            String dataBasePath = configDataPath + hid.folderName + "\\dataBase.xml";
            if (File.Exists(dataBasePath))
            {
                document.Load(dataBasePath);
                XmlNode voiceNode = document.SelectSingleNode("//VoiceStatus");
                // VoiceStatus "1" turns voice on; any other text, or a missing dataBase.xml, turns
                // it off. A dataBase.xml without a VoiceStatus node throws here.
                if (voiceNode.InnerText == "1")
                    CommonClass.IsVoiceOpen = true;
                else
                    CommonClass.IsVoiceOpen = false;
            }
            else
            {
                CommonClass.IsVoiceOpen = false;//声音播放设置为0，不播放
            }
        }

        private void AddConfigApp(string appName, string isLockApp, string fileName)
        {
            ConfigAppEntity entity = new ConfigAppEntity();
            entity.AppName = appName;
            entity.ConfigFileName = fileName;
            // IsLock is true only for the exact text "1".
            if (isLockApp == "1")
                entity.IsLock = true;
            else
                entity.IsLock = false;
            // IsStart starts as true when the app is already running, so FindStartAppAfter does
            // not switch to a profile whose app was open before the profile was registered.
            foreach (Process pro in Process.GetProcessesByName(appName))
            {
                if (pro.ProcessName == appName)
                {
                    entity.IsStart = true;
                    break;
                }
            }
            liCongfigApp.Add(entity);
        }

        private void LannerioStart_Paint(object sender, PaintEventArgs e)
        {
        }
        private void LannerioStart_LocationChanged(object sender, EventArgs e)
        {            
            if (alvovoLeft != null)
            {
                // Keeps the side panel at an offset of (120, 185) from this form's top-left corner
                // whenever the form moves.
                alvovoLeft.Location = new Point(Location.X + 120, Location.Y + 185);
            }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                // WinForms reads this property when it creates the window handle and when styles
                // are updated. With MinimizeBox set and alvovoLeft present, each read schedules
                // ShowChildAfter on a new thread, which re-shows the side panel only if _openFlag
                // is true.
                CreateParams cp = base.CreateParams;
                if (!DesignMode)
                {
                    if (this.MinimizeBox == true)
                    {
                        if (alvovoLeft != null)
                        {
                            Thread th = new Thread(delegate ()
                            {
                                ShowChildAfter();
                            });
                            th.Start();
                        }
                    }
                    cp.ExStyle |= WS_EX_COMPOSITED;
                }
                return cp;
            }
        }

        #region 快捷按钮功能
        private void LannerioStart_MouseDown(object sender, MouseEventArgs e)
        {
            // Releases the mouse capture and then sends two fixed messages to this form's own
            // window. The handler is wired to the form and to picBackImage, which fills the form,
            // so a press anywhere on the background runs it.
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf011, 0);
            SendMessage(this.Handle, 0x202, 0, 0);
        }
        private void LannerioStart_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // The tray icon is hidden first because a killed process leaves its icon in the tray.
            // Kill ends the process at once, with no FormClosing or Dispose. The tray menu's exit
            // item uses this handler too.
            notifyIcon.Visible = false;
            Process.GetCurrentProcess().Kill();
        }

        private void btn_mini_Click(object sender, EventArgs e)
        {            
            // Also wired to the tray menu's minimise item. The side panel is hidden separately
            // because it is its own form.
            if (alvovoLeft != null)
            {
                alvovoLeft.Hide();
            }            
            WindowState = FormWindowState.Minimized;
        }

        private void btn_Minclose_Click(object sender, EventArgs e)
        {
            // The close button only hides the form and the side panel, and the process keeps
            // running in the tray. ToolStripMenuItemMax_Click, or message 1125 with LParam 101 in
            // WndProc, brings it back.
            if (alvovoLeft != null)
            {
                alvovoLeft.Hide();
            }
            Hide();            
        }

        private void LannerioStart_FormClosed(object sender, FormClosedEventArgs e)
        {
            notifyIcon.Visible = false;
            Process.GetCurrentProcess().Kill();
        }

        private void btnCommandAdd_Click(object sender, EventArgs e)
        {
            AlvovoCommandEdit alvovoCmdEdit = new AlvovoCommandEdit();
            alvovoCmdEdit.Owner = this;
            OperateTypeEntity entity = new OperateTypeEntity();
            entity.OperateMode = 0;//设置新增和修改状态
            alvovoCmdEdit.opEntity = entity;
            // AddCommand builds the button from cmdType, so cmdType must hold the new command when
            // the dialog returns OK. Focus goes back to the selected button either way, which
            // keeps its highlighted look.
            if (alvovoCmdEdit.ShowDialog() == DialogResult.OK)
            {
                AddCommand();
                ScrollBar();
                if (imageButtonCommand != null)
                    imageButtonCommand.Focus();
            }
            else
            {
                if (imageButtonCommand != null)
                    imageButtonCommand.Focus();
            }
        }

        private void ScrollBar()
        {
            // Example: content 200 high in a panel and bar 132 high gives Maximum 201 and
            // LargeChange 201/132 + 132 = 1 + 132 = 133 (integer division). The reachable top
            // value is then 201 - 133 + 1 = 69, about the 68 pixels of overflow. The bar shows
            // only when the content is taller than the panel.
            vScrollBarEx.Minimum = 0;
            vScrollBarEx.Maximum = plCommand.DisplayRectangle.Height + 1;
            vScrollBarEx.LargeChange = vScrollBarEx.Maximum / vScrollBarEx.Height + plCommand.Height;
            vScrollBarEx.SmallChange = 19;
            vScrollBarEx.Value = Math.Abs(plCommand.AutoScrollPosition.Y);
            if (plCommand.DisplayRectangle.Height > plCommand.ClientRectangle.Height)
            {
                vScrollBarEx.Visible = true;
            }
            else
            {
                vScrollBarEx.Visible = false;
            }
        }

        private void customScrollbar_Scroll(object sender, EventArgs e)
        {

        }

        private void vScrollBarEx_Scroll(object sender, ScrollEventArgs e)
        {
            // AutoScrollPosition is set with a positive value but reads back negative, which is
            // why ScrollBar takes Math.Abs of it.
            plCommand.AutoScrollPosition = new Point(0, e.NewValue);
        }

        private void LoadCmd()
        {
            // Only mode-0 entries become buttons, and each one passes through the shared cmdType.
            // Callers clear plCommand first because positions follow the control count.
            foreach (CmdWholeEntity entity in liCmdWholeEntity)
            {
                //只针对模式0增加命令
                if (entity.mode == 0)
                {
                    cmdType.cmdName = entity.cmdName;
                    cmdType.cmdType = entity.cmdType;
                    AddCommand();
                }
            }
            ScrollBar();
        }
        private void SetControlRegion()
        {
            // Rounds the corners of the slot panel and of each slot. All eight slots use one path
            // built from ConfigOne's size minus 2, and each Region gets its own copy of the
            // geometry.
            GraphicsPath path = CommonClass.RegionPath(picBack.Width, picBack.Height, 8);
            picBack.Region = new Region(path);
            path = CommonClass.RegionPath(ConfigOne.Width - 2, ConfigOne.Height - 2, 7);
            ConfigOne.Region = new Region(path);
            ConfigTwo.Region = new Region(path);
            ConfigThree.Region = new Region(path);
            ConfigFour.Region = new Region(path);
            ConfigFive.Region = new Region(path);
            ConfigSix.Region = new Region(path);
            ConfigSeven.Region = new Region(path);
            ConfigEight.Region = new Region(path);
        }

        #endregion

        #region 其他按钮功能

        /// <summary>
        /// 添加按键
        /// </summary>
        public void AddCommand()
        {
            ImageButton button = new ImageButton();
            button.IsSmall = true;
            button.BackColor = System.Drawing.Color.Transparent;
            button.DialogResult = System.Windows.Forms.DialogResult.None;
            button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // Types 1 to 6 choose the icon pair and are stored as a boxed int in Tag. Any other
            // type leaves the images empty and Tag null, and the focus and mouse handlers below
            // then throw when they cast Tag to int.
            if (cmdType.cmdType == 1)
            {
                button.HoverImage = global::Alvovo.Properties.Resources.grandHover;
                button.NormalImage = global::Alvovo.Properties.Resources.grandNormal;
                button.Text = cmdType.cmdName;
                button.Tag = 1;
            }
            if (cmdType.cmdType == 2)
            {
                button.HoverImage = global::Alvovo.Properties.Resources.textHover;
                button.NormalImage = global::Alvovo.Properties.Resources.textNormal;
                button.Text = cmdType.cmdName;
                button.Tag = 2;
            }
            if (cmdType.cmdType == 3)
            {
                button.HoverImage = global::Alvovo.Properties.Resources.mouseHover;
                button.NormalImage = global::Alvovo.Properties.Resources.mouseNormal;
                button.Text = cmdType.cmdName;
                button.Tag = 3;
            }
            if (cmdType.cmdType == 4)
            {
                button.HoverImage = global::Alvovo.Properties.Resources.mediaHover;
                button.NormalImage = global::Alvovo.Properties.Resources.mediaNormal;
                button.Text = cmdType.cmdName;
                button.Tag = 4;
            }
            if (cmdType.cmdType == 5)
            {
                button.HoverImage = global::Alvovo.Properties.Resources.fastHover;
                button.NormalImage = global::Alvovo.Properties.Resources.fastNormal;
                button.Text = cmdType.cmdName;
                button.Tag = 5;
            }
            if (cmdType.cmdType == 6)
            {
                button.HoverImage = global::Alvovo.Properties.Resources.hotHover;
                button.NormalImage = global::Alvovo.Properties.Resources.hotNormal;
                button.Text = cmdType.cmdName;
                button.Tag = 6;
            }
            // The position is computed before the button is added, from the current count, so the
            // new button takes the next free grid cell.
            button.Location = GetCommandPosition();
            // index only ever grows, so a name is never reused within a session, even after a
            // button is deleted.
            button.Name = "imageButton" + index;
            button.Size = new System.Drawing.Size(111, 19);
            button.TabStop = false;
            button.ToolTipText = null;
            button.MouseDown += new MouseEventHandler(imageButton_MouseDown);
            button.MouseUp += new MouseEventHandler(imageButton_MouseUp);
            button.MouseMove += new MouseEventHandler(imageButton_MouseMove);
            button.GotFocus += new EventHandler(imageButton_GotFocus);
            button.LostFocus += new EventHandler(imageButton_LostFocus);
            plCommand.Controls.Add(button);
            index++;
        }

        void imageButton_GotFocus(object sender, EventArgs e)
        {
            // A focused button shows its hover image as its normal image, which marks it as
            // selected; imageButton_LostFocus restores the normal image by Tag.
            ImageButton bt = (ImageButton)sender;
            switch ((int)bt.Tag)
            {
                case 1: bt.NormalImage = global::Alvovo.Properties.Resources.grandHover; break;
                case 2: bt.NormalImage = global::Alvovo.Properties.Resources.textHover; break;
                case 3: bt.NormalImage = global::Alvovo.Properties.Resources.mouseHover; break;
                case 4: bt.NormalImage = global::Alvovo.Properties.Resources.mediaHover; break;
                case 5: bt.NormalImage = global::Alvovo.Properties.Resources.fastHover; break;
                case 6: bt.NormalImage = global::Alvovo.Properties.Resources.hotHover; break;
            }
            // Focusing a button can scroll the panel, so the custom bar is synced with the panel's
            // own scroll value.
            vScrollBarEx.Value = plCommand.VerticalScroll.Value;
        }

        private void imageButton_LostFocus(object sender, EventArgs e)
        {
            ImageButton ib = (ImageButton)sender;
            switch ((int)ib.Tag)
            {
                case 1: ib.NormalImage = global::Alvovo.Properties.Resources.grandNormal; break;
                case 2: ib.NormalImage = global::Alvovo.Properties.Resources.textNormal; break;
                case 3: ib.NormalImage = global::Alvovo.Properties.Resources.mouseNormal; break;
                case 4: ib.NormalImage = global::Alvovo.Properties.Resources.mediaNormal; break;
                case 5: ib.NormalImage = global::Alvovo.Properties.Resources.fastNormal; break;
                case 6: ib.NormalImage = global::Alvovo.Properties.Resources.hotNormal; break;
            }
        }
        /// <summary>
        /// 按键.MouseDown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Set for any button press, so the context menu's delete and edit items act on this
            // button.
            imageButtonCommand = (ImageButton)sender;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                switch ((int)imageButtonCommand.Tag)
                {
                    // A left press turns the form's cursor into a small icon of the command type
                    // and highlights the button until imageButton_MouseUp resets the cursor. A
                    // press with any other button opens MenuOperate at the pointer.
                    case 1: SetCursor(global::Alvovo.Properties.Resources.smallGrand, new Point(0, 0)); imageButtonCommand.NormalImage = global::Alvovo.Properties.Resources.grandHover;
                        break;
                    case 2: SetCursor(global::Alvovo.Properties.Resources.smallText, new Point(0, 0)); imageButtonCommand.NormalImage = global::Alvovo.Properties.Resources.textHover;
                        break;
                    case 3: SetCursor(global::Alvovo.Properties.Resources.smallMouse, new Point(0, 0)); imageButtonCommand.NormalImage = global::Alvovo.Properties.Resources.mouseHover;
                        break;
                    case 4: SetCursor(global::Alvovo.Properties.Resources.smallMedia, new Point(0, 0)); imageButtonCommand.NormalImage = global::Alvovo.Properties.Resources.mediaHover;
                        break;
                    case 5: SetCursor(global::Alvovo.Properties.Resources.smallFast, new Point(0, 0)); imageButtonCommand.NormalImage = global::Alvovo.Properties.Resources.fastHover;
                        break;
                    case 6: SetCursor(global::Alvovo.Properties.Resources.smallHot, new Point(0, 0)); imageButtonCommand.NormalImage = global::Alvovo.Properties.Resources.hotHover;
                        break;
                }
            }
            else
            {
                MenuOperate.Show(imageButtonCommand, e.Location);
            }
        }
        /// <summary>
        /// 按键.MouseUp事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageButton_MouseUp(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void imageButton_MouseMove(object sender, MouseEventArgs e)
        {
            
            // 111 and 19 are the button size set in AddCommand; the two must change together.
            // While a button is pressed it keeps receiving moves, so leaving these bounds counts
            // as a drag.
            if (e.X < 0 || e.X > 111 || e.Y < 0 || e.Y > 19)
            {                
                cmdMove = true;//按键拖动出界，认为是移动，把状态改为非命令添加状态
            }
        }
        public ImageButton GetSelectBtn()
        {
           
            // Returns the pressed button once after a drag out of its bounds and clears the flag.
            // A second call returns null until there is another drag.
            if (cmdMove)
            {                
                cmdMove = false;
                return imageButtonCommand;
            }
            else
            {
                return null;
            }
        }
            public void SetStatus()
        {            
            cmdMove = false;
        }

        public void SetCursor(Bitmap cursor, Point hotPoint)
        {
            // Builds the cursor from the bitmap's icon handle. The form shows it until
            // imageButton_MouseUp sets Cursors.Default again.
            this.Cursor = new Cursor(cursor.GetHicon());
        }

        /// <summary>
        /// 设置按钮位置
        /// </summary>
        /// <returns></returns>
        public Point GetCommandPosition()
        {
            // Four buttons per row, with 1-based slot n = count + 1, column c = n % 4 (0 meaning
            // column 4) and row r. Example: n = 1 gives (6, 10), n = 2 gives (127, 10), n = 4
            // gives (369, 10) and n = 5 gives (6, 41), so rows are 31 pixels apart.
            int count = plCommand.Controls.Count;
            int tempIndex = count + 1;
            int x, y;
            if (tempIndex % 4 == 0)
            {
                x = 369;
                // For column 4 the row is n / 4 - 1. Example: n = 8 gives row 1, so y = 21 + 20 =
                // 41, the same as n = 5. The fixed x of 369 equals 3 × 115 + 6 × 4.
                y = (tempIndex / 4 - 1) * 21 + tempIndex / 4 * 10;
            }
            else
            {
                x = (tempIndex % 4 - 1) * 115 + 6 * (tempIndex % 4);
                y = tempIndex / 4 * 21 + (tempIndex / 4 + 1) * 10;
            }
            // Locations in an auto-scrolled panel are relative to the visible area, so the current
            // scroll offset is subtracted.
            return new Point(x,y-plCommand.VerticalScroll.Value);
            
        }
        /// <summary>
        /// 删除命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCommandDelete_Click(object sender, EventArgs e)
        {
            if (imageButtonCommand != null)
            {
                if (QQMessageBox.Show(this, "是否删除该命令！", "提示", QQMessageBoxIcon.Question, QQMessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Matches on visible name, mode 0 and the type stored in Tag. If two commands
                    // share a name and type, the first match in the list is deleted. The file
                    // removed from is sendConfig, which equals picEx.Tag after every profile
                    // switch.
                    CmdWholeEntity entity = liCmdWholeEntity.Find(var => var.cmdName == imageButtonCommand.Text.Trim() && var.mode == 0 && var.cmdType == int.Parse(imageButtonCommand.Tag.ToString()));
                    commonClass.DeleteCmdData(entity, sendConfig, hid.folderName);
                    liCmdWholeEntity.Remove(entity);
                    plCommand.Controls.Remove(imageButtonCommand);
                    imageButtonCommand = null;
                    // Runs after the button is removed, so every remaining button moves up to fill
                    // the gap.
                    ChangePosition();
                }
                else
                {

                }
            }
            else
            {
                QQMessageBox.Show(this, "请选择要删除的命令！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
            }
            ScrollBar();
        }
        /// <summary>
        /// panel中的按钮执行删除操作后执行重定位方法
        /// </summary>
        private void ChangePosition()
        {
            // Same grid formula as GetCommandPosition, applied to each control by its index. It
            // offsets by the custom bar's Value rather than the panel's scroll, so the two must
            // agree for the layout to line up.
            int count = plCommand.Controls.Count;
            int x, y, tempCount;
            for (int i = 0; i < count; i++)
            {
                tempCount = i + 1;
                if (tempCount % 4 == 0)
                {
                    //空几行
                    x = 369;
                    y = (tempCount / 4 - 1) * 21 + tempCount / 4 * 10;
                }
                else
                {
                    x = (tempCount % 4 - 1) * 115 + 6 * (tempCount % 4);
                    y = tempCount / 4 * 21 + (tempCount / 4 + 1) * 10;
                }
                Control temp = plCommand.Controls[i];
                temp.Location = new Point(x, y - vScrollBarEx.Value);
            }
        }
        /// <summary>
        /// 按键Edit事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripEdit_Click(object sender, EventArgs e)
        {
            AlvovoCommandEdit alvovoCmdEdit = new AlvovoCommandEdit();
            alvovoCmdEdit.Owner = this;
            OperateTypeEntity entity = new OperateTypeEntity();
            entity.OperateMode = 0;//设置新增和修改状态
            entity.OperateType = 1;//设置是修改命令
            CmdEntity cmdEntity = new CmdEntity();
            cmdEntity.cmdName = imageButtonCommand.Text;
            cmdEntity.cmdType = (int)imageButtonCommand.Tag;
            alvovoCmdEdit.opEntity = entity;
            alvovoCmdEdit.cmdEntity = cmdEntity;
            // After OK, cmdType holds the dialog's result. Type 0 means the command was removed,
            // so its button is taken out and the rest are laid out again. Any other type gets its
            // hover image as both normal and hover images, the focused look.
            if (alvovoCmdEdit.ShowDialog() == DialogResult.OK)
            {
                if (imageButtonCommand != null)
                { 
                    imageButtonCommand.Text = cmdType.cmdName;
                    if (cmdType.cmdType != 0)
                        imageButtonCommand.Tag = cmdType.cmdType;
                    else
                    {
                        plCommand.Controls.Remove(imageButtonCommand);
                        imageButtonCommand = null;
                        ChangePosition();
                        return;
                    }
                    imageButtonCommand.Focus();
                    switch (cmdType.cmdType)
                    {
                        case 1: imageButtonCommand.NormalImage = global::Alvovo.Properties.Resources.grandHover;
                            imageButtonCommand.HoverImage = global::Alvovo.Properties.Resources.grandHover; break;
                        case 2: imageButtonCommand.NormalImage = global::Alvovo.Properties.Resources.textHover;
                            imageButtonCommand.HoverImage = global::Alvovo.Properties.Resources.textHover; break;
                        case 3: imageButtonCommand.NormalImage = global::Alvovo.Properties.Resources.mouseHover;
                            imageButtonCommand.HoverImage = global::Alvovo.Properties.Resources.mouseHover; break;
                        case 4: imageButtonCommand.NormalImage = global::Alvovo.Properties.Resources.mediaHover;
                            imageButtonCommand.HoverImage = global::Alvovo.Properties.Resources.mediaHover; break;
                        case 5: imageButtonCommand.NormalImage = global::Alvovo.Properties.Resources.fastHover;
                            imageButtonCommand.HoverImage = global::Alvovo.Properties.Resources.fastHover; break;
                        case 6: imageButtonCommand.NormalImage = global::Alvovo.Properties.Resources.hotHover;
                            imageButtonCommand.HoverImage = global::Alvovo.Properties.Resources.hotHover; break;
                    }
                }
            }
            else
            {
                if (imageButtonCommand != null)
                    imageButtonCommand.Focus();
            }
        }

        /// <summary>
        /// 自定义按钮功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetCommand_Click(object sender, EventArgs e)
        {
            // Toggles the side panel. The logo pictureBox1 shares this handler. The panel gets the
            // current mode and the same command list instance each time it opens.
            GetMemuNow();
            btnTopSetCommand.NormalImage = Properties.Resources.DefineBack;
            if (!_openFlag)
            {
                if (alvovoLeft == null)
                {
                    alvovoLeft = new AlvovoLeft();
                }
                alvovoLeft.mode = mode;
                alvovoLeft.liCmdWholeEntity = liCmdWholeEntity;
                alvovoLeft.Owner = this;
                alvovoLeft.Show();
                alvovoLeft.BringToFront();
                _openFlag = true;
            }
            else
            {
                alvovoLeft.Hide();
                _openFlag = false;
            }
            mainMemu = 1;
        }

        #endregion

      
        /// <summary>
        /// 自定义设置按钮功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlvovoMySet_Click(object sender, EventArgs e)
        {
            // The settings dialog is modal, so mainMemu becomes 2 only after it closes. The button
            // keeps its highlighted image until GetMemuNow resets it.
            GetMemuNow();
            btnAlvovoMySet.NormalImage = Properties.Resources.SetBack;
            alvovoMySet = new AlvovoMySet();
            alvovoMySet.lannerioStart = this;
            alvovoMySet.ShowDialog();
            mainMemu = 2;
        }
        /// <summary>
        /// 帮助按钮功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Without a device the header highlight is skipped and mainMemu stays as it was. The
            // help form is reused unless it has been disposed.
            if (isHaveDevice)
            {
                GetMemuNow();
                btnHelp.NormalImage = Properties.Resources.HelpBack;
            }
            if (alvovoHelp == null || alvovoHelp.IsDisposed)
            {
                alvovoHelp = new AlvovoHelp();
                alvovoHelp.lannerioStart = this;
                alvovoHelp.Show();
            }
            else
            {
                alvovoHelp.Show();
                alvovoHelp.Activate();
            }

            if (isHaveDevice)
            {
                mainMemu = 3;
            }
        }
        /// <summary>
        /// 弹出另一个界面时，恢复之前点击界面的标签背景图片
        /// </summary>
        private void GetMemuNow()
        {
            // Only the button recorded in mainMemu is reset. The caller then highlights its own
            // button and updates mainMemu.
            if (mainMemu == 1) btnTopSetCommand.NormalImage = Properties.Resources.DefineHead;
            if (mainMemu == 2) btnAlvovoMySet.NormalImage = Properties.Resources.SetHead;
            if (mainMemu == 3) btnHelp.NormalImage = Properties.Resources.HelpHead;
        }
        /// <summary>
        /// 初始化时，创建窗体区域
        /// </summary>
        /// <returns></returns>
        private GraphicsPath NormalPath()
        {
            // A rectangle the size of the form with 20 × 20 corner arcs, starting 2 pixels down.
            // CloseAllFigures joins the four arcs with straight edges.
            GraphicsPath gp = new GraphicsPath();
            gp.ClearMarkers();
            gp.AddArc(0, 2, 20, 20, 180, 90);
            gp.AddArc(this.Width - 20, 2, 20, 20, 270, 90);
            gp.AddArc(this.Width - 20, this.Height - 22, 20, 20, 360, 90);
            gp.AddArc(0, this.Height - 22, 20, 20, 90, 90);
            gp.CloseAllFigures();
            return gp;
        }
        private GraphicsPath OtherPath()
        {
            // Traces a non-rectangular outline from arcs and lines at fixed pixel offsets from the
            // form's edges, so it only fits a form near the size it was drawn for.
            GraphicsPath gp = new GraphicsPath();
            gp.ClearMarkers();
            gp.AddArc(112, 1, 20, 20, 180, 90);
            gp.AddArc(this.Width - 123, 1, 20, 20, 270, 90);
            gp.AddLine(this.Width - 103, 20, this.Width - 103, 100);
            gp.AddLine(this.Width - 103, 100, this.Width - 21, 100);
            gp.AddArc(this.Width - 21, 100, 20, 20, 270, 90);
            gp.AddLine(this.Width - 1, 130, this.Width - 1, 290);
            gp.AddArc(this.Width - 21, 280, 20, 20, 360, 90);
            gp.AddLine(this.Width - 133, 300, this.Width - 21, 300);
            gp.AddLine(this.Width - 133, 300, this.Width - 133, this.Height - 15);
            gp.AddArc(this.Width - 153, this.Height - 21, 20, 20, 360, 90);
            gp.AddArc(132, this.Height - 21, 20, 20, 90, 90);
            gp.AddLine(132, 300, 132, this.Height - 15);
            gp.AddLine(132, 300, 10, 300);
            gp.AddArc(1, 280, 20, 20, 90, 90);
            gp.AddLine(1, 130, 1, 290);
            gp.AddArc(1, 103, 20, 20, 180, 90);
            gp.AddLine(10, 103, 132, 103);
            gp.CloseAllFigures();
            return gp;
        }

        private void ToolStripMenuItemMax_Click(object sender, EventArgs e)
        {
            // Wired to the tray menu and to a double-click on the tray icon. A minimised, visible
            // form is just restored; a hidden one is shown first. Either way ShowChildAfter
            // re-shows the side panel if it was open.
            if (WindowState == FormWindowState.Minimized && Visible)
            {
                WindowState = FormWindowState.Normal;
                Thread th = new Thread(delegate ()
                {
                    ShowChildAfter();
                });
                th.Start();
            }
            else
            {                
                Show();
                WindowState = FormWindowState.Normal;
                Thread th = new Thread(delegate ()
                {
                    ShowChildAfter();
                });
                th.Start();
            }
            // Attaching this thread's input to the foreground window's thread lets
            // BringWindowToTop succeed while another process has the foreground. The attachment is
            // undone right after.
            IntPtr foregroundWindow = GenericHid.FileIO.GetForegroundWindow();
            int currentThreadId = GenericHid.FileIO.GetCurrentThreadId();
            int foregroundThreadId = GenericHid.FileIO.GetWindowThreadProcessId(foregroundWindow, IntPtr.Zero);
            GenericHid.FileIO.AttachThreadInput(currentThreadId, foregroundThreadId, true);
            GenericHid.FileIO.BringWindowToTop(this.Handle);
            GenericHid.FileIO.AttachThreadInput(currentThreadId, foregroundThreadId, false);
            // The outline is applied again each time the window is restored.
            this.Region = new Region(fromGraphicsPath);
        }


        private void ShowChildAfter()
        {
            // Runs on its own thread. It waits 30 ms and then marshals ShowChildForm onto the UI
            // thread with Invoke.
            Thread.Sleep(30);
            this.Invoke(new MethodInvoker(delegate
            {
                ShowChildForm();
            }));
        }

        private void ShowChildForm()
        {
            // Shows the panel only if the user left it open, and sets the owner again each time.
            if (alvovoLeft != null && _openFlag == true)
            {
                alvovoLeft.Owner = this;
                alvovoLeft.Show();
            }
        }
        /// <summary>
        /// 新建配置文件功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreatConfig_Click(object sender, EventArgs e)
        {
            bool isHaveNull = false;
            // ConfigOne always has an image, so this search finds an empty slot among slots two to
            // eight, the same slots LoadConfig and the import fill.
            foreach (Control ctrl in picBack.Controls)
            {
                if (ctrl is PictureBoxEx)
                {
                    if (((PictureBoxEx)ctrl).NormalImage == null)
                    {
                        isHaveNull = true;
                        break;
                    }
                }
            }
            if (!isHaveNull)
            {
                QQMessageBox.Show(this, "配置文件已满，不能再继续添加！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                return;
            }
            AlvovoConfig alvovoConfig = new AlvovoConfig();
            alvovoConfig.lannerioStart = this;
            alvovoConfig.addConfig = true;
            if (alvovoConfig.ShowDialog() == DialogResult.OK)
            {
                // relateApp, isLock, nowConfigName and nowImage must be set by AlvovoConfig
                // before it returns OK. IsStart is seeded the same way as in AddConfigApp.
                ConfigAppEntity entity = new ConfigAppEntity();
                entity.AppName = relateApp;
                entity.IsLock = isLock;
                entity.ConfigFileName = nowConfigName;
                foreach (Process pro in Process.GetProcessesByName(relateApp))
                {
                    if (pro.ProcessName == relateApp)
                    {
                        entity.IsStart = true;
                        break;
                    }
                }
                // The new profile takes the first empty slot in the same order as LoadConfig, but
                // it is not made active: picEx and sendConfig stay unchanged.
                liCongfigApp.Add(entity);
                if (ConfigTwo.NormalImage == null)
                {
                    ConfigTwo.NormalImage = nowImage;
                    ConfigTwo.HoverImage = nowImage;
                    ConfigTwo.Tag = nowConfigName;
                    ConfigTwo.ToolTipText = relateApp;
                    return;
                }
                if (ConfigThree.NormalImage == null)
                {
                    ConfigThree.NormalImage = nowImage;
                    ConfigThree.HoverImage = nowImage;
                    ConfigThree.Tag = nowConfigName;
                    ConfigThree.ToolTipText = relateApp;
                    return;
                }
                if (ConfigFour.NormalImage == null)
                {
                    ConfigFour.NormalImage = nowImage;
                    ConfigFour.HoverImage = nowImage;
                    ConfigFour.Tag = nowConfigName;
                    ConfigFour.ToolTipText = relateApp;
                    return;
                }
                if (ConfigFive.NormalImage == null)
                {
                    ConfigFive.NormalImage = nowImage;
                    ConfigFive.HoverImage = nowImage;
                    ConfigFive.Tag = nowConfigName;
                    ConfigFive.ToolTipText = relateApp;
                    return;
                }
                if (ConfigSix.NormalImage == null)
                {
                    ConfigSix.NormalImage = nowImage;
                    ConfigSix.HoverImage = nowImage;
                    ConfigSix.Tag = nowConfigName;
                    ConfigSix.ToolTipText = relateApp;
                    return;
                }
                if (ConfigSeven.NormalImage == null)
                {
                    ConfigSeven.NormalImage = nowImage;
                    ConfigSeven.HoverImage = nowImage;
                    ConfigSeven.Tag = nowConfigName;
                    ConfigSeven.ToolTipText = relateApp;
                    return;
                }
                if (ConfigEight.NormalImage == null)
                {
                    ConfigEight.NormalImage = nowImage;
                    ConfigEight.HoverImage = nowImage;
                    ConfigEight.Tag = nowConfigName;
                    ConfigEight.ToolTipText = relateApp;
                    return;
                }
            }
        }

        private void DoAfterClearAction()
        {
            MethodInvoker showProgress = null;
            // Runs on the thread started for CmdDetail 10. UI updates go through BeginInvoke, and
            // isConfigChange stops byte reports from restarting the handshake while entries are
            // sent.
            isConfigChange = true;
            cmdIndex = 0;
            timeIndex = 0;
            this.BeginInvoke(new MethodInvoker(delegate ()
            {
                SetVisible(1);
            }));
            foreach (CmdWholeEntity entity in hid.liGCmdWholeEntity)
            {
                // If CanSendData is already false when an entry comes up, that entry is skipped
                // but still counted in the progress.
                if (CanSendData)
                {
                    // Cleared before sending so the loop below waits for the device's
                    // acknowledgement, which sets it to true again in hid_HaveReceiveDateEvent.
                    CanSendData = false;
                    // These four folder names use SendDataToDevice64 and every other model uses
                    // SendDataToDevice, here and in the resend below. Config_ClickCommon and
                    // picRestore_Click test the same four names, so a new model has to be added in
                    // all four places.
                    if (hid.folderName == "FL8000S" || hid.folderName == "FL8000" || hid.folderName == "FL8000U" || hid.folderName == "FL8000X")
                        hid.SendDataToDevice64(entity);
                    else
                        hid.SendDataToDevice(entity);
                    // timeIndex counts 1 ms sleeps. After more than 300 of them, at least 0.3 s,
                    // the same entry is sent again and the count restarts, so a lost
                    // acknowledgement causes a resend.
                    while (!CanSendData)
                    {
                        Thread.Sleep(1);
                        ++timeIndex;
                        if (timeIndex > 300)
                        {
                            if (hid.folderName == "FL8000S" || hid.folderName == "FL8000" || hid.folderName == "FL8000U" || hid.folderName == "FL8000X")
                                hid.SendDataToDevice64(entity);
                            else
                                hid.SendDataToDevice(entity);
                            timeIndex = 0;
                        }
                    }
                }
                cmdIndex++;
                if (showProgress == null)
                    showProgress = delegate
                    {
                        SetVisible(3);
                    };
                // Progress example: after 1 of 4 entries, SetVisible(3) rounds 0.25 and shows
                // "25%".
                this.BeginInvoke(showProgress);
                timeIndex = 0;
            }
            this.BeginInvoke(new MethodInvoker(delegate ()
            {
                SetVisible(2);
            }));
            // Cleared right after queuing SetVisible(2), which may not have run yet, since
            // BeginInvoke only posts it.
            isConfigChange = false;
        }

        private void SetVisible(int flag)
        {
            // 1 enters the busy state: progress shown, side panel disabled, slots locked. 2 leaves
            // it. 3 updates the percentage and does nothing when the device list is empty.
            if (flag == 1)
            {
                picturePro.Visible = true;
                lbPro.Visible = true;
                lbPro.Text = "";
                picturePro.BringToFront();
                alvovoLeft.SetEnable(1);
                ConfigOne.Enabled = false;
                ConfigTwo.Enabled = false;
                ConfigThree.Enabled = false;
                ConfigFour.Enabled = false;
                ConfigFive.Enabled = false;
                ConfigSix.Enabled = false;
                ConfigSeven.Enabled = false;
                ConfigEight.Enabled = false;
            }
            if (flag == 2)
            {
                picturePro.Visible = false;
                lbPro.Visible = false;
                alvovoLeft.SetEnable(2);
                ConfigOne.Enabled = true;
                ConfigTwo.Enabled = true;
                ConfigThree.Enabled = true;
                ConfigFour.Enabled = true;
                ConfigFive.Enabled = true;
                ConfigSix.Enabled = true;
                ConfigSeven.Enabled = true;
                ConfigEight.Enabled = true;
            }
            if (flag == 3)
            {
                if (hid.liGCmdWholeEntity.Count != 0)
                {
                    double temp = Math.Round((double)cmdIndex / hid.liGCmdWholeEntity.Count, 2);
                    lbPro.Text = (temp * 100).ToString() + "%";
                }
            }
        }

        private void ConfigTwo_MouseDown(object sender, MouseEventArgs e)
        {
            // Shared handler for all eight slots. InvokeMethod and toolDelete_Click also call it
            // with a synthetic left click. A right click on a filled slot other than ConfigOne
            // opens the profile menu and stores the slot in rightClickedSlot for the menu
            // handlers.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                rightClickedSlot = (PictureBoxEx)sender;
                if (rightClickedSlot.NormalImage == null)
                    return;
                if (rightClickedSlot != ConfigOne)
                {
                    ConfigMeun.Show((PictureBoxEx)sender, e.Location);
                }
            }
            else
            {
                // A left press on the active slot or on an empty slot does nothing. FL8000X only
                // records the slot and sends a request, and the switch happens when the device
                // answers with CmdDetail 9 and Gnumber 1. Every other model switches at once.
                if ((PictureBoxEx)sender != picEx)
                {
                    if (((PictureBoxEx)sender).NormalImage == null)
                        return;
                    mysender = sender;
                    if (hid.folderName == "FL8000X")
                    {
                        Byte[] byteTemp = { 0x6, 0xe, 0x9, 0x00, 0x00, 0x00, 0x00, 0x00 };
                        hid.SetDataOut(byteTemp);
                    }
                    else
                    {                                                
                        if (picEx != null)
                        {
                            picEx.BackgroundImage = null;
                        }

                        picEx = mysender as PictureBoxEx;
                        if (picEx.NormalImage != null)
                            ((PictureBoxEx)mysender).BackgroundImage = global::Alvovo.Properties.Resources.picFile;

                        //启动切换配置文件功能（切换配置文件命令）
                        Config_ClickCommon();
                    }
                }
            }
        }
        
        private void Config_ClickCommon()
        {
            // Reloads from picEx's file. liCmdWholeEntity gets every entry and
            // hid.liGCmdWholeEntity only those with gNumber above 0, both holding the same
            // objects. The choice is then saved as the send profile.
            plCommand.Controls.Clear();

            List<CmdWholeEntity> li = commonClass.GetCommandFromXml(picEx.Tag.ToString(), true, hid.folderName);
            liCmdWholeEntity.Clear();
            hid.liGCmdWholeEntity.Clear();
                    
            foreach (CmdWholeEntity en in li)
            {
                liCmdWholeEntity.Add(en);

                if (en.gNumber > 0)
                {
                    hid.liGCmdWholeEntity.Add(en);
                }
            }
            LoadCmd();
            sendConfig = picEx.Tag.ToString();//点击了画面，更改当前发送文件
            if (alvovoLeft != null)
            {
                alvovoLeft.ChangeBack();
            }
            CommonClass.WriteDefaultConfig(defaultConfig + "|" + sendConfig, hid.folderName);//写入默认配置和当前发送配置

            if (picEx.Tag != null)
            {
                // For these four models the busy state from SetVisible(1) is cleared only by
                // SetVisible(2), which in this file runs at the end of DoAfterClearAction. The
                // other models send a different 8-byte report and show no progress.
                if (hid.folderName == "FL8000S" || hid.folderName == "FL8000" || hid.folderName == "FL8000U" || hid.folderName == "FL8000X")
                {
                    SetVisible(1);
                    Byte[] byteTemp = { 0x6, 0xe, 0xa, 0x00, 0x00, 0x00, 0x00, 0x00 };
                    hid.SetDataOut(byteTemp);
                }
                else
                {
                    Byte[] byteTemp = { 0x6, 0xd, 0x9, 0x01, 0x02, 0x03, 0x00, 0x00 };
                    hid.SetDataOut(byteTemp);
                }
            }
        }

        /// <summary>
        /// 导入配置文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            bool isRecover = false;
            String newFilePath = string.Empty;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "配置文件 (*.xml)|*.xml|所有文件|*.*";
            ofd.Title = "导入配置文件";           
            ofd.RestoreDirectory = true;//重置回路径
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //判断文件是否存在程序文件夹内，如果是，则导入失败
                string filePath = AppDomain.CurrentDomain.BaseDirectory + "dataBase\\";
                // Refuses files picked from the install folder's dataBase directory. The test is a
                // case-sensitive substring match on the path.
                if (ofd.FileName.Contains(filePath))
                {
                    QQMessageBox.Show(this, "非法操作应用程序文件夹，导入配置文件失败！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                    return;
                }

                string exten = Path.GetExtension(ofd.FileName);
                // The extension test is exact, so a file named "x.XML" is refused.
                string[] suffix = { ".xml" };
                //名称有后缀，导入的只能是一种以上后缀的任一种
                if (!suffix.Contains(exten))
                {
                    QQMessageBox.Show(this, "只能导入xml格式的文件！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                    return;
                }
                //获取选中文件的文件名
                String fileName = Path.GetFileName(ofd.FileName);
                //判断选择的文件是否存在
                newFilePath = configDataPath + hid.folderName + "\\" + fileName;
                if (File.Exists(newFilePath))
                {
                    if (QQMessageBox.Show(this, "该配置文件已存在，是否覆盖原配置文件！", "提示", QQMessageBoxIcon.Question, QQMessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // dataBase.xml is refused only when it already exists and the user agreed
                        // to overwrite it. A first copy of it goes through the else branch below.
                        if (fileName == "dataBase.xml")
                        {
                            QQMessageBox.Show(this, "非法操作受保护文件，导入配置文件失败！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                            return;
                        }
                        File.Copy(ofd.FileName, newFilePath, true);
                        isRecover = true;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    File.Copy(ofd.FileName, newFilePath);
                    isRecover = false;
                }

            }
            // newFilePath stays empty when the dialog is cancelled or a check returned early, so
            // parsing is skipped.
            if (!String.IsNullOrEmpty(newFilePath))
            {                
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(newFilePath);
                XmlNode rootNode = document.SelectSingleNode("//Root");
                //判断xml文件是否是有应用程序的
                if (rootNode.Attributes["RelatedAppPath"] != null)
                {
                    String AppString = rootNode.Attributes["RelatedApp"].Value.ToString();
                    String fileString = Path.GetFileNameWithoutExtension(newFilePath);
                    String imageString = rootNode.Attributes["RelatedPic"].Value.ToString();
                    Byte[] array = Convert.FromBase64String(imageString);
                    MemoryStream ms = new MemoryStream(array);
                    Bitmap bmp = new Bitmap(ms);
                    ms.Close();
                    //判断liConfigApp中是否存在此文件的
                    ConfigAppEntity entity = liCongfigApp.Find(var => var.ConfigFileName == fileString);
                    if (entity == null)
                    {
                        AddConfigApp(rootNode.Attributes["RelatedApp"].Value.ToString(), rootNode.Attributes["IsLockApp"].Value.ToString(), fileString);
                    }
                    else
                    {
                        entity.AppName = rootNode.Attributes["RelatedApp"].Value.ToString();
                        entity.ConfigFileName = fileString;
                        if (rootNode.Attributes["IsLockApp"].Value == "1")
                            entity.IsLock = true;
                        else
                            entity.IsLock = false;
                        foreach (Process pro in Process.GetProcessesByName(rootNode.Attributes["RelatedApp"].Value.ToString()))
                        {
                            if (pro.ProcessName == rootNode.Attributes["RelatedApp"].Value.ToString())
                            {
                                entity.IsStart = true;
                                break;
                            }
                        }
                    }
                    // A new file takes the first empty slot. If all slots are full, the file stays
                    // copied and registered but gets no slot. An overwritten file refreshes the
                    // slot with the same Tag and reloads commands if that profile is active.
                    if (!isRecover)
                    {
                        if (ConfigTwo.NormalImage == null)
                        {
                            SetPicValue(ConfigTwo, bmp, fileString, AppString);
                            return;
                        }
                        if (ConfigThree.NormalImage == null)
                        {
                            SetPicValue(ConfigThree, bmp, fileString, AppString);
                            return;
                        }
                        if (ConfigFour.NormalImage == null)
                        {
                            SetPicValue(ConfigFour, bmp, fileString, AppString);
                            return;
                        }
                        if (ConfigFive.NormalImage == null)
                        {
                            SetPicValue(ConfigFive, bmp, fileString, AppString);
                            return;
                        }
                        if (ConfigSix.NormalImage == null)
                        {
                            SetPicValue(ConfigSix, bmp, fileString, AppString);
                            return;
                        }
                        if (ConfigSeven.NormalImage == null)
                        {
                            SetPicValue(ConfigSeven, bmp, fileString, AppString);
                            return;
                        }
                        if (ConfigEight.NormalImage == null)
                        {
                            SetPicValue(ConfigEight, bmp, fileString, AppString);
                            return;
                        }
                    }
                    else
                    {
                        if (ConfigTwo.Tag != null)
                        {
                            if (ConfigTwo.Tag.ToString() == fileString)
                            {
                                SetPicValue(ConfigTwo, bmp, fileString, AppString);
                                if (sendConfig == fileString)
                                    Config_ClickCommon();
                                return;
                            }
                        }
                        if (ConfigThree.Tag != null)
                        {
                            if (ConfigThree.Tag.ToString() == fileString)
                            {
                                SetPicValue(ConfigThree, bmp, fileString, AppString);
                                if (sendConfig == fileString)
                                    Config_ClickCommon();
                                return;
                            }
                        }
                        if (ConfigFour.Tag != null)
                        {
                            if (ConfigFour.Tag.ToString() == fileString)
                            {
                                SetPicValue(ConfigFour, bmp, fileString, AppString);
                                if (sendConfig == fileString)
                                    Config_ClickCommon();
                                return;
                            }
                        }
                        if (ConfigFive.Tag != null)
                        {
                            if (ConfigFive.Tag.ToString() == fileString)
                            {
                                SetPicValue(ConfigFive, bmp, fileString, AppString);
                                if (sendConfig == fileString)
                                    Config_ClickCommon();
                                return;
                            }
                        }
                        if (ConfigSix.Tag != null)
                        {
                            if (ConfigSix.Tag.ToString() == fileString)
                            {
                                SetPicValue(ConfigSix, bmp, fileString, AppString);
                                if (sendConfig == fileString)
                                    Config_ClickCommon();
                                return;
                            }
                        }
                        if (ConfigSeven.Tag != null)
                        {
                            if (ConfigSeven.Tag.ToString() == fileString)
                            {
                                SetPicValue(ConfigSeven, bmp, fileString, AppString);
                                if (sendConfig == fileString)
                                    Config_ClickCommon();
                                return;
                            }
                        }
                        if (ConfigEight.Tag != null)
                        {
                            if (ConfigEight.Tag.ToString() == fileString)
                            {
                                SetPicValue(ConfigEight, bmp, fileString, AppString);
                                if (sendConfig == fileString)
                                    Config_ClickCommon();
                                return;
                            }
                        }
                    }
                }
                else
                {
                    String dataBasepath = configDataPath + hid.folderName +"\\dataBase.xml";
                    if (File.Exists(dataBasepath))
                    {
                        // The imported copy is renamed to dataBase.xml. If no dataBase.xml
                        // existed, the copy keeps its own name.
                        File.Delete(dataBasepath);
                        File.Move(newFilePath, dataBasepath);
                    }
                    if (sendConfig == "dataBase")
                        Config_ClickCommon();
                }
            }
        }

        private void SetPicValue(PictureBoxEx slot, Bitmap bmp, String fileString, String AppString)
        {
            slot.NormalImage = bmp;
            slot.HoverImage = bmp;
            slot.Tag = fileString;
            slot.ToolTipText = AppString;
        }

        /// <summary>
        /// 导出配置文件功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOut_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "配置文件 (*.xml)|*.xml";
            sfd.Title = "导出配置文件";
            sfd.RestoreDirectory = true;//重置回路径
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                //判断文件是否存在程序文件夹内，如果是，则导出失败
                string filePath = AppDomain.CurrentDomain.BaseDirectory + "dataBase\\";
                if (sfd.FileName.Contains(filePath))
                {
                    QQMessageBox.Show(this, "非法操作应用程序文件夹，导出配置文件失败！", "提示", QQMessageBoxIcon.Error, QQMessageBoxButtons.OK);
                    return;
                }
                //获取选中的文件名           
                String out_FileName = sfd.FileName;
                // EndsWith is case-sensitive, so "x.XML" becomes "x.XML.xml".
                if (!out_FileName.EndsWith(".xml"))
                {
                    out_FileName = out_FileName + ".xml";
                }
                //获取配置文件名
                String fileName = string.Empty;
                // Exports the active profile, picEx, by copying its file and overwriting the
                // target.
                fileName = configDataPath + hid.folderName + "\\" + picEx.Tag.ToString() + ".xml";
                File.Copy(fileName, out_FileName, true);
            }
        }

        /// <summary>
        /// 打印功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            List<String> li = new List<string>();
            // Builds 13 strings: the names of G1 to G12 for the current mode, with "未指派" for each
            // unassigned key, followed by "模式" and the mode number. The loop variable hides the
            // field index of the same name. Find runs at once, so each lambda sees the current
            // value.
            for (int index = 1; index < 13; ++index)
            {
                CmdWholeEntity temp = liCmdWholeEntity.Find(var => var.mode == mode && var.gNumber == index);
                if (temp != null)
                {
                    li.Add(temp.cmdName == null ? "" : temp.cmdName);
                }
                else
                {
                    li.Add("未指派");
                }
            }
            li.Add("模式" + mode.ToString());
            String fileName = CommonClass.WriteFile(li, hid.keyboardType);
            commonClass.OPenIE(fileName);
        }

        private void toolDefualt_Click(object sender, EventArgs e)
        {
            // Acts on picEx, not on the right-clicked slot. Checked makes the active profile the
            // default; unchecked sets the default back to dataBase. Both cases save the pair.
            if (toolDefualt.Checked)
            {
                defaultConfig = picEx.Tag.ToString();
                sendConfig = picEx.Tag.ToString();//点击了画面，更改当前发送文件
            }
            else
            {
                defaultConfig = "dataBase";
                sendConfig = picEx.Tag.ToString();//点击了画面，更改当前发送文件
            }
            CommonClass.WriteDefaultConfig(defaultConfig + "|" + sendConfig, hid.folderName);
        }

        private void toolDelete_Click(object sender, EventArgs e)
        {
            // rightClickedSlot is the slot that was last right-clicked in ConfigTwo_MouseDown.
            String fileName = configDataPath + hid.folderName + "\\" + rightClickedSlot.Tag.ToString()+ ".xml";
            // The path is built from the slot's Tag before confirmation. If the file is already
            // gone, neither the slot nor the app list changes.
            if (QQMessageBox.Show(this, "是否删除该配置文件！", "提示", QQMessageBoxIcon.Question, QQMessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (File.Exists(fileName))
                {
                    // Must run before rightClickedSlot.Tag is cleared below, because the predicate
                    // reads rightClickedSlot.Tag for each entry.
                    liCongfigApp.RemoveAll(var => var.ConfigFileName == rightClickedSlot.Tag.ToString());
                    File.Delete(fileName);
                    rightClickedSlot.NormalImage = null;
                    rightClickedSlot.HoverImage = null;
                    rightClickedSlot.ToolTipText = null;
                    rightClickedSlot.Tag = null;
                    //如果删除的配置文件时选中的，切换到默认配置文件
                    MouseEventArgs leftClick = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 1);
                    // Deleting the active profile falls back to ConfigOne. rightClickedSlot still
                    // equals picEx here, since only the slot's contents were cleared.
                    if (rightClickedSlot == picEx)
                        ConfigTwo_MouseDown(ConfigOne, leftClick);
                }
            }
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            AlvovoConfig alvovoConfig = new AlvovoConfig();
            alvovoConfig.lannerioStart = this;
            alvovoConfig.addConfig = false;
            if (alvovoConfig.ShowDialog() == DialogResult.OK)
            {
                // The entry is found by the slot's old ToolTipText, its linked app name. If two
                // profiles link the same app, only the first entry in the list is updated.
                foreach (ConfigAppEntity ent in liCongfigApp)
                {
                    if (ent.AppName == rightClickedSlot.ToolTipText)
                    {
                        ent.AppName = relateApp;
                        ent.ConfigFileName = nowConfigName;
                        ent.IsLock = isLock;
                        // IsStart ends true only if the new app is running: false unless a
                        // process of that name sets it to true and stops the loop.
                        ent.IsStart = false;
                        foreach (Process pro in Process.GetProcessesByName(relateApp))
                        {
                            if (pro.ProcessName == relateApp)
                            {
                                ent.IsStart = true;
                                break;
                            }
                            ent.IsStart = false;
                        }
                        break;
                    }
                }
                // The slot is refreshed from the dialog result whether or not an app entry
                // matched.
                rightClickedSlot.NormalImage = nowImage;
                rightClickedSlot.HoverImage = nowImage;
                rightClickedSlot.Tag = nowConfigName;
                rightClickedSlot.ToolTipText = relateApp;
                // The active profile's new name is the file its G keys are written to from now on.
                if (rightClickedSlot == picEx)
                {
                    sendConfig = nowConfigName;
                    CommonClass.WriteDefaultConfig(defaultConfig + "|" + sendConfig, hid.folderName);
                }
            }
        }

        /// <summary>
        /// 系统消息响应：DBT_DEVICEARRIVAL、DBT_DEVICEREMOVECOMPLETE
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Every message passes through here under a lock on the form, and any exception,
            // including one from base.WndProc, is logged and swallowed.
            lock (this)
            {
                try
                {
                    if (m.Msg == 537 || m.Msg == 536)//WM_DEVICECHANGE = 537,DBT_DEVICEARRIVAL = 0x8000,DBT_DEVICEREMOVECOMPLETE = 0x8004
                    {
                        this.hid.OnDeviceChange(m);
                        // hid re-checks the device first. Images swap only when the detected state
                        // differs from isHaveDevice, so repeated device-change messages with no
                        // change are ignored.
                        if (this.hid.isDeviceDetected != isHaveDevice)
                        {
                            // A state change re-arms the CmdID 4 latch, so the next sync after a
                            // connect runs DoAfterSyncEnd. On disconnect the latch is cleared
                            // again below.
                            haveReceive = true;
                            if (hid.isDeviceDetected)
                            {
                                isHaveDevice = hid.isDeviceDetected;
                                // Keyboard types 2, 3 and 6 get their own images, and any other
                                // type keeps the current ones. LannerioStart_Load uses the same
                                // mapping.
                                if(hid.keyboardType == 2)
                                { 
                                    picBackImage.Image = global::Alvovo.Properties.Resources.FL8000Main;
                                    pictureBox1.Image = global::Alvovo.Properties.Resources.FL8000;
                                    pictureBox1.Location = new Point(189, 149);
                                }
                                if (hid.keyboardType == 3)
                                {
                                    picBackImage.Image = global::Alvovo.Properties.Resources.FL8000SMain;
                                    pictureBox1.Image = global::Alvovo.Properties.Resources.FL8000s;
                                    pictureBox1.Location = new Point(186, 148);
                                }
                                if (hid.keyboardType == 6) 
                                {
                                    picBackImage.Image = global::Alvovo.Properties.Resources.KC350_BMain;
                                    pictureBox1.Image = global::Alvovo.Properties.Resources.FL8000s;
                                    pictureBox1.Location = new Point(186, 148);
                                }
                                this.BackgroundImage = picBackImage.Image;
                                // With a device, the background picture goes behind the controls.
                                // Without one, it is brought in front to cover them.
                                picBackImage.SendToBack();
                                SetHelpInHaveDevice();
                            }
                            else
                            {
                                haveReceive = false;
                                isHaveDevice = hid.isDeviceDetected;
                                if (hid.keyboardType == 2) picBackImage.Image = global::Alvovo.Properties.Resources.FL8000NoFind;
                                if (hid.keyboardType == 3) picBackImage.Image = global::Alvovo.Properties.Resources.FL8000SNOFind;
                                if (hid.keyboardType == 6) picBackImage.Image = global::Alvovo.Properties.Resources.KC350_BNoFind;
                                this.BackgroundImage = picBackImage.Image;
                                picBackImage.BringToFront();
                                //设备未连接时，隐藏命令设置画面
                                if (alvovoLeft != null)
                                {
                                    alvovoLeft.Hide();
                                    _openFlag = false;
                                }
                                SetHelpInNoDevice();
                                this.BringToFront();
                            }
                        }
                    }
                    #region 最小化命令
                    // Message 1125 acts as a command. LParam 101 shows, restores and raises the
                    // window, using the same thread-input attachment as
                    // ToolStripMenuItemMax_Click. LParam 100 exits the same way btn_close_Click
                    // does. The message still goes on to base.WndProc.
                    if (m.Msg == 1125)
                    {

                        if (m.LParam.ToInt32() == 101)
                        {
                            this.Show();
                            this.ShowInTaskbar = true;
                            this.WindowState = FormWindowState.Normal;
                            this.BringToFront();
                            Activate();
                            IntPtr foregroundWindow = GenericHid.FileIO.GetForegroundWindow();
                            int currentThreadId = GenericHid.FileIO.GetCurrentThreadId();
                            int foregroundThreadId = GenericHid.FileIO.GetWindowThreadProcessId(foregroundWindow, IntPtr.Zero);
                            GenericHid.FileIO.AttachThreadInput(currentThreadId, foregroundThreadId, true);
                            GenericHid.FileIO.BringWindowToTop(this.Handle);
                            GenericHid.FileIO.AttachThreadInput(currentThreadId, foregroundThreadId, false);
                        }

                        if (m.LParam.ToInt32() == 100)
                        {
                            notifyIcon.Visible = false;
                            Process.GetCurrentProcess().Kill();
                        }

                    }
                    #endregion
                    base.WndProc(ref m);
                    
                }
                catch (Exception ex)
                {
                    HIDCommonClass.WriteInLog(ex.ToString(), 0);
                }
            }
        }

        private void SetHelpInNoDevice()
        {
            // Raises help, close and minimise above picBackImage, which covers the form when no
            // device is found.
            btnHelp.BringToFront();
            btn_close.BringToFront();
            btn_mini.BringToFront();
        }
        private void SetHelpInHaveDevice()
        {
            btnHelp.BringToFront();
            btn_close.BringToFront();
            btn_mini.BringToFront();
           
            // Restores the header images, which may be left highlighted from an earlier session,
            // each time a device arrives.
            btnHelp.NormalImage = Properties.Resources.HelpHead;
            btnHelp.HoverImage = Properties.Resources.HelpBack;
            btn_mini.NormalImage = Properties.Resources.minHead;
            btn_mini.HoverImage = Properties.Resources.minBack;
            btn_close.NormalImage = Properties.Resources.maxHead;
            btn_close.HoverImage = Properties.Resources.maxBack;
        }

        private void timerClear_Tick(object sender, EventArgs e)
        {
            // Runs every 5 seconds (Interval 5000) once LannerioStart_Load has enabled the timer.
            CommonClass.ClearMemory();
        }

        private void LoadLauguage()   
        {
            // Fixed positions: the list must hold at least 27 entries or an indexer throws.
            // Indices 9 and 11 are each used for two captions.
            liLan = commonClass.GetLanguageList();
             if (liLan!=null&&liLan.Count!=0)
             {
                 btnHelp.ToolTipText = liLan[0];
                 btn_mini.ToolTipText = liLan[1];
                 btn_close.ToolTipText = liLan[3];
                 btnTopSetCommand.ToolTipText = liLan[4];
                 picRestore.ToolTipText = liLan[5];
                 btnAlvovoMySet.ToolTipText = liLan[6];
                 btnCommandDelete.ToolTipText = liLan[9];
                 btnCommandAdd.ToolTipText = liLan[10];
                 btnImport.ToolTipText = liLan[13];
                 btnOut.ToolTipText = liLan[14];
                 btnPrint.ToolTipText = liLan[15];
                 btnCreatConfig.ToolTipText = liLan[16];
                 ConfigOne.ToolTipText = liLan[26];
                 toolStripdelete.Text = liLan[9];
                 toolStripEdit.Text = liLan[11];
                 toolDelete.Text = liLan[9];
                 toolEdit.Text = liLan[11];
             }
        }
        private void LannerioStart_Shown(object sender, EventArgs e)
        {
            // The form hides as soon as it is first shown, so the program starts in the tray. The
            // outline is applied here because the window now exists.
            this.Hide();
            Region = new Region(fromGraphicsPath);
        }

        private void picRestore_Click(object sender, EventArgs e)
        {
            String QQCaption = "提示";
            String QQText = "该操作将清空该配置文件下所有G键的命令,是否继续?";
            if (QQMessageBox.Show(this, QQText, QQCaption, QQMessageBoxIcon.Question, QQMessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Removes every G-key command from the sendConfig file, then reloads what remains
                // from picEx's file. Unlike Config_ClickCommon, this leaves hid.liGCmdWholeEntity
                // empty and does not rebuild plCommand before sending the same report as
                // Config_ClickCommon.
                liCmdWholeEntity.Clear();
                hid.liGCmdWholeEntity.Clear();
                commonClass.DeleteAllGKeyCmdData(sendConfig, hid.folderName);
                List<CmdWholeEntity> li = commonClass.GetCommandFromXml(picEx.Tag.ToString(), true, hid.folderName);
                foreach (CmdWholeEntity en in li)
                {
                    liCmdWholeEntity.Add(en);
                }

                if (picEx.Tag != null)
                {
                    if (hid.folderName == "FL8000S" || hid.folderName == "FL8000" || hid.folderName == "FL8000U" || hid.folderName == "FL8000X")
                    {
                        Byte[] byteTemp = { 0x6, 0xe, 0xa, 0x00, 0x00, 0x00, 0x00, 0x00 };
                        hid.SetDataOut(byteTemp);
                    }
                    else
                    {
                        Byte[] byteTemp = { 0x6, 0xd, 0x9, 0x01, 0x02, 0x03, 0x00, 0x00 };
                        hid.SetDataOut(byteTemp);
                    }
                }
                alvovoLeft.ChangeBack();
            }
        }
    }
}
