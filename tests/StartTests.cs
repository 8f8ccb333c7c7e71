/*
 * Starts the main form with different data-folder contents and checks how the start reacts,
 * through the message texts that Driver records and closes. An empty folder receives the four
 * shipped files, Czech texts, version info and a running console. A missing application file, a
 * configuration changed from its code file, or a language that fails to load each give their
 * messages, and the last two restore the data copy.
 */
using System.IO;
using System.Windows.Forms;
using ProgramatorII;
using Xunit;

namespace ProgramatorII.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsShippedFilesAndShowsTexts()
        {
            string data = Driver.NewDataDir();
            MainForm mf = Driver.Start(data);
            // finally makes Stop run even when an assertion fails, so the console does not outlive
            // the test.
            try
            {
                Assert.Empty(Driver.Messages);
                foreach (string f in new[] { "progvziiconf.xml", "progvziiconfcode.bin", "progvzuser.xml", "progvzbugs.xml" })
                {
                    Assert.True(File.Exists(Path.Combine(data, f)), f);
                }
                Assert.Equal("Soubor", mf.mMain1.Text);
                Assert.Equal("Informace", mf.tbCMain.TabPages[0].Text);
                Assert.False(string.IsNullOrEmpty(Language.tdisallowConnection));
                string info = Driver.Get<RichTextBox>(mf, "rTBInfo").Text;
                Assert.Contains("Programátor VZ - 1.1.0", info);
                Assert.Contains("Vydání konfigurace: 2022-06-01", info);
                Assert.Contains("Verze konfigurace: 1.1", info);
                Assert.True(Driver.Get<CapFlashDriver>(mf, "cCFDriver").capFlashRunning);
            }
            finally
            {
                Driver.Stop(mf);
            }
        }

        [Fact]
        public void MissingApplicationFileShowsItsMessage()
        {
            // Create does not show the form, so Load is not raised yet and the bug path can point
            // at a missing file first.
            MainForm mf = Driver.Create(Driver.NewDataDir());
            Settings.appBugPath = Path.Combine(Driver.ProgramDir, "missing.xml");
            // Loaded so that Language.tMessage1 and tMessage64 hold the texts the form shows.
            Language.LoadLanguage(Settings.czLangPath);

            Driver.Call(mf, "MainForm_Load", mf, System.EventArgs.Empty);

            Assert.Equal(new[] { Language.tMessage1, Language.tMessage64 }, Driver.Messages);
            mf.Dispose();
        }

        [Fact]
        public void ConfigurationWithOtherHashIsRestored()
        {
            string data = Driver.NewDataDir();
            foreach (string f in new[] { "progvziiconf.xml", "progvziiconfcode.bin", "progvzuser.xml", "progvzbugs.xml" })
            {
                File.Copy(Path.Combine(Driver.ProgramDir, f), Path.Combine(data, f));
            }
            // Renaming the configuration changes its content, so it no longer matches the copied
            // progvziiconfcode.bin; the start then shows tMessage27 and tMessage4, does not start
            // the console, and restores the data copy from the application file.
            string changed = File.ReadAllText(Path.Combine(data, "progvziiconf.xml")).Replace("LS06 VZ standard", "LS06 VZ other");
            File.WriteAllText(Path.Combine(data, "progvziiconf.xml"), changed);

            MainForm mf = Driver.Start(data);
            Assert.False(Driver.Console(mf).capFlashRunning);
            Driver.Stop(mf);

            Assert.Equal(new[] { Language.tMessage27, Language.tMessage4 }, Driver.Messages);
            Assert.Equal(File.ReadAllText(Settings.appConfPath), File.ReadAllText(Settings.dataConfPath));
        }

        [Fact]
        public void LanguageThatFailsToLoadRestoresUserFile()
        {
            string data = Driver.NewDataDir();
            string user = File.ReadAllText(Path.Combine(Driver.ProgramDir, "progvzuser.xml"));
            // A user file naming another language makes the start show tMessage2, keep the Czech
            // texts, and write back the shipped user file.
            File.WriteAllText(Path.Combine(data, "progvzuser.xml"), user.Replace("czech", "english"));
            Language.LoadLanguage(Path.Combine(Driver.ProgramDir, "languages", "cz.resx"));

            MainForm mf = Driver.Start(data);
            Driver.Stop(mf);

            Assert.Equal(new[] { Language.tMessage2 }, Driver.Messages);
            Assert.Equal("Soubor", mf.mMain1.Text);
            Assert.Equal(user, File.ReadAllText(Settings.dataUserPath));
        }
    }
}
