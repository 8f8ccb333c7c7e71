/*
 * Main window of a tool that drives an external writing process through cCFDriver and shows its
 * state in connection, write, read and log tabs. MainForm_Load restores missing working files from
 * the copies beside the executable, loads the user settings and the language, and accepts the
 * configuration only if CheckVersions passes and its MD5 matches the stored code file. After login
 * the device, unit, software and configuration lists fill as a cascade, each selecting its first
 * entry and loading the next. Commands leave through executeCommand, and timerCapFlashTaks_Tick
 * polls for answers, parses them and redraws the tabs from jtdaCommunication and stWrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Xml;


namespace ProgramatorII
{
    /// <summary>
    /// MainForm, class for Application controll
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Driver that receives every text command this form sends: open_com, connect A or B,
        /// serraw, close, disconnect and quit. Its jtdaCommunication and stWrite fields are the
        /// shared state that ConnectionTabGUI, WriteTabGUI and ReadTabGUI read on each refresh, and
        /// handlers here assign them directly. It is created in the constructor, but
        /// InitConsoleDriver is called with this form only at the very end of MainForm_Load, after
        /// files, language and configuration have all passed.
        /// </summary>
        private CapFlashDriver cCFDriver;
        /// <summary>
        /// Lets MainForm_Activated open the login dialog only on the first activation. The handler
        /// clears it before the dialog opens, because closing a modal dialog activates this form
        /// again and would otherwise start a second login.
        /// </summary>
        private bool firstActivated = true;

        /// <summary>
        /// Frame index into imageListCursor for the busy animation. CursorTimerTick shows the frame
        /// and advances the index, wrapping back to 0 after frame 11. CursorTimerStart and
        /// CursorTimerStop both reset it to 0, so each run starts at the first frame.
        /// </summary>
        private int cursorPosition;

        /// <summary>
        /// Thirty name slots refilled by ReadAllSerialPorts on each scan. Only the first count
        /// entries it returns hold real port names. The rest keep a placeholder, and
        /// FillSerialPorts never adds those to the list box.
        /// </summary>
        private string[] allPorts = new string[30];

        /// <summary>
        /// Variable for allow/not_allow user to switch tab.
        /// </summary>
        private bool allowSwitchTab = true;

        /// <summary>
        /// Variable for lock(wait) updates action
        /// </summary>
        public volatile bool waitToUpdates = false;                                 // wait to finish updates
        /// <summary>
        /// Lock object shared by three places that touch waitToUpdates: CheckUpdatesMenu sets the
        /// flag, DownloadVersionFileCompleted clears it, and timerUpdates_Tick reads it on every
        /// tick.
        /// </summary>
        private Object waitToUpdatesLock = new Object();

        /// <summary>
        /// Text of the information label saved just before an update check replaces it.
        /// timerUpdates_Tick writes it back once the check has finished, so the progress message
        /// does not stay on screen.
        /// </summary>
        private string textInformationBeforeUpdate = "";

        /// <summary>
        /// Variable for error, during checking updates.
        /// </summary>
        public volatile bool downloadUpdateError = false;

        /// <summary>
        /// Variable for notification about new version of application.
        /// </summary>
        public volatile bool existsNewVersionApp = false;

        /// <summary>
        /// Variable web-client for downloading files from web page.
        /// </summary>
        private System.Net.WebClient webClient = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// User file and conf xml document.
        /// </summary>
        private XmlDocument xmlUserFile = new XmlDocument();
        /// <summary>
        /// Working configuration loaded from the data folder in MainForm_Load, then kept only if
        /// the version and hash checks pass. The list loaders and the start and selection handlers
        /// walk this document again on each change instead of caching what they found, so any
        /// change made to it in memory affects the next selection straight away.
        /// </summary>
        public XmlDocument xmlConfFile = new XmlDocument();

        /// <summary>
        /// Variables UI components.
        /// </summary>
        #region UI components
        private PictureBox pbLogo2;
        public PictureBox pbLogo1;
        private Panel pLine;
        private Label lbAppName;
        public Label lbVesion;
        private MenuStrip msMain;
        private RichTextBox rTBInfo;
        /// <summary>
        /// Login entry. ActionCloseLoginForm disables it after a correct login and enables the
        /// change-password, user-information and update entries, which start disabled in InitGUI.
        /// </summary>
        public ToolStripMenuItem mMain2_1;
        public ToolStripMenuItem mMain2_2;
        public ToolStripMenuItem mMain2_3;
        public ToolStripMenuItem mMain1;
        public ToolStripMenuItem mMain2;
        public ToolStripMenuItem mMain3;
        public ToolStripMenuItem mMain3_1;
        /// <summary>
        /// The five language entries under mMain3_1 start disabled in InitGUI.
        /// UpdateAvailableLanguage enables each one only when the configuration lists that
        /// language. InitializeComponent attaches no click handler to any of them.
        /// </summary>
        public ToolStripMenuItem mMain3_1_1;
        public ToolStripMenuItem mMain3_1_2;
        public ToolStripMenuItem mMain3_1_3;
        public ToolStripMenuItem mMain3_1_4;
        public ToolStripMenuItem mMain3_1_5;
        public ToolStripMenuItem mMain1_1;

        private TabPage tabPage1;
        private TabPage tabPage2;
        private System.Windows.Forms.ListBox ltBUnits;
        private TabPage tabPage3;
        public System.Windows.Forms.Button btnStartWrite;
        private TabPage tabPage4;
        /// <summary>
        /// The pages are indexed in the order InitializeComponent adds them: information,
        /// connection, write, read, log. SetTextToComponents sets captions by index and depends on
        /// that order. tbCMain_Selecting can cancel a switch while a write is running.
        /// </summary>
        public System.Windows.Forms.TabControl tbCMain;
        private TabPage tabPage5;
        public Button btnSerialDisconnect;
        public Button btnSerialConnect;
        public Button btnSerialClose;
        public Button btnSerialOpen;
        private System.Windows.Forms.ListBox ltBSerialPort;
        /// <summary>
        /// Polling timer for driver answers. OpenSerialPort starts it, and MainForm_FormClosing is
        /// the only place that stops it. No Interval is set, so it ticks at the Windows Forms
        /// default of 100 ms. That default is the time scale of the answer watchdog in
        /// timerCapFlashTaks_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timerCapFlashTask;
        private Label lbInformation;
        private Label lbukC;
        private Label lbukB;
        public Button btnRefreshSerial;
        private Label lb;
        private Label lbSerialPort;
        /// <summary>
        /// Busy indicator in the bottom white panel. It is hidden in the designer and is visible
        /// only between CursorTimerStart and CursorTimerStop.
        /// </summary>
        private PictureBox pBWorkingCursor;
        /// <summary>
        /// The image list for picture_box_working.
        /// </summary>
        private ImageList imageListCursor;
        /// <summary>
        /// Particular timer for controling cursor.
        /// </summary>
        public System.Timers.Timer timerCursor = new System.Timers.Timer();

        private Panel panel;
        private Label lbukA;
        public Button btnSaveDiagnostic;
        Label lbSaveDiagnostic;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusUser;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Label lbConf;
        private Label lbUnit;
        private System.Windows.Forms.ListBox ltBConfiguration;
        private Label lbState;
        /// <summary>
        /// Five status icons on the write tab. Each pBaN sits on the same row as lbActionN.
        /// SetImagesToActionPicture does not use these numbers: positions 0 to 3 address pBa1 to
        /// pBa4, and position 4 addresses pBa0.
        /// </summary>
        private PictureBox pBa4;
        private PictureBox pBa3;
        private PictureBox pBa2;
        private PictureBox pBa1;
        /// <summary>
        /// Status images whose designer keys run clear, none, unknown, done, error at indexes 0 to
        /// 4. A state number passed to SetImagesToActionPicture is used directly as an index into
        /// this list.
        /// </summary>
        private ImageList iLAction;
        /// <summary>
        /// Multiline log of raw exchanges, appended through AddTextToLog. InitGUI hides it, and
        /// ActionCloseLoginForm shows it only for an ADMIN login. The tick handler writes to it
        /// only for ADMIN users.
        /// </summary>
        private TextBox tBLog;
        private Label lbDevice;
        /// <summary>
        /// Folder picker used by btnSaveDiagnostic_Click. The folder the user chooses is handed to
        /// the driver as directoryForReadDmem.
        /// </summary>
        private FolderBrowserDialog fBDDmem;
        private Panel panel1;
        private ToolStripMenuItem mMain4;
        private ToolStripMenuItem mMain4_1;
        private Label lbSwVersion;
        private System.Windows.Forms.ListBox ltBSwVersion;
        private Label label1;
        public Label lbAction2;
        public Label lbAction4;
        public Label lbAction3;
        public Label lbAction1;
        public Label lbAction0;
        private PictureBox pBa0;
        private Label lbStep1;
        private Label lbStep3l1;
        private Label lbStep3l3;
        private Label lbStep3l2;
        private Label lbStep3;
        private Label lbStep2;
        private Panel panel3;
        private Panel panel2;
        private Panel pStep1;
        private Panel pStep3;
        private Panel pStep2;
        private ToolStripMenuItem mMain4_2;
        /// <summary>
        /// Half-second timer that runs only during an update check. On each tick it reads
        /// waitToUpdates under the lock and, once the download handler has cleared it, stops itself
        /// and the busy cursor.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdates;

        #endregion

        /// <summary>
        /// Variable with burning device information.
        /// </summary>
        public BurnDevice bDevice = new BurnDevice();

        /// <summary>
        /// User object.
        /// </summary>
        public User user = new User();

        /// <summary>
        /// Text on the log tab. It shows the log hint for ADMIN and the admin-only notice for every
        /// other level.
        /// </summary>
        private Label lbLogInfo;
        private ToolStripMenuItem mMain4_3;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MainForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // ProgVZII driver
            cCFDriver = new CapFlashDriver();

            // set default paths for files and folders
            Settings.applicationPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            // Working copies live in a fixed subfolder of the current user's roaming
            // application-data folder. They are kept separate from the untouched copies beside the
            // executable, which CheckDataFiles and RestoreConfiguration copy from.
            Settings.dataPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CALDANIA_Praha\\PROGVZII_data");

            // Untouched copies shipped beside the executable. Recovery copies each of them over
            // its data-folder twin. CheckVersions reads the application copy of the configuration
            // to judge whether the working copy is outdated.
            Settings.appConfPath = System.IO.Path.Combine(Settings.applicationPath, "progvziiconf.xml");
            Settings.appConfCodePath = System.IO.Path.Combine(Settings.applicationPath, "progvziiconfcode.bin");
            Settings.appUserPath = System.IO.Path.Combine(Settings.applicationPath, "progvzuser.xml");
            Settings.appBugPath = System.IO.Path.Combine(Settings.applicationPath, "progvzbugs.xml");
            Settings.czLangPath = System.IO.Path.Combine(Settings.applicationPath, "languages\\cz.resx");

            // The data-side names match the application-side names one to one, so restoring any
            // single file needs only one File.Copy from one path to its twin.
            Settings.dataConfPath = System.IO.Path.Combine(Settings.dataPath, "progvziiconf.xml");
            Settings.dataConfCodePath = System.IO.Path.Combine(Settings.dataPath, "progvziiconfcode.bin");
            Settings.dataUserPath = System.IO.Path.Combine(Settings.dataPath, "progvzuser.xml");
            Settings.dataBugPath = System.IO.Path.Combine(Settings.dataPath, "progvzbugs.xml");


            // 100 ms per animation frame. With the twelve frames in imageListCursor, one full turn
            // of the busy animation takes 1.2 s.
            timerCursor.Interval = 100;
            timerCursor.Elapsed += new System.Timers.ElapsedEventHandler(this.CursorTimerTick);
            timerCursor.SynchronizingObject = this;     // ticks run on the form's thread, which owns pBWorkingCursor
        }

        /// <summary>
        /// Loading the main form.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // gui initialization
            InitGUI();
            // Called after InitGUI and before any file is read. The start, unit and software
            // handlers later treat an empty device name from bDevice as not yet loaded.
            bDevice.ClearBurnDeviceInformation();

            // setting directories for data
            if (!System.IO.Directory.Exists(Settings.dataPath))
                {
                    System.IO.Directory.CreateDirectory(Settings.dataPath);
                }
            // These banner lines reach the information box before the configuration is read, so
            // the version lines CheckVersions writes later appear under them.
            WriteReportToInfoBox("Programátor VZ - " + Settings.versionSw + "." + Settings.revisionSw, false);
            WriteReportToInfoBox("SYNERIO Praha s.r.o. 2022", false);
            WriteReportToInfoBox(" ", false);

            // checking data files
            if (!CheckDataFiles(false))
            {
                // Without all four working files nothing else can load, so start-up ends here. The
                // return is needed because Application.Exit only asks the message loops to close
                // and then returns, so the rest of the Load handler would otherwise keep running.
                ShowMessage(1, Language.tMessage64, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }

            // user file loading
            xmlUserFile.Load(Settings.dataUserPath);

            // user settings loading
            if (LoadUserSettings(xmlUserFile))
            {

                // language loading
                if (LoadSelectedLanguage(Settings.lastSelectedLanguage))
                {
                    // all is ok, lets continue
                    SetTextToComponents();
                }
                else
                {
                    // load user file
                    ShowMessage(1, Language.tMessage2, Language.tTitle4, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // user file recovery
                    File.Copy(Settings.appUserPath, Settings.dataUserPath, true);
                    // Recovery path: the shipped user file has just overwritten the working one,
                    // so the settings and the language are read once more. A second failure at
                    // either step ends the program instead of retrying again.
                    xmlUserFile.Load(Settings.dataUserPath);
                    if (LoadUserSettings(xmlUserFile))
                    {
                        // language loading
                        if (LoadSelectedLanguage(Settings.lastSelectedLanguage))
                        {
                            // all ok
                            SetTextToComponents();
                        }
                        else
                        {
                            // load user file
                            ShowMessage(1, Language.tMessage2, Language.tTitle4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Application.Exit();
                            return;

                        }
                    }
                    else
                    {
                        // load user file not possible
                        ShowMessage(1, Language.tMessage49, Language.tTitle4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                        return;
                    }
                }
            }
            else
            {
                // load user file
                ShowMessage(1, Language.tMessage49, Language.tTitle4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // When the settings nodes cannot be read, start-up ends directly. Unlike the
                // language failure above, no shipped user file is copied over first.
                Application.Exit();
                return;
                
            }
            
            // conf file loading
            xmlConfFile.Load(Settings.dataConfPath);

            // load configuration from file    
            if (!LoadConfiguration(xmlConfFile) || !CheckHashCode(xmlConfFile, Settings.dataPath + "\\progvziiconfcode.bin"))
            {
                // The || short-circuits, so the hash is checked only when versions and languages
                // have passed. The code path is built by concatenation but names the same file as
                // Settings.dataConfCodePath. On either failure RestoreConfiguration replaces the
                // working configuration, code and user files with the shipped copies, and the
                // program exits so the next start begins from those files.
                RestoreConfiguration();
                Application.Exit();
                return;
            }

            // load serial ports to listbox
            FillSerialPorts();
            
            // initialization of capflash driver
            cCFDriver.InitConsoleDriver(this);

        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Calls Misc.DeleteAllFolders on the data path, the same step CheckDataFiles runs at
            // start-up.
            Misc.DeleteAllFolders(Settings.dataPath);

            // The polling timer is stopped before shutdown so no later tick parses an answer or
            // sends a command. A half-second pause follows, and then the driver gets the quit
            // command.
            timerCapFlashTask.Stop();
            Thread.Sleep(500);
            cCFDriver.executeCommand("quit", this);
            
        }

        /// <summary>
        /// Method for show selected message to user.
        /// </summary>
        /// <param name="type">selected type (0:	return_label   1:	return_messagebox)</param>
        /// <param name="text">text for show</param>
        /// <param name="title">title text of message</param>
        /// <param name="mBB">message box buttons</param>
        /// <param name="mBI">message box icon</param>
        public string ShowMessage(int type, string text, string title, MessageBoxButtons mBB, MessageBoxIcon mBI)
        {
            // Type 0 returns the text without showing anything. Type 1 shows a modal box and
            // returns the same text. Any other type returns an empty string and shows nothing.
            // Callers in this form pass type 1 and ignore the return value.
            string returned = "";

            switch (type)
            {
                case 0:     // return_label
                    returned = text;
                    break;
                case 1:     // return_messagebox
                    returned = text;
                    System.Windows.Forms.MessageBox.Show(text, title, mBB, mBI);
                    break;
                default:
                    break;
            }

            return returned;
        }

        /// <summary>
        /// Method for set the connection tab gui
        /// </summary>
        /// <param name="state">communication state for connection tab gui</param>
        public void ConnectionTabGUI(CapFlashDriver.CommunicationState state)
        {
            // Called after every answer and after each command this form sends. Each named case
            // sets all five buttons and the port list together, so no enabled state carries over
            // from the previous state. States in the long no-change list leave the tab as it was.
            // Any state not named at all, such as the WaitToOnlyRead and WithChB states, falls to
            // the default case, which enables close, disconnect and the port list.
            switch (state)
            {
                // serial port is not open
                case CapFlashDriver.CommunicationState.SerialClose:    // serial port is not open
                    // Open reads SelectedItem, and FillSerialPorts selects index 0 only when at
                    // least one port exists. Gating Open on the item count therefore keeps it
                    // disabled for an empty list.
                    if (ltBSerialPort.Items.Count > 0)
                    {
                        btnSerialOpen.Enabled = true;
                    }
                    else
                    {
                        btnSerialOpen.Enabled = false;
                    }

                    btnSerialClose.Enabled = false;
                    btnRefreshSerial.Enabled = true;
                    btnSerialConnect.Enabled = false;
                    btnSerialDisconnect.Enabled = false;
                    ltBSerialPort.Enabled = true;
                    // Resetting the three kernel labels to bare captions removes any text
                    // SetLabelTextukA, B or C added during an earlier connection.
                    lbSerialPort.Text = Language.tserialPortClose;
                    lbukA.Text = Language.tmikroKernelA + ":";
                    lbukB.Text = Language.tmikroKernelB + ":";
                    lbukC.Text = Language.tmikroKernelC + ":";

                    // Step bar: SelectStepPanel highlights step 1 when the port is closed, step 2
                    // when it is open but not connected, and step 3 when connected.
                    SelectStepPanel(1);

                    break;
                // serial port is open - not connected
                case CapFlashDriver.CommunicationState.SerialOpenNotConnected:    // serial port is open - not connected
                    btnSerialOpen.Enabled = false;
                    btnSerialClose.Enabled = true;
                    btnRefreshSerial.Enabled = false;
                    btnSerialConnect.Enabled = true;
                    btnSerialDisconnect.Enabled = false;
                    ltBSerialPort.Enabled = false;
                    lbSerialPort.Text = Language.tserialPortOpen;
                    lbukA.Text = Language.tmikroKernelA + ":";
                    lbukB.Text = Language.tmikroKernelB + ":";
                    lbukC.Text = Language.tmikroKernelC + ":";

                    SelectStepPanel(2);

                    break;
                // serial port is open - connected
                case CapFlashDriver.CommunicationState.ConnectedNoneAction:    // serial port is open - connected
                    // The kernel labels are not reset in this case, so text set through
                    // SetLabelTextukA, B or C while connected stays visible.
                    btnSerialOpen.Enabled = false;
                    btnSerialClose.Enabled = false;
                    btnRefreshSerial.Enabled = false;
                    btnSerialConnect.Enabled = false;
                    btnSerialDisconnect.Enabled = true;
                    ltBSerialPort.Enabled = false;

                    // Connected: only Disconnect stays usable on this tab, and the third step
                    // panel is highlighted.
                    SelectStepPanel(3);

                    break;
                // sending serial open
                case CapFlashDriver.CommunicationState.SendSerialOpen:    // sending serial open
                    // While a command is on its way or an answer is awaited, every control on this
                    // tab is disabled. This keeps the user from issuing a second command before
                    // timerCapFlashTaks_Tick has handled the first answer.
                    btnSerialOpen.Enabled = false;
                    btnSerialClose.Enabled = false;
                    btnRefreshSerial.Enabled = false;
                    btnSerialConnect.Enabled = false;
                    btnSerialDisconnect.Enabled = false;
                    ltBSerialPort.Enabled = false;
                    lbukA.Text = Language.tmikroKernelA + ":";
                    lbukB.Text = Language.tmikroKernelB + ":";
                    lbukC.Text = Language.tmikroKernelC + ":";

                    break;
                case CapFlashDriver.CommunicationState.WaitToOpen:    // waiting for receive answer to open serial port
                    btnSerialOpen.Enabled = false;
                    btnSerialClose.Enabled = false;
                    btnRefreshSerial.Enabled = false;
                    btnSerialConnect.Enabled = false;
                    btnSerialDisconnect.Enabled = false;
                    ltBSerialPort.Enabled = false;
                    lbukA.Text = Language.tmikroKernelA + ":";
                    lbukB.Text = Language.tmikroKernelB + ":";
                    lbukC.Text = Language.tmikroKernelC + ":";
                    break;
                case CapFlashDriver.CommunicationState.WaitToConnection:    // waiting for receive answer to connect serialport with device
                    btnSerialOpen.Enabled = false;
                    // Unlike the other waiting states, a pending connection leaves Close and
                    // Disconnect enabled.
                    btnSerialClose.Enabled = true;
                    btnRefreshSerial.Enabled = false;
                    btnSerialConnect.Enabled = false;
                    btnSerialDisconnect.Enabled = true;
                    ltBSerialPort.Enabled = false;
                    lbukA.Text = Language.tmikroKernelA + ":";
                    lbukB.Text = Language.tmikroKernelB + ":";
                    lbukC.Text = Language.tmikroKernelC + ":";
                    break;
                // states without change of connection tab
                case CapFlashDriver.CommunicationState.None:
                // Listed only to show that these states leave the connection tab untouched, unlike
                // unlisted states, which reach the default case.
                case CapFlashDriver.CommunicationState.Disconnect:
                case CapFlashDriver.CommunicationState.WaitToDisconnect:
                case CapFlashDriver.CommunicationState.Close:
                case CapFlashDriver.CommunicationState.WaitToClose:
                case CapFlashDriver.CommunicationState.SendSerraw:
                case CapFlashDriver.CommunicationState.WaitToSerraw:
                case CapFlashDriver.CommunicationState.WaitToSerrawBeforeReadDmem:
                case CapFlashDriver.CommunicationState.WaitToWriteVoidUkidA:
                case CapFlashDriver.CommunicationState.WaitToWriteVoidUkidB:
                case CapFlashDriver.CommunicationState.WaitToWriteCMEMOne:
                case CapFlashDriver.CommunicationState.WaitToReadCMEMOneA:
                case CapFlashDriver.CommunicationState.WaitToReadCMEMOneB:
                case CapFlashDriver.CommunicationState.WaitToWriteCMEMTwo:
                case CapFlashDriver.CommunicationState.WaitToReadCMEMTwoA:
                case CapFlashDriver.CommunicationState.WaitToReadCMEMTwoB:
                case CapFlashDriver.CommunicationState.WaitToWriteDMEMOne:
                case CapFlashDriver.CommunicationState.WaitToReadDMEMOneA:
                case CapFlashDriver.CommunicationState.WaitToReadDMEMOneB:
                case CapFlashDriver.CommunicationState.WaitToWriteDMEMTwo:
                case CapFlashDriver.CommunicationState.WaitToReadDMEMTwoA:
                case CapFlashDriver.CommunicationState.WaitToReadDMEMTwoB:
                case CapFlashDriver.CommunicationState.WaitToReadVoidUkidA:
                case CapFlashDriver.CommunicationState.WaitToReadVoidUkidB:
                case CapFlashDriver.CommunicationState.WaitToReadDmemOneA:
                case CapFlashDriver.CommunicationState.WaitToReadDmemTwoA:
                case CapFlashDriver.CommunicationState.WaitToReadDmemOneB:
                case CapFlashDriver.CommunicationState.WaitToReadDmemTwoB:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMOneA:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMTwoA:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMOneA:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMTwoA:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMOneBWithChA:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMTwoBWithChA:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMOneBWithChA:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMTwoBWithChA:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemOneA:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemTwoA:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemOneBWithChA:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemTwoBWithChA:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemOneA:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemTwoA:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemOneBWithChA:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemTwoBWithChA:
                case CapFlashDriver.CommunicationState.SendJazz:
                case CapFlashDriver.CommunicationState.WaitToJazz:
                case CapFlashDriver.CommunicationState.WaitToWriteSW:
                    break;
                default:
                    // Fallback for every state not named above: close, disconnect and the port
                    // list become enabled while open, refresh and connect are disabled.
                    btnSerialOpen.Enabled = false;
                    btnSerialClose.Enabled = true;
                    btnRefreshSerial.Enabled = false;
                    btnSerialConnect.Enabled = false;
                    btnSerialDisconnect.Enabled = true;
                    ltBSerialPort.Enabled = true;
                    break;
            }
        }
        
        /// <summary>
        /// Method for set the write tab gui.
        /// </summary>
        /// <param name="state">communication state</param>
        public void WriteTabGUI(CapFlashDriver.CommunicationState state, User loggedUser, BurnDevice bD, CapFlashDriver.WriteState currWriteState)
        {
            // Sets the Start button and the unit, software and configuration lists from the
            // communication state. stWrite is consulted only when the port is open but not
            // connected. Every busy state disables all four controls. Start is enabled only in the
            // two idle open states, and only when actionButtonsLock is clear. The lists are
            // enabled only in the connected state.
            switch (state)
            {
                case CapFlashDriver.CommunicationState.None:    // application is starting.
                    btnStartWrite.Enabled = false;
                    // In the start-up, closed, sending and close or disconnect states the Start
                    // caption returns to its first text. The waiting states leave the caption as
                    // it is.
                    btnStartWrite.Text = Language.tbtnWrite1;
                    ltBUnits.Enabled = false;                    
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.SerialClose:    // serial port is not open.
                    btnStartWrite.Enabled = false;
                    btnStartWrite.Text = Language.tbtnWrite1;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.SerialOpenNotConnected:    // serial port is open - not connected
                    // With stWrite at WriteDefaultA, Start is disabled while the port is merely
                    // open. The WriteDefaultA branch of btnStartWrite_Click can therefore only be
                    // reached from the connected state. In the other write states Start stays
                    // offered while open, and the click handler then sends connect A or B for
                    // them.
                    if (currWriteState == CapFlashDriver.WriteState.WriteDefaultA)
                    {
                        btnStartWrite.Enabled = false;
                        btnStartWrite.Text = Language.tbtnWrite1;
                        ltBUnits.Enabled = false;
                        ltBSwVersion.Enabled = false;
                        ltBConfiguration.Enabled = false;
                    }
                    else
                    {
                        // Start is not re-enabled while actionButtonsLock is true. The lock holds
                        // from construction until LoadAllAvaiableDevices finds at least one unit.
                        if (actionButtonsLock == false)
                        {
                            btnStartWrite.Enabled = true;
                        }                        
                        ltBUnits.Enabled = false;
                        ltBSwVersion.Enabled = false;
                        ltBConfiguration.Enabled = false;

                    }                    
                    break;
                case CapFlashDriver.CommunicationState.ConnectedNoneAction:    // serial port is open - connected
                    if (actionButtonsLock == false)
                    {
                        btnStartWrite.Enabled = true;
                    }
                    // The three lists are selectable only while connected and idle, so unit,
                    // software or configuration cannot change while an exchange is running or
                    // before a connection exists.
                    ltBUnits.Enabled = true;
                    ltBSwVersion.Enabled = true;
                    ltBConfiguration.Enabled = true;
         
                    break;
                case CapFlashDriver.CommunicationState.SendSerialOpen:    // sending serial open
                    btnStartWrite.Enabled = false;
                    btnStartWrite.Text = Language.tbtnWrite1;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToOpen:    // waiting for receive answer to open serial port
                    btnStartWrite.Enabled = false;
                    btnStartWrite.Text = Language.tbtnWrite1;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToConnection:    // waiting for receive answer to connect serialport with device
                    // In the waiting states the caption is left unchanged, unlike the sending
                    // states, which reset it.
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.Disconnect:    // sending disconnect
                    btnStartWrite.Enabled = false;
                    btnStartWrite.Text = Language.tbtnWrite1;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToDisconnect:    // waiting for receive answer to disconnect serialport from device
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.Close:    // sending close
                    btnStartWrite.Enabled = false;
                    btnStartWrite.Text = Language.tbtnWrite1;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToClose:    // waiting for receive answer to disconnect serialport from device
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.SendSerraw:    // sending serial open
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToSerraw:    // waiting for receive answer to open serial port
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToSerrawBeforeReadDmem:    // waiting for receive answer to open serial port
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                // Every remaining transfer state disables Start and all three lists, because
                // selecting another configuration during an exchange would change bDevice
                // underneath the running write.
                case CapFlashDriver.CommunicationState.WaitToWriteVoidUkidA:    // diagnostic mode A
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteVoidUkidB:    // diagnostic mode B
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteCMEMOne:    // waiting for receive answer to write cmem one
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadCMEMOneA:    // waiting for receive answer to read cmem one
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadCMEMOneB:    // waiting for receive answer to read cmem one
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteCMEMTwo:    // waiting for receive answer to write cmem two
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadCMEMTwoA:    // waiting for receive answer to read cmem two
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadCMEMTwoB:    // waiting for receive answer to read cmem two
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDMEMOne:    // waiting for receive answer to write dmem one
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDMEMOneA:    // waiting for receive answer to read dmem one
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDMEMOneB:    // waiting for receive answer to write dmem one
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDMEMTwo:    // waiting for receive answer to write dmem one
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDMEMTwoA:    // waiting for receive answer to read dmem one
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDMEMTwoB:    // waiting for receive answer to read dmem one
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadVoidUkidA:    // read void ukid SW from mikrokernel A
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadVoidUkidB:    // read void ukid SW from mikrokernel B
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDmemOneA:    // read void ukid SW from mikrokernel A
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDmemTwoA:    // read void ukid SW from mikrokernel A
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDmemOneB:    // read void ukid SW from mikrokernel A
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDmemTwoB:    // read void ukid SW from mikrokernel A
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMOneA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMTwoA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMOneA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMTwoA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMOneBWithChA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMTwoBWithChA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMOneBWithChA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMTwoBWithChA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemOneA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemTwoA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemOneBWithChA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemTwoBWithChA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemOneA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemTwoA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemOneBWithChA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemTwoBWithChA:
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.SendJazz:    // waiting for receive answer to write_sw
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToJazz:    // waiting for receive answer to write_sw
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteSW:    // waiting for receive answer to write_sw
                    btnStartWrite.Enabled = false;
                    ltBUnits.Enabled = false;
                    ltBSwVersion.Enabled = false;
                    ltBConfiguration.Enabled = false;
                    break;
                // Named without action, like the default case: during these states the write tab
                // keeps whatever state it had before.
                case CapFlashDriver.CommunicationState.WaitToOnlyReadDMEMOneA:
                case CapFlashDriver.CommunicationState.WaitToOnlyReadDMEMOneB:
                case CapFlashDriver.CommunicationState.WaitToOnlyReadDMEMTwoA:
                case CapFlashDriver.CommunicationState.WaitToOnlyReadDMEMTwoB:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMOneBWithChB:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMTwoBWithChB:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMOneBWithChB:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMTwoBWithChB:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemOneBWithChB:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemTwoBWithChB:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemOneBWithChB:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemTwoBWithChB:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Method for set the read tab gui.
        /// </summary>
        /// <param name="state">communication state</param>
        public void ReadTabGUI(CapFlashDriver.CommunicationState state, User loggedUser, BurnDevice bD)
        {
            // Manages only the diagnostic save button on the read tab. The button is enabled
            // solely in ConnectedNoneAction, and only when actionButtonsLock is clear. Every other
            // named state disables it, so a read cannot start while a command is pending or no
            // device is connected.
            switch (state)
            {
                case CapFlashDriver.CommunicationState.None:    // application is starting.
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.SerialClose:    // serial port is not open.
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.SerialOpenNotConnected:    // serial port is open - not connected
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.ConnectedNoneAction:    // serial port is open - connected
                    // Same lock as Start: saving diagnostics is not offered before
                    // LoadAllAvaiableDevices has found units for the user's device.
                    if (actionButtonsLock == false)
                    {
                        btnSaveDiagnostic.Enabled = true; 
                    }
                    break;
                case CapFlashDriver.CommunicationState.SendSerialOpen:    // sending serial open
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToOpen:    // waiting for receive answer to open serial port
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToConnection:    // waiting for receive answer to connect serialport with device
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.Disconnect:    // sending disconnect
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToDisconnect:    // waiting for receive answer to disconnect serialport from device
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.Close:    // sending close
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToClose:    // waiting for receive answer to disconnect serialport from device
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.SendSerraw:    // sending serial open
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToSerraw:    // waiting for receive answer to open serial port
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToSerrawBeforeReadDmem:    // waiting for receive answer to open serial port
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteVoidUkidA:    // diagnostika mode A
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteVoidUkidB:    // diagnostika mode B
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteCMEMOne:    // waiting for receive answer to write cmem one
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadCMEMOneA:    // waiting for receive answer to read cmem one
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadCMEMOneB:    // waiting for receive answer to read cmem one
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteCMEMTwo:    // waiting for receive answer to write cmem two
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadCMEMTwoA:    // waiting for receive answer to read cmem two
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadCMEMTwoB:    // waiting for receive answer to read cmem two
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDMEMOne:    // waiting for receive answer to write dmem one
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDMEMOneA:    // waiting for receive answer to read dmem one
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDMEMOneB:    // waiting for receive answer to write dmem one
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDMEMTwo:    // waiting for receive answer to write dmem one
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDMEMTwoA:    // waiting for receive answer to read dmem one
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDMEMTwoB:    // waiting for receive answer to read dmem one
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadVoidUkidA:    // read void ukid SW from mikrokernel A
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadVoidUkidB:    // read void ukid SW from mikrokernel B
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDmemOneA:    // read void ukid SW from mikrokernel A
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDmemTwoA:    // read void ukid SW from mikrokernel A
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDmemOneB:    // read void ukid SW from mikrokernel A
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDmemTwoB:    // read void ukid SW from mikrokernel A
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMOneA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMTwoA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMOneA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMTwoA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMOneBWithChA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMTwoBWithChA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMOneBWithChA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMTwoBWithChA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemOneA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemTwoA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemOneBWithChA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemTwoBWithChA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemOneA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemTwoA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemOneBWithChA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemTwoBWithChA:
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.SendJazz:    // waiting for receive answer to write_sw
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToJazz:    // waiting for receive answer to write_sw
                    btnSaveDiagnostic.Enabled = false;
                    break;
                case CapFlashDriver.CommunicationState.WaitToWriteSW:    // waiting for receive answer to write_sw
                    btnSaveDiagnostic.Enabled = false;
                    break;
                // These states, like the default case, leave the save button as it was.
                case CapFlashDriver.CommunicationState.WaitToOnlyReadDMEMOneA:
                case CapFlashDriver.CommunicationState.WaitToOnlyReadDMEMOneB:
                case CapFlashDriver.CommunicationState.WaitToOnlyReadDMEMTwoA:
                case CapFlashDriver.CommunicationState.WaitToOnlyReadDMEMTwoB:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMOneBWithChB:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultCMEMTwoBWithChB:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMOneBWithChB:
                case CapFlashDriver.CommunicationState.WaitToWriteDefaultDMEMTwoBWithChB:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemOneBWithChB:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultCmemTwoBWithChB:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemOneBWithChB:
                case CapFlashDriver.CommunicationState.WaitToReadDefaultDmemTwoBWithChB:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Initialization of User interface.
        /// </summary>
        public void InitGUI()
        {
            #region main_gui
            // Puts every control into its pre-login state. MainForm_Load calls this first, before
            // any file is read, so a start that fails and exits never shows action controls
            // enabled.
            this.Text = Settings.appName;

            mMain1.Enabled = true;
            mMain1.Visible = true;
            mMain1_1.Enabled = true;
            mMain1_1.Visible = true;

            mMain2.Enabled = true;
            mMain2.Visible = true;
            mMain2_1.Enabled = true;
            mMain2_1.Visible = true;
            // Password and user-information entries wait for ActionCloseLoginForm. Setting Visible
            // here overrides the designer, which created the user-information entry hidden.
            mMain2_2.Enabled = false;
            mMain2_2.Visible = true;
            mMain2_3.Enabled = false;
            mMain2_3.Visible = true;

            mMain3.Enabled = true;
            mMain3.Visible = true;
            mMain3_1.Enabled = true;
            mMain3_1.Visible = true;
            // All language entries start disabled. LoadAvailableLanguages enables the offered ones
            // later in start-up through UpdateAvailableLanguage.
            mMain3_1_1.Enabled = false;
            mMain3_1_1.Visible = true;
            mMain3_1_2.Enabled = false;
            mMain3_1_2.Visible = true;
            mMain3_1_3.Enabled = false;
            mMain3_1_3.Visible = true;
            mMain3_1_4.Enabled = false;
            mMain3_1_4.Visible = true;
            mMain3_1_5.Enabled = false;
            mMain3_1_5.Visible = true;

            mMain4.Enabled = true;
            mMain4.Visible = true;
            mMain4_1.Enabled = true;
            mMain4_1.Visible = true;
            // The update check becomes available only after a correct login.
            mMain4_2.Enabled = false;
            mMain4_2.Visible = true;

            #endregion

            //   SerialOpen_tab_gui
            btnSerialOpen.Enabled = false;
            // The connection controls start disabled. Open and refresh stay off until
            // ConnectionTabGUI first runs with a driver state.
            btnSerialClose.Enabled = false;
            btnSerialConnect.Enabled = false;
            btnSerialDisconnect.Enabled = false;
            btnRefreshSerial.Enabled = false;
            ltBSerialPort.Enabled = false;

            // write_tab_gui
            ltBUnits.Enabled = false;
            ltBSwVersion.Enabled = false;
            ltBConfiguration.Enabled = false;
            btnStartWrite.Enabled = false;

            // read_tab_gui
            btnSaveDiagnostic.Enabled = false;

            // Hidden until an ADMIN login makes the log visible.
            tBLog.Visible = false;

            // information picture
            pBa0.Image = iLAction.Images[1];
            // Every status icon starts with image 1, none. A write start later switches them to 2,
            // unknown, through SetUknownStateToPicureBoxes.
            pBa1.Image = iLAction.Images[1];
            pBa2.Image = iLAction.Images[1];
            pBa3.Image = iLAction.Images[1];
            pBa4.Image = iLAction.Images[1];

            // Empty information text and step 1 highlighted, matching the closed-port state the
            // connection tab starts in.
            SetLabelInformationText("");
            SelectStepPanel(1);

        }

        /// <summary>
        /// Method for checking and creating data path, data files
        /// </summary>
        public bool CheckDataFiles(bool delete_file)
        {
            // Returns true only when the data folder and all four working files exist after any
            // copying. With delete_file true, every working file is overwritten from its shipped
            // copy even if it exists. Any exception is written to the bug file, a message is
            // shown, and the result stays false.
            bool returned = false;

            // datapath existence checking
            try
            {
                // datapath existence checking
                if (!System.IO.Directory.Exists(Settings.dataPath))
                {
                    System.IO.Directory.CreateDirectory(Settings.dataPath);
                }

                // dataConfPath, dataUserPath existence checking
                if (!File.Exists(Settings.dataConfPath)|delete_file)
                {
                    // configuration and license recovery
                    File.Copy(Settings.appConfPath, Settings.dataConfPath, true);
                    // The configuration and its code file are copied as a pair whichever one is
                    // missing, so the stored MD5 always belongs to the configuration copied with
                    // it.
                    File.Copy(Settings.appConfCodePath, Settings.dataConfCodePath, true);
                }

                // dataConfCodePath existence checking
                if (!File.Exists(Settings.dataConfCodePath)|delete_file)
                {
                    // configuration and license recovery
                    File.Copy(Settings.appConfPath, Settings.dataConfPath, true);
                    // A present configuration with a missing code file is replaced as well, so a
                    // configuration cannot stay in place without the hash that CheckHashCode
                    // compares against.
                    File.Copy(Settings.appConfCodePath, Settings.dataConfCodePath, true);
                }

                // dataUserPath existence checking
                if (!File.Exists(Settings.dataUserPath)|delete_file)
                {
                    // user ssh setting recovery
                    File.Copy(Settings.appUserPath, Settings.dataUserPath, true);
                }

                // dataBugPath existence checking
                if (!File.Exists(Settings.dataBugPath)|delete_file)
                {
                    // bug report file recovery
                    File.Copy(Settings.appBugPath, Settings.dataBugPath, true);
                }

                // delete all data folder
                Misc.DeleteAllFolders(Settings.dataPath);

                // succes checking
                if (System.IO.Directory.Exists(Settings.dataPath) && File.Exists(Settings.dataConfPath) && File.Exists(Settings.dataConfCodePath) && File.Exists(Settings.dataUserPath) && File.Exists(Settings.dataBugPath))
                {
                    // One final test covers the folder and all four files, so the caller gets a
                    // single answer however many copies ran.
                    returned = true;
                }
                else
                {
                    returned = false;
                }
            }
            catch (Exception e)
            {
                // The stack trace holds just the current frame with file information. It goes to
                // BugList.AddBugToFile with the exception text, and the user then sees a general
                // error message.
                StackTrace stackTrace = new StackTrace(new StackFrame(true));
                BugList.AddBugToFile(Settings.dataBugPath, stackTrace, true, true, "Save bug report - " + e.ToString());
                ShowMessage(1, Language.tMessage1, Language.tTitle4, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            return returned;
        }

        /// <summary>
        /// Method for restore the configuration.
        /// </summary>
        public bool RestoreConfiguration()
        {
            // Deletes the working configuration, code and user files, copies the shipped versions
            // back and tells the user. The bug file is left alone. Returns true when every delete
            // and copy succeeded. If any of them throws, the error is logged and reported, and
            // false is returned.
            bool returned = false;

            try
            {
                // delete the all conf and result files
                if (File.Exists(Settings.dataConfPath))
                {
                    File.Delete(Settings.dataConfPath);
                }

                // dataConfCodePath existence checking
                if (File.Exists(Settings.dataConfCodePath))
                {
                    File.Delete(Settings.dataConfCodePath);
                }

                // dataUserPath existence checking
                if (File.Exists(Settings.dataUserPath))
                {
                    File.Delete(Settings.dataUserPath);
                }

                // configuration and license recovery
                File.Copy(Settings.appConfPath, Settings.dataConfPath, true);
                File.Copy(Settings.appConfCodePath, Settings.dataConfCodePath, true);

                // user ssh setting recovery
                File.Copy(Settings.appUserPath, Settings.dataUserPath, true);

                // Shown with an error icon even on success; in this form it is called only after a
                // configuration failed its check at start-up.
                ShowMessage(1, Language.tMessage4, Language.tTitle4, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // shows information
                returned = true;

            }
            catch (Exception e)
            {
                StackTrace stackTrace = new StackTrace(new StackFrame(true));
                BugList.AddBugToFile(Settings.dataBugPath, stackTrace, true, true, "Save bug report - " + e.ToString());
                ShowMessage(1, Language.tMessage1, Language.tTitle4, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return returned;
        }

        /// <summary>
        /// Method for loading the user settings from userFile.xml
        /// </summary>
        /// <param name="xmlDoc">xml document</param>
        /// <returns>succes (true), not succes (false)</returns>
        public bool LoadUserSettings(XmlDocument xmlDoc)
        {
            // Both nodes must exist. SelectSingleNode returns null when a path matches nothing,
            // the InnerText access then throws, and the catch blanks both settings, logs the error
            // and returns false.
            bool returned = false;

            try
            {
                // load selected language
                Settings.lastSelectedLanguage = xmlDoc.SelectSingleNode("/progvzUsersFile/selectedLanguage").InnerText;
                Settings.lastLicensePath = xmlDoc.SelectSingleNode("/progvzUsersFile/lastLicenseFile").InnerText;
                
                returned = true;
            }
            catch
            {
                // Blanking both values means a later LoadSelectedLanguage with this language name
                // falls to its default branch.
                Settings.lastSelectedLanguage = "";
                Settings.lastLicensePath = "";

                StackTrace stackTrace = new StackTrace(new StackFrame(true));      // get call stack
                BugList.AddBugToFile(Settings.dataBugPath, stackTrace, true, true, "Error in save SSH settings");
            }

            return returned;
        }

        /// <summary>
        /// Method for loading xml file of languages.
        /// </summary>
        /// <param name="language">name of language</param>
        /// <returns></returns>
        public bool LoadSelectedLanguage(string language)
        {
            // Maps the stored language name to one resource file in the application's languages
            // folder and returns whether Language.LoadLanguage accepted it. The five recognised
            // names are czech, english, polish, german and hungarian, matched exactly and
            // case-sensitively, so for example Czech with a capital counts as unknown.
            bool returned = false;

            // select language
            switch (language)
            {
                case "czech":       // loading czech language
                    if (Language.LoadLanguage(Settings.applicationPath + "\\languages\\cz.resx"))
                    {
                        returned = true;
                    }
                    break;
                case "english":     // loading english language
                    if (Language.LoadLanguage(Settings.applicationPath + "\\languages\\en.resx"))
                    {
                        returned = true;
                    }
                    break;
                case "polish":      // loading polish language
                    if (Language.LoadLanguage(Settings.applicationPath + "\\languages\\pl.resx"))
                    {
                        returned = true;
                    }
                    break;
                case "german":      // loading german language
                    if (Language.LoadLanguage(Settings.applicationPath + "\\languages\\ger.resx"))
                    {
                        returned = true;
                    }
                    break;
                case "hungarian":      // loading hungarian language
                    if (Language.LoadLanguage(Settings.applicationPath + "\\languages\\hun.resx"))
                    {
                        returned = true;
                    }
                    break;
                default:            // czech langauge

                    // unknown language - load czech texts, but report failure
                    if (Language.LoadLanguage(Settings.applicationPath + "\\languages\\cz.resx"))
                    {
                        returned = false;
                    }

                    break;
            }


            return returned;
        }

        /// <summary>
        /// Method for loading information about available languages
        /// </summary>
        /// <param name="confXmlFile">configuration file</param>
        /// <returns>succes (true), not succes (false)</returns>
        public bool LoadAvailableLanguages(XmlDocument confXmlFile)
        {
            // Records which of the five languages the configuration offers and returns true if at
            // least one known name was found. When it succeeds, the language menu entries are
            // updated to match.
            bool returned = false;
            string languageName;

            // availablelanguages information
            Settings.availableCzech = false;        // live_update disable
            Settings.availableEnglish = false;      // live_update disable
            Settings.availablePolish = false;       // live_update disable
            Settings.availableGerman = false;       // live_update disable
            Settings.availableHungarian = false;    // live_update disable

            try
            {
                // lets load the available languages
                XmlNodeList nodes = confXmlFile.SelectNodes("/progvzIISettingsFile/availableLanguages/language");

                foreach (XmlNode node in nodes)
                {
                    // A language element without a name child makes the indexer return null and
                    // this line throws. The catch then reports failure even if earlier elements
                    // already set their flags.
                    languageName = node["name"].InnerText;

                    // Unknown names are skipped. A file listing only unknown languages therefore
                    // returns false, and LoadConfiguration fails with it.
                    switch (languageName)
                    {
                        case "czech":       // czech language
                            Settings.availableCzech = true;
                            returned = true;
                            break;
                        case "english":     // english language
                            Settings.availableEnglish = true;
                            returned = true;
                            break;
                        case "polish":      // polish language
                            Settings.availablePolish = true;
                            returned = true;
                            break;
                        case "german":      // german language
                            Settings.availableGerman = true;
                            returned = true;
                            break;
                        case "hungarian":      // hungarian language
                            Settings.availableHungarian = true;
                            returned = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
                returned = false;   // not exist availables languages

                StackTrace stackTrace = new StackTrace(new StackFrame(true));      // get call stack
                BugList.AddBugToFile(Settings.dataBugPath, stackTrace, true, true, "Error in load language settings");
            }

            // lets update comboxes with languages
            if (returned)
            {
                // The menu is updated only on success. After a failure the language entries keep
                // whatever state they had.
                UpdateAvailableLanguage();
            }

            return returned;
        }

        /// <summary>
        /// Method for loading the informations from configuration xml file.
        /// </summary>
        /// <param name="confXmlFile">configuration file</param>
        /// <returns>succes (true), not succes (false)</returns>
        public bool LoadConfiguration(XmlDocument confXmlFile)
        {
            // Runs CheckVersions and then LoadAvailableLanguages; the languages are not read when
            // the versions fail. Device, unit and configuration data are not read here. The list
            // loaders walk the document on demand after login.
            bool returned = false;

            // check configuration and launcher version
            if (CheckVersions(confXmlFile))
            {
                //
                // all other date load from file - it is realized on comboboxes selected
                //

                // load avalable languages
                if (LoadAvailableLanguages(confXmlFile))
                {
                    returned = true;
                }
            }

            return returned;
        }

        
        /// <summary>
        /// Method for preparation the burning data before starting the write proccess.
        /// </summary>
        /// <param name="bD">burnDevice object</param>
        /// <returns>succes or not succes</returns>
        public bool PrepareFilesAndFoldersBeforeWriting(BurnDevice bD)
        {
            // Builds the files a write needs, in this order: the selected configuration is
            // checked, the cmem folder is emptied and recreated, the configuration is re-signed
            // with the user id, converted to binary and combined with the two DMF files, and the
            // tmp folder is emptied or created. A failing step clears succes and skips the
            // conversion steps after it. The tmp folder is still handled whenever the
            // configuration check passed.
            bool succes = true;

            // Every path comes from bD, filled by LoadAllInformationForConfiguration. That method
            // must have run for the current selection first, and btnStartWrite_Click calls it just
            // before this method.
            string cfgPath = bD.GetBurnCfgPath();
            string cfgSignedPath = bD.GetBurnCfgSignedPath();

            string cmemPath = bD.GetBurnCmemPath();

            string cmemFolder = Path.GetDirectoryName(cmemPath);

            string dmfFirstPath = bD.GetBurnDmfFirstFile();
            string dmfSecondPath = bD.GetBurnDmfSecondFile();

            string cmemDMFFirstPath = bD.GetBurnCmemDMFFirstPath();
            string cmemDMFSecondPath = bD.GetBurnCmemDMFSecondPath();

            // The user id goes into the signed copy through ChangeConfigurationUserName. The
            // configuration check just after this reads SelectedItem from all three lists, so each
            // must have a selection; btnStartWrite_Click makes sure of that before calling.
            string userId = user.GetUserIdForSignature();

            // 1) delete and create new file for cmem and signed configuration
            // 2) sign and convert configurations file
            // 3) convert binary data

            // check configuration file
            if (cCFDriver.CheckCorrectCfgFile(cfgPath, ltBUnits.SelectedItem.ToString(), ltBConfiguration.SelectedItem.ToString(), ltBSwVersion.SelectedItem.ToString()))
            {

                // 1)
                if (Directory.Exists(cmemFolder))
                {
                    // The folder's files are removed first because Directory.Delete without the
                    // recursive flag removes only an empty directory. The existence test after the
                    // delete turns a folder that is still present into a failed preparation.
                    if (!Misc.DeleteAllFilesInDirectory(cmemFolder))
                    {
                        succes = false;
                    }
                    Directory.Delete(cmemFolder);
                    if (Directory.Exists(cmemFolder))
                    {
                        succes = false;
                    }
                }
                if (succes)
                {
                    // Recreated empty, so no file from an earlier run remains beside the new
                    // outputs. The existence test guards the conversion steps that write into it.
                    Directory.CreateDirectory(cmemFolder);
                    if (Directory.Exists(cmemFolder))
                    {
                        // do 2)
                        if (XmlSignature.ChangeConfigurationUserName(cfgPath, cfgSignedPath, userId))
                        {
                            // do 3)
                            if (XmlSignature.StartCfgToBin(user, cfgSignedPath, cmemPath))
                            {
                                // StartCmemCreator gets the binary cmem, both DMF source paths
                                // from the application folder and the two cmem DMF output paths
                                // from the data folder, all taken from bD.
                                if (!XmlSignature.StartCmemCreator(cmemPath, dmfFirstPath, dmfSecondPath, cmemDMFFirstPath, cmemDMFSecondPath))
                                {
                                    succes = false;
                                }
                            }
                            else
                            {
                                succes = false;
                            }
                        }
                        else
                        {
                            succes = false;
                        }
                    }
                    else
                    {
                        succes = false;
                    }
                }
                else
                {
                    succes = false;
                }

                // The tmp folder under the data path is emptied if present, or created if not. A
                // failure at either step also fails the preparation.
                if (Directory.Exists(Settings.dataPath + "\\tmp"))
                {
                    if (!Misc.DeleteAllFilesInDirectory(Settings.dataPath + "\\tmp"))
                    {
                        succes = false;
                    }
                }
                else
                {
                    Directory.CreateDirectory(Settings.dataPath + "\\tmp");
                    if (!Directory.Exists(Settings.dataPath + "\\tmp"))
                    {
                        succes = false;
                    }
                }
            }
            else
            {
                succes = false;
            }

            return succes;
        }

        /// <summary>
        /// Method for checking correct versions con
        /// </summary>
        /// <param name="configuration">configuration xml file</param>
        /// <returns>succes (true) nor not_succes (false)</returns>
        public bool CheckVersions(XmlDocument configuration)
        {
            // Compares the working configuration with the shipped one and with this program's
            // version. It returns true only when both files were readable, every version string
            // parsed, the shipped copy is neither newer by release date nor by version number, and
            // the program meets the minimum version. It also writes the release, version and
            // minimum version to the information box.
            XmlDocument xmlFile = new XmlDocument();
            bool error = false;
            bool correctVersions = true;

            string versionConfiguration = "";
            string releaseConfiguration = "";

            // version for update_conf
            int appConfMajor = 255;
            int appConfMinor = 255;
            int appConfMinorDot = 0;
            string minAppVersion = "";
            string appVersion = "";
            string appRelease = "";
            int minAppConfMajor = 255;
            int minAppConfMinor = 255;
            int minAppVersionDot = 0;
            int appReqMajor = 255;
            int appReqMinor = 255;
            int appMinorDot = 0;

            bool updateConf = false;

            try
            {
                // load versions of the application configuration
                xmlFile.Load(Settings.appConfPath);
                // A missing info node makes InnerText throw, which sets error. The whole check
                // then returns false without writing version lines or asking the user.
                appRelease = xmlFile.SelectSingleNode("/progvzIISettingsFile/info/releaseConf").InnerText;
                appVersion = xmlFile.SelectSingleNode("/progvzIISettingsFile/info/versionConf").InnerText;
                minAppVersion = xmlFile.SelectSingleNode("/progvzIISettingsFile/info/minVersionApp").InnerText;

                // load versions of the data configuration
                releaseConfiguration = configuration.SelectSingleNode("/progvzIISettingsFile/info/releaseConf").InnerText;
                versionConfiguration = configuration.SelectSingleNode("/progvzIISettingsFile/info/versionConf").InnerText;
                minAppVersion = configuration.SelectSingleNode("/progvzIISettingsFile/info/minVersionApp").InnerText;

            }
            catch
            {
                error = true;
            }

            // version check
            if (error == false)
            {
                // date check
                System.DateTime appReleaseDate;
                System.DateTime dataReleaseDate;

                try
                {
                    // Convert.ToDateTime parses with the current culture, so the stored release
                    // strings must be in a format that culture accepts.
                    appReleaseDate = Convert.ToDateTime(appRelease);
                    dataReleaseDate = Convert.ToDateTime(releaseConfiguration);
                }
                catch
                {
                    // If either date fails to parse, two fixed dates are used instead, with the
                    // application one later. The date comparison below then marks an update, and
                    // the check fails.
                    appReleaseDate = Convert.ToDateTime("01.01.2017");
                    dataReleaseDate = Convert.ToDateTime("01.01.2016");
                }

                // version check

                // x.xx
                try
                {
                    // Versions are split at the first dot into two integers, so 2.05 gives major 2
                    // and minor 5, the same as 2.5. A string without a dot makes IndexOf return
                    // -1, Substring throws, and the check fails.
                    appMinorDot = appVersion.IndexOf('.');
                    appReqMajor = Convert.ToInt32(appVersion.Substring(0, appMinorDot));
                    appReqMinor = Convert.ToInt32(appVersion.Substring(appMinorDot + 1, (appVersion.Length - (appMinorDot + 1))));
                }
                catch
                {
                    correctVersions = false;
                }

                // x.xx

                try
                {
                    appConfMinorDot = versionConfiguration.IndexOf('.');
                    appConfMajor = Convert.ToInt32(versionConfiguration.Substring(0, appConfMinorDot));
                    appConfMinor = Convert.ToInt32(versionConfiguration.Substring(appConfMinorDot + 1, (versionConfiguration.Length - (appConfMinorDot + 1))));
                    // Stored in Settings as soon as they parse, even when the comparisons below go
                    // on to reject the configuration.
                    Settings.configurationVersionMajor = appConfMajor;
                    Settings.configurationVersionMinor = appConfMinor;
                }
                catch
                {
                    correctVersions = false;
                }

                // update_code_check
                if (System.DateTime.Compare(appReleaseDate, dataReleaseDate) > 0)
                {
                    updateConf = true;
                }
                else
                {
                    // When the dates do not decide, versions do: shipped 3.10 against working 3.9
                    // gives equal majors and minor 10 greater than 9, so an update is needed. A
                    // working copy with an equal or higher version passes.
                    if ((appReqMajor > appConfMajor) || ((appReqMajor == appConfMajor) && (appReqMinor > appConfMinor)))
                    {
                        updateConf = true;
                    }
                    else
                    {
                        updateConf = false;
                    }

                }

                if (updateConf)
                {
                    // An outdated working copy counts as a failure. MainForm_Load then calls
                    // RestoreConfiguration, which copies the shipped files over the working ones.
                    correctVersions = false;
                }

                // These lines reach the information box whenever both files were readable, before
                // the minimum version is tested.
                WriteReportToInfoBox(Language.tConfRelease + ": " + releaseConfiguration, false);
                WriteReportToInfoBox(Language.tConfVersion + ": " + versionConfiguration, false);
                WriteReportToInfoBox(Language.tAvailableToVersion + ": " + minAppVersion, false);
                WriteReportToInfoBox(" ", false);

                // app_version update check
                try
                {
                    // Same split at the first dot as above, applied to the minimum application
                    // version string.
                    minAppVersionDot = minAppVersion.IndexOf('.');
                    minAppConfMajor = Convert.ToInt32(minAppVersion.Substring(0, minAppVersionDot));
                    minAppConfMinor = Convert.ToInt32(minAppVersion.Substring(minAppVersionDot + 1, (minAppVersion.Length - (minAppVersionDot + 1))));
                }
                catch
                {
                    correctVersions = false;
                }

                // update major_version ?
                if (minAppConfMajor > Settings.versionMajor)
                {
                    // A required major above Settings.versionMajor fails at once; for example,
                    // minimum 3.0 against program 2.9. A Yes answer opens the support page in the
                    // default browser, and the method still returns false.
                    if (System.Windows.Forms.MessageBox.Show(Language.tMessage5, Language.tTitle10, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start("http://www.caldania.example/produkty/systemy-pro-kolejovou-dopravu-1/podpora/");
                    }
                    correctVersions = false;
                }
                else
                {
                    // update minor_version ?
                    if ((minAppConfMajor == Settings.versionMajor) && (minAppConfMinor > Settings.versionMinor))
                    {
                        if (System.Windows.Forms.MessageBox.Show(Language.tMessage5, Language.tTitle10, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start("http://www.caldania.example/produkty/systemy-pro-kolejovou-dopravu-1/podpora/");
                        }
                        correctVersions = false;
                    }
                }
            }
            else
            {
                correctVersions = false;
            }

            return correctVersions;
        }

        /// <summary>
        /// Method for loading available devices form configuration.
        /// </summary>
        /// <param name="configuration">configuration xml file</param>
        /// <param name="deviceName">name of device</param>
        /// <param name="bDev">bDevice</param>
        /// <returns>succes (true), not_succes (false)</returns>
        public bool LoadAllAvaiableDevices(XmlDocument configuration, string deviceName, BurnDevice bDev)
        {

            // Finds the device element whose name child equals deviceName, stores that name in
            // bDev and adds the name of every unit under its units element to ltBUnits. Only the
            // first matching device is used. The method returns false only when walking the XML
            // throws. An empty unit list is reported to the user but does not change the return
            // value.
            bool device = false;
            bool succes = true;

            int i;
            int j;
            int k;
            int l;



            try
            {
                // SelectSingleNode returns null when the devices element is missing. ChildNodes
                // then throws, and the catch logs the error and returns false.
                XmlNodeList devicesNodeList = configuration.SelectSingleNode("/progvzIISettingsFile/devices").ChildNodes;

                for (i = 0; i < devicesNodeList.Count; i++)
                {
                    XmlNodeList deviceNodeList = devicesNodeList[i].ChildNodes;

                    for (j = 0; j < deviceNodeList.Count; j++)
                    {

                        // All children are searched for name before units are read, so the match
                        // works wherever name sits among the device's children.
                        if (deviceNodeList[j].Name == "name")
                        {

                            if (deviceNodeList[j].InnerText == deviceName)
                            {
                                device = true;
                                bDev.SetBurnDeviceName(deviceName);
                            }
                        }
                    }

                    if (device == true)
                    {
                        device = false;
                        // Second pass over the same children, this time looking for the units
                        // element of the device that matched.
                        deviceNodeList = devicesNodeList[i].ChildNodes;

                        for (j = 0; j < deviceNodeList.Count; j++)
                        {
                            if (deviceNodeList[j].Name == "units")
                            {

                                XmlNodeList unitsNodeList = deviceNodeList[j].ChildNodes;

                                for (k = 0; k < unitsNodeList.Count; k++)
                                {

                                    if (unitsNodeList[k].Name == "unit")
                                    {

                                        XmlNodeList unitNodeList = unitsNodeList[k].ChildNodes;

                                        for (l = 0; l < unitNodeList.Count; l++)
                                        {
                                            if (unitNodeList[l].Name == "name")
                                            {
                                                ltBUnits.Items.Add(unitNodeList[l].InnerText);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Leaves the device loop after the first match, so a later device with the
                        // same name is ignored.
                        break;
                    }
                }

            }
            catch (Exception e)
            {
                StackTrace stackTrace = new StackTrace(new StackFrame(true));      // get call stack
                BugList.AddBugToFile(Settings.dataBugPath, stackTrace, true, true, "Save bug report - " + e.ToString());
                succes = false;
            }

            if (ltBUnits.Items.Count > 0)
            {
                // This is the only place that clears actionButtonsLock, so Start and Save are
                // unlocked only once the user's device has at least one unit.
                actionButtonsLock = false;
                // When this changes the selection, it raises ltBUnits_SelectedIndexChanged, which
                // loads the software versions too. The cascade therefore runs through that handler
                // as well as through the explicit call on the next line.
                ltBUnits.SelectedIndex = 0;
                LoadAllAvaiableSWVersion(configuration, deviceName, ltBUnits.SelectedItem.ToString(), bDevice);
            }
            else
            {
                // No units means nothing to write. The message is informational, the lock stays
                // set and the method still returns the result of the XML walk.
                ShowMessage(1, Language.tMessage31, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return succes;
        }

        /// <summary>
        /// Method for loading available sw versions by unit name.
        /// </summary>
        /// <param name="configuration">configuration xml file</param>
        /// <param name="deviceName">name of device</param>
        /// <param name="unitName">name of unit</param>
        /// <param name="bDev">bDev</param>
        /// <returns>succes (true), not_succes (false)</returns>
        public bool LoadAllAvaiableSWVersion(XmlDocument configuration, string deviceName, string unitName, BurnDevice bDev)
        {

            // Walks the device, unit and softwares levels by name and fills ltBSwVersion with
            // every software name of the matched unit. It then selects the first version and loads
            // its configurations. It returns false only when walking the XML throws.
            bool device = false;
            bool unit = false;
            bool succes = true;

            int i;
            int j;
            int k;
            int l;
            int m;
            int n;
            int o;

            // Cleared first, so changing the unit never leaves versions of the previous unit in
            // the list.
            ltBSwVersion.Items.Clear();

            try
            {
                XmlNodeList devicesNodeList = configuration.SelectSingleNode("/progvzIISettingsFile/devices").ChildNodes;

                for (i = 0; i < devicesNodeList.Count; i++)
                {
                    XmlNodeList deviceNodeList = devicesNodeList[i].ChildNodes;

                    for (j = 0; j < deviceNodeList.Count; j++)
                    {

                        if (deviceNodeList[j].Name == "name")
                        {

                            if (deviceNodeList[j].InnerText == deviceName)
                            {
                                device = true;
                            }
                        }
                    }

                    if (device == true)
                    {
                        device = false;
                        deviceNodeList = devicesNodeList[i].ChildNodes;

                        for (j = 0; j < deviceNodeList.Count; j++)
                        {
                            if (deviceNodeList[j].Name == "units")
                            {

                                XmlNodeList unitsNodeList = deviceNodeList[j].ChildNodes;

                                for (k = 0; k < unitsNodeList.Count; k++)
                                {

                                    if (unitsNodeList[k].Name == "unit")
                                    {

                                        XmlNodeList unitNodeList = unitsNodeList[k].ChildNodes;

                                        for (l = 0; l < unitNodeList.Count; l++)
                                        {
                                            if (unitNodeList[l].Name == "name")
                                            {
                                                // unit is reset right after its match is used, so
                                                // each unit element is tested on its own.
                                                if (unitNodeList[l].InnerText == unitName)
                                                {
                                                    unit = true;
                                                }
                                            }
                                        }

                                        if (unit == true)
                                        {
                                            unit = false;
                                            unitNodeList = unitsNodeList[k].ChildNodes;

                                            for (m = 0; m < unitNodeList.Count; m++)
                                            {
                                                if (unitNodeList[m].Name == "softwares")
                                                {
                                                    XmlNodeList softwaresNodeList = unitNodeList[m].ChildNodes;

                                                    for (n = 0; n < softwaresNodeList.Count; n++)
                                                    {

                                                        if (softwaresNodeList[n].Name == "software")
                                                        {

                                                            XmlNodeList softwareNodeList = softwaresNodeList[n].ChildNodes;

                                                            for (o = 0; o < softwareNodeList.Count; o++)
                                                            {
                                                                if (softwareNodeList[o].Name == "name")
                                                                {
                                                                    ltBSwVersion.Items.Add(softwareNodeList[o].InnerText);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Stops after the first matching unit. The break in
                                            // the outer loop then also ends the walk after the
                                            // first matching device.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                }

            }
            catch (Exception e)
            {
                StackTrace stackTrace = new StackTrace(new StackFrame(true));      // get call stack
                BugList.AddBugToFile(Settings.dataBugPath, stackTrace, true, true, "Save bug report - " + e.ToString());
                succes = false;
            }

            if (ltBSwVersion.Items.Count > 0)
            {
                ltBSwVersion.SelectedIndex = 0;
                // The first version is selected and its configurations loaded. The unit name is
                // read again from ltBUnits here rather than taken from the unitName argument.
                LoadAllAvaiableConfigurations(configuration, deviceName, ltBUnits.SelectedItem.ToString(), ltBSwVersion.SelectedItem.ToString(), bDevice);
            }
            else
            {
                // Shown when the matched unit lists no software. The method still returns the
                // result of the XML walk.
                ShowMessage(1, Language.tMessage32, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return succes;
        }

        /// <summary>
        /// Method for loading available configurations by unit and sw name
        /// </summary>
        /// <param name="configuration">configuration xml file</param>
        /// <param name="deviceName">name of device</param>
        /// <param name="unitName">name of unit</param>
        /// <param name="swName">name of sw</param>
        /// <param name="bDev">bDev</param>
        /// <returns>succes (true), not_succes (false)</returns>
        public bool LoadAllAvaiableConfigurations(XmlDocument configuration, string deviceName, string unitName, string swName, BurnDevice bDev)
        {

            // One level deeper than the software lookup. Inside the matched software it fills
            // ltBConfiguration with every configuration name, then selects the first and loads its
            // details into bDev. It returns false only when walking the XML throws.
            bool device = false;
            bool unit = false;
            bool sw = false;
            bool succes = true;

            int i;
            int j;
            int k;
            int l;
            int m;
            int n;
            int o;
            int p;
            int r;

            // Cleared up front so the list always belongs to the current unit and software pair.
            ltBConfiguration.Items.Clear();

            try
            {
                XmlNodeList devicesNodeList = configuration.SelectSingleNode("/progvzIISettingsFile/devices").ChildNodes;

                for (i = 0; i < devicesNodeList.Count; i++)
                {
                    XmlNodeList deviceNodeList = devicesNodeList[i].ChildNodes;

                    for (j = 0; j < deviceNodeList.Count; j++)
                    {

                        if (deviceNodeList[j].Name == "name")
                        {

                            if (deviceNodeList[j].InnerText == deviceName)
                            {
                                device = true;
                            }
                        }
                    }

                    if (device == true)
                    {
                        device = false;
                        deviceNodeList = devicesNodeList[i].ChildNodes;

                        for (j = 0; j < deviceNodeList.Count; j++)
                        {
                            if (deviceNodeList[j].Name == "units")
                            {

                                XmlNodeList unitsNodeList = deviceNodeList[j].ChildNodes;

                                for (k = 0; k < unitsNodeList.Count; k++)
                                {

                                    if (unitsNodeList[k].Name == "unit")
                                    {

                                        XmlNodeList unitNodeList = unitsNodeList[k].ChildNodes;

                                        for (l = 0; l < unitNodeList.Count; l++)
                                        {
                                            if (unitNodeList[l].Name == "name")
                                            {
                                                if (unitNodeList[l].InnerText == unitName)
                                                {
                                                    unit = true;
                                                }
                                            }
                                        }

                                        if (unit == true)
                                        {
                                            unit = false;
                                            unitNodeList = unitsNodeList[k].ChildNodes;

                                            for (m = 0; m < unitNodeList.Count; m++)
                                            {
                                                if (unitNodeList[m].Name == "softwares")
                                                {
                                                    XmlNodeList softwaresNodeList = unitNodeList[m].ChildNodes;

                                                    for (n = 0; n < softwaresNodeList.Count; n++)
                                                    {

                                                        if (softwaresNodeList[n].Name == "software")
                                                        {

                                                            XmlNodeList softwareNodeList = softwaresNodeList[n].ChildNodes;

                                                            for (o = 0; o < softwareNodeList.Count; o++)
                                                            {
                                                                if (softwareNodeList[o].Name == "name")
                                                                {
                                                                    if (softwareNodeList[o].InnerText == swName)
                                                                    {
                                                                        sw = true;
                                                                    }
                                                                }
                                                            }

                                                            // No break ends this walk after a match, so several
                                                            // units or software entries with matching names all
                                                            // add their configurations to the list.
                                                            if (sw == true)
                                                            {
                                                                sw = false;
                                                                softwareNodeList = softwaresNodeList[n].ChildNodes;

                                                                for (o = 0; o < softwareNodeList.Count; o++)
                                                                {
                                                                    if (softwareNodeList[o].Name == "configurations")
                                                                    {
                                                                        XmlNodeList configurationsNodeList = softwareNodeList[o].ChildNodes;

                                                                        for (p = 0; p < configurationsNodeList.Count; p++)
                                                                        {
                                                                            if (configurationsNodeList[p].Name == "configuration")
                                                                            {
                                                                                XmlNodeList configurationNodeList = configurationsNodeList[p].ChildNodes;

                                                                                for (r = 0; r < configurationNodeList.Count; r++)
                                                                                {
                                                                                    if (configurationNodeList[r].Name == "name")
                                                                                    {
                                                                                        ltBConfiguration.Items.Add(configurationNodeList[r].InnerText);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                StackTrace stackTrace = new StackTrace(new StackFrame(true));      // get call stack
                BugList.AddBugToFile(Settings.dataBugPath, stackTrace, true, true, "Save bug report - " + e.ToString());
                succes = false;
            }
            if (ltBConfiguration.Items.Count > 0)
            {
                ltBConfiguration.SelectedIndex = 0;
                // Loading the first configuration fills bDev, so Start has current paths even if
                // the user never touches the configuration list.
                LoadAllInformationForConfiguration(configuration, deviceName, unitName, swName, ltBConfiguration.SelectedItem.ToString(), bDev);
            }
            else
            {
                // The same message as for an empty software list is shown when the matched
                // software has no configurations.
                ShowMessage(1, Language.tMessage32, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }

            return succes;
        }

        /// <summary>
        /// Method for loading information from configuration for selected conf name.
        /// </summary>
        /// <param name="configuration">configuration xml file</param>
        /// <param name="deviceName">name of device</param>
        /// <param name="unitName">name of unit</param>
        /// <param name="swName">name of sw</param>
        /// <param name="confName">name of conf</param>
        /// <param name="bDev">bDev</param>
        /// <returns>succes (true), not_succes (false)</returns>
        public bool LoadAllInformationForConfiguration(XmlDocument configuration, string deviceName, string unitName, string swName, string confName, BurnDevice bDev)
        {

            // Finds the configuration named confName under the given device, unit and software and
            // copies each child value into bDev. Input files are resolved against the application
            // folder and must exist. Generated files are resolved against the data folder and are
            // not checked. A missing input clears succes, but the remaining elements are still
            // read.
            bool device = false;
            bool unit = false;
            bool sw = false;
            bool conf = false;
            bool succes = true;

            string filePath = "";

            int i;
            int j;
            int k;
            int l;
            int m;
            int n;
            int o;

            int p;
            int r;

            try
            {
                // Here the name searches stop at the first match, but the outer loops continue, so
                // later devices, units and software entries are still visited.
                XmlNodeList devicesNodeList = configuration.SelectSingleNode("/progvzIISettingsFile/devices").ChildNodes;

                for (i = 0; i < devicesNodeList.Count; i++)
                {
                    XmlNodeList deviceNodeList = devicesNodeList[i].ChildNodes;

                    for (j = 0; j < deviceNodeList.Count; j++)
                    {

                        if (deviceNodeList[j].Name == "name")
                        {

                            if (deviceNodeList[j].InnerText == deviceName)
                            {
                                device = true;
                                break;
                            }
                        }
                    }

                    if (device == true)
                    {
                        device = false;
                        deviceNodeList = devicesNodeList[i].ChildNodes;

                        for (j = 0; j < deviceNodeList.Count; j++)
                        {
                            if (deviceNodeList[j].Name == "units")
                            {

                                XmlNodeList unitsNodeList = deviceNodeList[j].ChildNodes;

                                for (k = 0; k < unitsNodeList.Count; k++)
                                {

                                    if (unitsNodeList[k].Name == "unit")
                                    {

                                        XmlNodeList unitNodeList = unitsNodeList[k].ChildNodes;

                                        for (l = 0; l < unitNodeList.Count; l++)
                                        {
                                            if (unitNodeList[l].Name == "name")
                                            {
                                                if (unitNodeList[l].InnerText == unitName)
                                                {
                                                    unit = true;
                                                    break;
                                                }
                                            }
                                        }

                                        if (unit == true)
                                        {
                                            unit = false;
                                            unitNodeList = unitsNodeList[k].ChildNodes;

                                            for (m = 0; m < unitNodeList.Count; m++)
                                            {
                                                if (unitNodeList[m].Name == "softwares")
                                                {
                                                    XmlNodeList softwaresNodeList = unitNodeList[m].ChildNodes;

                                                    for (n = 0; n < softwaresNodeList.Count; n++)
                                                    {

                                                        if (softwaresNodeList[n].Name == "software")
                                                        {

                                                            XmlNodeList softwareNodeList = softwaresNodeList[n].ChildNodes;

                                                            for (o = 0; o < softwareNodeList.Count; o++)
                                                            {
                                                                if (softwareNodeList[o].Name == "name")
                                                                {
                                                                    if (softwareNodeList[o].InnerText == swName)
                                                                    {
                                                                        sw = true;
                                                                        break;
                                                                    }
                                                                }
                                                            }

                                                            if (sw == true)
                                                            {
                                                                sw = false;
                                                                softwareNodeList = softwaresNodeList[n].ChildNodes;

                                                                for (o = 0; o < softwareNodeList.Count; o++)
                                                                {
                                                                    if (softwareNodeList[o].Name == "configurations")
                                                                    {
                                                                        XmlNodeList configurationsNodeList = softwareNodeList[o].ChildNodes;

                                                                        for (p = 0; p < configurationsNodeList.Count; p++)
                                                                        {
                                                                            if (configurationsNodeList[p].Name == "configuration")
                                                                            {
                                                                                XmlNodeList configurationNodeList = configurationsNodeList[p].ChildNodes;

                                                                                for (r = 0; r < configurationNodeList.Count; r++)
                                                                                {
                                                                                    if (configurationNodeList[r].Name == "name")
                                                                                    {
                                                                                        if (configurationNodeList[r].InnerText == confName)
                                                                                        {
                                                                                            conf = true;
                                                                                            break;
                                                                                        }
                                                                                    }
                                                                                }

                                                                                if (conf == true)
                                                                                {
                                                                                    conf = false;
                                                                                    configurationNodeList = configurationsNodeList[p].ChildNodes;

                                                                                    // Elements missing from the matched configuration
                                                                                    // leave whatever bDev held before, since nothing in
                                                                                    // bDev is reset first.
                                                                                    for (r = 0; r < configurationNodeList.Count; r++)
                                                                                    {

                                                                                        switch (configurationNodeList[r].Name)
                                                                                        {
                                                                                            case "name":
                                                                                                break;
                                                                                            case "convert":
                                                                                                // Convert.ToBoolean accepts true or false in any
                                                                                                // letter case. Any other text throws
                                                                                                // FormatException, which the outer catch logs as a
                                                                                                // failure.
                                                                                                bDev.SetBurnConvert(Convert.ToBoolean(configurationNodeList[r].InnerText));
                                                                                                break;
                                                                                            case "dmf":
                                                                                                bDev.SetBurnDmf(Convert.ToBoolean(configurationNodeList[r].InnerText));
                                                                                                break;
                                                                                            case "dmfFirstFile":
                                                                                                // Path.Combine returns the second argument as it is
                                                                                                // when that argument is rooted, so an absolute path
                                                                                                // in the configuration is used without the
                                                                                                // application folder.
                                                                                                filePath = Path.Combine(Settings.applicationPath, configurationNodeList[r].InnerText);
                                                                                                // A missing input file keeps the earlier bDev value
                                                                                                // for that field and makes the method return false.
                                                                                                // The selection handlers and btnStartWrite_Click
                                                                                                // exit the program on that result.
                                                                                                if (File.Exists(filePath))
                                                                                                {
                                                                                                    bDev.SetBurnDmfFirstFile(filePath);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    succes = false;
                                                                                                }
                                                                                                break;
                                                                                            case "dmfSecondFile":
                                                                                                filePath = Path.Combine(Settings.applicationPath, configurationNodeList[r].InnerText);
                                                                                                if (File.Exists(filePath))
                                                                                                {
                                                                                                    bDev.SetBurnDmfSecondFile(filePath);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    succes = false;
                                                                                                }
                                                                                                break;
                                                                                            case "swAPath":
                                                                                                filePath = Path.Combine(Settings.applicationPath, configurationNodeList[r].InnerText);
                                                                                                if (File.Exists(filePath))
                                                                                                {
                                                                                                    bDev.SetBurnSwAPath(filePath);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    succes = false;
                                                                                                }
                                                                                                break;
                                                                                            case "swBPath":
                                                                                                filePath = Path.Combine(Settings.applicationPath, configurationNodeList[r].InnerText);
                                                                                                if (File.Exists(filePath))
                                                                                                {
                                                                                                    bDev.SetBurnSwBPath(filePath);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    succes = false;
                                                                                                }
                                                                                                break;
                                                                                            case "cfgPath":
                                                                                                filePath = Path.Combine(Settings.applicationPath, configurationNodeList[r].InnerText);
                                                                                                if (File.Exists(filePath))
                                                                                                {
                                                                                                    bDev.SetBurnCfgPath(filePath);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    succes = false;
                                                                                                }
                                                                                                break;
                                                                                            case "cfgSignedPath":
                                                                                                // The signed configuration and the cmem outputs go
                                                                                                // under the data folder.
                                                                                                // PrepareFilesAndFoldersBeforeWriting creates them
                                                                                                // later, so their existence is not checked here.
                                                                                                filePath = Path.Combine(Settings.dataPath, configurationNodeList[r].InnerText);
                                                                                                bDev.SetBurnCfgSignedPath(filePath);
                                                                                                break;

                                                                                            case "ukAPath":
                                                                                                filePath = Path.Combine(Settings.applicationPath, configurationNodeList[r].InnerText);
                                                                                                if (File.Exists(filePath))
                                                                                                {
                                                                                                    bDev.SetBurnUkAPath(filePath);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    succes = false;
                                                                                                }
                                                                                                break;
                                                                                            case "ukBPath":
                                                                                                filePath = Path.Combine(Settings.applicationPath, configurationNodeList[r].InnerText);
                                                                                                if (File.Exists(filePath))
                                                                                                {
                                                                                                    bDev.SetBurnUkBPath(filePath);
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    succes = false;
                                                                                                }
                                                                                                break;

                                                                                            case "cmemPath":
                                                                                                filePath = Path.Combine(Settings.dataPath, configurationNodeList[r].InnerText );
                                                                                            
                                                                                                bDev.SetBurnCmemPath(filePath);
                                                                                                break;
                                                                                            case "cmemDMFFirstPath":
                                                                                                filePath = Path.Combine(Settings.dataPath, configurationNodeList[r].InnerText);
                                                                                                bDev.SetBurnCmemDMFFirstPath(filePath);
                                                                                                break;
                                                                                            case "cmemDMFSecondPath":
                                                                                                filePath = Path.Combine(Settings.dataPath, configurationNodeList[r].InnerText);
                                                                                                bDev.SetBurnCmemDMFSecondPath(filePath);
                                                                                                break;
                                                                                            case "dmemFirstPath":
                                                                                                // The two dmem paths are resolved against the
                                                                                                // application folder but, unlike the other inputs,
                                                                                                // they are not checked for existence.
                                                                                                filePath = Path.Combine(Settings.applicationPath, configurationNodeList[r].InnerText);
                                                                                                bDev.SetBurnDmemFirstPath(filePath);
                                                                                                break;
                                                                                            case "dmemSecondPath":
                                                                                                filePath = Path.Combine(Settings.applicationPath, configurationNodeList[r].InnerText);
                                                                                                bDev.SetBurnDmemSecondPath(filePath);
                                                                                                break;
                                                                                            default:
                                                                                                break;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                StackTrace stackTrace = new StackTrace(new StackFrame(true));      // get call stack
                BugList.AddBugToFile(Settings.dataBugPath, stackTrace, true, true, "Save bug report - " + e.ToString());
                succes = false;
            }

            return succes;
        }

        /// <summary>
        /// Method for updating available language for user.
        /// </summary>
        public void UpdateAvailableLanguage()
        {
            // Copies the five availability flags onto the language menu entries. It only enables
            // or disables them; visibility stays as InitGUI set it.
            mMain3_1_1.Enabled = Settings.availableCzech;
            mMain3_1_2.Enabled = Settings.availableEnglish;
            mMain3_1_3.Enabled = Settings.availablePolish;
            mMain3_1_4.Enabled = Settings.availableGerman;
            mMain3_1_5.Enabled = Settings.availableHungarian;
        }

        /// <summary>
        /// Method for set the texts to components.
        /// </summary>
        public void SetTextToComponents()
        {
            // menu texts loading
            mMain1.Text = Language.tMenu1;
            // Every caption comes from the loaded Language texts. This must run only after
            // LoadSelectedLanguage has succeeded, which MainForm_Load ensures on both of its
            // paths.
            mMain1_1.Text = Language.tMenu1_1;
            mMain2.Text = Language.tMenu2;
            mMain2_1.Text = Language.tMenu2_1;
            mMain2_2.Text = Language.tMenu2_2;
            mMain2_3.Text = Language.tMenu2_3;
            mMain3.Text = Language.tMenu3;
            mMain3_1.Text = Language.tMenu3_1;
            mMain3_1_1.Text = Language.tMenu3_1_1;
            mMain3_1_2.Text = Language.tMenu3_1_2;
            mMain3_1_3.Text = Language.tMenu3_1_3;
            mMain3_1_4.Text = Language.tMenu3_1_4;
            mMain3_1_5.Text = Language.tMenu3_1_5;
            mMain4.Text = Language.tMenu4;
            mMain4_1.Text = Language.tMenu4_1;
            mMain4_2.Text = Language.tMenu4_2;
            mMain4_3.Text = Language.tMenu4_3;

            // label_version
            lbVesion.Text = Language.tVersion + ": " + Settings.versionSw + "." + Settings.revisionSw;

            // start_write_gui
            //      write_state
            lbAction0.Text = Language.tCheckboxAction0;
            // Each action label sits on the same row as the pBa icon with the same number, so
            // captions and icons pair by number even though SetImagesToActionPicture positions do
            // not.
            lbAction1.Text = Language.tCheckboxAction1;
            lbAction2.Text = Language.tCheckboxAction2;
            lbAction3.Text = Language.tCheckboxAction3;
            lbAction4.Text = Language.tCheckboxAction4;
            lbState.Text = Language.tstate;
            btnStartWrite.Text = Language.tStart;
            // tab_pages
            tbCMain.TabPages[0].Text = Language.tTabPage1;
            // TabPages follow the add order in InitializeComponent: index 1 is the connection tab
            // and index 2 the write tab, which is why tTabPage4 goes to index 1 and tTabPage2 to
            // index 2.
            tbCMain.TabPages[1].Text = Language.tTabPage4;
            tbCMain.TabPages[2].Text = Language.tTabPage2;
            tbCMain.TabPages[3].Text = Language.tTabPage3;
            tbCMain.TabPages[4].Text = Language.tlog;

            // serial_open_gui
            btnSerialOpen.Text = Language.tOpen;
            btnSerialClose.Text = Language.tClose;
            btnSerialConnect.Text = Language.tConnect;
            btnSerialDisconnect.Text = Language.tDisconnect;
            btnRefreshSerial.Text = Language.trefresh;

            // serial_info
            lbSerialPort.Text = Language.tserialPortClose;
            // ukid
            lbukA.Text = Language.tmikroKernelA + ":";
            // Bare kernel captions. SetLabelTextukA, B and C later rebuild them with the received
            // text appended.
            lbukB.Text = Language.tmikroKernelB + ":";
            lbukC.Text = Language.tmikroKernelC + ":";

            // configuration_gui
            lbConf.Text = Language.tConfiguration;
            lbUnit.Text = Language.tUnit;

            // write_gui
             lbDevice.Text = Language.tDevice + ":";
            // Caption for the software version list on the write tab.
            lbSwVersion.Text = Language.tswVersion;


            // write step2

            lbStep1.Text = Language.tfirstStep;
            lbStep2.Text = Language.tsecondStep;
            lbStep3.Text = Language.tthirdStep;

            // The three information lines beside the third step panel.
            lbStep3l1.Text = Language.tthirdStepInfoA;
            lbStep3l2.Text = Language.tthirdStepInfoB;
            lbStep3l3.Text = Language.tthirdStepInfoC;

            // read_gui
            // dmem
            lbSaveDiagnostic.Text = Language.tsaveDiagnostic;
            btnSaveDiagnostic.Text = Language.tsave;

            // statusStrip1
            statusUser.Text = Language.tusersLevel + ":";
            // Before login every level sees the admin-only notice. ActionCloseLoginForm replaces
            // it for ADMIN.
            lbLogInfo.Text = Language.tonlyAdmin;
}

        /// <summary>
        /// Method for writing report to information box (rTBinfo)
        /// </summary>
        /// <param name="info_report">report</param>
        /// <param name="adminPermission">state for loged user</param>
        public void WriteReportToInfoBox(string info_report, bool adminPermission)
        {
            // Each report is indented by two spaces and ends with CRLF. Then the caret is placed
            // after the last character and the box scrolls to it, so the newest line stays
            // visible. Assigning Text rebuilds the whole content on every call. No Invoke is done,
            // so callers must be on the UI thread.
            if (adminPermission)
            {
                // user in admin – write all reports
                rTBInfo.Text += "  " + info_report + "\r\n";

                // infosRichTextBoxt scroll to down
                rTBInfo.SelectionStart = rTBInfo.Text.Length;
                rTBInfo.ScrollToCaret();
            }
            else
            {
                // user in not admin – write all reports
                rTBInfo.Text += "  " + info_report + "\r\n";

                // infosRichTextBoxt scroll to down
                rTBInfo.SelectionStart = rTBInfo.Text.Length;
                rTBInfo.ScrollToCaret();
            }
        }

        /// <summary>
        /// Method for close the login formular
        /// </summary>
        /// <param name="correctLogin">state of login</param>
        /// <param name="confXmlFile">configuration file</param>
        public void ActionCloseLoginForm(bool correctLogin, XmlDocument confXmlFile, BurnDevice bD)
        {
            // Acts only on a correct login. It switches the user menu to logged-in mode, refreshes
            // the three tabs from the driver's current state, loads the user's first device and
            // its lists from confXmlFile, and shows the user level. A false login changes nothing.
            User.USERID userId = user.GetUserUID();

            // correct login
            if (correctLogin)
            {
                // get first_device_name
                string deviceName = user.GetFirstDeviceName();

                // A second login is blocked. Password change, user information and the update
                // check become available.
                mMain2_1.Enabled = false;
                mMain2_2.Enabled = true;
                mMain2_3.Enabled = true;
                mMain4_2.Enabled = true;

                // Connection_tab_gui
                ConnectionTabGUI(cCFDriver.jtdaCommunication);
                // Write_tab_gui
                WriteTabGUI(cCFDriver.jtdaCommunication, user, bDevice, cCFDriver.stWrite);
                // Read_tab_gui
                ReadTabGUI(cCFDriver.jtdaCommunication, user, bDevice);

                // information_label
                SetLabelInformationText(Language.tinformation15);

                // Load all avaiable devices
                LoadAllAvaiableDevices(confXmlFile, deviceName, bD);

                // user_level
                switch (userId)
                {
                    // Only ADMIN gets the exchange log and the log hint. The other four levels get
                    // the admin-only notice and a hidden log. A level not listed leaves the status
                    // text as SetTextToComponents set it.
                    case User.USERID.ADMIN:             // admin
                        statusUser.Text = Language.tusersLevel + ": " +Language.tuAdmin;
                        lbLogInfo.Text = Language.tlogInfo;
                        tBLog.Visible = true;
                        break;
                    case User.USERID.USER:              // user
                        statusUser.Text = Language.tusersLevel + ": " + Language.tuUser;
                        lbLogInfo.Text = Language.tonlyAdmin;
                        tBLog.Visible = false;
                        break;
                    case User.USERID.PRODUCE:           // user
                        statusUser.Text = Language.tusersLevel + ": " + Language.tuProduce;
                        lbLogInfo.Text = Language.tonlyAdmin;
                        tBLog.Visible = false;
                        break;
                    case User.USERID.MAINTENANCE:       // user
                        statusUser.Text = Language.tusersLevel + ": " + Language.tuMaintenance;
                        lbLogInfo.Text = Language.tonlyAdmin;
                        tBLog.Visible = false;
                        break;
                    case User.USERID.SERVICE:           // user
                        statusUser.Text = Language.tusersLevel + ": " + Language.tuService;
                        lbLogInfo.Text = Language.tonlyAdmin;
                        tBLog.Visible = false;
                        break;
                    default:                            // user
                        break;
                }
            }
        }
        
        /// <summary>
        /// Method for loading licence for user
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void LoginUser(object sender, EventArgs e)
        {
            // actual user is logout
            if (user.GetCorrectLoginState() == false)
            {
                // create login form
                LoginForm loginFormV = new LoginForm(xmlUserFile, user);        // send xml_user_file and user

                // show login form
                loginFormV.ShowDialog();

                // login_from ok
                if (loginFormV.DialogResult == DialogResult.OK)
                {
                    // login user
                    if (user.GetCorrectBufferedLicenseState() && user.GetCorrectLoginState())       // load user -> correct buffered license
                    {
                        // The dialog returning OK is not enough: the buffered licence and the
                        // login state must both be true before the session is set up and the
                        // welcome message is shown.
                        ActionCloseLoginForm(true, xmlConfFile, bDevice);       // close_login_form and actualize session
                        // notification about user logining
                        ShowMessage(1, Language.tMessage19, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Passing false changes nothing, so the form stays in its pre-login state
                        // and the login entry is still usable from the menu.
                        ActionCloseLoginForm(false, xmlConfFile, bDevice);      // close login form and not_actualize session
                    }
                }

                // free login form
                loginFormV.Dispose();
            }
        }
        
        /// <summary>
        /// Event handler – max_main applications
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            // for first activated
            if (firstActivated)
            {
                // Cleared before the dialog opens, because closing the modal dialog activates this
                // form again and would otherwise re-enter this branch.
                firstActivated = false;     // initial count of activated

                // actual user -> logout
                if (user.GetCorrectLoginState() == false)
                {
                    // create login form
                    LoginForm loginFormV = new LoginForm(xmlUserFile, user);        // send xml_user_file and user

                    // show login form
                    loginFormV.ShowDialog();

                    // login_from ok
                    if (loginFormV.DialogResult == DialogResult.OK)
                    {
                        // login user
                        if (user.GetCorrectBufferedLicenseState() && user.GetCorrectLoginState())   // load user -> correct buffered license
                        {
                            // Same flow as LoginUser. It runs on the first activation, so the
                            // login appears once the main window is already active.
                            ActionCloseLoginForm(true, xmlConfFile, bDevice);       // close_login_form and actualize session
                            // notification about user logining
                            ShowMessage(1, Language.tMessage19, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            ActionCloseLoginForm(false, xmlConfFile, bDevice);      // close login form and not_actualize session
                        }
                    }

                    // free login form
                    loginFormV.Dispose();
                }
            }
        }

        /// <summary>
        /// Method for reading all serial ports to global variable allPorts.
        /// </summary>
        /// <returns></returns>
        public int ReadAllSerialPorts()
        {
            // Returns how many names starting with COM were copied to the front of allPorts. Names
            // are kept in the order GetPortNames returns them.
            int count = 0;

            // set default data
            for (int i = 0; i < allPorts.Length; i++)
            {
                // Every slot is reset first, so a name from an earlier scan cannot stay beyond the
                // new count.
                allPorts[i] = "COMxx";
            }

            // get all port_names
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();

            // fill global variable_all_ports
            foreach (string port in ports)
            {
                // port is from com1 to ...
                if (port.StartsWith("COM"))
                {
                    // Names that do not start with COM are skipped and do not use a slot.
                    allPorts[count] = port;
                    count++;
                }
            }

            // return count of besides ports
            return count;
        }

        /// <summary>
        /// Method for set the label_information content.
        /// </summary>
        /// <param name="text">text which has to be written into the labe_information</param>
        public void SetLabelInformationText(string text)
        {
            // May be called from other threads. Off the UI thread it calls itself again through
            // Invoke, which blocks the caller until the label has been set on the UI thread.
            if (this.lbInformation.InvokeRequired == true)
            {
                LbInformationStringArgReturningVoidDelegate d = new LbInformationStringArgReturningVoidDelegate(SetLabelInformationText);
               this.Invoke(d, new object[] { text });
            }
                else
            {
                lbInformation.Text = text;
            }
        }

        /// <summary>
        /// Method for add text to global log variable (write only ADMIN user)
        /// </summary>
        /// <param name="text">text which has to be added to log</param>
        public void AddTextToLog(string text)
        {
            // Same marshalling as SetLabelInformationText. The text is appended exactly as given,
            // so callers supply their own line breaks, as the tick handler does by adding a blank
            // line after each answer.
            if(tBLog.InvokeRequired == true)
            {
                LbInformationStringArgReturningVoidDelegate d =new LbInformationStringArgReturningVoidDelegate(AddTextToLog);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                tBLog.Text += text;
            }
        }

        /// <summary>
        /// Method for fill the listBox with serial ports names.
        /// </summary>
        private void FillSerialPorts()
        {
            // Rebuilds the list from a fresh scan and selects the first port when any exist.
            // OpenSerialPort depends on that selection because it reads SelectedItem directly.
            int count = ReadAllSerialPorts();
            ltBSerialPort.Items.Clear();

            for (int i = 0; i < count; i++)
            {
                ltBSerialPort.Items.Add(allPorts[i]);
            }

            if (ltBSerialPort.Items.Count > 0)
            {
                ltBSerialPort.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Method for checking the configuration file hash code
        /// </summary>
        /// <returns></returns>
        public bool CheckHashCode(XmlDocument xmlFile, string fileCodePath)
        {
            // Encodes the XML text with Windows code page 1250, hashes it with MD5, converts the
            // digest to Base64 and compares it with the string stored in fileCodePath. A missing
            // file, a mismatch and a read error each show their own message and return false.
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(1250);

            BinaryReader binaryReader = null;

            string sourceHashCodeBase64 = "";
            string destionationHashCodeBase64 = "";

            // The document is turned into text by Misc.XMLFileToString before hashing, so the
            // stored code matches only when it was computed from the same text and encoding. Any
            // change in either makes every check fail.
            byte[] sourceBytes = encoding.GetBytes(Misc.XMLFileToString(xmlFile));
            bool returned = false;

            sourceBytes = md5.ComputeHash(sourceBytes);
            sourceHashCodeBase64 = Convert.ToBase64String(sourceBytes);
            try
            {
                if (File.Exists(fileCodePath))
                {

                    // BinaryReader.ReadString expects a length-prefixed string in the format
                    // BinaryWriter.Write(string) produces, not a plain text file.
                    binaryReader = new BinaryReader(File.Open(fileCodePath, FileMode.Open));


                    destionationHashCodeBase64 = binaryReader.ReadString();
                    binaryReader.Close();

                    // string.Compare without options compares by culture, but Base64 uses only
                    // ASCII letters, digits, plus, slash and equals, so two equal digests compare
                    // as 0.
                    if (string.Compare(sourceHashCodeBase64, destionationHashCodeBase64) == 0)
                    {
                        returned = true;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(Language.tMessage27, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(Language.tMessage25, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception err)
            {

                // Closing the reader here as well releases the file, which File.Open with only a
                // mode holds without sharing.
                if (binaryReader != null)
                {
                    binaryReader.Close();
                }

                StackTrace stackTrace = new StackTrace(new StackFrame(true));      // get call stack
                BugList.AddBugToFile(Settings.dataBugPath, stackTrace, true, true, err.ToString());
                System.Windows.Forms.MessageBox.Show(Language.tMessage26, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }



            return returned;
        }

        /// <summary>
        /// Event handler – “Start” button_click for writing.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void btnStartWrite_Click(object sender, EventArgs e)
        {
            // Proceeds only when a device name is loaded and all three lists have a selection, the
            // external process has not exited, and the port is open or connected. stWrite then
            // decides what this press does. Each failed precondition shows its own message.
            string deviceName = bDevice.GetBurnDeviceName();

            // exist minimal 1 _device
            if (deviceName != "" && ltBUnits.Items.Count > 0 && ltBUnits.SelectedIndex >= 0 && ltBSwVersion.Items.Count > 0 && ltBSwVersion.SelectedIndex >= 0 && ltBConfiguration.Items.Count > 0 && ltBConfiguration.SelectedIndex >= 0)
            {
                // check if capFlash not have finished
                if (CapFlashDriver.capFlashHasExited == false)
                {
                    // is connected to device
                    if (cCFDriver.jtdaCommunication == CapFlashDriver.CommunicationState.ConnectedNoneAction || cCFDriver.jtdaCommunication == CapFlashDriver.CommunicationState.SerialOpenNotConnected)
                    {

                        // WriteDefaultA runs the full preparation and sends serraw. The other
                        // write states only send connect A or B, record the channel and wait for
                        // the connection answer. WriteState.None does nothing.
                        switch (cCFDriver.stWrite)
                        {
                            case CapFlashDriver.WriteState.None:     // start button is pushed - check default SW
                                break;
                            case CapFlashDriver.WriteState.WriteDefaultA:       // executed write capflash sw in mode A
                                // Details are reloaded from the configuration so bDevice matches
                                // the current selection. A failure exits the program.
                                if (!LoadAllInformationForConfiguration(xmlConfFile, deviceName, ltBUnits.SelectedItem.ToString(), ltBSwVersion.SelectedItem.ToString(), ltBConfiguration.SelectedItem.ToString(), bDevice))
                                {
                                    ShowMessage(1, Language.tMessage55, Language.tTitle4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    Application.Exit();
                                    break;
                                }
                                // Tab switching is locked before the preparation and stays locked
                                // until the tick handler reports a failed answer. A failed
                                // preparation unlocks it straight away.
                                AllowTabChanges(false);

                                if (!PrepareFilesAndFoldersBeforeWriting(bDevice))
                                {
                                    ShowMessage(1, Language.tMessage64, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    AllowTabChanges(true);
                                    break;
                                }
                                
                                // The waiting state is set and all three tabs refreshed before
                                // serraw is sent, so every action control is already disabled when
                                // the command leaves.
                                cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToSerraw;
                                ConnectionTabGUI(cCFDriver.jtdaCommunication);
                                WriteTabGUI(cCFDriver.jtdaCommunication, user, bDevice, cCFDriver.stWrite);
                                ReadTabGUI(cCFDriver.jtdaCommunication, user, bDevice);
                                SetLabelInformationText(Language.tinformation14a);
                                // All five status icons switch to unknown for the new run.
                                SetUknownStateToPicureBoxes();
                                cCFDriver.executeCommand("serraw", this);

                                break;
                            case CapFlashDriver.WriteState.WriteDefaultB:       // executed write capflash sw in mode BA
                                // timerCapFlashTaks_Tick also runs on the UI thread, so no answer
                                // can be handled between sending the command and setting the state
                                // after it.
                                cCFDriver.executeCommand("connect B", this);
                                cCFDriver.selectedChannel = CapFlashDriver.Channels.ChannelB;
                                cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToConnection;
                                break;
                            case CapFlashDriver.WriteState.WriteVoidA:       // executed void_ukid_read (check software version in mikrokernel A)
                                cCFDriver.executeCommand("connect A", this);
                                cCFDriver.selectedChannel = CapFlashDriver.Channels.ChannelA;
                                cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToConnection;
                                break;
                            case CapFlashDriver.WriteState.WriteVoidB:       // executed void_ukid_read (check software version in mikrokernel B)
                                cCFDriver.executeCommand("connect B", this);
                                cCFDriver.selectedChannel = CapFlashDriver.Channels.ChannelB;
                                cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToConnection;
                                break;
                            case CapFlashDriver.WriteState.WriteCmemDmemSW:       // executed void_ukid_read (check software version in mikrokernel B)
                                cCFDriver.executeCommand("connect B", this);
                                cCFDriver.selectedChannel = CapFlashDriver.Channels.ChannelB;
                                cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToConnection;
                                break;

                            default:        // another state

                                break;
                        }
                    }
                    else
                    {
                        // Start pressed while the driver is in any other state only informs the
                        // user and sends nothing.
                        ShowMessage(1, Language.tMessage53, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    ShowMessage(1, Language.tMessage56, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                ShowMessage(1, Language.tMessage62, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }

        /// <summary>
        /// Sets all five status icons to image 2, unknown, beginning with position 4, which is
        /// pBa0.
        /// </summary>
        public void SetUknownStateToPicureBoxes()
        {
            SetImagesToActionPicture(4, 2);
            SetImagesToActionPicture(0, 2);
            SetImagesToActionPicture(1, 2);
            SetImagesToActionPicture(2, 2);
            SetImagesToActionPicture(3, 2);
        }

        /// <summary>
        /// Sets all five icons back to image 1, none. The tick handler calls this after a failed
        /// answer.
        /// </summary>
        public void SetNoneStateToPicureBoxes()
        {
            SetImagesToActionPicture(4, 1);
            SetImagesToActionPicture(0, 1);
            SetImagesToActionPicture(1, 1);
            SetImagesToActionPicture(2, 1);
            SetImagesToActionPicture(3, 1);
        }

        /// <summary>
        /// Event handler – to do.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void toDoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string txt = "";
            txt += "- ošetření špatného načtení konfigurace obnova z apppath\r\n";

            ShowMessage(1, txt, "To do", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Event handler – serial port “Open” button has been clicked.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void OpenSerialPort(object sender, EventArgs e)
        {
            string portName = "";
            string command = "";

            // change server communication state
            cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToOpen;

            // send command for open com_port
            command = "open_com ";
            // The command carries only the port number: the first three characters are cut, so
            // COM12 gives open_com 12. SelectedItem must be set, which holds whenever Open is
            // enabled.
            portName = ltBSerialPort.SelectedItem.ToString();
            command += portName.Substring(3, portName.Length - 3);

            // The waiting state was set before this command, so the tab refresh that follows
            // disables the controls.
            cCFDriver.executeCommand(command, this);

            ConnectionTabGUI(cCFDriver.jtdaCommunication);
            // Answers are processed only while this timer runs. It is started here on an open and
            // stopped only in MainForm_FormClosing.
            timerCapFlashTask.Start();
            SetLabelInformationText(Language.tinformation1);

        }

        /// <summary>
        /// Event handler – serial port “Close” button has been clicked.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void CloseSerialPOrt(object sender, EventArgs e)
        {
            // Unlike open, no tab refresh happens here. The controls change when the tick handler
            // processes the answer.
            cCFDriver.executeCommand("close", this);
            cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToClose;
            SetLabelInformationText(Language.tinformation2);
        }

        /// <summary>
        /// Event handler – JTDA (bicom) “connect” button has been clicked.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void ConnectJTDA(object sender, EventArgs e)
        {
            // Picks the channel from stWrite: A for None, WriteDefaultA and WriteVoidA, and B for
            // WriteDefaultB, WriteVoidB and WriteCmemDmemSW. Any other write state sends nothing.
            // selectedChannel records which channel was requested so later answers can be matched
            // to it.
            switch (cCFDriver.stWrite)
            {
                case CapFlashDriver.WriteState.None:     // connect A
                    cCFDriver.executeCommand("connect A", this);
                    cCFDriver.selectedChannel = CapFlashDriver.Channels.ChannelA;
                    cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToConnection;
                    break;
                case CapFlashDriver.WriteState.WriteDefaultA:       // connect A
                    cCFDriver.executeCommand("connect A", this);
                    cCFDriver.selectedChannel = CapFlashDriver.Channels.ChannelA;
                    cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToConnection;
                    break;
                case CapFlashDriver.WriteState.WriteDefaultB:       // connect B
                    cCFDriver.executeCommand("connect B", this);
                    cCFDriver.selectedChannel = CapFlashDriver.Channels.ChannelB;
                    cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToConnection;
                    break;
                case CapFlashDriver.WriteState.WriteVoidA:       // executed void_ukid_read (check software version in mikrokernel A)
                    cCFDriver.executeCommand("connect A", this);
                    cCFDriver.selectedChannel = CapFlashDriver.Channels.ChannelA;
                    cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToConnection;
                    break;
                case CapFlashDriver.WriteState.WriteVoidB:       // executed void_ukid_read (check software version in mikrokernel B)
                    cCFDriver.executeCommand("connect B", this);
                    cCFDriver.selectedChannel = CapFlashDriver.Channels.ChannelB;
                    cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToConnection;
                    break;
                case CapFlashDriver.WriteState.WriteCmemDmemSW:       // executed void_ukid_read (check software version in mikrokernel B)
                    cCFDriver.executeCommand("connect B", this);
                    cCFDriver.selectedChannel = CapFlashDriver.Channels.ChannelB;
                    cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToConnection;
                    break;

                default:        // another state

                    break;
            }
        }

        /// <summary>
        /// Event handler – JTDA (bicom) “disconnect” button has been clicked.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void DisconnectJTDA(object sender, EventArgs e)
        {
            // Disconnect is refused while the port is closed, open but unconnected, or waiting for
            // open or connection. Every other state, including the busy transfer states, sends
            // disconnect and moves to WaitToDisconnect.
            if ((cCFDriver.jtdaCommunication != CapFlashDriver.CommunicationState.SerialClose) && (cCFDriver.jtdaCommunication != CapFlashDriver.CommunicationState.SerialOpenNotConnected) && (cCFDriver.jtdaCommunication != CapFlashDriver.CommunicationState.WaitToConnection) && (cCFDriver.jtdaCommunication != CapFlashDriver.CommunicationState.WaitToOpen))
            {
                cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToDisconnect;

                cCFDriver.executeCommand("disconnect", this);
                SetLabelInformationText("");
            }
            else
            {
                ShowMessage(1, Language.tMessage52, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Event handler - change of serial port
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void lBSerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = 0;

            index = ltBSerialPort.SelectedIndex;

            if (!ltBSerialPort.SelectedItem.ToString().StartsWith("COM"))
            {
                if (index == (ltBSerialPort.Items.Count - 1))
                {
                }
            }
        }
        /// <summary>
        /// Each kernel label setter marshals to the UI thread like SetLabelInformationText and puts
        /// the localised kernel caption and a colon in front of the text.
        /// </summary>
        public void SetLabelTextukA(string text)
        {
            if (lbukA.InvokeRequired == true)
            {
                LbInformationStringArgReturningVoidDelegate d = new LbInformationStringArgReturningVoidDelegate(SetLabelTextukA);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lbukA.Text = Language.tmikroKernelA + ": " + text;
            }
        }
        /// <summary>
        /// Same pattern for the second kernel label.
        /// </summary>
        public void SetLabelTextukB(string text)
        {
            if (lbukB.InvokeRequired == true)
            {
                LbInformationStringArgReturningVoidDelegate d = new LbInformationStringArgReturningVoidDelegate(SetLabelTextukB);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lbukB.Text = Language.tmikroKernelB + ": " + text;
            }
        }
        /// <summary>
        /// Same pattern for the third kernel label.
        /// </summary>
        public void SetLabelTextukC(string text)
        {
            if (lbukC.InvokeRequired == true)
            {
                LbInformationStringArgReturningVoidDelegate d = new LbInformationStringArgReturningVoidDelegate(SetLabelTextukC);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lbukC.Text = Language.tmikroKernelC + ": " + text;
            }
        }
        
        /// <summary>
        /// Set device information to label
        /// </summary>
        public void SetLabelTextDeviceInformation(string text)
        {
            // Same pattern for the device label, with the localised device caption in front of the
            // text.
            if (lbDevice.InvokeRequired == true)
            {
                LbInformationStringArgReturningVoidDelegate d = new LbInformationStringArgReturningVoidDelegate(SetLabelTextDeviceInformation);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                lbDevice.Text = Language.tDevice + ": " + text;
            }
        }

        /// <summary>
        /// Event handler – timer_capflash_task_tick.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void timerCapFlashTaks_Tick(object sender, EventArgs e)
        {
            // customErrorCode starts as the DEFAULT sentinel. If the parser has a specific error
            // it replaces the value with message text; if it is still DEFAULT, the generic message
            // is shown.
            string answer = "";
            string customErrorCode = "DEFAULT";

            // check async answer
            if (cCFDriver.GetAnswerCompleted() == true)
            {
                // The answer and its flag are cleared before parsing, so this tick works only on
                // its own copy and anything the driver stores later waits for the next tick.
                answer = cCFDriver.answer;


                cCFDriver.SetAnswerCompleted(false);
                cCFDriver.answer = "";

                // cursor stop
                CursorTimerStop();

                // The log records each received answer with an arrow prefix, but only for ADMIN
                // users.
                if (user.GetUserUID() == User.USERID.ADMIN)
                {
                    AddTextToLog("<-- " + answer + "\r\n\r\n");
                }

                // statement for repair answers end
                if (cCFDriver.ReadBytesParserII(answer, this, bDevice, ref customErrorCode) == true)
                {
                    // answer correct

                    if (cCFDriver.GetCapFlashWatchDog() == true)
                    {
                        // A correct answer disarms the watchdog and resets its counter.
                        cCFDriver.capFlashwatchdog = 0;
                        cCFDriver.SetCapFlashWatchDog(false);
                    }
                }
                else
                {
                    // answer not correct

                    // error message
                    if (customErrorCode == "DEFAULT")
                    {
                        ShowMessage(1, Language.tMessage38, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        ShowMessage(1, customErrorCode, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // return information gui
                    cCFDriver.SetCapFlashDefault(bDevice, this);
                    // After a failed answer the driver is reset through SetCapFlashDefault, the
                    // icons return to none and tab switching is unlocked so the user can start
                    // over.
                    SetLabelInformationText(Language.tinformation16);

                    SetNoneStateToPicureBoxes();

                    AllowTabChanges(true);
                }

                // All three tabs are refreshed after every answer, correct or not, from the state
                // the parser or the reset left behind.
                ConnectionTabGUI(cCFDriver.jtdaCommunication);
                WriteTabGUI(cCFDriver.jtdaCommunication, user, bDevice, cCFDriver.stWrite);
                ReadTabGUI(cCFDriver.jtdaCommunication, user, bDevice);

            }
            else
            {
                // answer is not completed

                // watchdog for checking ,,capflash does not end,, - example modem conection bicom
                if (cCFDriver.GetCapFlashWatchDog() == true)
                {
                    // While the watchdog is armed, it counts ticks without an answer. At the
                    // default 100 ms interval the 201st tick, about 20 s in, sends disconnect and
                    // sets stWrite to WatchDog.
                    cCFDriver.capFlashwatchdog++;

                    if (cCFDriver.capFlashwatchdog > 200)
                    {
                        cCFDriver.executeCommand("disconnect", this);
                        cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToDisconnect;
                        cCFDriver.stWrite = CapFlashDriver.WriteState.WatchDog;
                    }
                }
            }
        }

        /// <summary>
        /// Event handler – btnRefresh_Click.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FillSerialPorts();
        }

        /// <summary>
        /// Method for cursor_timer_tick. 
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void CursorTimerTick(object sender, EventArgs e)
        {
            // setting picture_box pBWorkingCursor according state cursorPosition
            if (cursorPosition < 12)
            {

                // Twelve frames: positions 0 to 11 are shown in turn. At 12 the index wraps to 0,
                // frame 0 is shown, and the index moves on to 1.
                pBWorkingCursor.Image = imageListCursor.Images[cursorPosition];

                // shift by one position
                cursorPosition++;
            }
            else
            {
                cursorPosition = 0;
                pBWorkingCursor.Image = imageListCursor.Images[cursorPosition];
                cursorPosition++;
            }
        }
        
        /// <summary>
        /// Method for stoping the cursor timer.
        /// </summary>
        public void CursorTimerStop()
        {
            // set PictureBoxWorkingCursor
            pBWorkingCursor.Visible = false;
            // Hidden first, then the index is reset, so the next start begins at frame 0.
            cursorPosition = 0;
            timerCursor.Stop();
        }

        /// <summary>
        /// Method for starting the cursor timer.
        /// </summary>
        public void CursorTimerStart()
        {
            // set PictureBoxWorkingCursor
            cursorPosition = 0;
            // Index reset, cursor shown, then the timer started, so the first tick shows frame 0.
            pBWorkingCursor.Visible = true;
            timerCursor.Start();
        }

        /// <summary>
        /// Method for setting the images to action_picture_box.
        /// </summary>
        /// <param name="position">position in picture_box_array</param>
        /// <param name="state">action state</param>
        public void SetImagesToActionPicture(int position, int state)
        {
            // 0 = clear, 1 = none, 2 = unknown, 3 = done, 4 = error
            switch (position)
            {
                // position is not the icon's number: 0 to 3 go to pBa1 to pBa4, 4 goes to pBa0,
                // and any other value does nothing. state indexes iLAction directly, so a value
                // outside 0 to 4 throws.
                case 0:     // clear – action0 (uid cfg)
                    pBa1.Image = iLAction.Images[state];
                    break;
                case 1:     // clear – action1 (uid bin)
                    pBa2.Image = iLAction.Images[state];
                    break;
                case 2:     // clear – action2 (cvt)
                    pBa3.Image = iLAction.Images[state];
                    break;
                case 3:     // clear – action3 (sw)
                    pBa4.Image = iLAction.Images[state];
                    break;
                case 4:     // clear – action0 (void_ukid)
                    pBa0.Image = iLAction.Images[state];
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Event handler – btnSaveDiagnostic_Click.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void btnSaveDiagnostic_Click(object sender, EventArgs e)
        {
            // The dialog opens at the root of drive C. Cancelling, or choosing a folder that no
            // longer exists, changes nothing.
            fBDDmem.SelectedPath = "c:\\";

            // show_folder_browser
            if (fBDDmem.ShowDialog() == DialogResult.OK)
            {
                if (Directory.Exists(fBDDmem.SelectedPath))
                {
                    // initialize string for read_dmem command
                    cCFDriver.directoryForReadDmem = fBDDmem.SelectedPath;

                    // The chosen folder is handed to the driver, the state moves to
                    // WaitToSerrawBeforeReadDmem, and serraw is sent. The tab refresh then
                    // disables every action control while the answer is awaited.
                    cCFDriver.jtdaCommunication = CapFlashDriver.CommunicationState.WaitToSerrawBeforeReadDmem;
                    cCFDriver.executeCommand("serraw", this);
                    ConnectionTabGUI(cCFDriver.jtdaCommunication);
                    WriteTabGUI(cCFDriver.jtdaCommunication, user, bDevice, cCFDriver.stWrite);
                    ReadTabGUI(cCFDriver.jtdaCommunication, user, bDevice);
                    SetLabelInformationText(Language.tinformation13); // info - reading_dmem
                }
            }
        }
        
        /// <summary>
        /// Event handler – select item in configuration.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void lBConfiguration_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the chosen configuration's details into bDevice. A failure, such as a
            // missing input file, ends the program. With no device or no selection it only shows a
            // message.
            string deviceName = bDevice.GetBurnDeviceName();

            // exist minimal 1 device
            if (deviceName != "" && ltBUnits.SelectedIndex >= 0 && ltBConfiguration.SelectedIndex >= 0)
            {
                if (!LoadAllInformationForConfiguration(xmlConfFile, deviceName, ltBUnits.SelectedItem.ToString(), ltBSwVersion.SelectedItem.ToString(), ltBConfiguration.SelectedItem.ToString(), bDevice))
                {
                    ShowMessage(1, Language.tMessage55, Language.tTitle4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
            else
            {
                ShowMessage(1, Language.tMessage29, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
                
        /// <summary>
        /// Event handler – Change password
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void Change_Password(object sender, EventArgs e)
        {
            // Modal dialog given the current user object. It is disposed as soon as it closes.
            PasswordForm paswordV = new PasswordForm(user);
            paswordV.ShowDialog();
            paswordV.Dispose();
        }
        
        /// <summary>
        /// Event handler – Show user information 
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void ShowUserInformation(object sender, EventArgs e)
        {
            string exDate = "";

            string deviceName = Language.tDevice + ": " +  user.GetFirstDeviceName();

            string typeOfUser = "";

            // A level not listed leaves typeOfUser empty, and the line is shown without a level
            // name.
            switch (user.GetUserUID())
            {
                case User.USERID.ADMIN:
                    typeOfUser = Language.tuAdmin;
                    break;
                case User.USERID.USER:
                    typeOfUser = Language.tuUser;
                    break;
                case User.USERID.PRODUCE:
                    typeOfUser = Language.tuProduce;
                    break;
                case User.USERID.MAINTENANCE:
                    typeOfUser = Language.tuMaintenance;
                    break;
                case User.USERID.SERVICE:
                    typeOfUser = Language.tuService;
                    break;
            }

            // A fixed far-future expiration string is shown as unlimited. Any other value is shown
            // as stored.
            if (user.GetExpiration() == "1.1.3000")
            {
                exDate = Language.tunlimited;
            }
            else
            {
                exDate = user.GetExpiration();
            }

            // One information box combines name, company, level, expiration and the user's first
            // device.
            System.Windows.Forms.MessageBox.Show(Language.tName + ": " + user.GetUserName() + " " +  user.GetUserSurname() + "\r\n" + Language.tCompany + ": " + user.GetUserCompany() + "\r\n" + Language.tusersLevel + ": "+ typeOfUser + "\r\n" + Language.texpirationDate + exDate + "\r\n" + deviceName, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Information);

            
        }

        /// <summary>
        /// Event handler – shows the about application form.
        /// </summary>
        private void mMain4_1_Click(object sender, EventArgs e)
        {
            // The about form gets the current user object and is disposed once closed.
            AboutForm aboutForm = new AboutForm(user);
            aboutForm.ShowDialog();
            aboutForm.Dispose();

        }

        /// <summary>
        /// Event handler – exit of application.
        /// </summary>
        private void mMain1_1_Click(object sender, EventArgs e)
        {
            // Application.Exit closes the form, so MainForm_FormClosing still stops the polling
            // timer and sends quit to the driver.
            Application.Exit();
        }


        /// <summary>
        /// Highlights one of the three step bars in green with a border and turns the others grey.
        /// Any step other than 1 to 3 turns all three grey.
        /// </summary>
        public void SelectStepPanel(int step)
        {
            switch (step)
            {
                case 1:
                    pStep1.BackColor = Color.LawnGreen;
                    pStep2.BackColor = Color.Silver;
                    pStep3.BackColor = Color.Silver;

                    pStep1.BorderStyle = BorderStyle.FixedSingle;
                    pStep2.BorderStyle = BorderStyle.None;
                    pStep3.BorderStyle = BorderStyle.None;

                    break;
                case 2:
                    pStep1.BackColor = Color.Silver;
                    pStep2.BackColor = Color.LawnGreen;
                    pStep3.BackColor = Color.Silver;

                    pStep1.BorderStyle = BorderStyle.None;
                    pStep2.BorderStyle = BorderStyle.FixedSingle;
                    pStep3.BorderStyle = BorderStyle.None;

                    break;
                case 3:
                    pStep1.BackColor = Color.Silver;
                    pStep2.BackColor = Color.Silver;
                    pStep3.BackColor = Color.LawnGreen;

                    pStep1.BorderStyle = BorderStyle.None;
                    pStep2.BorderStyle = BorderStyle.None;
                    pStep3.BorderStyle = BorderStyle.FixedSingle;

                    break;
                default:
                    pStep1.BackColor = Color.Silver;
                    pStep2.BackColor = Color.Silver;
                    pStep3.BackColor = Color.Silver;

                    pStep1.BorderStyle = BorderStyle.None;
                    pStep2.BorderStyle = BorderStyle.None;
                    pStep3.BorderStyle = BorderStyle.None;

                    break;
            }
        }

        /// <summary>
        /// Variable for lock software action buttons (start/save)
        /// </summary>
        public bool actionButtonsLock = true;
        
        /// <summary>
        /// Method for setting tabPage allow.
        /// </summary>
        /// <param name="nState">state</param>
        public void AllowTabChanges(bool nState)
        {
            // Only stores the flag. tbCMain_Selecting reads it on every attempt to switch tabs.
            allowSwitchTab = nState;
        }

        /// <summary>
        /// Event handler – tab_selecting.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void tbCMain_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Cancelling Selecting keeps the current tab while a write is in progress.
            e.Cancel = !allowSwitchTab;
        }

        /// <summary>
        /// Method for loading all software versions for selected unit.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void ltBUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // getting the actual burn object
            string deviceName = bDevice.GetBurnDeviceName();

            // exist minimal 1 device
            if (deviceName != "")
            {
                // A new unit reloads its software list, which in turn reloads configurations and
                // the first one's details. A failed reload ends the program.
                if (!LoadAllAvaiableSWVersion(xmlConfFile, deviceName, ltBUnits.SelectedItem.ToString(), bDevice))
                {
                    ShowMessage(1, Language.tMessage55, Language.tTitle4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
            else
            {
                ShowMessage(1, Language.tMessage30, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Method for loading all configurations for selected software version.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void ltBSwVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // getting the actual burn object
            string deviceName = bDevice.GetBurnDeviceName();

            // exist minimal 1 device
            if (deviceName != "")
            {
                // A new software version reloads its configurations and the first one's details. A
                // failure ends the program.
                if (!LoadAllAvaiableConfigurations(xmlConfFile, deviceName, ltBUnits.SelectedItem.ToString(), ltBSwVersion.SelectedItem.ToString(), bDevice))
                {
                    ShowMessage(1, Language.tMessage55, Language.tTitle4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                }
            }
            else
            {
                ShowMessage(1, Language.tMessage30, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event handler for check_update menu item.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void CheckUpdatesMenu(object sender, EventArgs e)
        {
            // The flag is set under the lock before the download thread exists, so
            // timerUpdates_Tick cannot read an old false value and stop the cursor early.
            lock (waitToUpdatesLock)
            {
                waitToUpdates = true;                                           // start of cursor timer
            }

            // Both result flags are reset for this check.
            downloadUpdateError = false;
            existsNewVersionApp = false;

            // delete old file
            if (File.Exists(Settings.dataPath + "\\VL.xml"))
            {
                // An old VL.xml is removed so the completion handler cannot read a file from an
                // earlier check.
                Misc.DeleteFile(Settings.dataPath + "\\VL.xml");
            }

            CursorTimerStart();
            timerUpdates.Start();

            // The download is started on a background thread, which does not keep the process
            // alive on exit.
            Thread UpdatesThread = new Thread(new ThreadStart(DownloadVersionFile));
            UpdatesThread.IsBackground = true;
            UpdatesThread.Start();

            // The label text is saved before the progress message replaces it. timerUpdates_Tick
            // puts it back.
            textInformationBeforeUpdate = lbInformation.Text;
            SetLabelInformationText(Language.tinformation18);
        }

        /// <summary>
        /// Method for downloading version for application from web page.
        /// </summary>
        public void DownloadVersionFile()
        {
            // Runs on the worker thread. It creates a WebClient, attaches the completion handler
            // and starts an asynchronous download of the version list to VL.xml in the data
            // folder. A synchronous exception, such as an invalid URI, only sets
            // downloadUpdateError.
            string url = Settings.updateVersionListUrl;

            // crate web_client for downloading verion of application.
            webClient = new System.Net.WebClient();
            webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(DownloadVersionFileCompleted);

            try
            {
                Uri uri = new Uri(url);

                if (System.Net.WebRequest.DefaultWebProxy.GetProxy(new Uri(url)).AbsoluteUri != string.Empty)
                {
                    // SecurityProtocol on ServicePointManager applies to all later connections in
                    // the process, not only this client. The system proxy is then used with the
                    // current user's default credentials.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    webClient.Proxy = System.Net.WebRequest.GetSystemWebProxy();
                    webClient.Proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                }

                // DownloadFileAsync returns at once. DownloadVersionFileCompleted runs when the
                // transfer ends, whether it succeeded or not.
                webClient.DownloadFileAsync(uri, Settings.dataPath + "\\VL.xml");
            }
            catch
            {
                downloadUpdateError = true;
            }
        }

        /// <summary>
        /// Method for start call after finished downloading version file.
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void DownloadVersionFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Checks and reads the downloaded list, compares its version with this program and
            // reports the outcome. On every path waitToUpdates is cleared at the end, so the
            // polling timer can stop the busy cursor.
            string webAppVersion = "";
            int webMajor = 0;
            int webMinor = 0;

            int minorIndex = 0;

            ((System.Net.WebClient)sender).Dispose();         // one web client per check

            // Each failure, from a set error flag to a missing or empty file, ends with the same
            // version-error message.
            if (downloadUpdateError == false)
            {
                if (File.Exists(Settings.dataPath + "\\VL.xml"))
                {
                    // checking file length
                    FileInfo fileInfo = new FileInfo(Settings.dataPath + "\\VL.xml");
                    if (fileInfo.Length > 0)
                    {
                        // create reader for compare versions
                        XmlDocument vlXml = new XmlDocument();
                        // With XmlResolver set to null, loading does not fetch external DTDs or
                        // entities referenced by the downloaded file.
                        vlXml.XmlResolver = null;

                        try
                        {
                            vlXml.Load(Settings.dataPath + "\\VL.xml");
                            // The version is in one fixed element under the root. A missing
                            // element throws and is logged as a decoding error.
                            webAppVersion = vlXml.SelectSingleNode("/SW_version/Programator_VZ_II").InnerText;

                            // The file is deleted as soon as its value has been read.
                            Misc.DeleteFile(Settings.dataPath + "\\VL.xml");

                            // compare versions
                            if (string.Compare(webAppVersion, Settings.currentVersionForUpdate) != 0)
                            {
                                // correct version string
                                if (webAppVersion.StartsWith("v_"))
                                {
                                    // delete v_ at beggining of string
                                    webAppVersion = webAppVersion.Remove(0, 2);

                                    // find_point
                                    minorIndex = webAppVersion.IndexOf('.');

                                    // After the v_ prefix is removed, the number is split at the
                                    // first dot as in CheckVersions: v_2.7 gives major 2 and minor
                                    // 7.
                                    webMajor = Convert.ToInt32(webAppVersion.Substring(0, minorIndex));
                                    webMinor = Convert.ToInt32(webAppVersion.Substring(minorIndex + 1, (webAppVersion.Length - (minorIndex + 1))));

                                    
                                    // Web 2.7 against program 2.5 counts as newer and offers the
                                    // download page. Web 2.3 against 2.5 falls through to the test
                                    // for a different version.
                                    if ((webMajor > Settings.versionMajor) || ((webMajor == Settings.versionMajor) && (webMinor > Settings.versionMinor)))
                                    {
                                        existsNewVersionApp = true;

                                        // Ask for download 
                                        if (System.Windows.Forms.MessageBox.Show(Language.tMessage58, Language.tTitle10, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                        {
                                            System.Diagnostics.Process.Start("https://www.caldania.example");
                                        }
                                    }
                                    else
                                    {
                                        // different version
                                        if ((webMajor != Settings.versionMajor) || (webMinor != Settings.versionMinor))
                                        {
                                            // Reached only when the web version is not newer.
                                            // Equal numbers reached through a different string,
                                            // such as a zero-padded minor, show nothing.
                                            if (System.Windows.Forms.MessageBox.Show(Language.tMessage59, Language.tTitle10, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                            {
                                                System.Diagnostics.Process.Start("https://www.caldania.example");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A version string without the v_ prefix is reported as
                                    // unreadable.
                                    ShowMessage(1, Language.tMessage60, Language.tTitle10, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                // An exact string match with Settings.currentVersionForUpdate
                                // means the program is up to date.
                                ShowMessage(1, Language.tMessage61, Language.tTitle10, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }
                        catch (Exception ex)
                        {
                            StackTrace stackTrace = new StackTrace(new StackFrame(true));      // get call stack
                            BugList.AddBugToFile(Settings.dataBugPath, stackTrace, true, true, "Error version decoding - " + ex.ToString());
                            ShowMessage(1, Language.tMessage60, Language.tTitle10, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }
                    else
                    {
                        ShowMessage(1, Language.tMessage60, Language.tTitle10, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    ShowMessage(1, Language.tMessage60, Language.tTitle10, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                ShowMessage(1, Language.tMessage60, Language.tTitle10, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            lock (waitToUpdatesLock)
            {
                // timerUpdates_Tick waits for this flag alone before it stops the cursor and
                // restores the label.
                waitToUpdates = false;                                          // stop of cursor timer
            }
        }

        /// <summary>
        /// Timer for viewing the cursor (only for updates) and watching update process
        /// </summary>
        /// <param name="sender">the sender object</param>
        /// <param name="e">the event arguments</param>
        private void timerUpdates_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms. Once the download handler has cleared waitToUpdates, it stops
            // itself and the busy cursor and restores the saved label text.
            lock (waitToUpdatesLock)
            {
                if (waitToUpdates == false)
                {
                    timerUpdates.Stop();
                    CursorTimerStop();

                    lbInformation.Text = textInformationBeforeUpdate;
                }
            }
        }
        private void mMain4_3_Click(object sender, EventArgs e)
        {
            // Opens the help PDF from the application folder with the shell's associated viewer,
            // or shows an error when the file is missing.
            if(System.IO.File.Exists(Settings.applicationPath + "\\Napoveda_ProgVZ_cz.pdf"))
            {
                Process.Start(Settings.applicationPath + "\\Napoveda_ProgVZ_cz.pdf");
            }
            else
            {
                ShowMessage(1, Language.tMessage66, Language.tTitle4, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Release the used variables.
        /// </summary>
        /// <param name="disposing">TRUE - note that the variables has to be disposed, FALSE - not.</param>
        protected override void Dispose(bool disposing)
        {
            // Components the designer placed in the container, such as the Windows Forms timers
            // and image lists, are disposed along with the form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Method for generate all components.
        /// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.pbLogo2 = new System.Windows.Forms.PictureBox();
            this.pbLogo1 = new System.Windows.Forms.PictureBox();
            this.pLine = new System.Windows.Forms.Panel();
            this.lbAppName = new System.Windows.Forms.Label();
            this.lbVesion = new System.Windows.Forms.Label();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.mMain1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain1_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain2_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain2_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain2_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain3_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain3_1_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain3_1_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain3_1_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain3_1_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain3_1_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain4_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain4_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMain4_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.rTBInfo = new System.Windows.Forms.RichTextBox();
            this.tbCMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pStep3 = new System.Windows.Forms.Panel();
            this.pStep2 = new System.Windows.Forms.Panel();
            this.pStep1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbStep3l1 = new System.Windows.Forms.Label();
            this.lbStep3l3 = new System.Windows.Forms.Label();
            this.lbStep3l2 = new System.Windows.Forms.Label();
            this.lbStep3 = new System.Windows.Forms.Label();
            this.lbStep2 = new System.Windows.Forms.Label();
            this.lbStep1 = new System.Windows.Forms.Label();
            this.lbSerialPort = new System.Windows.Forms.Label();
            this.lb = new System.Windows.Forms.Label();
            this.btnRefreshSerial = new System.Windows.Forms.Button();
            this.btnSerialDisconnect = new System.Windows.Forms.Button();
            this.btnSerialConnect = new System.Windows.Forms.Button();
            this.btnSerialClose = new System.Windows.Forms.Button();
            this.btnSerialOpen = new System.Windows.Forms.Button();
            this.ltBSerialPort = new System.Windows.Forms.ListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pBa0 = new System.Windows.Forms.PictureBox();
            this.lbAction0 = new System.Windows.Forms.Label();
            this.lbAction2 = new System.Windows.Forms.Label();
            this.lbAction4 = new System.Windows.Forms.Label();
            this.lbAction3 = new System.Windows.Forms.Label();
            this.lbAction1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbSwVersion = new System.Windows.Forms.Label();
            this.ltBSwVersion = new System.Windows.Forms.ListBox();
            this.pBa4 = new System.Windows.Forms.PictureBox();
            this.pBa3 = new System.Windows.Forms.PictureBox();
            this.pBa2 = new System.Windows.Forms.PictureBox();
            this.pBa1 = new System.Windows.Forms.PictureBox();
            this.lbState = new System.Windows.Forms.Label();
            this.lbConf = new System.Windows.Forms.Label();
            this.lbUnit = new System.Windows.Forms.Label();
            this.ltBConfiguration = new System.Windows.Forms.ListBox();
            this.btnStartWrite = new System.Windows.Forms.Button();
            this.ltBUnits = new System.Windows.Forms.ListBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lbSaveDiagnostic = new System.Windows.Forms.Label();
            this.btnSaveDiagnostic = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lbLogInfo = new System.Windows.Forms.Label();
            this.tBLog = new System.Windows.Forms.TextBox();
            this.lbDevice = new System.Windows.Forms.Label();
            this.lbukC = new System.Windows.Forms.Label();
            this.lbukB = new System.Windows.Forms.Label();
            this.lbukA = new System.Windows.Forms.Label();
            this.pBWorkingCursor = new System.Windows.Forms.PictureBox();
            this.lbInformation = new System.Windows.Forms.Label();
            this.timerCapFlashTask = new System.Windows.Forms.Timer(this.components);
            this.imageListCursor = new System.Windows.Forms.ImageList(this.components);
            this.panel = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.iLAction = new System.Windows.Forms.ImageList(this.components);
            this.fBDDmem = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timerUpdates = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo1)).BeginInit();
            this.pLine.SuspendLayout();
            this.msMain.SuspendLayout();
            this.tbCMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBa0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBa4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBa3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBa1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBWorkingCursor)).BeginInit();
            this.panel.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbLogo2
            // 
            this.pbLogo2.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo2.Image")));
            this.pbLogo2.Location = new System.Drawing.Point(20, 34);
            this.pbLogo2.Name = "pbLogo2";
            this.pbLogo2.Size = new System.Drawing.Size(90, 78);
            this.pbLogo2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogo2.TabIndex = 58;
            this.pbLogo2.TabStop = false;
            // 
            // pbLogo1
            // 
            this.pbLogo1.BackColor = System.Drawing.SystemColors.Control;
            this.pbLogo1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbLogo1.BackgroundImage")));
            this.pbLogo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbLogo1.ErrorImage = null;
            this.pbLogo1.Location = new System.Drawing.Point(0, 71);
            this.pbLogo1.Name = "pbLogo1";
            this.pbLogo1.Size = new System.Drawing.Size(160, 50);
            this.pbLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogo1.TabIndex = 60;
            this.pbLogo1.TabStop = false;
            // 
            // pLine
            // 
            this.pLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(147)))));
            this.pLine.Controls.Add(this.lbAppName);
            this.pLine.Location = new System.Drawing.Point(0, 27);
            this.pLine.Name = "pLine";
            this.pLine.Size = new System.Drawing.Size(823, 44);
            this.pLine.TabIndex = 59;
            // 
            // lbAppName
            // 
            this.lbAppName.AutoSize = true;
            this.lbAppName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(147)))));
            this.lbAppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbAppName.ForeColor = System.Drawing.Color.White;
            this.lbAppName.Location = new System.Drawing.Point(658, 7);
            this.lbAppName.Name = "lbAppName";
            this.lbAppName.Size = new System.Drawing.Size(156, 24);
            this.lbAppName.TabIndex = 2;
            this.lbAppName.Text = "Programátor VZ II";
            // 
            // lbVesion
            // 
            this.lbVesion.AutoSize = true;
            this.lbVesion.BackColor = System.Drawing.Color.Transparent;
            this.lbVesion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbVesion.ForeColor = System.Drawing.Color.Black;
            this.lbVesion.Location = new System.Drawing.Point(708, 74);
            this.lbVesion.Name = "lbVesion";
            this.lbVesion.Size = new System.Drawing.Size(97, 17);
            this.lbVesion.TabIndex = 3;
            this.lbVesion.Text = "version: x.xx";
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMain1,
            this.mMain2,
            this.mMain3,
            this.mMain4});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(823, 24);
            this.msMain.TabIndex = 61;
            this.msMain.Text = "menuStrip1";
            // 
            // mMain1
            // 
            this.mMain1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMain1_1});
            this.mMain1.Name = "mMain1";
            this.mMain1.Size = new System.Drawing.Size(72, 20);
            this.mMain1.Text = "m_soubor";
            // 
            // mMain1_1
            // 
            this.mMain1_1.Name = "mMain1_1";
            this.mMain1_1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.mMain1_1.Size = new System.Drawing.Size(164, 22);
            this.mMain1_1.Text = "m_konec";
            this.mMain1_1.Click += new System.EventHandler(this.mMain1_1_Click);
            // 
            // mMain2
            // 
            this.mMain2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMain2_1,
            this.mMain2_2,
            this.mMain2_3});
            this.mMain2.Name = "mMain2";
            this.mMain2.Size = new System.Drawing.Size(75, 20);
            this.mMain2.Text = "m_uživatel";
            // 
            // mMain2_1
            // 
            this.mMain2_1.Name = "mMain2_1";
            this.mMain2_1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
            this.mMain2_1.Size = new System.Drawing.Size(242, 22);
            this.mMain2_1.Text = "m_přihlášení";
            this.mMain2_1.Click += new System.EventHandler(this.LoginUser);
            // 
            // mMain2_2
            // 
            this.mMain2_2.Name = "mMain2_2";
            this.mMain2_2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
            this.mMain2_2.Size = new System.Drawing.Size(242, 22);
            this.mMain2_2.Text = "m_změnit heslo";
            this.mMain2_2.Click += new System.EventHandler(this.Change_Password);
            // 
            // mMain2_3
            // 
            this.mMain2_3.Name = "mMain2_3";
            this.mMain2_3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Control)));
            this.mMain2_3.Size = new System.Drawing.Size(242, 22);
            this.mMain2_3.Text = "m_informace o uživateli";
            this.mMain2_3.Visible = false;
            this.mMain2_3.Click += new System.EventHandler(this.ShowUserInformation);
            // 
            // mMain3
            // 
            this.mMain3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMain3_1});
            this.mMain3.Name = "mMain3";
            this.mMain3.Size = new System.Drawing.Size(85, 20);
            this.mMain3.Text = "m_nastavení";
            // 
            // mMain3_1
            // 
            this.mMain3_1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMain3_1_1,
            this.mMain3_1_2,
            this.mMain3_1_3,
            this.mMain3_1_4,
            this.mMain3_1_5});
            this.mMain3_1.Name = "mMain3_1";
            this.mMain3_1.Size = new System.Drawing.Size(116, 22);
            this.mMain3_1.Text = "m_jazyk";
            // 
            // mMain3_1_1
            // 
            this.mMain3_1_1.Name = "mMain3_1_1";
            this.mMain3_1_1.Size = new System.Drawing.Size(150, 22);
            this.mMain3_1_1.Text = "m_čeština";
            // 
            // mMain3_1_2
            // 
            this.mMain3_1_2.Name = "mMain3_1_2";
            this.mMain3_1_2.Size = new System.Drawing.Size(150, 22);
            this.mMain3_1_2.Text = "m_angličtina";
            // 
            // mMain3_1_3
            // 
            this.mMain3_1_3.Name = "mMain3_1_3";
            this.mMain3_1_3.Size = new System.Drawing.Size(150, 22);
            this.mMain3_1_3.Text = "m_polština";
            // 
            // mMain3_1_4
            // 
            this.mMain3_1_4.Name = "mMain3_1_4";
            this.mMain3_1_4.Size = new System.Drawing.Size(150, 22);
            this.mMain3_1_4.Text = "m_němčina";
            // 
            // mMain3_1_5
            // 
            this.mMain3_1_5.Name = "mMain3_1_5";
            this.mMain3_1_5.Size = new System.Drawing.Size(150, 22);
            this.mMain3_1_5.Text = "m_maďarština";
            // 
            // mMain4
            // 
            this.mMain4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mMain4_1,
            this.mMain4_2,
            this.mMain4_3});
            this.mMain4.Name = "mMain4";
            this.mMain4.Size = new System.Drawing.Size(87, 20);
            this.mMain4.Text = "m_nápověda";
            // 
            // mMain4_1
            // 
            this.mMain4_1.Name = "mMain4_1";
            this.mMain4_1.Size = new System.Drawing.Size(152, 22);
            this.mMain4_1.Text = "o aplikaci";
            this.mMain4_1.Click += new System.EventHandler(this.mMain4_1_Click);
            // 
            // mMain4_2
            // 
            this.mMain4_2.Name = "mMain4_2";
            this.mMain4_2.Size = new System.Drawing.Size(152, 22);
            this.mMain4_2.Text = "aktualizace";
            this.mMain4_2.Click += new System.EventHandler(this.CheckUpdatesMenu);
            // 
            // mMain4_3
            // 
            this.mMain4_3.Name = "mMain4_3";
            this.mMain4_3.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mMain4_3.Size = new System.Drawing.Size(152, 22);
            this.mMain4_3.Text = "nápověda";
            this.mMain4_3.Click += new System.EventHandler(this.mMain4_3_Click);
            // 
            // rTBInfo
            // 
            this.rTBInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rTBInfo.Font = new System.Drawing.Font("Consolas", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rTBInfo.Location = new System.Drawing.Point(6, 6);
            this.rTBInfo.Name = "rTBInfo";
            this.rTBInfo.Size = new System.Drawing.Size(782, 266);
            this.rTBInfo.TabIndex = 62;
            this.rTBInfo.Text = "";
            // 
            // tbCMain
            // 
            this.tbCMain.Controls.Add(this.tabPage1);
            this.tbCMain.Controls.Add(this.tabPage5);
            this.tbCMain.Controls.Add(this.tabPage2);
            this.tbCMain.Controls.Add(this.tabPage3);
            this.tbCMain.Controls.Add(this.tabPage4);
            this.tbCMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCMain.Location = new System.Drawing.Point(12, 137);
            this.tbCMain.Name = "tbCMain";
            this.tbCMain.SelectedIndex = 0;
            this.tbCMain.Size = new System.Drawing.Size(802, 307);
            this.tbCMain.TabIndex = 86;
            this.tbCMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tbCMain_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.rTBInfo);
            this.tabPage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(794, 278);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.pStep3);
            this.tabPage5.Controls.Add(this.pStep2);
            this.tabPage5.Controls.Add(this.pStep1);
            this.tabPage5.Controls.Add(this.panel3);
            this.tabPage5.Controls.Add(this.panel2);
            this.tabPage5.Controls.Add(this.lbStep3l1);
            this.tabPage5.Controls.Add(this.lbStep3l3);
            this.tabPage5.Controls.Add(this.lbStep3l2);
            this.tabPage5.Controls.Add(this.lbStep3);
            this.tabPage5.Controls.Add(this.lbStep2);
            this.tabPage5.Controls.Add(this.lbStep1);
            this.tabPage5.Controls.Add(this.lbSerialPort);
            this.tabPage5.Controls.Add(this.lb);
            this.tabPage5.Controls.Add(this.btnRefreshSerial);
            this.tabPage5.Controls.Add(this.btnSerialDisconnect);
            this.tabPage5.Controls.Add(this.btnSerialConnect);
            this.tabPage5.Controls.Add(this.btnSerialClose);
            this.tabPage5.Controls.Add(this.btnSerialOpen);
            this.tabPage5.Controls.Add(this.ltBSerialPort);
            this.tabPage5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(794, 278);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // pStep3
            // 
            this.pStep3.Location = new System.Drawing.Point(571, 38);
            this.pStep3.Name = "pStep3";
            this.pStep3.Size = new System.Drawing.Size(170, 5);
            this.pStep3.TabIndex = 100;
            // 
            // pStep2
            // 
            this.pStep2.Location = new System.Drawing.Point(385, 38);
            this.pStep2.Name = "pStep2";
            this.pStep2.Size = new System.Drawing.Size(170, 5);
            this.pStep2.TabIndex = 99;
            // 
            // pStep1
            // 
            this.pStep1.Location = new System.Drawing.Point(202, 38);
            this.pStep1.Name = "pStep1";
            this.pStep1.Size = new System.Drawing.Size(170, 5);
            this.pStep1.TabIndex = 98;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(147)))));
            this.panel3.Location = new System.Drawing.Point(561, 57);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(2, 110);
            this.panel3.TabIndex = 97;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(147)))));
            this.panel2.Location = new System.Drawing.Point(377, 57);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(2, 110);
            this.panel2.TabIndex = 96;
            // 
            // lbStep3l1
            // 
            this.lbStep3l1.AutoSize = true;
            this.lbStep3l1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbStep3l1.Location = new System.Drawing.Point(568, 56);
            this.lbStep3l1.Name = "lbStep3l1";
            this.lbStep3l1.Size = new System.Drawing.Size(45, 16);
            this.lbStep3l1.TabIndex = 95;
            this.lbStep3l1.Text = "line 1";
            // 
            // lbStep3l3
            // 
            this.lbStep3l3.AutoSize = true;
            this.lbStep3l3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbStep3l3.Location = new System.Drawing.Point(568, 104);
            this.lbStep3l3.Name = "lbStep3l3";
            this.lbStep3l3.Size = new System.Drawing.Size(45, 16);
            this.lbStep3l3.TabIndex = 94;
            this.lbStep3l3.Text = "line 3";
            // 
            // lbStep3l2
            // 
            this.lbStep3l2.AutoSize = true;
            this.lbStep3l2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbStep3l2.Location = new System.Drawing.Point(568, 80);
            this.lbStep3l2.Name = "lbStep3l2";
            this.lbStep3l2.Size = new System.Drawing.Size(45, 16);
            this.lbStep3l2.TabIndex = 93;
            this.lbStep3l2.Text = "line 2";
            // 
            // lbStep3
            // 
            this.lbStep3.AutoSize = true;
            this.lbStep3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbStep3.Location = new System.Drawing.Point(568, 19);
            this.lbStep3.Name = "lbStep3";
            this.lbStep3.Size = new System.Drawing.Size(16, 16);
            this.lbStep3.TabIndex = 92;
            this.lbStep3.Text = "3";
            // 
            // lbStep2
            // 
            this.lbStep2.AutoSize = true;
            this.lbStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbStep2.Location = new System.Drawing.Point(382, 19);
            this.lbStep2.Name = "lbStep2";
            this.lbStep2.Size = new System.Drawing.Size(16, 16);
            this.lbStep2.TabIndex = 91;
            this.lbStep2.Text = "2";
            // 
            // lbStep1
            // 
            this.lbStep1.AutoSize = true;
            this.lbStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbStep1.Location = new System.Drawing.Point(199, 19);
            this.lbStep1.Name = "lbStep1";
            this.lbStep1.Size = new System.Drawing.Size(16, 16);
            this.lbStep1.TabIndex = 90;
            this.lbStep1.Text = "1";
            // 
            // lbSerialPort
            // 
            this.lbSerialPort.AutoSize = true;
            this.lbSerialPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbSerialPort.Location = new System.Drawing.Point(16, 251);
            this.lbSerialPort.Name = "lbSerialPort";
            this.lbSerialPort.Size = new System.Drawing.Size(82, 16);
            this.lbSerialPort.TabIndex = 89;
            this.lbSerialPort.Text = "serial port:";
            // 
            // lb
            // 
            this.lb.AutoSize = true;
            this.lb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lb.Location = new System.Drawing.Point(16, 198);
            this.lb.Name = "lb";
            this.lb.Size = new System.Drawing.Size(0, 16);
            this.lb.TabIndex = 88;
            // 
            // btnRefreshSerial
            // 
            this.btnRefreshSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnRefreshSerial.Location = new System.Drawing.Point(202, 145);
            this.btnRefreshSerial.Name = "btnRefreshSerial";
            this.btnRefreshSerial.Size = new System.Drawing.Size(170, 30);
            this.btnRefreshSerial.TabIndex = 19;
            this.btnRefreshSerial.UseVisualStyleBackColor = true;
            this.btnRefreshSerial.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSerialDisconnect
            // 
            this.btnSerialDisconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSerialDisconnect.Location = new System.Drawing.Point(385, 97);
            this.btnSerialDisconnect.Name = "btnSerialDisconnect";
            this.btnSerialDisconnect.Size = new System.Drawing.Size(170, 30);
            this.btnSerialDisconnect.TabIndex = 11;
            this.btnSerialDisconnect.UseVisualStyleBackColor = true;
            this.btnSerialDisconnect.Click += new System.EventHandler(this.DisconnectJTDA);
            // 
            // btnSerialConnect
            // 
            this.btnSerialConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSerialConnect.Location = new System.Drawing.Point(385, 49);
            this.btnSerialConnect.Name = "btnSerialConnect";
            this.btnSerialConnect.Size = new System.Drawing.Size(170, 30);
            this.btnSerialConnect.TabIndex = 10;
            this.btnSerialConnect.UseVisualStyleBackColor = true;
            this.btnSerialConnect.Click += new System.EventHandler(this.ConnectJTDA);
            // 
            // btnSerialClose
            // 
            this.btnSerialClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSerialClose.Location = new System.Drawing.Point(202, 97);
            this.btnSerialClose.Name = "btnSerialClose";
            this.btnSerialClose.Size = new System.Drawing.Size(170, 30);
            this.btnSerialClose.TabIndex = 8;
            this.btnSerialClose.UseVisualStyleBackColor = true;
            this.btnSerialClose.Click += new System.EventHandler(this.CloseSerialPOrt);
            // 
            // btnSerialOpen
            // 
            this.btnSerialOpen.Enabled = false;
            this.btnSerialOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSerialOpen.Location = new System.Drawing.Point(202, 49);
            this.btnSerialOpen.Name = "btnSerialOpen";
            this.btnSerialOpen.Size = new System.Drawing.Size(170, 30);
            this.btnSerialOpen.TabIndex = 7;
            this.btnSerialOpen.UseVisualStyleBackColor = true;
            this.btnSerialOpen.Click += new System.EventHandler(this.OpenSerialPort);
            // 
            // ltBSerialPort
            // 
            this.ltBSerialPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ltBSerialPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ltBSerialPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ltBSerialPort.FormattingEnabled = true;
            this.ltBSerialPort.ItemHeight = 16;
            this.ltBSerialPort.Location = new System.Drawing.Point(17, 19);
            this.ltBSerialPort.Name = "ltBSerialPort";
            this.ltBSerialPort.Size = new System.Drawing.Size(162, 224);
            this.ltBSerialPort.TabIndex = 1;
            this.ltBSerialPort.SelectedIndexChanged += new System.EventHandler(this.lBSerialPort_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pBa0);
            this.tabPage2.Controls.Add(this.lbAction0);
            this.tabPage2.Controls.Add(this.lbAction2);
            this.tabPage2.Controls.Add(this.lbAction4);
            this.tabPage2.Controls.Add(this.lbAction3);
            this.tabPage2.Controls.Add(this.lbAction1);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.lbSwVersion);
            this.tabPage2.Controls.Add(this.ltBSwVersion);
            this.tabPage2.Controls.Add(this.pBa4);
            this.tabPage2.Controls.Add(this.pBa3);
            this.tabPage2.Controls.Add(this.pBa2);
            this.tabPage2.Controls.Add(this.pBa1);
            this.tabPage2.Controls.Add(this.lbState);
            this.tabPage2.Controls.Add(this.lbConf);
            this.tabPage2.Controls.Add(this.lbUnit);
            this.tabPage2.Controls.Add(this.ltBConfiguration);
            this.tabPage2.Controls.Add(this.btnStartWrite);
            this.tabPage2.Controls.Add(this.ltBUnits);
            this.tabPage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(794, 278);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pBa0
            // 
            this.pBa0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pBa0.Location = new System.Drawing.Point(754, 49);
            this.pBa0.Name = "pBa0";
            this.pBa0.Size = new System.Drawing.Size(20, 20);
            this.pBa0.TabIndex = 41;
            this.pBa0.TabStop = false;
            // 
            // lbAction0
            // 
            this.lbAction0.AutoSize = true;
            this.lbAction0.Location = new System.Drawing.Point(489, 53);
            this.lbAction0.Name = "lbAction0";
            this.lbAction0.Size = new System.Drawing.Size(25, 16);
            this.lbAction0.TabIndex = 40;
            this.lbAction0.Text = "a0";
            // 
            // lbAction2
            // 
            this.lbAction2.AutoSize = true;
            this.lbAction2.Location = new System.Drawing.Point(489, 181);
            this.lbAction2.Name = "lbAction2";
            this.lbAction2.Size = new System.Drawing.Size(25, 16);
            this.lbAction2.TabIndex = 39;
            this.lbAction2.Text = "a2";
            // 
            // lbAction4
            // 
            this.lbAction4.AutoSize = true;
            this.lbAction4.Location = new System.Drawing.Point(489, 149);
            this.lbAction4.Name = "lbAction4";
            this.lbAction4.Size = new System.Drawing.Size(25, 16);
            this.lbAction4.TabIndex = 38;
            this.lbAction4.Text = "a4";
            // 
            // lbAction3
            // 
            this.lbAction3.AutoSize = true;
            this.lbAction3.Location = new System.Drawing.Point(489, 117);
            this.lbAction3.Name = "lbAction3";
            this.lbAction3.Size = new System.Drawing.Size(25, 16);
            this.lbAction3.TabIndex = 37;
            this.lbAction3.Text = "a3";
            // 
            // lbAction1
            // 
            this.lbAction1.AutoSize = true;
            this.lbAction1.Location = new System.Drawing.Point(489, 85);
            this.lbAction1.Name = "lbAction1";
            this.lbAction1.Size = new System.Drawing.Size(25, 16);
            this.lbAction1.TabIndex = 36;
            this.lbAction1.Text = "a1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(552, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 16);
            this.label1.TabIndex = 35;
            // 
            // lbSwVersion
            // 
            this.lbSwVersion.AutoSize = true;
            this.lbSwVersion.Location = new System.Drawing.Point(163, 20);
            this.lbSwVersion.Name = "lbSwVersion";
            this.lbSwVersion.Size = new System.Drawing.Size(51, 16);
            this.lbSwVersion.TabIndex = 34;
            this.lbSwVersion.Text = "label4";
            // 
            // ltBSwVersion
            // 
            this.ltBSwVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ltBSwVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ltBSwVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ltBSwVersion.FormattingEnabled = true;
            this.ltBSwVersion.ItemHeight = 16;
            this.ltBSwVersion.Location = new System.Drawing.Point(166, 47);
            this.ltBSwVersion.Name = "ltBSwVersion";
            this.ltBSwVersion.Size = new System.Drawing.Size(140, 208);
            this.ltBSwVersion.TabIndex = 33;
            this.ltBSwVersion.SelectedIndexChanged += new System.EventHandler(this.ltBSwVersion_SelectedIndexChanged);
            // 
            // pBa4
            // 
            this.pBa4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pBa4.Location = new System.Drawing.Point(754, 145);
            this.pBa4.Name = "pBa4";
            this.pBa4.Size = new System.Drawing.Size(20, 20);
            this.pBa4.TabIndex = 31;
            this.pBa4.TabStop = false;
            // 
            // pBa3
            // 
            this.pBa3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pBa3.Location = new System.Drawing.Point(754, 113);
            this.pBa3.Name = "pBa3";
            this.pBa3.Size = new System.Drawing.Size(20, 20);
            this.pBa3.TabIndex = 30;
            this.pBa3.TabStop = false;
            // 
            // pBa2
            // 
            this.pBa2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pBa2.Location = new System.Drawing.Point(754, 177);
            this.pBa2.Name = "pBa2";
            this.pBa2.Size = new System.Drawing.Size(20, 20);
            this.pBa2.TabIndex = 29;
            this.pBa2.TabStop = false;
            // 
            // pBa1
            // 
            this.pBa1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pBa1.Location = new System.Drawing.Point(754, 81);
            this.pBa1.Name = "pBa1";
            this.pBa1.Size = new System.Drawing.Size(20, 20);
            this.pBa1.TabIndex = 28;
            this.pBa1.TabStop = false;
            // 
            // lbState
            // 
            this.lbState.AutoSize = true;
            this.lbState.Location = new System.Drawing.Point(738, 20);
            this.lbState.Name = "lbState";
            this.lbState.Size = new System.Drawing.Size(50, 16);
            this.lbState.TabIndex = 22;
            this.lbState.Text = "lbstav";
            // 
            // lbConf
            // 
            this.lbConf.AutoSize = true;
            this.lbConf.Location = new System.Drawing.Point(315, 20);
            this.lbConf.Name = "lbConf";
            this.lbConf.Size = new System.Drawing.Size(51, 16);
            this.lbConf.TabIndex = 9;
            this.lbConf.Text = "label4";
            // 
            // lbUnit
            // 
            this.lbUnit.AutoSize = true;
            this.lbUnit.Location = new System.Drawing.Point(10, 20);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new System.Drawing.Size(51, 16);
            this.lbUnit.TabIndex = 8;
            this.lbUnit.Text = "label3";
            // 
            // ltBConfiguration
            // 
            this.ltBConfiguration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ltBConfiguration.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ltBConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ltBConfiguration.FormattingEnabled = true;
            this.ltBConfiguration.ItemHeight = 16;
            this.ltBConfiguration.Location = new System.Drawing.Point(318, 47);
            this.ltBConfiguration.Name = "ltBConfiguration";
            this.ltBConfiguration.Size = new System.Drawing.Size(140, 208);
            this.ltBConfiguration.TabIndex = 7;
            this.ltBConfiguration.SelectedIndexChanged += new System.EventHandler(this.lBConfiguration_SelectedIndexChanged);
            // 
            // btnStartWrite
            // 
            this.btnStartWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnStartWrite.Location = new System.Drawing.Point(620, 220);
            this.btnStartWrite.Name = "btnStartWrite";
            this.btnStartWrite.Size = new System.Drawing.Size(154, 35);
            this.btnStartWrite.TabIndex = 6;
            this.btnStartWrite.UseVisualStyleBackColor = true;
            this.btnStartWrite.Click += new System.EventHandler(this.btnStartWrite_Click);
            // 
            // ltBUnits
            // 
            this.ltBUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.ltBUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ltBUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ltBUnits.FormattingEnabled = true;
            this.ltBUnits.ItemHeight = 16;
            this.ltBUnits.Location = new System.Drawing.Point(13, 47);
            this.ltBUnits.Name = "ltBUnits";
            this.ltBUnits.Size = new System.Drawing.Size(140, 208);
            this.ltBUnits.TabIndex = 0;
            this.ltBUnits.SelectedIndexChanged += new System.EventHandler(this.ltBUnits_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lbSaveDiagnostic);
            this.tabPage3.Controls.Add(this.btnSaveDiagnostic);
            this.tabPage3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(794, 278);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lbSaveDiagnostic
            // 
            this.lbSaveDiagnostic.AutoSize = true;
            this.lbSaveDiagnostic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbSaveDiagnostic.Location = new System.Drawing.Point(10, 21);
            this.lbSaveDiagnostic.Name = "lbSaveDiagnostic";
            this.lbSaveDiagnostic.Size = new System.Drawing.Size(21, 16);
            this.lbSaveDiagnostic.TabIndex = 17;
            this.lbSaveDiagnostic.Text = "lb";
            // 
            // btnSaveDiagnostic
            // 
            this.btnSaveDiagnostic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSaveDiagnostic.Location = new System.Drawing.Point(620, 220);
            this.btnSaveDiagnostic.Name = "btnSaveDiagnostic";
            this.btnSaveDiagnostic.Size = new System.Drawing.Size(154, 35);
            this.btnSaveDiagnostic.TabIndex = 7;
            this.btnSaveDiagnostic.UseVisualStyleBackColor = true;
            this.btnSaveDiagnostic.Click += new System.EventHandler(this.btnSaveDiagnostic_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.lbLogInfo);
            this.tabPage4.Controls.Add(this.tBLog);
            this.tabPage4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(794, 278);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // lbLogInfo
            // 
            this.lbLogInfo.AutoSize = true;
            this.lbLogInfo.Location = new System.Drawing.Point(10, 12);
            this.lbLogInfo.Name = "lbLogInfo";
            this.lbLogInfo.Size = new System.Drawing.Size(51, 16);
            this.lbLogInfo.TabIndex = 1;
            this.lbLogInfo.Text = "label2";
            // 
            // tBLog
            // 
            this.tBLog.Location = new System.Drawing.Point(8, 38);
            this.tBLog.Multiline = true;
            this.tBLog.Name = "tBLog";
            this.tBLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tBLog.Size = new System.Drawing.Size(779, 231);
            this.tBLog.TabIndex = 0;
            // 
            // lbDevice
            // 
            this.lbDevice.AutoSize = true;
            this.lbDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDevice.Location = new System.Drawing.Point(14, 8);
            this.lbDevice.Name = "lbDevice";
            this.lbDevice.Size = new System.Drawing.Size(70, 16);
            this.lbDevice.TabIndex = 94;
            this.lbDevice.Text = "lbDevice";
            // 
            // lbukC
            // 
            this.lbukC.AutoSize = true;
            this.lbukC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbukC.Location = new System.Drawing.Point(553, 31);
            this.lbukC.Name = "lbukC";
            this.lbukC.Size = new System.Drawing.Size(47, 16);
            this.lbukC.TabIndex = 18;
            this.lbukC.Text = "lbukC";
            // 
            // lbukB
            // 
            this.lbukB.AutoSize = true;
            this.lbukB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbukB.Location = new System.Drawing.Point(277, 31);
            this.lbukB.Name = "lbukB";
            this.lbukB.Size = new System.Drawing.Size(47, 16);
            this.lbukB.TabIndex = 17;
            this.lbukB.Text = "lbukB";
            // 
            // lbukA
            // 
            this.lbukA.AutoSize = true;
            this.lbukA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbukA.Location = new System.Drawing.Point(14, 31);
            this.lbukA.Name = "lbukA";
            this.lbukA.Size = new System.Drawing.Size(47, 16);
            this.lbukA.TabIndex = 16;
            this.lbukA.Text = "lbukA";
            // 
            // pBWorkingCursor
            // 
            this.pBWorkingCursor.Location = new System.Drawing.Point(746, 3);
            this.pBWorkingCursor.Name = "pBWorkingCursor";
            this.pBWorkingCursor.Size = new System.Drawing.Size(50, 50);
            this.pBWorkingCursor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBWorkingCursor.TabIndex = 90;
            this.pBWorkingCursor.TabStop = false;
            this.pBWorkingCursor.Visible = false;
            // 
            // lbInformation
            // 
            this.lbInformation.AutoSize = true;
            this.lbInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbInformation.Location = new System.Drawing.Point(14, 20);
            this.lbInformation.Name = "lbInformation";
            this.lbInformation.Size = new System.Drawing.Size(84, 16);
            this.lbInformation.TabIndex = 87;
            this.lbInformation.Text = "Information";
            // 
            // timerCapFlashTask
            // 
            this.timerCapFlashTask.Tick += new System.EventHandler(this.timerCapFlashTaks_Tick);
            // 
            // imageListCursor
            // 
            this.imageListCursor.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCursor.ImageStream")));
            this.imageListCursor.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCursor.Images.SetKeyName(0, "1_2.png");
            this.imageListCursor.Images.SetKeyName(1, "2_2.png");
            this.imageListCursor.Images.SetKeyName(2, "3_2.png");
            this.imageListCursor.Images.SetKeyName(3, "4_2.png");
            this.imageListCursor.Images.SetKeyName(4, "5_2.png");
            this.imageListCursor.Images.SetKeyName(5, "6_2.png");
            this.imageListCursor.Images.SetKeyName(6, "7_2.png");
            this.imageListCursor.Images.SetKeyName(7, "8_2.png");
            this.imageListCursor.Images.SetKeyName(8, "9_2.png");
            this.imageListCursor.Images.SetKeyName(9, "10_2.png");
            this.imageListCursor.Images.SetKeyName(10, "11_2.png");
            this.imageListCursor.Images.SetKeyName(11, "12_2.png");
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.White;
            this.panel.Controls.Add(this.pBWorkingCursor);
            this.panel.Controls.Add(this.lbInformation);
            this.panel.Location = new System.Drawing.Point(12, 510);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(802, 56);
            this.panel.TabIndex = 91;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusUser,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 576);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(823, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 92;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusUser
            // 
            this.statusUser.Name = "statusUser";
            this.statusUser.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(808, 17);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // iLAction
            // 
            this.iLAction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iLAction.ImageStream")));
            this.iLAction.TransparentColor = System.Drawing.Color.White;
            this.iLAction.Images.SetKeyName(0, "clear.png");
            this.iLAction.Images.SetKeyName(1, "none3.png");
            this.iLAction.Images.SetKeyName(2, "unknown3.png");
            this.iLAction.Images.SetKeyName(3, "done3.png");
            this.iLAction.Images.SetKeyName(4, "error3.png");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lbDevice);
            this.panel1.Controls.Add(this.lbukA);
            this.panel1.Controls.Add(this.lbukB);
            this.panel1.Controls.Add(this.lbukC);
            this.panel1.Location = new System.Drawing.Point(12, 450);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(802, 54);
            this.panel1.TabIndex = 92;
            // 
            // timerUpdates
            // 
            this.timerUpdates.Interval = 500;
            this.timerUpdates.Tick += new System.EventHandler(this.timerUpdates_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 598);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbCMain);
            this.Controls.Add(this.lbVesion);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.pbLogo2);
            this.Controls.Add(this.pbLogo1);
            this.Controls.Add(this.pLine);
            this.Controls.Add(this.msMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMain;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo1)).EndInit();
            this.pLine.ResumeLayout(false);
            this.pLine.PerformLayout();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tbCMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBa0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBa4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBa3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBa1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBWorkingCursor)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        /// <summary>
        /// Delegate for return of lb_information and information refreshing.
        /// </summary>
        /// <param name="text">text for refreshing the information</param>
        private delegate void StringArgReturningVoidDelegate(string text);
        /// <summary>
        /// Delegate the marshalling setters use to call themselves again with one string argument
        /// on the UI thread.
        /// </summary>
        private delegate void LbInformationStringArgReturningVoidDelegate(string text);

        /// <summary>
        /// Enumerate for update actions.
        /// </summary>
        private enum UpdateAction { CheckUpdates, UpdateConfiguration, UpdateCode, None };

    }
}
