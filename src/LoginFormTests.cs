/*
 * Runs a hand-written test suite against the login window, the Login object and a User, and
 * reports each outcome through the TestReport passed in. Every check follows the same pattern:
 * IncreaseTestCount first, then a comparison, then IncreaseWrongTestCount only on failure, then
 * AddTestStatus with raport.ErrorProgress on failure or 0 on success. LoadingFormTests and
 * UserInitTests only read properties and call getters. TestULSFiles, TestTryLogin and
 * TestReactionToULSFiles feed license files from a fixed test folder into LoadLicense,
 * OpenLicenseFile and LoginTry, and compare the returned codes or strings. The later methods
 * change the Login, LoginForm and User objects they receive, so the results depend on call order
 * and on which objects the caller shares between calls.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ProgramatorII
{
    /// <summary>
    /// Has no fields. Nothing carries over between test methods except the state held by the
    /// objects the caller passes in.
    /// </summary>
    public class LoginFormTests
    {
        /// <summary>
        /// Does nothing, so one instance can run every test method in any order without setup.
        /// </summary>
        public LoginFormTests()
        { }

        /// <summary>
        /// Checks the window as it stands after loading: placement, sizing and border flags,
        /// Enabled and Visible on the three buttons and the password box, that every label and
        /// button has real text in place of its placeholder, and that the password box is empty.
        /// Nothing here writes to the form, so calling it twice gives the same results as long as
        /// nothing else changed the form in between.
        /// </summary>
        public void LoadingFormTests(TestReport tr, LoginForm lf)
        {
            // The count goes up before the comparison, so every check counts as attempted whether
            // it passes or fails.
            tr.IncreaseTestCount();
            // Only CenterParent passes. CenterScreen, Manual, WindowsDefaultLocation or any other
            // FormStartPosition value is reported as a failure.
            if (lf.StartPosition != FormStartPosition.CenterParent)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Start position isn't center parent", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Start position is center parent", 0);

            // The form must keep its designed size, so AutoSize has to be false.
            tr.IncreaseTestCount();
            if (lf.AutoSize)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Form size has autosize set to true", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Autosize is false", 0);

            tr.IncreaseTestCount();
            // Exactly FixedSingle is required. Sizable, Fixed3D, FixedDialog and None all take the
            // failure branch.
            if (lf.FormBorderStyle != FormBorderStyle.FixedSingle)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Form has bad border style", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Good forms border style", 0);

            tr.IncreaseTestCount();
            // A visible maximize box is a failure. This check is independent of the border check
            // above, so a form can fail either one alone.
            if (lf.MaximizeBox)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Form shows maximaze box", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Maximaze box is hidden", 0);

            tr.IncreaseTestCount();
            // The next eight checks cover the three buttons and the password box, and each one
            // needs its property to be true. Every property is checked separately, so a button
            // that is both disabled and hidden adds two failures.
            if (!lf.btnCancel.Enabled)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Cancel button isn't eneabled", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Cancel button is enabled", 0);

            tr.IncreaseTestCount();
            // Control.Visible reports the effective visibility, which includes the parents, so
            // this and the other Visible checks pass only while the form itself is shown.
            if (!lf.btnCancel.Visible)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Cancel button isn't visibled", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Cancel button is visibled", 0);

            tr.IncreaseTestCount();
            // Same Enabled test as for the cancel button, applied to the license button.
            if (!lf.btnLicense.Enabled)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License button isn't enabled", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License button is enabled", 0);

            tr.IncreaseTestCount();
            if (!lf.btnLicense.Visible)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License button isn't visibled", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License button is visibled", 0);

            tr.IncreaseTestCount();
            // The login button is tested the same way. Each button gets its own pair of checks, so
            // the report names the control that failed.
            if (!lf.btnLogin.Enabled)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Login button isn't enabled", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Login button is enabled", 0);

            tr.IncreaseTestCount();
            if (!lf.btnLogin.Visible)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Login button isn't visibled", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Login button is visibled", 0);

            tr.IncreaseTestCount();
            // The password box is checked for Visible first and then Enabled, the reverse of the
            // button order. The checks are independent, so the order does not change any outcome.
            if (!lf.tBPassword.Visible)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Text box for password isn't visibled", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Text box for password is visibled", 0);

            tr.IncreaseTestCount();
            if (!lf.tBPassword.Enabled)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Text box for password isn't enabled", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Text box for password is enabled", 0);

            tr.IncreaseTestCount();
            // A label passes only when its text is non-empty and does not start with "t_". For
            // example, "t_state" and "" both fail, while any text without that prefix passes, even
            // a single character. StartsWith with no comparison argument uses the current culture.
            if(lf.lLicenseState.Text.StartsWith("t_") || lf.lLicenseState.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lLicenseState hasn't assigned text", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lLicenseState has assigned text", 0);

            tr.IncreaseTestCount();
            // The same placeholder rule is repeated for each of the seven labels, so the count
            // rises by seven whatever the labels hold.
            if (lf.lLicenseName.Text.StartsWith("t_") || lf.lLicenseName.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lLicenseName hasn't assigned text", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lLicenseName has assigned text", 0);

            tr.IncreaseTestCount();
            if (lf.lLicenseCompany.Text.StartsWith("t_") || lf.lLicenseCompany.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lLicenseCompany hasn't assigned text", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lLicenseCompany has assigned text", 0);

            tr.IncreaseTestCount();
            if (lf.lLicensePassword.Text.StartsWith("t_") || lf.lLicensePassword.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lLicensePassword hasn't assigned text", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lLicensePassword has assigned text", 0);

            tr.IncreaseTestCount();
            // The three lSelected labels checked from here are also the ones
            // TestReactionToULSFiles expects OpenLicenseFile to rewrite with user details or
            // Language texts.
            if (lf.lSelectedLincense.Text.StartsWith("t_") || lf.lSelectedLincense.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedLincense hasn't assigned text", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedLincense has assigned text", 0);

            tr.IncreaseTestCount();
            if (lf.lSelectedName.Text.StartsWith("t_") || lf.lSelectedName.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedName hasn't assigned text", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedName has assigned text", 0);

            tr.IncreaseTestCount();
            if (lf.lSelectedCompany.Text.StartsWith("t_") || lf.lSelectedCompany.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedCompany hasn't assigned text", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedCompany has assigned text", 0);

            tr.IncreaseTestCount();
            // The password box must be empty. Any text, even a single space, takes the failure
            // branch.
            if (lf.tBPassword.Text != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("tBPassword hasn't some text", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("tBPassword has some text", 0);

            tr.IncreaseTestCount();
            // Buttons use a "b_" prefix in place of "t_". For example, "b_login" or "" fail, and
            // text without that prefix passes.
            if (lf.btnLogin.Text.StartsWith("b_") || lf.btnLogin.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("btnLogin hasn't assigned text", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("btnLogin has assigned text", 0);

            tr.IncreaseTestCount();
            if (lf.btnLicense.Text.StartsWith("b_") || lf.btnLicense.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("btnLicense hasn't assigned text", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("btnLicense has assigned text", 0);

            tr.IncreaseTestCount();
            // This is the last of the three button-text checks and the last check in this method.
            // Nothing after it depends on its result.
            if (lf.btnCancel.Text.StartsWith("b_") || lf.btnCancel.Text == "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("btnCancel hasn't assigned text", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("btnCancel has assigned text", 0);
        }

        /// <summary>
        /// Expects a User in its initial state: no buffered license, no login, and a UID equal to
        /// User.USERID.NONE. TestTryLogin and TestReactionToULSFiles set both flags on the users
        /// they receive, so this method is only meaningful on a User they have not yet touched.
        /// </summary>
        public void UserInitTests(TestReport tr, User us)
        {
            tr.IncreaseTestCount();
            // A true buffered-license flag is a failure here. After a good file,
            // TestReactionToULSFiles treats the same flag being false as the failure.
            if (us.GetCorrectBufferedLicenseState()) 
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("User has set information about buffered license", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("User hasn't set information about buffered license", 0);

            tr.IncreaseTestCount();
            // A true login state is a failure for a new user, just as it is after any
            // OpenLicenseFile call in TestReactionToULSFiles.
            if (us.GetCorrectLoginState())
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("User has set information about login license", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("User hasn't set information about login license", 0);

            tr.IncreaseTestCount();
            // Any USERID other than NONE fails. GetUserUID is called a second time to add the enum
            // member name to the report, so the failure message shows the value that was found.
            if (us.GetUserUID() != User.USERID.NONE)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("User has set other UID than NONE - User UID is: " + us.GetUserUID().ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("User has set UID NONE", 0);
        }

        /// <summary>
        /// Calls LoadLicense directly, once per test file, and expects a distinct integer for each
        /// outcome: 0 for the valid file, 1 for a bad hash, 2 for a license meant for other
        /// software, 3 for an oversized file, 4 for a wrong extension, 5 for a missing file and 8
        /// for an expired file. Every call passes the same second string, the same false flag and
        /// the same user document, so only the path varies.
        /// </summary>
        public void TestULSFiles(TestReport tr, Login classToTest)
        {
            // Holds the code from the latest LoadLicense call. Each call overwrites it, so every
            // check compares it before the next call runs.
            int result = 0;
            // One user document is loaded and passed to all seven calls, so anything LoadLicense
            // changes in it carries over to the calls that follow.
            XmlDocument xmlDocUser = new XmlDocument();
            // XmlDocument.Load throws if the file is missing or is not well-formed XML. In that
            // case the method ends before any check is counted or reported.
            xmlDocUser.Load(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\progvzuserTest.xml");

            // The valid file comes first. Any code other than 0 is a failure, and the actual code
            // is added to the message.
            result = classToTest.LoadLicense(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorII_Programator_VZ_LS06_Admin.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser);
            tr.IncreaseTestCount();
            if (result != 0)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License file is OK, but result is other than was expected. Result was: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct reaction to good ULS file", 0);

            // The file with a damaged hash must give exactly 1. A 0 here means the hash was not
            // checked, and another nonzero code means the file was rejected for a different
            // reason.
            result = classToTest.LoadLicense(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorHASH_Programator_VZ_LS06_Admin.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser);
            tr.IncreaseTestCount();
            if (result != 1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("ULS hash bad HASH code, but result is other than was expected. Result was: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct reaction to ULS file with bad hash", 0);

            // A license whose file name names different software must give 2. Only the path
            // changes from the previous call, so a different code points at how LoadLicense reads
            // this file.
            result = classToTest.LoadLicense(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorBAD_Konfigurator_VZ_LS06_Uzivatel.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser);
            tr.IncreaseTestCount();
            if (result != 2)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("ULS is for other sw, but result is other than was expected. Result was: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct reaction to ULS file for other sw", 0);

            // The oversized file must give 3.
            result = classToTest.LoadLicense(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorBIG_Programator_VZ_LS06_Uzivatel.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser);
            tr.IncreaseTestCount();
            if (result != 3)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("ULS has big size, but result is other than was expected. Result was: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct reaction to ULS file with big size", 0);

            // A .txt path must give 4. This is the only test file without the license extension.
            result = classToTest.LoadLicense(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\ULS.txt", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser);
            tr.IncreaseTestCount();
            if (result != 4)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("ULS has other extension, but result is other than was expected. Result was: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct reaction to ULS file with other extension", 0);

            // The path names a file that is not meant to exist. If such a file is ever created in
            // the test folder, LoadLicense will no longer meet this check's expectation of 5.
            result = classToTest.LoadLicense(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\notexist.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser);
            tr.IncreaseTestCount();
            if (result != 5)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("ULS doesn't exist, but result is other than was expected. Result was: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct reaction to ULS file which doesn't exist", 0);

            // The expired file must give 8. Codes 6 and 7 are not expected by any call in this
            // method.
            result = classToTest.LoadLicense(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorEXPI_Programator_VZ_LS06_Uzivatel.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser);
            tr.IncreaseTestCount();
            if (result != 8)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("ULS is expired, but result is other than was expected. Result was: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct reaction to expired ULS file", 0);
        }
    
        /// <summary>
        /// Runs four open-then-login pairs on the same Login, LoginForm and User, where each pair
        /// depends on the state left by the one before. The expected LoginTry codes are 1 for the
        /// default-password file with "12340", 0 for the other-password file with "abcd", 4 after
        /// the buffered flag is forced false, and 5 after the login flag is forced true.
        /// </summary>
        public void TestTryLogin(TestReport tr, Login classToTest, LoginForm formToTest, ProgramatorII.User userForTest)
        {
            // Holds the string from the latest OpenLicenseFile call. loginResult below holds the
            // latest LoginTry code.
            string result = "";
            int loginResult = 0;
            XmlDocument xmlDocUser = new XmlDocument();
            // Loads the same user document as TestULSFiles, and it is passed to all four
            // OpenLicenseFile calls. A missing or malformed file throws before any check runs.
            xmlDocUser.Load(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\progvzuserTest.xml");

            // OpenLicenseFile takes the user, the path, the same string and false flag as
            // LoadLicense, the user document and a trailing 0. Its result here only has to contain
            // "OK", a looser test than the exact match in TestReactionToULSFiles, so longer
            // strings that include OK also pass.
            result = formToTest.OpenLicenseFile(userForTest, @"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorII_Programator_VZ_LS06_AdminDefaultPassword.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser, 0);
            tr.IncreaseTestCount();
            if (!result.Contains("OK"))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License file is OK, but result is other than was expected. Result was: " + result, raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct reaction to good ULS file", 0);

            // classToTest is both the receiver and the first argument. The password "12340"
            // against the default-password file is expected to return 1.
            loginResult = classToTest.LoginTry(classToTest, userForTest, "12340");
            tr.IncreaseTestCount();
            if (loginResult != 1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License file is OK, password is OK - DEFAULT, but result is other than was expected. Result was: " + loginResult.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct result for login with good password", 0);

            // Loads a file with a different password, so the next attempt can show that "abcd" is
            // turned away while the license itself is still accepted.
            result = formToTest.OpenLicenseFile(userForTest, @"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorII_Programator_VZ_LS06_AdminOtherPassword.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser, 0);
            tr.IncreaseTestCount();
            if (!result.Contains("OK"))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License file is OK, but result is other than was expected. Result was: " + result, raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct reaction to good ULS file", 0);

            // A rejected password is expected to give 0. For LoginTry, 0 means the attempt did not
            // log in, unlike LoadLicense, where 0 means the file was accepted.
            loginResult = classToTest.LoginTry(classToTest, userForTest, "abcd");
            tr.IncreaseTestCount();
            if (loginResult != 0)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License file is OK, password is OK - OTHER, but result is other than was expected. Result was: " + loginResult.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct result for login with bad password", 0);

            // The other-password file is reopened so the license is valid again and only the flag
            // forced below differs from the previous pair.
            result = formToTest.OpenLicenseFile(userForTest, @"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorII_Programator_VZ_LS06_AdminOtherPassword.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser, 0);
            // The flag is forced after OpenLicenseFile because TestReactionToULSFiles expects
            // OpenLicenseFile to set the buffered flag for a good file. Setting it before the call
            // would be undone.
            userForTest.LicenseBufferedIncorrectly();
            tr.IncreaseTestCount();
            if (!result.Contains("OK"))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License file is OK, but result is other than was expected. Result was: " + result, raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct reaction to good ULS file", 0);

            // The expected value is 4, not the 0 that a wrong password gave above. So the buffered
            // flag forced on the previous lines, not the password, must decide this result.
            loginResult = classToTest.LoginTry(classToTest, userForTest, "12340");
            tr.IncreaseTestCount();
            if (loginResult != 4)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License file is OK, password is OK - OTHER, but result is other than was expected for incorrectly buffered license file. Result was: " + loginResult.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct result for login without buffered license file", 0);

            // The file is reopened once more. TestReactionToULSFiles expects this to leave the
            // buffered flag true and the login flag false before the forced change below.
            result = formToTest.OpenLicenseFile(userForTest, @"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorII_Programator_VZ_LS06_AdminOtherPassword.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser, 0);
            // The login flag is forced after the open for the same reason as above.
            // OpenLicenseFile is expected to clear it, so only this order leaves it true when
            // LoginTry runs.
            userForTest.LicenseLoginCorrectly();
            tr.IncreaseTestCount();
            if (!result.Contains("OK"))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License file is OK, but result is other than was expected. Result was: " + result, raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct reaction to good ULS file", 0);

            // A user already marked as logged in is expected to give 5. The password is the same
            // one that produced 4 above, so the flag is what separates the two results.
            loginResult = classToTest.LoginTry(classToTest, userForTest, "12340");
            tr.IncreaseTestCount();
            if (loginResult != 5)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License file is OK, password is OK - OTHER, but result is other than was expected for already logged user. Result was: " + loginResult.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct result for login wtih alreadz logged user", 0);
        }

        /// <summary>
        /// Runs seven scenarios through OpenLicenseFile: a good file, a bad hash, other software,
        /// an oversized file, a wrong extension, a missing file and an expired file. After each one
        /// it checks the returned string, the three lSelected labels, the password box and both
        /// User flags. Each scenario first writes "TEST" into those controls and sets the flags to
        /// values the call is expected to change, so a pass shows OpenLicenseFile rewrote them
        /// rather than leaving them as they were. loginToTest must be the Login whose buffers the
        /// form fills, because the good-file name and company expectations are read from it.
        /// </summary>
        public void TestReactionToULSFiles(TestReport tr, LoginForm lf, Login loginToTest, ProgramatorII.User userToTest)
        {
            // Reused by every scenario. Each check compares it before the next OpenLicenseFile
            // call replaces it.
            string result = "";
            XmlDocument xmlDocUser = new XmlDocument();
            // One user document is loaded and shared by all seven calls. A load failure throws
            // before the first scenario starts.
            xmlDocUser.Load(@"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\progvzuserTest.xml");

            //Good ULS
            lf.lSelectedLincense.Text = "TEST";
            // Seeding the controls with a known value means a control the call left alone is
            // caught by its check, unless the expected text happens to equal "TEST".
            lf.lSelectedName.Text = "TEST";
            lf.lSelectedCompany.Text = "TEST";
            lf.tBPassword.Text = "TEST";
            // Buffered is forced false here, the opposite of the true expected after a good file.
            // Login is forced true, the opposite of the false expected afterwards.
            userToTest.LicenseBufferedIncorrectly();
            userToTest.LicenseLoginCorrectly();
            // The only scenario expected to succeed. Its path is the same valid file that
            // TestULSFiles expects LoadLicense to return 0 for.
            result = lf.OpenLicenseFile(userToTest, @"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorII_Programator_VZ_LS06_Admin.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser, 0);
            tr.IncreaseTestCount();
            // The result must equal "OK" exactly. A longer message that merely contains OK fails
            // here, although it would pass in TestTryLogin.
            if (result != "OK")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Bad result for OK state. Result is: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct result from OpenLicenseFile for good ULS file", 0);
            tr.IncreaseTestCount();
            // After a good file, the selection label must show Language.tLicenseStateSelect in
            // place of the "TEST" seed.
            if (lf.lSelectedLincense.Text != Language.tLicenseStateSelect)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedLincense has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedLincense has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            // The expected text is the name and surname buffers joined by one space. With
            // licNameBuff "A" and licSurnameBuff "B", the label must read "A B". A null buffer
            // adds nothing to the string, so a null name with surname "B" expects " B".
            if (lf.lSelectedName.Text != (loginToTest.licNameBuff + " " + loginToTest.licSurnameBuff))
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedName has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedName has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            // The company label must match licCompanyBuff exactly, read from the same Login whose
            // buffers the name check used.
            if (lf.lSelectedCompany.Text != loginToTest.licCompanyBuff)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedCompany has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedCompany has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            // The "TEST" seed in the password box must be cleared. Every later scenario repeats
            // this check, so the box must be emptied whether the file is accepted or rejected.
            if (lf.tBPassword.Text != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("tBPassword has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("tBPassword has good text for situation: " + result.ToString(), 0);
            // This was forced false at the start of the scenario, so true here shows
            // OpenLicenseFile set the buffered flag for the accepted file.
            bool bufLicState = userToTest.GetCorrectBufferedLicenseState();
            tr.IncreaseTestCount();
            if (!bufLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License isn't correct buffered, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License is correct buffered", 0);
            // This was forced true at the start of the scenario. Opening even a good file is
            // expected to reset it to false until a login happens.
            bool loginLicState = userToTest.GetCorrectLoginState();
            tr.IncreaseTestCount();
            if (loginLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License is correct login, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License isn't correct login", 0);

            //Bad Hash ULS
            lf.lSelectedLincense.Text = "TEST";
            lf.lSelectedName.Text = "TEST";
            lf.lSelectedCompany.Text = "TEST";
            lf.tBPassword.Text = "TEST";
            // From here on, buffered is forced true before each call. A false reading afterwards
            // therefore shows OpenLicenseFile cleared it for the rejected file.
            userToTest.LicenseBufferedCorrectly();
            userToTest.LicenseLoginCorrectly();
            result = lf.OpenLicenseFile(userToTest, @"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorHASH_Programator_VZ_LS06_Admin.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser, 0);
            tr.IncreaseTestCount();
            // A rejected file returns the Language message for its case rather than a number. A
            // bad hash must produce exactly tMessage7.
            if (result != Language.tMessage7)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Bad result for bad hash state. Result is: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct result from OpenLicenseFile for ULS file with bad hash", 0);
            tr.IncreaseTestCount();
            // Every rejected scenario expects the same reset texts: tLicenseStateNoneSelect for
            // the state label and tNoneType1 for both the name and company labels.
            if (lf.lSelectedLincense.Text != Language.tLicenseStateNoneSelect)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedLincense has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedLincense has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.lSelectedName.Text != Language.tNoneType1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedName has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedName has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.lSelectedCompany.Text != Language.tNoneType1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedCompany has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedCompany has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.tBPassword.Text != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("tBPassword has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("tBPassword has good text for situation: " + result.ToString(), 0);
            // The same local is reused. Had the previous scenario left the flag true, this reading
            // would still reflect only the call just made, because it is read after
            // OpenLicenseFile.
            bufLicState = userToTest.GetCorrectBufferedLicenseState();
            tr.IncreaseTestCount();
            if (bufLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License is correct buffered, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License isn't correct buffered, what is correct for this state", 0);
            // Login was forced true before the call. A rejected file must leave it false, the same
            // as the good file did.
            loginLicState = userToTest.GetCorrectLoginState();
            tr.IncreaseTestCount();
            if (loginLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License is correct login, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License isn't correct login, what is correct for this state", 0);

            //Diferent SW ULS
            lf.lSelectedLincense.Text = "TEST";
            lf.lSelectedName.Text = "TEST";
            lf.lSelectedCompany.Text = "TEST";
            lf.tBPassword.Text = "TEST";
            // Flags are reset to true before every scenario, so each result comes only from the
            // current OpenLicenseFile call and not from the scenario before it.
            userToTest.LicenseBufferedCorrectly();
            userToTest.LicenseLoginCorrectly();
            result = lf.OpenLicenseFile(userToTest, @"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorBAD_Konfigurator_VZ_LS06_Uzivatel.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser, 0);
            tr.IncreaseTestCount();
            // A license for other software must produce tMessage8. This matches code 2 from
            // LoadLicense in TestULSFiles.
            if (result != Language.tMessage8)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Bad result for other sw state. Result is: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct result from OpenLicenseFile for ULS file for other software", 0);
            tr.IncreaseTestCount();
            // The label checks repeat the bad-hash expectations unchanged. Any rejection, whatever
            // the cause, must reset the three labels to the same texts.
            if (lf.lSelectedLincense.Text != Language.tLicenseStateNoneSelect)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedLincense has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedLincense has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.lSelectedName.Text != Language.tNoneType1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedName has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedName has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.lSelectedCompany.Text != Language.tNoneType1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedCompany has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedCompany has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.tBPassword.Text != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("tBPassword has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("tBPassword has good text for situation: " + result.ToString(), 0);
            // A rejected license must not stay marked as buffered, even though it was forced true
            // just before the call.
            bufLicState = userToTest.GetCorrectBufferedLicenseState();
            tr.IncreaseTestCount();
            if (bufLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License is correct buffered, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License isn't correct buffered, what is good for this state", 0);
            loginLicState = userToTest.GetCorrectLoginState();
            tr.IncreaseTestCount();
            if (loginLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License is correct login, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License isn't correct login, what is good for this state", 0);

            //Big ULS
            lf.lSelectedLincense.Text = "TEST";
            lf.lSelectedName.Text = "TEST";
            lf.lSelectedCompany.Text = "TEST";
            lf.tBPassword.Text = "TEST";
            userToTest.LicenseBufferedCorrectly();
            userToTest.LicenseLoginCorrectly();
            // The oversized file is the one TestULSFiles expects LoadLicense to return 3 for.
            result = lf.OpenLicenseFile(userToTest, @"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorBIG_Programator_VZ_LS06_Uzivatel.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser, 0);
            tr.IncreaseTestCount();
            // An oversized file must produce tMessage9.
            if (result != Language.tMessage9)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Bad result for big size state. Result is: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct result from OpenLicenseFile for ULS file with big size", 0);
            tr.IncreaseTestCount();
            // The same reset-text checks apply, so the labels show the same texts for a bad hash
            // and for an oversized file.
            if (lf.lSelectedLincense.Text != Language.tLicenseStateNoneSelect)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedLincense has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedLincense has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.lSelectedName.Text != Language.tNoneType1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedName has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedName has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.lSelectedCompany.Text != Language.tNoneType1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedCompany has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedCompany has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.tBPassword.Text != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("tBPassword has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("tBPassword has good text for situation: " + result.ToString(), 0);
            // The buffered flag must again end false. It was forced true on the lines before the
            // call.
            bufLicState = userToTest.GetCorrectBufferedLicenseState();
            tr.IncreaseTestCount();
            if (bufLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License is correct buffered, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License isn't correct buffered, what is good for this state", 0);
            loginLicState = userToTest.GetCorrectLoginState();
            tr.IncreaseTestCount();
            if (loginLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License is correct login, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License isn't correct login, what is good for this state", 0);

            //Other extension
            lf.lSelectedLincense.Text = "TEST";
            lf.lSelectedName.Text = "TEST";
            lf.lSelectedCompany.Text = "TEST";
            lf.tBPassword.Text = "TEST";
            userToTest.LicenseBufferedCorrectly();
            userToTest.LicenseLoginCorrectly();
            // The .txt path is the only one here without the license extension.
            result = lf.OpenLicenseFile(userToTest, @"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\ULS.txt", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser, 0);
            tr.IncreaseTestCount();
            // A wrong extension must produce tMessage10. It pairs with code 4 in TestULSFiles.
            if (result != Language.tMessage10)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Bad result for other extension state. Result is: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct result from OpenLicenseFile for ULS file with other extension", 0);
            tr.IncreaseTestCount();
            // The same reset-text checks apply to the wrong-extension case.
            if (lf.lSelectedLincense.Text != Language.tLicenseStateNoneSelect)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedLincense has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedLincense has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.lSelectedName.Text != Language.tNoneType1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedName has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedName has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.lSelectedCompany.Text != Language.tNoneType1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedCompany has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedCompany has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.tBPassword.Text != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("tBPassword has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("tBPassword has good text for situation: " + result.ToString(), 0);
            // The flag must end false for the rejected file even though it was forced true before
            // the call.
            bufLicState = userToTest.GetCorrectBufferedLicenseState();
            tr.IncreaseTestCount();
            if (bufLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License is correct buffered, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License isn't correct buffered, what is good for this state", 0);
            loginLicState = userToTest.GetCorrectLoginState();
            tr.IncreaseTestCount();
            if (loginLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License is correct login, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License isn't correct login, what is good for this state", 0);

            //File doesn't exist
            lf.lSelectedLincense.Text = "TEST";
            lf.lSelectedName.Text = "TEST";
            lf.lSelectedCompany.Text = "TEST";
            lf.tBPassword.Text = "TEST";
            userToTest.LicenseBufferedCorrectly();
            userToTest.LicenseLoginCorrectly();
            // The path names a file that is not meant to exist. If the file is ever created, the
            // result will no longer match tMessage11.
            result = lf.OpenLicenseFile(userToTest, @"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\notexist.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser, 0);
            tr.IncreaseTestCount();
            // A missing file must produce tMessage11. It pairs with code 5 in TestULSFiles.
            if (result != Language.tMessage11)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Bad result for doesn't exist state. Result is: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct result from OpenLicenseFile for ULS file which doesn't exist", 0);
            tr.IncreaseTestCount();
            // The labels are reset even though no file was read, so the reset must happen on this
            // path too.
            if (lf.lSelectedLincense.Text != Language.tLicenseStateNoneSelect)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedLincense has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedLincense has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.lSelectedName.Text != Language.tNoneType1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedName has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedName has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.lSelectedCompany.Text != Language.tNoneType1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedCompany has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedCompany has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.tBPassword.Text != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("tBPassword has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("tBPassword has good text for situation: " + result.ToString(), 0);
            // Forced true beforehand, the flag must read false after the failed open.
            bufLicState = userToTest.GetCorrectBufferedLicenseState();
            tr.IncreaseTestCount();
            if (bufLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License is correct buffered, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License isn't correct buffered, what is good for this state", 0);
            loginLicState = userToTest.GetCorrectLoginState();
            tr.IncreaseTestCount();
            if (loginLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License is correct login, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License isn't correct login, what is good for this state", 0);

            //Expired ULS
            lf.lSelectedLincense.Text = "TEST";
            lf.lSelectedName.Text = "TEST";
            lf.lSelectedCompany.Text = "TEST";
            lf.tBPassword.Text = "TEST";
            userToTest.LicenseBufferedCorrectly();
            userToTest.LicenseLoginCorrectly();
            // The expired file is the one TestULSFiles expects LoadLicense to return 8 for.
            result = lf.OpenLicenseFile(userToTest, @"D:\SVN_VP06\projects\PodpurneNastroje\ProgramatorII\ProgramatorII\ProgramatorII\bin\Debug\NecessaryTestFiles\xxxx_xx_Test_ProgramatorEXPI_Programator_VZ_LS06_Uzivatel.azdlic", "CALDANIA_licence_file_VZ_programmer", false, xmlDocUser, 0);
            tr.IncreaseTestCount();
            // An expired file must produce tMessage13. tMessage12 is not expected by any scenario
            // in this method.
            if (result != Language.tMessage13)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Bad result for expired state. Result is: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("Correct result from OpenLicenseFile for good ULS file which is expired", 0);
            tr.IncreaseTestCount();
            // Expiry is handled like the other rejections, with the same state, name and company
            // texts.
            if (lf.lSelectedLincense.Text != Language.tLicenseStateNoneSelect)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedLincense has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedLincense has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.lSelectedName.Text != Language.tNoneType1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedName has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedName has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.lSelectedCompany.Text != Language.tNoneType1)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("lSelectedCompany has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("lSelectedCompany has good text for situation: " + result.ToString(), 0);
            tr.IncreaseTestCount();
            if (lf.tBPassword.Text != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("tBPassword has bad text for situation: " + result.ToString(), raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("tBPassword has good text for situation: " + result.ToString(), 0);
            // The buffered flag must end false for an expired license, just as for the other
            // rejections.
            bufLicState = userToTest.GetCorrectBufferedLicenseState();
            tr.IncreaseTestCount();
            if (bufLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License is correct buffered, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License isn't correct buffered, what is good for this state", 0);
            // This is the last check. The User is left with both flags false whether or not the
            // scenarios passed, provided OpenLicenseFile cleared them as these checks expect.
            loginLicState = userToTest.GetCorrectLoginState();
            tr.IncreaseTestCount();
            if (loginLicState)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("License is correct login, what means error for this state", raport.ErrorProgress);
            }
            else
                tr.AddTestStatus("License isn't correct login, what is good for this state", 0);
        }
    }
}
