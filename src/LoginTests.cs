/*
 * Checks a login object and its related license inputs and records each outcome in a TestReport.
 * Every check follows the same pattern: it first raises the test count, and only when the check
 * fails does it also raise the wrong-test count and add a status with raport.ErrorProgress.
 * Passing checks add a status without that second argument. The methods share no state and can be
 * called in any order, but they all write into the same report the caller passes in.
 */
using ProgramatorII;
using System;
using System.Xml;


namespace ProgramatorII
{
    /// <summary>
    /// Stateless set of checks: each method reads only its arguments and writes only to the given
    /// report, so one instance can be reused for any number of reports.
    /// </summary>
    public class LoginTests
    {
        public LoginTests()
        {
            
        }

        /// <summary>
        /// Adds 21 tests to the report: five scalar fields, nine application entries, then seven
        /// more scalar fields. It passes only when every string field is exactly "" and both
        /// numeric fields are 0.
        /// </summary>
        public void TestCheckEmptyLicenseBuffer(TestReport tr, Login testLogin)
        {
            tr.IncreaseTestCount();
            // A field that is null is not equal to "", so it is recorded as a failure here rather
            // than as empty.
            if (testLogin.licPathBuff != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("licencePathBuff isn't empty", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("licencePathBuff is empty");
            }
            tr.IncreaseTestCount();
            if (testLogin.licNameBuff != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("licenceNameBuff isn't empty", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("licenceNameBuff is empty");
            }
            tr.IncreaseTestCount();
            if (testLogin.licSurnameBuff != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("licenceSurnameBuff isn't empty", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("licenceSurnameBuff is empty");
            }
            tr.IncreaseTestCount();
            if (testLogin.licCompanyBuff != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("licenceCompanyBuff isn't empty", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("licenceCompanyBuff is empty");
            }
            tr.IncreaseTestCount();
            // This field and the authorization field further down are compared against 0 rather
            // than "", yet the same "isn't empty" wording is used.
            if (testLogin.licCountApplicationBuff != 0)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("licenceCountApplicationBuff isn't empty", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("licenceCountApplicationBuff is empty");
            }
            // Exactly indices 0 to 8 are checked, so the array must have at least nine entries.
            // Each index is counted as a separate test, which is why nine tests come from this one
            // loop.
            for (int i = 0; i < 9; i++)
            {
                tr.IncreaseTestCount();
                if (testLogin.licApplicationBuff[i] != "")
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("licenceApplicationBuff[" + i + "] isn't empty", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("licenceApplicationBuff[" + i +"] is empty");
                }
            }
            tr.IncreaseTestCount();
            // The status text for this check uses a different field name than the member it reads,
            // so search the report for that text when tracing this field.
            if (testLogin.licAuthorizationBuff != 0)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("licenceProtectionBuff isn't empty", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("licenceProtectionBuff is empty");
            }
            tr.IncreaseTestCount();
            if (testLogin.licPasswordBuff != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("licencePasswordBuff isn't empty", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("licencePasswordBuff is empty");
            }
            tr.IncreaseTestCount();
            if (testLogin.licHashBuff != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("licenceHashBuff isn't empty", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("licenceHashBuff is empty");
            }
            tr.IncreaseTestCount();
            if (testLogin.licDateBuff != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("licenceDateBuff isn't empty", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("licenceDateBuff is empty");
            }
            tr.IncreaseTestCount();
            if (testLogin.licEndingDateBuff != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("licenceEndingDateBuff isn't empty", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("licenceEndingDateBuff is empty");
            }
            tr.IncreaseTestCount();
            if (testLogin.userIdForSignatureBuff != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("userIdForSignatureBuff isn't empty", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("userIdForSignatureBuff is empty");
            }
            tr.IncreaseTestCount();
            if (testLogin.licIdentificationBuff != "")
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("licenceIdentificationBuff isn't empty", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("licenceIdentificationBuff is empty");
            }
        }
        /// <summary>
        /// Adds nine tests covering the two 8-byte key parts, the 16-byte combined key and the
        /// 16-byte IV. Only keyPartI's content is checked, and keyPartII, keyAll and IVAll are
        /// checked only for null and length. 16 bytes is the AES block size, which is the IV length
        /// AES needs.
        /// </summary>
        public void TestCheckAESParameters(TestReport tr, Byte[] keyPartI, Byte[] keyPartII, Byte[] keyAll, Byte[] IVAll)
        {
            
            tr.IncreaseTestCount();
            if (keyPartI == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("keyPartI is null", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("keyPartI isn't null");
            }
            tr.IncreaseTestCount();
            // The null and length tests come first so that, through short-circuit evaluation,
            // indexing never happens on a null or short array. A null keyPartI therefore fails
            // here as well as in the null test above it, and it is counted wrong twice.
            if ((keyPartI == null) ||
                (keyPartI.Length < 8) ||
                (keyPartI[0] != 0x01) ||
                (keyPartI[1] != 0x00) ||
                (keyPartI[2] != 0x00) ||
                (keyPartI[3] != 0x02) ||
                (keyPartI[4] != 0x03) ||
                (keyPartI[5] != 0x00) ||
                (keyPartI[6] != 0x00) ||
                (keyPartI[7] != 0x04)){
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("keyPartI is other than is correct", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("keyPartI is correct");
            }
            tr.IncreaseTestCount();
            // An array longer than 8 can still pass the content check above, because that check
            // reads only the first eight bytes. This test is what catches the extra length.
            if (keyPartI == null || keyPartI.Length != 8)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("keyPartI has other size than 8", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("keyPartI has size 8");
            }
            tr.IncreaseTestCount();
            if (keyPartII == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("keyPartII is null", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("keyPartII isn't null");
            }
            tr.IncreaseTestCount();
            if (keyPartII == null || keyPartII.Length != 8)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("keyPartII has other size than 8", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("keyPartII has size 8");
            }
            tr.IncreaseTestCount();
            if (keyAll == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("keyAll is null", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("keyAll isn't null");
            }
            tr.IncreaseTestCount();
            // A null array fails both its null test and this size test, so one missing value adds
            // two to the wrong-test count.
            if (keyAll == null || keyAll.Length != 16)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("keyAll has other size than 16", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("keyAll has size 16");
            }
            tr.IncreaseTestCount();
            if (IVAll == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("IVAll is null", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("IVAll isn't null");
            }
            tr.IncreaseTestCount();
            // For example, a 32-byte IV passes the null test and fails only this one, so it adds
            // one wrong test out of two.
            if (IVAll == null || IVAll.Length != 16)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("IVAll has other size than 16", raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("IVAll has size 16");
            }
        }
        /// <summary>
        /// Reads the saved path from the settings document and compares it with expectedPath. It
        /// adds one test, whether the comparison runs or the lookup throws.
        /// </summary>
        public void TestCheckSavingLastLicensePath(TestReport tr, string expectedPath, XmlDocument settingsForCompare)
        {
            try
            {
                // Throws if either element on this path is missing, because SelectSingleNode then
                // returns null and InnerText is read on null. The catch below handles that case.
                string lastLicensePathInSettingFile = settingsForCompare.SelectSingleNode("/progvzUsersFile/lastLicenseFile").InnerText;
                tr.IncreaseTestCount();
                // string.Compare with two arguments is case-sensitive and culture-sensitive. So
                // paths that differ only in letter case count as different, and a null
                // expectedPath never matches a non-null node text.
                if (string.Compare(lastLicensePathInSettingFile, expectedPath) != 0)
                {
                    tr.IncreaseWrongTestCount();
                    tr.AddTestStatus("Wasn't save last license path", raport.ErrorProgress);
                }
                else
                {
                    tr.AddTestStatus("Was save last license path");
                }
            }
            catch
            {
                // Any exception counts as one test that failed. The test count is raised here
                // because the throw can happen before the increment in the try block runs.
                tr.IncreaseTestCount();
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Error in loading last license Path", raport.ErrorProgress);
            }
        }
        /// <summary>
        /// Passes only when status equals the numeric value of StatusLicences.ok. Any other code
        /// fails, and its raw number is put into the message.
        /// </summary>
        public void TestLoadingLicenseFile(TestReport tr, Int32 status)
        {
            tr.IncreaseTestCount();
            if (status != (int)StatusLicences.ok)
            {
                tr.IncreaseWrongTestCount();
                // The status is written as its integer value, so the number in the report has to
                // be mapped back to a StatusLicences member by hand.
                tr.AddTestStatus("Error during loading license file Error number: " + status, raport.ErrorProgress);
            }
            else
            {
                tr.AddTestStatus("Loading license file was correct");
            }

        }
    }
}
