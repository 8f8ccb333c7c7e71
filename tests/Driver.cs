using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProgramatorII;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProgramatorII.Tests
{
    /// <summary>
    /// Drives the program's forms in-process: starts MainForm on the shipped files with its data in
    /// a temporary folder, pumps messages, and closes message boxes, keeping their texts.
    /// </summary>
    public static class Driver
    {
        public static readonly string ProgramDir = typeof(Driver).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "ProgramDir").Value.TrimEnd('/');
        public static readonly List<string> Messages = new List<string>();
        /// <summary>Called with every dialog other than a message box that is open while pumping.</summary>
        public static Action<Form> OnDialog;
        /// <summary>Called with the text of every message box before it is closed.</summary>
        public static Action<string> OnMessage;
        private static Timer closer;
        private static readonly HashSet<Form> handled = new HashSet<Form>();

        public static string NewDataDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "progvz_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Sets the paths as MainForm's constructor does, with the data folder at dataDir.</summary>
        public static void SetPaths(string dataDir)
        {
            Settings.applicationPath = ProgramDir;
            Settings.dataPath = dataDir;
            Settings.appConfPath = Path.Combine(ProgramDir, "progvziiconf.xml");
            Settings.appConfCodePath = Path.Combine(ProgramDir, "progvziiconfcode.bin");
            Settings.appUserPath = Path.Combine(ProgramDir, "progvzuser.xml");
            Settings.appBugPath = Path.Combine(ProgramDir, "progvzbugs.xml");
            Settings.czLangPath = Path.Combine(ProgramDir, "languages", "cz.resx");
            Settings.dataConfPath = Path.Combine(dataDir, "progvziiconf.xml");
            Settings.dataConfCodePath = Path.Combine(dataDir, "progvziiconfcode.bin");
            Settings.dataUserPath = Path.Combine(dataDir, "progvzuser.xml");
            Settings.dataBugPath = Path.Combine(dataDir, "progvzbugs.xml");
        }

        /// <summary>Creates MainForm as Program does and raises its Load, which starts the console.</summary>
        public static MainForm Start(string dataDir)
        {
            MainForm mf = Create(dataDir);
            mf.Show();                                  // raises Load
            return mf;
        }

        /// <summary>Creates MainForm as Program does, with the data folder at dataDir.</summary>
        public static MainForm Create(string dataDir, string consoleDir = null)
        {
            StartCloser();
            Application.DoEvents();                     // takes a quit that an earlier Application.Exit left
            foreach (Form left in Application.OpenForms.Cast<Form>().ToList())
            {
                left.Dispose();                         // a form an earlier test left open
            }
            Messages.Clear();
            OnDialog = null;
            OnMessage = null;
            CapFlashDriver.capFlashHasExited = false;   // the console of an earlier test has ended
            Settings.applicationPath = consoleDir ?? ProgramDir;     // CapFlashDriver takes the console path from it
            MainForm mf = new MainForm();
            SetPaths(dataDir);
            return mf;
        }

        /// <summary>
        /// Starts the program with COM3 in its port list (Windows' port list is empty here) and logs
        /// a user in behind the licence check, as MainForm does after a good login.
        /// </summary>
        public static MainForm StartLoggedIn(User.USERID level = User.USERID.USER, string units = null)
        {
            Environment.SetEnvironmentVariable("CAPFLASH_STUB_UNITS", units);
            MainForm mf = Start(NewDataDir());
            Environment.SetEnvironmentVariable("CAPFLASH_STUB_UNITS", null);
            ListBox ports = Get<ListBox>(mf, "ltBSerialPort");
            ports.Items.Add("COM3");
            ports.SelectedIndex = 0;
            LogIn(mf, level);
            return mf;
        }

        public static void LogIn(MainForm mf, User.USERID level)
        {
            string[] applications = new string[10];
            applications[0] = "LS06";
            mf.user.SetUsersInformation(Path.Combine(NewDataDir(), "user.azdlic"), "Jan", "Novák", "Firma s.r.o.", 1, applications, (int)level, "heslo1", "", "1.1.2020", "CALDANIA_licence_file_VZ_programmer", "1.1.3000", "JNOVAK", "");
            mf.user.LicenseBufferedCorrectly();
            mf.user.LicenseLoginCorrectly();
            mf.user.SetUserUID((int)level);
            mf.ActionCloseLoginForm(true, mf.xmlConfFile, mf.bDevice);
        }

        /// <summary>Clicks a button of the form: it must be enabled, then its handler runs.</summary>
        public static void Click(Form form, string button, string handler)
        {
            Assert.True(Get<Control>(form, button).Enabled, button + " is disabled");
            Call(form, handler, form, EventArgs.Empty);
        }

        public static CapFlashDriver Console(MainForm mf)
        {
            return Get<CapFlashDriver>(mf, "cCFDriver");
        }

        /// <summary>Pumps until the console's state is the given one.</summary>
        public static void WaitFor(MainForm mf, CapFlashDriver.CommunicationState state)
        {
            Assert.True(PumpUntil(() => Console(mf).jtdaCommunication == state && !Console(mf).GetAnswerCompleted()), "state " + Console(mf).jtdaCommunication + " instead of " + state);
        }

        /// <summary>Closes the form as the window's close button does; the console gets quit.</summary>
        public static void Stop(MainForm mf)
        {
            bool closedByProgram = mf.IsDisposed;       // Application.Exit closed it before the console started
            if (!closedByProgram)
            {
                mf.Close();
                mf.Dispose();
            }
            if (Console(mf).capFlashRunning)
            {
                System.Diagnostics.Process console = Get<System.Diagnostics.Process>(Console(mf), "redirectProcess");
                if (closedByProgram && !console.HasExited)
                {
                    try
                    {
                        console.Kill();
                    }
                    catch (InvalidOperationException)
                    {
                        // it ended meanwhile
                    }
                }
                Assert.True(PumpUntil(() => CapFlashDriver.capFlashHasExited), "the console did not end");
            }
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m.Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                {
                    return (T)f.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        /// <summary>The text a control of the form shows.</summary>
        public static string Text(Form form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        /// <summary>The loaded text of a message key, e.g. "message12" gives Language.tMessage12.</summary>
        public static string Message(string key)
        {
            return (string)typeof(Language).GetField("tM" + key.Substring(1)).GetValue(null);
        }

        /// <summary>Picks a file in an open file dialog as a user does: types its path and clicks Open.</summary>
        public static void PickFile(FileDialog dialog, string path)
        {
            Get<Control>(dialog, "fileNameComboBox").Text = path;
            Get<Button>(dialog, "openSaveButton").PerformClick();
        }

        /// <summary>Pumps messages until the condition holds or the time runs out.</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
            return true;
        }

        private static void StartCloser()
        {
            if (closer != null)
            {
                return;
            }
            closer = new Timer();
            closer.Interval = 20;
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        string text = Get<string>(f, "msgbox_text");
                        Messages.Add(text);
                        if (OnMessage != null)
                        {
                            OnMessage(text);
                        }
                        if (f.InvokeRequired)
                        {
                            f.BeginInvoke((MethodInvoker)f.Close);      // a box shown by another thread
                        }
                        else
                        {
                            f.Close();
                        }
                    }
                    else if (f.Modal && f.Visible && OnDialog != null && handled.Add(f))
                    {
                        // run outside this tick, so that the timer also serves the dialogs it opens
                        Action<Form> onDialog = OnDialog;
                        Form dialog = f;
                        f.BeginInvoke((MethodInvoker)(() =>
                        {
                            try
                            {
                                onDialog(dialog);
                            }
                            catch (Exception error)
                            {
                                Messages.Add("EXCEPTION " + error);     // fails the test's message check
                                dialog.Close();
                            }
                        }));
                    }
                }
            };
            closer.Start();
        }
    }
}
