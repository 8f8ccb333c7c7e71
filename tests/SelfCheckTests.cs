/*
 * Runs the program's own self-check classes against a TestReport, then loads the XML that the
 * report leaves under the folder's TR subfolder and checks its result, check count and failure
 * count. The report tests set paths or start the form first, so the checks see the shipped files.
 * The bug-log tests call BugList on a copy of the shipped log, or on a hand-written file, and
 * inspect return codes, counts and file content.
 */
using System.IO;
using System.Xml;
using ProgramatorII;
using Xunit;

namespace ProgramatorII.Tests
{
    /// <summary>
    /// The program's own self-check classes and its bug log.
    /// </summary>
    public class SelfCheckTests
    {
        private static XmlDocument Report(TestReport tr, string folder, string file)
        {
            // StopTest must run before loading, because the assertions read the file it leaves in
            // folder/TR.
            tr.StopTest();
            XmlDocument report = new XmlDocument();
            report.Load(Path.Combine(folder, "TR", file));
            return report;
        }

        [Fact]
        public void LanguageTextsAreCompleteInReport()
        {
            string folder = Driver.NewDataDir();
            // Only the paths are set, without starting MainForm, so czLangPath names the shipped
            // cz.resx.
            Driver.SetPaths(folder);
            Assert.True(Language.LoadLanguage(Settings.czLangPath));
            TestReport tr = new TestReport("Language", "language.xml", folder, true);
            tr.StartTest();
            LanguageTests languageTests = new LanguageTests();

            languageTests.LanguageFilesTest(tr, Settings.czLangPath);
            languageTests.TextTest(tr);

            XmlDocument report = Report(tr, folder, "language.xml");
            Assert.Equal("OK", report.SelectSingleNode("/TestReport/Result").InnerText);
            Assert.Equal("199", report.SelectSingleNode("/TestReport/TestCount").InnerText);
            Assert.Equal("0", report.SelectSingleNode("/TestReport/WrongTest").InnerText);
        }

        [Fact]
        public void FileChecksPassOnShippedFilesAfterStart()
        {
            string folder = Driver.NewDataDir();
            // Start copies the shipped files into the data folder, which LoadingDataFileTest then
            // checks.
            MainForm mf = Driver.Start(folder);
            TestReport tr = new TestReport("MainForm", "mainform.xml", folder, true);
            tr.StartTest();

            new MainFormTests().LoadingAppFileTest(tr);
            new MainFormTests().LoadingDataFileTest(tr);

            XmlDocument report = Report(tr, folder, "mainform.xml");
            // Stop runs before the asserts, so a failed assertion does not leave the console
            // running.
            Driver.Stop(mf);
            Assert.Equal("OK", report.SelectSingleNode("/TestReport/Result").InnerText);
            Assert.Equal("0", report.SelectSingleNode("/TestReport/WrongTest").InnerText);
        }

        [Fact]
        public void ReportWithFailureIsError()
        {
            string folder = Driver.NewDataDir();
            TestReport tr = new TestReport("Login", "login.xml", folder, true);
            Login login = new Login();
            // The buffer is cleared and then the name is set, so exactly the empty-buffer check
            // fails: the result is ERROR, WrongTest is 1, and entry 0002 is listed as an error.
            login.ClearBufferLicenceItems();
            login.licNameBuff = "Jan";

            new LoginTests().TestCheckEmptyLicenseBuffer(tr, login);
            // The two calls together make 22 numbered checks, the last being 0022.
            new LoginTests().TestLoadingLicenseFile(tr, (int)StatusLicences.ok);

            XmlDocument report = Report(tr, folder, "login.xml");
            Assert.Equal("ERROR", report.SelectSingleNode("/TestReport/Result").InnerText);
            Assert.Equal("22", report.SelectSingleNode("/TestReport/TestCount").InnerText);
            Assert.Equal("1", report.SelectSingleNode("/TestReport/WrongTest").InnerText);
            string info = report.SelectSingleNode("/TestReport/Info").InnerText;
            Assert.Contains("0002 - ERROR - licenceNameBuff isn't empty", info);
            Assert.Contains("0022 - OK - Loading license file was correct", info);
        }

        [Fact]
        public void BugLogAppendsNumberedBugs()
        {
            string folder = Driver.NewDataDir();
            string bugs = Path.Combine(folder, "progvzbugs.xml");
            // A copy is used, so the shipped log stays untouched.
            File.Copy(Path.Combine(Driver.ProgramDir, "progvzbugs.xml"), bugs);
            System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));

            // A return of 0 means the bug was added; the two calls make the count 2 and store the
            // second as Bug_2, with LastChange set to Misc.GetDateString(4).
            Assert.Equal(0, BugList.AddBugToFile(bugs, trace, false, true, "first"));
            Assert.Equal(0, BugList.AddBugToFile(bugs, trace, true, true, "second"));

            Assert.Equal(2, BugList.GetBugCount(bugs));
            XmlDocument log = new XmlDocument();
            log.Load(bugs);
            Assert.Contains("Exception: second", log.SelectSingleNode("/ProgVZBugs/BugList/Bug_2").InnerText);
            Assert.Contains("Win32: ", log.SelectSingleNode("/ProgVZBugs/BugList/Bug_2").InnerText);
            Assert.Equal(Misc.GetDateString(4), log.SelectSingleNode("/ProgVZBugs/LastChange").InnerText);
        }

        [Fact]
        public void BugLogWithoutCountIsLeftUnchanged()
        {
            string bugs = Path.Combine(Driver.NewDataDir(), "progvzbugs.xml");
            string content = "<ProgVZBugs><LastChange /><BugList /></ProgVZBugs>";
            File.WriteAllText(bugs, content);
            System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));

            // For a log without a count, AddBugToFile returns 1 and GetBugCount returns -1, while
            // a missing file counts as 0; the file's text stays exactly as written.
            Assert.Equal(1, BugList.AddBugToFile(bugs, trace, false, true, "lost"));
            Assert.Equal(-1, BugList.GetBugCount(bugs));
            Assert.Equal(0, BugList.GetBugCount(bugs + ".missing"));
            Assert.Equal(content, File.ReadAllText(bugs));
        }
    }
}
