/*
 * Runs self-checks on the main window and its files and records each result in a TestReport passed
 * in by the caller. Every check calls IncreaseTestCount first; on failure it also calls
 * IncreaseWrongTestCount and adds a status tagged raport.ErrorProgress, and on success it only
 * adds a status tagged 0. Two file tests check the directories and files named by Settings, one on
 * the application side and one on the data side, then parse three XML files and probe for required
 * nodes. InitTest inspects an existing MainForm: its window properties, control texts, menu texts
 * and menu enabled and visible states. LoadingConfigurationTest passes sample configuration
 * documents to the form's LoadConfiguration and CheckHashCode and checks whether each is accepted
 * or rejected, and BugCountTest compares two counts. The methods share no state with one another,
 * so the caller chooses their order and supplies the report and form.
 */
using System;

using System.Windows.Forms;   //primitive objects
using System.IO.Ports;        //primitive objects
using System.Reflection;
using System.IO;              //handling files
using System.Xml;

namespace ProgramatorII
{
    /// <summary>
    /// Declares no fields, so each method depends only on its arguments and the static Settings
    /// values it reads. Results leave only through the TestReport argument, so the same report can
    /// collect the totals of several methods called one after another.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Empty, because the class keeps nothing between calls.
        /// </summary>
        public MainFormTests()
        {
        }

        //========== File tests ==========
        public void LoadingAppFileTest(TestReport tr)
        {
            // Test existence of directory
            tr.IncreaseTestCount();
            // Checks the application side, in order: the directory at Settings.applicationPath,
            // then the four files, then the required XML nodes in three of those files. No check
            // stops the ones after it. When all three XML files exist, a run records 5 existence
            // checks plus 4 + 2 + 3 node checks, 14 in all.
            if (!Directory.Exists(Settings.applicationPath))
            {
                // Only the failure branch raises the wrong-test count. The success branch adds a
                // status line and nothing else, so the totals differ only by the number of
                // failures.
                tr.IncreaseWrongTestCount();
                // A missing directory does not end the method. The file checks below still run and
                // each one fails on its own if the files are missing with it.
                tr.AddTestStatus("Missing directory for loading data (applicationPath)", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("Directory for loading data (applicationPath) exists.", 0);
            }

            // Test existence of files
            tr.IncreaseTestCount();
            // Only existence is tested here, so an empty or malformed file passes this check. Such
            // a file is first read by the XML parsing further down.
            if (!File.Exists(Settings.appConfPath))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing file in applicationPath (telsariaconf.xml)", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("File in applicationPath (telsariaconf.xml) exists.", 0);
            }

            tr.IncreaseTestCount();
            // telsariaconfcode.bin is only checked for existence here. Its contents are checked by
            // CheckHashCode in LoadingConfigurationTest.
            if (!File.Exists(Settings.appConfCodePath))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing file in applicationPath (telsariaconfcode.bin)", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("File in applicationPath (telsariaconfcode.bin) exists.", 0);
            }

            // The user file is tested at Settings.appUserPath. Its two node checks further down
            // run only if File.Exists is true for this same path at that point.
            tr.IncreaseTestCount();
            if (!File.Exists(Settings.appUserPath))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing file in applicationPath (progvzuser.xml)", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("File in applicationPath (progvzuser.xml) exists.", 0);
            }

            tr.IncreaseTestCount();
            // The bug file is tested at Settings.appBugPath. Its node checks below depend on the
            // same path existing.
            if (!File.Exists(Settings.appBugPath))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing file in applicationPath (progvzbugs.xml)", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("File in applicationPath (progvzbugs.xml) exists.", 0);
            }

            // Test existence of nodes - open file telsariaconf.xml
            if (File.Exists(Settings.appConfPath)) // file exists
            {
                // Each file gets its own XmlDocument, so a lookup for one file can never match
                // nodes from another.
                XmlDocument xdoc = new XmlDocument();
                // Setting XmlResolver to null stops XmlDocument from fetching external resources,
                // such as DTDs or external entities, that the file refers to. Loading then reads
                // only the file itself.
                xdoc.XmlResolver = null;
                // Load throws XmlException if the file is not well-formed XML. Nothing in this
                // method catches it, so a corrupt file ends the whole method with an exception,
                // and the remaining checks record nothing.
                xdoc.Load(Settings.appConfPath);

                // SelectSingleNode with an absolute path returns the first matching node, or null
                // if there is none. The root element must be progvzIISettingsFile, and releaseConf
                // must sit directly under info. Only presence is tested, so an empty releaseConf
                // element still passes.
                XmlNode nodeReleaseConf = xdoc.SelectSingleNode("/progvzIISettingsFile/info/releaseConf");
                tr.IncreaseTestCount();
                if (nodeReleaseConf == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing releaseConf in appConfPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("ReleaseConf in appConfPath exists.", 0);
                }

                // Same lookup rule as above. versionConf must be a direct child of the info
                // element under the same root.
                XmlNode nodeVersionConf = xdoc.SelectSingleNode("/progvzIISettingsFile/info/versionConf");
                tr.IncreaseTestCount();
                if (nodeVersionConf == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing versionConf in appConfPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("VersionConf in appConfPath exists.", 0);
                }

                // Same lookup rule. minVersionApp is only checked for presence here, and its value
                // is not compared with anything.
                XmlNode nodeMinVersionApp = xdoc.SelectSingleNode("/progvzIISettingsFile/info/minVersionApp");
                tr.IncreaseTestCount();
                if (nodeMinVersionApp == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing minVersionApp in appConfPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("MinVersionApp in appConfPath exists.", 0);
                }

                // This path matches if any language element under availableLanguages has a name
                // child. One language is enough to pass, and the number of languages is not
                // checked.
                XmlNode nodeAvailableLanguages = xdoc.SelectSingleNode("/progvzIISettingsFile/availableLanguages/language/name");
                tr.IncreaseTestCount();
                if (nodeAvailableLanguages == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing language in appConfPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("Language in appConfPath exists.", 0);
                }
            }
            else
            {
                // The number 4 equals the number of node checks in the branch above. With the file
                // missing, those four checks are still counted, but they are reported as one
                // combined status line instead of four.
                tr.ChangeTestCount(4);
                tr.ChangeWrongTestCount(4);
                tr.AddTestStatus("(4x ERROR) Missing file telsariaconf.xml for check", raport.ErrorProgress);
            }

            // Test existence of nodes - open file progvzuser.xml
            if (File.Exists(Settings.appUserPath)) // file exists
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                // Same rules as for the configuration file: external resources are not resolved,
                // and a malformed file throws out of the method.
                xdoc.Load(Settings.appUserPath);

                // The root element here must be progvzUsersFile, and selectedLanguage and
                // lastLicenseFile are looked up directly beneath it. Their values are not read.
                XmlNode nodeSelectedLanguage = xdoc.SelectSingleNode("/progvzUsersFile/selectedLanguage");
                tr.IncreaseTestCount();
                if (nodeSelectedLanguage == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing selectedLanguage in appUserPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("SelectedLanguage in appUserPath exists.", 0);
                }

                // An empty lastLicenseFile element counts as present. Whether a license path was
                // actually stored is checked only in InitTest, through Settings.lastLicensePath.
                XmlNode nodeLastLicenseFile = xdoc.SelectSingleNode("/progvzUsersFile/lastLicenseFile");
                tr.IncreaseTestCount();
                if (nodeLastLicenseFile == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing lastLicenseFile in appUserPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("LastLicenseFile in appUserPath exists.", 0);
                }
            }
            else
            {
                // The number 2 equals the two node checks above for the user file, which again
                // appear as a single status line.
                tr.ChangeTestCount(2);
                tr.ChangeWrongTestCount(2);
                tr.AddTestStatus("(2x ERROR) Missing file in applicationPath progvzuser.xml for check", raport.ErrorProgress);
            }

            // Test existence of nodes - open file progvzbugs.xml
            if (File.Exists(Settings.appBugPath)) // file exists
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(Settings.appBugPath);

                // The bug file must have a ProgVZBugs root with LastChange, Count and BugList
                // children. Element names in XPath are case-sensitive, so a lastChange element,
                // for example, would not match.
                XmlNode nodeBugs = xdoc.SelectSingleNode("/ProgVZBugs/LastChange");
                tr.IncreaseTestCount();
                if (nodeBugs == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing LastChange in appBugPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("LastChange in appBugPath exists.", 0);
                }

                // Count is only checked for presence. Its text is not parsed or compared with the
                // number of entries in BugList.
                XmlNode nodeBugsCount = xdoc.SelectSingleNode("/ProgVZBugs/Count");
                tr.IncreaseTestCount();
                if (nodeBugsCount == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing Count in appBugPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("Count in appBugPath exists.", 0);
                }

                // BugList passes even when it has no children. Only the element itself has to be
                // there.
                XmlNode nodeBugsList = xdoc.SelectSingleNode("/ProgVZBugs/BugList");
                tr.IncreaseTestCount();
                if (nodeBugsList == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing BugList in appBugPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("BugList in appBugPath exists.", 0);
                }
            }
            else
            {
                // The number 3 equals the three node checks for the bug file.
                tr.ChangeTestCount(3);
                tr.ChangeWrongTestCount(3);
                tr.AddTestStatus("(3x ERROR) Missing file progvzbugs.xml for check", raport.ErrorProgress);
            }
        }

        /// <summary>
        /// Repeats the sequence of LoadingAppFileTest against the data-side paths from Settings:
        /// dataPath, dataConfPath, dataConfCodePath, dataUserPath and dataBugPath. The status texts
        /// name those paths instead. The two methods are separate copies, so a new required node or
        /// file has to be added to both to keep the two sides checking the same things. With all
        /// XML files present it also records 14 checks.
        /// </summary>
        public void LoadingDataFileTest(TestReport tr)
        {
            // Test existence of directory
            tr.IncreaseTestCount();
            // The data directory is tested on its own. If it is missing, the four file checks that
            // follow fail as well, giving five failures for one cause.
            if (!Directory.Exists(Settings.dataPath))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing directory for save data (dataPath)", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("Directory for save data (dataPath) exists.", 0);
            }

            // Test existence of files
            tr.IncreaseTestCount();
            if (!File.Exists(Settings.dataConfPath))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing file in dataPath (telsariaconf.xml)", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("File in dataPath (telsariaconf.xml) exists.", 0);
            }

            tr.IncreaseTestCount();
            // This code file is only checked for existence. No method here reads its contents at
            // dataConfCodePath.
            if (!File.Exists(Settings.dataConfCodePath))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing file in dataPath (telsariaconfcode.bin)", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("File in dataPath (telsariaconfcode.bin) exists.", 0);
            }

            tr.IncreaseTestCount();
            if (!File.Exists(Settings.dataUserPath))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing file in dataPath (progvzuser.xml)", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("File in dataPath (progvzuser.xml) exists.", 0);
            }

            tr.IncreaseTestCount();
            if (!File.Exists(Settings.dataBugPath))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing file in dataPath (progvzbugs.xml)", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("File in dataPath (progvzbugs.xml) exists.", 0);
            }

            // Test existence of nodes - open file telsariaconf.xml
            if (File.Exists(Settings.dataConfPath)) // file exists
            {
                // Runs only if the data configuration file exists at this moment. The file is
                // parsed fresh, not reused from the application-side check, even when both paths
                // point to files with the same layout.
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                // A malformed data configuration file throws XmlException here and ends the
                // method, as on the application side.
                xdoc.Load(Settings.dataConfPath);

                XmlNode nodeReleaseConf = xdoc.SelectSingleNode("/progvzIISettingsFile/info/releaseConf");
                tr.IncreaseTestCount();
                if (nodeReleaseConf == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing releaseConf in dataConfPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("ReleaseConf in dataConfPath exists.", 0);
                }

                XmlNode nodeVersionConf = xdoc.SelectSingleNode("/progvzIISettingsFile/info/versionConf");
                tr.IncreaseTestCount();
                if (nodeVersionConf == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing versionConf in dataConfPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("VersionConf in dataConfPath exists.", 0);
                }

                XmlNode nodeMinVersionApp = xdoc.SelectSingleNode("/progvzIISettingsFile/info/minVersionApp");
                tr.IncreaseTestCount();
                if (nodeMinVersionApp == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing minVersionApp in dataConfPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("MinVersionApp in dataConfPath exists.", 0);
                }

                // As before, a single language element with a name child is enough to pass.
                XmlNode nodeAvailableLanguages = xdoc.SelectSingleNode("/progvzIISettingsFile/availableLanguages/language/name");
                tr.IncreaseTestCount();
                if (nodeAvailableLanguages == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing language in dataConfPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("Language in dataConfPath exists.", 0);
                }
            }
            else
            {
                // The four skipped node checks are counted together, in one status line.
                tr.ChangeTestCount(4);
                tr.ChangeWrongTestCount(4);
                tr.AddTestStatus("(4x ERROR) Missing file telsariaconf.xml for check", raport.ErrorProgress);
            }

            // Test existence of nodes - open file progvzuser.xml
            if (File.Exists(Settings.dataUserPath)) // file exists
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                // The user file on the data side is parsed with the same settings and is expected
                // to have the same progvzUsersFile layout as the application-side copy.
                xdoc.Load(Settings.dataUserPath);

                XmlNode nodeSelectedLanguage = xdoc.SelectSingleNode("/progvzUsersFile/selectedLanguage");
                tr.IncreaseTestCount();
                if (nodeSelectedLanguage == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing selectedLanguage in dataUserPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("SelectedLanguage in dataUserPath exists.", 0);
                }

                XmlNode nodeLastLicenseFile = xdoc.SelectSingleNode("/progvzUsersFile/lastLicenseFile");
                tr.IncreaseTestCount();
                if (nodeLastLicenseFile == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing lastLicenseFile in dataUserPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("LastLicenseFile in dataUserPath exists.", 0);
                }
            }
            else
            {
                // The number 2 equals the two user-file node checks above.
                tr.ChangeTestCount(2);
                tr.ChangeWrongTestCount(2);
                tr.AddTestStatus("(2x ERROR) Missing file progvzuser.xml for check", raport.ErrorProgress);
            }

            // Test existence of nodes - open file progvzbugs.xml
            if (File.Exists(Settings.dataBugPath)) // file exists
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                // The data-side bug file must have the same ProgVZBugs structure as the
                // application-side one for the three lookups below to succeed.
                xdoc.Load(Settings.dataBugPath);

                XmlNode nodeBugs = xdoc.SelectSingleNode("/ProgVZBugs/LastChange");
                tr.IncreaseTestCount();
                if (nodeBugs == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing LastChange in dataBugPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("LastChange in dataBugPath exists.", 0);
                }

                XmlNode nodeBugsCount = xdoc.SelectSingleNode("/ProgVZBugs/Count");
                tr.IncreaseTestCount();
                if (nodeBugsCount == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing Count in dataBugPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("Count in dataBugPath exists.", 0);
                }

                XmlNode nodeBugsList = xdoc.SelectSingleNode("/ProgVZBugs/BugList");
                tr.IncreaseTestCount();
                if (nodeBugsList == null)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Missing BugList in dataBugPath", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("BugList in dataBugPath exists.", 0);
                }
            }
            else
            {
                // The number 3 equals the three bug-file node checks above.
                tr.ChangeTestCount(3);
                tr.ChangeWrongTestCount(3);
                tr.AddTestStatus("(3x ERROR) Missing file progvzbugs.xml for check", raport.ErrorProgress);
            }
        }

        //========= Init form test ==========
        public void InitTest(TestReport tr, MainForm mf)
        {
            //========== App vars ==========
            tr.IncreaseTestCount();
            // Reads the current state of the supplied form and of the static Settings values, so
            // the result depends on when the caller runs it. Texts, versions and menu states are
            // judged as they stand at that moment. The title check compares mf.Text to
            // Settings.appName with ordinal, case-sensitive equality, so a title with any extra
            // text, such as an added suffix, fails.
            if (mf.Text != Settings.appName)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Bad application name", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("Good application anme.", 0);
            }

            tr.IncreaseTestCount();
            // Fails only when the label still shows exactly "version: x.xx". Any other text
            // passes, including an empty label or a partly filled one such as "version: 1.xx".
            if (mf.lbVesion.Text == "version: x.xx")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing version text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("Version text exists.", 0);
            }

            tr.IncreaseTestCount();
            // Only the exact empty string fails. The comparison is by string value, so any
            // non-empty language code passes, and a null value is not equal to "" and also passes.
            if (Settings.lastSelectedLanguage == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing last selected language", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("Last selected language exists.", 0);
            }

            tr.IncreaseTestCount();
            // Same rule as above: only "" fails. The path is not checked for existence on disk.
            if (Settings.lastLicensePath == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing last licensePath", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("Last licensePath exists.", 0);
            }

            tr.IncreaseTestCount();
            // versionSw and revisionSw below follow the same empty-string rule and are not parsed
            // as numbers.
            if (Settings.versionSw == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing versionSw", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("versionSw exists", 0);
            }

            tr.IncreaseTestCount();
            if (Settings.revisionSw == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing revisionSw", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("revisionSw exists", 0);
            }

            tr.IncreaseTestCount();
            // Zero is treated as unset. For version 0.5, versionMajor reports missing while
            // versionMinor passes. The same rule applies to versionMinor and to both configuration
            // version fields below.
            if (Settings.versionMajor == 0)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing versionMajor", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("versionMajor exists", 0);
            }

            tr.IncreaseTestCount();
            if (Settings.versionMinor == 0)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing versionMinor", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("versionMinor exists", 0);
            }

            tr.IncreaseTestCount();
            if (Settings.configurationVersionMajor == 0)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing configurationVersionMajor", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("configurationVersionMajor exists", 0);
            }

            tr.IncreaseTestCount();
            // With configurationVersionMajor = 2 and configurationVersionMinor = 0, this check
            // fails while the major check above passes.
            if (Settings.configurationVersionMinor == 0)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing configurationVersionMinor", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("configurationVersionMinor exists", 0);
            }

            tr.IncreaseTestCount();
            // Only CenterScreen passes. Any other FormStartPosition value fails, including
            // CenterParent, Manual or WindowsDefaultLocation.
            if (mf.StartPosition != FormStartPosition.CenterScreen)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Program start position is different", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("Program start position is OK (center screen).", 0);
            }

            tr.IncreaseTestCount();
            // Passing needs AutoSize false. Together with MaximizeBox false and the FixedSingle
            // border checked below, these three checks expect a window that neither its contents
            // nor the user can resize.
            if (mf.AutoSize)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Program can change own size", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("Program can't change own size", 0);
            }

            tr.IncreaseTestCount();
            if (mf.MaximizeBox)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Program can be maximaze", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("Program can't be maximaze", 0);
            }

            tr.IncreaseTestCount();
            // The border must be exactly FixedSingle. Other fixed styles, such as Fixed3D or
            // FixedDialog, also fail.
            if (mf.FormBorderStyle != FormBorderStyle.FixedSingle)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Program has bad border style", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("Program has OK border style (fixedsingle)", 0);
            }

            tr.IncreaseTestCount();
            // The four action labels are only checked for having some text, not for particular
            // wording, so text in any language passes.
            if (mf.lbAction1.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lbAction1 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("lbAction1 text is OK", 0);
            }

            tr.IncreaseTestCount();
            if (mf.lbAction2.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lbAction2 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("lbAction2 text is OK", 0);
            }

            tr.IncreaseTestCount();
            if (mf.lbAction3.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lbAction3 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("lbAction3 text is OK", 0);
            }

            tr.IncreaseTestCount();
            if (mf.lbAction4.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lbAction4 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("lbAction4 text is OK", 0);
            }

            tr.IncreaseTestCount();
            // Same empty-text rule for the write button.
            if (mf.btnStartWrite.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("btnStartWrite hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("btnStartWrite text is OK", 0);
            }

            tr.IncreaseTestCount();
            // TabPages is indexed directly, so a form with fewer than four tabs throws
            // ArgumentOutOfRangeException here instead of recording a failure. Only tabs 0 to 3
            // are checked, and any tabs beyond them are ignored.
            if (mf.tbCMain.TabPages[0].Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("tbCMain.TabPages[0] hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("tbCMain.TabPages[0] text is OK", 0);
            }

            tr.IncreaseTestCount();
            if (mf.tbCMain.TabPages[1].Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("tbCMain.TabPages[1] hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("tbCMain.TabPages[1] text is OK", 0);
            }

            tr.IncreaseTestCount();
            if (mf.tbCMain.TabPages[2].Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("tbCMain.TabPages[2] hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("tbCMain.TabPages[2] text is OK", 0);
            }

            tr.IncreaseTestCount();
            if (mf.tbCMain.TabPages[3].Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("tbCMain.TabPages[3] hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("tbCMain.TabPages[3] text is OK", 0);
            }

            tr.IncreaseTestCount();
            // The four serial buttons are first checked for text, then, further down, for their
            // Enabled state.
            if (mf.btnSerialOpen.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("btnSerialOpen hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("btnSerialOpen text is OK", 0);
            }

            tr.IncreaseTestCount();
            if (mf.btnSerialClose.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("btnSerialClose hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("btnSerialClose text is OK", 0);
            }

            tr.IncreaseTestCount();
            if (mf.btnSerialConnect.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("btnSerialConnect hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("btnSerialConnect text is OK", 0);
            }

            tr.IncreaseTestCount();
            if (mf.btnSerialDisconnect.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("btnSerialDisconnect hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("btnSerialDisconnect text is OK", 0);
            }

            tr.IncreaseTestCount();
            // All four serial buttons are expected to be disabled at this point. Each check fails
            // when Enabled is true.
            if (mf.btnSerialOpen.Enabled == true)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("btnSerialOpen has bad property Enabled", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("btnSerialOpen has good property Enabled", 0);
            }

            tr.IncreaseTestCount();
            if (mf.btnSerialClose.Enabled == true)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("btnSerialClose has bad property Enabled", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("btnSerialClose has good property Enabled", 0);
            }

            tr.IncreaseTestCount();
            if (mf.btnSerialConnect.Enabled == true)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("btnSerialConnect has bad property Enabled", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("btnSerialConnect has good property Enabled", 0);
            }

            tr.IncreaseTestCount();
            if (mf.btnSerialDisconnect.Enabled == true)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("btnSerialDisconnect has bad property Enabled", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("btnSerialDisconnect has good property Enabled", 0);
            }

            tr.IncreaseTestCount();
            // A menu text counts as unassigned when it is empty or still begins with "m_". For
            // example, "m_File" fails and "File" passes. The single-argument StartsWith compares
            // culture-sensitively and case-sensitively, so "M_File" passes.
            if (mf.mMain1.Text.StartsWith("m_") || mf.mMain1.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain1 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain1 has assigned text", 0);
            }

            tr.IncreaseTestCount();
            if (mf.mMain1_1.Text.StartsWith("m_") || mf.mMain1_1.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain1_1 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain1_1 has assigned text", 0);
            }

            tr.IncreaseTestCount();
            if (mf.mMain2.Text.StartsWith("m_") || mf.mMain2.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain2 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain2 has assigned text", 0);
            }

            tr.IncreaseTestCount();
            if (mf.mMain2_1.Text.StartsWith("m_") || mf.mMain2_1.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain2_1 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain2_1 has assigned text", 0);
            }

            tr.IncreaseTestCount();
            if (mf.mMain2_2.Text.StartsWith("m_") || mf.mMain2_2.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain2_2 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain2_2 has assigned text", 0);
            }

            tr.IncreaseTestCount();
            if (mf.mMain2_3.Text.StartsWith("m_") || mf.mMain2_3.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain2_3 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain2_3 has assigned text", 0);
            }

            tr.IncreaseTestCount();
            if (mf.mMain3.Text.StartsWith("m_") || mf.mMain3.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain3 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain3 has assigned text", 0);
            }

            tr.IncreaseTestCount();
            if (mf.mMain3_1.Text.StartsWith("m_") || mf.mMain3_1.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain3_1 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain3_1 has assigned text", 0);
            }

            tr.IncreaseTestCount();
            // The five items under mMain3_1 are checked by the same rule. Their enabled states are
            // later tied to the language flags in Settings.
            if (mf.mMain3_1_1.Text.StartsWith("m_") || mf.mMain3_1_1.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain3_1_1 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain3_1_1 has assigned text", 0);
            }

            tr.IncreaseTestCount();
            if (mf.mMain3_1_2.Text.StartsWith("m_") || mf.mMain3_1_2.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain3_1_2 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain3_1_2 has assigned text", 0);
            }

            tr.IncreaseTestCount();
            if (mf.mMain3_1_3.Text.StartsWith("m_") || mf.mMain3_1_3.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain3_1_3 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain3_1_3 has assigned text", 0);
            }

            tr.IncreaseTestCount();
            if (mf.mMain3_1_4.Text.StartsWith("m_") || mf.mMain3_1_4.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain3_1_4 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain3_1_4 has assigned text", 0);
            }

            tr.IncreaseTestCount();
            if (mf.mMain3_1_5.Text.StartsWith("m_") || mf.mMain3_1_5.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain3_1_5 hasn't assigned text", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain3_1_5 has assigned text", 0);
            }

            // Test of enabled menu items
            tr.IncreaseTestCount();
            // Expectations differ by item. mMain1, mMain1_1, mMain2, mMain2_1, mMain3 and mMain3_1
            // must be enabled, while mMain2_2 and mMain2_3 must be disabled.
            if (!mf.mMain1.Enabled)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain1 isn't enabled", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain1 is enabled", 0);
            }

            tr.IncreaseTestCount();
            if (!mf.mMain1_1.Enabled)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain1_1 isn't enabled", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain1_1 is enabled", 0);
            }

            tr.IncreaseTestCount();
            if (!mf.mMain2.Enabled)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain2 isn't enabled", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain2 is enabled", 0);
            }

            tr.IncreaseTestCount();
            if (!mf.mMain2_1.Enabled)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain2_1 isn't enabled", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain2_1 is enabled", 0);
            }

            tr.IncreaseTestCount();
            // Inverted check: this item fails when it is enabled, and the same holds for mMain2_3
            // below.
            if (mf.mMain2_2.Enabled)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain2_2 is enabled", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain2_2 isn't enabled", 0);
            }

            tr.IncreaseTestCount();
            if (mf.mMain2_3.Enabled)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain2_3 is enabled", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain2_3 isn't enabled", 0);
            }

            tr.IncreaseTestCount();
            if (!mf.mMain3.Enabled)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain3 isn't enabled", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain3 is enabled", 0);
            }

            tr.IncreaseTestCount();
            if (!mf.mMain3_1.Enabled)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain3_1 isn't enabled", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain3_1 is enabled", 0);
            }

            // Each language item's Enabled state must equal its Settings flag: availableCzech for
            // mMain3_1_1, availableEnglish for mMain3_1_2, availablePolish for mMain3_1_3,
            // availableGerman for mMain3_1_4 and availableHungarian for mMain3_1_5. Each branch
            // adds exactly one test, so the test count does not depend on the flags.
            if (Settings.availableCzech == false)
            {
                tr.IncreaseTestCount();
                if (mf.mMain3_1_1.Enabled == true)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("mMain3_1_1 is enabled for availableCzech = false", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("mMain3_1_1 is disabled for availableCzech = false", 0);
                }
            }
            else
            {
                tr.IncreaseTestCount();
                if (!mf.mMain3_1_1.Enabled)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("mMain3_1_1 isn't enabled for availableCzech = true", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("mMain3_1_1 is enabled for availableCzech = true", 0);
                }
            }

            // With availableEnglish false, an enabled mMain3_1_2 fails. With it true, a disabled
            // mMain3_1_2 fails.
            if (Settings.availableEnglish == false)
            {
                tr.IncreaseTestCount();
                if (mf.mMain3_1_2.Enabled == true)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("mMain3_1_2 is enabled for availableEnglish = false", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("mMain3_1_2 isn't enabled for availableEnglish = false", 0);
                }
            }
            else
            {
                tr.IncreaseTestCount();
                if (!mf.mMain3_1_2.Enabled)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("mMain3_1_2 isn't enabled for availableEnglish = true", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("mMain3_1_2 is enabled for availableEnglish = true", 0);
                }
            }

            if (Settings.availablePolish == false)
            {
                tr.IncreaseTestCount();
                if (mf.mMain3_1_3.Enabled == true)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("mMain3_1_3 is enabled for availablePolish = false", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("mMain3_1_3 isn't enabled for availablePolish = false", 0);
                }
            }
            else
            {
                tr.IncreaseTestCount();
                if (!mf.mMain3_1_3.Enabled)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("mMain3_1_3 isn't enabled for availablePolish = true", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("mMain3_1_3 is enabled for availablePolish = true", 0);
                }
            }

            if (Settings.availableGerman == false)
            {
                tr.IncreaseTestCount();
                if (mf.mMain3_1_4.Enabled == true)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("mMain3_1_4 is enabled for availableGerman = false", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("mMain3_1_4 isn't enabled for availableGerman = false", 0);
                }
            }
            else
            {
                tr.IncreaseTestCount();
                if (!mf.mMain3_1_4.Enabled)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("mMain3_1_4 isn't enabled for availableGerman = true", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("mMain3_1_4 is enabled for availableGerman = true", 0);
                }
            }

            // The last flag-to-item pair follows the same one-test-per-branch pattern.
            if (Settings.availableHungarian == false)
            {
                tr.IncreaseTestCount();
                if (mf.mMain3_1_5.Enabled == true)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("mMain3_1_5 is enabled for availableHungarian = false", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("mMain3_1_5 isn't enabled for availableHungarian = false", 0);
                }
            }
            else
            {
                tr.IncreaseTestCount();
                if (!mf.mMain3_1_5.Enabled)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("mMain3_1_5 isn't enabled for availableHungarian = true", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("mMain3_1_5 is enabled for availableHungarian = true", 0);
                }
            }

            // Test of visibility of menu items
            tr.IncreaseTestCount();
            // Only the three top-level menu items are checked for visibility. Submenu items are
            // not.
            if (!mf.mMain1.Visible)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain1 isn't visible", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain1 is visible", 0);
            }

            tr.IncreaseTestCount();
            if (!mf.mMain2.Visible)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain2 isn't visible", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain2 is visible", 0);
            }

            tr.IncreaseTestCount();
            if (!mf.mMain3.Visible)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("mMain3 isn't visible", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("mMain3 is visible", 0);
            }
        }

        /// <summary>
        /// Passes eight sample configuration documents, read from fixed locations, to
        /// mf.LoadConfiguration. The first two are also passed to mf.CheckHashCode together with a
        /// code file from the same folder. Only the first sample is expected to be accepted, and
        /// the other seven pass when the form returns false. If a sample file cannot be found or
        /// parsed, XmlDocument.Load throws and ends the method before the remaining cases are
        /// recorded.
        /// </summary>
        public void LoadingConfigurationTest(TestReport tr, MainForm mf)
        {
            XmlDocument xdoc = new XmlDocument();
            // External resource resolution is turned off for every sample, as in the file tests.
            xdoc.XmlResolver = null;

            xdoc.Load(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\testovaciKonfigurace\korektni\progvziiconf.xml");
            tr.IncreaseTestCount();
            // The || short-circuits, so CheckHashCode is not called when LoadConfiguration returns
            // false. The case passes only when both calls return true.
            if ((!mf.LoadConfiguration(xdoc)) || (!mf.CheckHashCode(xdoc, @"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\testovaciKonfigurace\korektni\progvziiconfcode.bin")))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus(@"Correct conf file and hash file, but was returned false", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus(@"Correct behavior for correct conf file and hash file", 0);
            }

            // Each case starts from a new XmlDocument, so nodes from the previous sample cannot
            // carry into this load.
            xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.Load(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\testovaciKonfigurace\spatnyhash\progvziiconf.xml");
            tr.IncreaseTestCount();
            // This case is recorded as correct when either call returns false. If
            // LoadConfiguration already returns false, CheckHashCode is never reached.
            if ((!mf.LoadConfiguration(xdoc)) || (!mf.CheckHashCode(xdoc, @"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\testovaciKonfigurace\spatnyhash\progvziiconfcode.bin")))
            {
                tr.AddTestStatus(@"Bad hash code - correct behavior", 0);
            }
            else
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus(@"Bad hash code but program return true", raport.ErrorProgress);
            }

            xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.Load(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\testovaciKonfigurace\spatnyxmluzel\progvziiconf.xml");
            tr.IncreaseTestCount();
            // From here on only LoadConfiguration is called. Each remaining sample is expected to
            // be rejected, and a true return counts as a failure.
            if (!mf.LoadConfiguration(xdoc))
            {
                tr.AddTestStatus(@"Missing correct node in xml file - correct behavior", 0);
            }
            else
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus(@"Missing correct node in xml file but program return true", raport.ErrorProgress);
            }

            xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.Load(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\testovaciKonfigurace\stara\progvziiconf.xml");
            tr.IncreaseTestCount();
            // Same pattern as above: a false return passes. The status text names the condition
            // this sample is meant to trigger.
            if (!mf.LoadConfiguration(xdoc))
            {
                tr.AddTestStatus(@"Older release date than conf file in install folder - correct behavior", 0);
            }
            else
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus(@"Older release date than conf file in install folder but program return true", raport.ErrorProgress);
            }

            xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.Load(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\testovaciKonfigurace\vetsiVerze\progvziiconf.xml");
            tr.IncreaseTestCount();
            // The same reject-means-pass rule applies to this and the three cases after it.
            if (!mf.LoadConfiguration(xdoc))
            {
                tr.AddTestStatus(@"Bigger con file version - correct behavior", 0);
            }
            else
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus(@"Bigger con file version but program return true", raport.ErrorProgress);
            }

            xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.Load(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\testovaciKonfigurace\vetsiSubverze\progvziiconf.xml");
            tr.IncreaseTestCount();
            if (!mf.LoadConfiguration(xdoc))
            {
                tr.AddTestStatus(@"Bigger con file subversion - correct behavior", 0);
            }
            else
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus(@"Bigger con file subversion but program return true", raport.ErrorProgress);
            }

            xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.Load(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\testovaciKonfigurace\vetsiverzeminapp\progvziiconf.xml");
            tr.IncreaseTestCount();
            if (!mf.LoadConfiguration(xdoc))
            {
                tr.AddTestStatus(@"Bigger minimum app version - correct behavior", 0);
            }
            else
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus(@"Bigger minimum app version but program return true", raport.ErrorProgress);
            }

            xdoc = new XmlDocument();
            xdoc.XmlResolver = null;
            xdoc.Load(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\testovaciKonfigurace\vetsisubverzeminapp\progvziiconf.xml");
            tr.IncreaseTestCount();
            if (!mf.LoadConfiguration(xdoc))
            {
                tr.AddTestStatus(@"Bigger minimum app subversion - correct behavior", 0);
            }
            else
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus(@"Bigger minimum app subversion but program return true", raport.ErrorProgress);
            }
        }

        /// <summary>
        /// Compares two bug counts supplied by the caller and records one test. It fails only when
        /// stop is greater than start. For example, start = 12 and stop = 13 records a failure,
        /// while stop = 12 or stop = 10 passes, so a drop in the count is not reported.
        /// </summary>
        public void BugCountTest(TestReport tr, int start, int stop)
        {
            tr.IncreaseTestCount();
            if (stop > start)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus(@"In buglist is new bug!", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus(@"In buglist isn't new bug :)", 0);
            }
        }
    }
}
