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
        private static Timer closer;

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
            Call(mf, "MainForm_Load", mf, EventArgs.Empty);
            return mf;
        }

        /// <summary>Creates MainForm as Program does, with the data folder at dataDir.</summary>
        public static MainForm Create(string dataDir)
        {
            StartCloser();
            Application.DoEvents();                     // takes a quit that an earlier Application.Exit left
            Messages.Clear();
            Settings.applicationPath = ProgramDir;     // CapFlashDriver takes the console path from it
            MainForm mf = new MainForm();
            SetPaths(dataDir);
            return mf;
        }

        /// <summary>Closes the form as the window's close button does; the console gets quit.</summary>
        public static void Stop(MainForm mf)
        {
            Call(mf, "MainForm_FormClosing", mf, new FormClosingEventArgs(CloseReason.UserClosing, false));
            mf.Dispose();
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return m.Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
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
                        Messages.Add(Get<string>(f, "msgbox_text"));
                        f.Close();
                    }
                    else if (f.Modal && OnDialog != null)
                    {
                        OnDialog(f);
                    }
                }
            };
            closer.Start();
        }
    }
}
