/*
 * Checks that localized user interface texts are available and records each outcome in a
 * TestReport supplied by the caller. LanguageFilesTest probes one resource file path on disk.
 * TextTest reads a long series of static string members of Language and flags any that are null or
 * empty. Both methods follow the same steps: raise the report's test count, then on failure also
 * raise its wrong-test count and add a status carrying raport.ErrorProgress, otherwise add a
 * status carrying 0. The class keeps no state of its own, so all results build up in the shared
 * report, and the caller may run the two methods in either order or only one of them.
 */
using System.IO;

namespace ProgramatorII
{
    /// <summary>
    /// Has no fields, so nothing is carried between calls. Each method writes only to the
    /// TestReport it receives, which lets one instance serve several reports. A report passed to
    /// both methods ends up holding both sets of statuses in the order the calls were made, and its
    /// counters hold the sum of both.
    /// </summary>
    public class LanguageTests
    {
        /// <summary>
        /// Empty parameterless constructor. Creating an instance runs no checks and touches neither
        /// the file system, Language nor any report; all work happens when one of the two methods
        /// is called.
        /// </summary>
        public LanguageTests()
        {
        }
        /// <summary>
        /// Counts as exactly one test, whatever the outcome. The existence check uses czPath, but
        /// the status text always names cz.resx, so the report shows that name even when czPath
        /// points somewhere else. Example: given a path to a file that is present, the test count
        /// rises by one, the wrong count stays as it was, and one status "Exists file: cz.resx"
        /// with value 0 is added.
        /// </summary>
        public void LanguageFilesTest(TestReport tr, string czPath)
        {
            // The count is raised before the probe so that the single test is counted on both
            // outcomes. The wrong count then marks it as failed only on the missing path, so a
            // caller computing passed tests as total minus wrong gets the right figure.
            tr.IncreaseTestCount();
            // File.Exists returns false rather than throwing for a null, empty or malformed path,
            // for a path the process cannot access, and for a path that names a directory. Each of
            // these cases is therefore reported as a missing file. The result reflects only the
            // moment of the call; the file is neither opened nor read, so its contents are not
            // checked here.
            if (!File.Exists(czPath))
            {
                // Failure bookkeeping: the wrong-test counter goes up by one. After this method
                // the report's failure count differs from its starting value by either zero or
                // one, never more.
                tr.IncreaseWrongTestCount();
                // The failure status carries raport.ErrorProgress as its second argument. TextTest
                // passes the same value for every missing text, so failures from both methods are
                // reported through one value, while successes use 0.
                tr.AddTestStatus("Missing file: cz.resx", raport.ErrorProgress);
                // The early return stops the success status from being added as well. Without it a
                // missing file would produce both a Missing entry and an Exists entry for what the
                // counters treat as a single test.
                return;
            }
            // Success path: the status value is 0, the same value used by every passing check in
            // TextTest. The wrong count is untouched.
            tr.AddTestStatus("Exists file: cz.resx", 0);
        }
        /// <summary>
        /// Runs 198 independent checks, one per Language member, in a fixed order and with no early
        /// exit. One call therefore always adds 198 statuses to the report and raises its test
        /// count by exactly 198. Only the wrong count varies: it rises by the number of members
        /// that are null or empty. Example: with three members empty, the call adds 198 to the test
        /// count and 3 to the wrong count, plus 195 Exists statuses with 0 and 3 Missing statuses
        /// with raport.ErrorProgress.
        /// </summary>
        public void TextTest(TestReport tr)
        {
            // Every check opens this way. The test count is raised first and unconditionally,
            // which keeps the total at one per member whatever the outcome. It also means each
            // member's entry in the counters is made before its value is read.
            tr.IncreaseTestCount();
            // A member counts as missing when it is null or equals the empty string. String == is
            // a static operator that compares values, so testing against "" first cannot throw on
            // null: null simply compares unequal, and the second test catches it. A value made
            // only of spaces is non-empty and counts as present. Only presence is judged; the text
            // itself is never inspected.
            if (Language.tMessage1 == "" || Language.tMessage1 == null)
            {
                // Missing branch: one failure is recorded, and a status naming the member is added
                // with raport.ErrorProgress. The method then goes on to the next member instead of
                // stopping, so one gap never hides later ones.
                tr.IncreaseWrongTestCount();
                // The label is a string literal, not derived from the member. The compiler checks
                // the member reference in the condition but not this text, so renaming a member
                // means editing both literals in its block by hand to keep the report readable.
                tr.AddTestStatus("Missing text: tMessage1", raport.ErrorProgress);
            } else
            {
                // Present branch: the status value is 0, and no counter other than the test count
                // changes for this member.
                tr.AddTestStatus("Exists text: tMessage1", 0);
            }

            // The numbered messages follow in ascending order with the same two-branch pattern. To
            // add a message, copy one whole block including its IncreaseTestCount call; otherwise
            // the report's test total and its number of statuses stop matching.
            tr.IncreaseTestCount();
            if (Language.tMessage2 == "" || Language.tMessage2 == null)
            {
                tr.IncreaseWrongTestCount();
                // Only the member and the two literals differ from the previous block. Both
                // literals must name the same member so that Missing and Exists entries for it
                // read alike when reports from different runs are compared.
                tr.AddTestStatus("Missing text: tMessage2", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage2", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage3 == "" || Language.tMessage3 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage3", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage3", 0);
            }

            // Each read goes to Language's static member at the moment the line runs. The result
            // therefore reflects whatever value that member holds when TextTest is called, and a
            // later call can give a different outcome if the values have changed in between.
            tr.IncreaseTestCount();
            if (Language.tMessage4 == "" || Language.tMessage4 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage4", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage4", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage5 == "" || Language.tMessage5 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage5", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage5", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage6 == "" || Language.tMessage6 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage6", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage6", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage7 == "" || Language.tMessage7 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage7", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage7", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage8 == "" || Language.tMessage8 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage8", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage8", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage9 == "" || Language.tMessage9 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage9", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage9", 0);
            }

            tr.IncreaseTestCount();
            // Two-digit message numbers begin here. Labels are plain text, so if report entries
            // are ever sorted as strings, tMessage10 will come before tMessage2. The order in
            // which the method adds them is strictly numeric.
            if (Language.tMessage10 == "" || Language.tMessage10 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage10", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage10", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage11 == "" || Language.tMessage11 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage11", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage11", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage12 == "" || Language.tMessage12 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage12", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage12", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage13 == "" || Language.tMessage13 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage13", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage13", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage14 == "" || Language.tMessage14 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage14", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage14", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage15 == "" || Language.tMessage15 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage15", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage15", 0);
            }

            // Checks do not depend on one another. A missing tMessage15 neither stops nor changes
            // the check of tMessage16, because no branch returns early or touches shared state
            // other than the report.
            tr.IncreaseTestCount();
            if (Language.tMessage16 == "" || Language.tMessage16 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage16", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage16", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage17 == "" || Language.tMessage17 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage17", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage17", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage18 == "" || Language.tMessage18 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage18", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage18", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage19 == "" || Language.tMessage19 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage19", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage19", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage20 == "" || Language.tMessage20 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage20", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage20", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage21 == "" || Language.tMessage21 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage21", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage21", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage22 == "" || Language.tMessage22 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage22", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage22", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage23 == "" || Language.tMessage23 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage23", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage23", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage24 == "" || Language.tMessage24 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage24", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage24", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage25 == "" || Language.tMessage25 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage25", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage25", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage26 == "" || Language.tMessage26 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage26", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage26", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage27 == "" || Language.tMessage27 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage27", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage27", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage28 == "" || Language.tMessage28 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage28", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage28", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage29 == "" || Language.tMessage29 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage29", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage29", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage30 == "" || Language.tMessage30 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage30", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage30", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage31 == "" || Language.tMessage31 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage31", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage31", 0);
            }

            // Because the order is fixed, an entry's position in the report identifies its member
            // as well as its label. Inserting a new block in the middle shifts every later entry
            // by one position.
            tr.IncreaseTestCount();
            if (Language.tMessage32 == "" || Language.tMessage32 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage32", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage32", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage33 == "" || Language.tMessage33 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage33", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage33", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage34 == "" || Language.tMessage34 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage34", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage34", 0);
            }

            // Message 35 is split into members with the suffixes a1 to a4, then b, c and d. Each
            // suffix is a separate member and a separate test, so this family adds seven checks,
            // and the labels carry the suffix exactly as written.
            tr.IncreaseTestCount();
            if (Language.tMessage35a1 == "" || Language.tMessage35a1 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage35a1", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage35a1", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage35a2 == "" || Language.tMessage35a2 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage35a2", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage35a2", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage35a3 == "" || Language.tMessage35a3 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage35a3", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage35a3", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage35a4 == "" || Language.tMessage35a4 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage35a4", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage35a4", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage35b == "" || Language.tMessage35b == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage35b", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage35b", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage35c == "" || Language.tMessage35c == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage35c", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage35c", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage35d == "" || Language.tMessage35d == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage35d", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage35d", 0);
            }

            // Numbering resumes at 36 and runs without gaps to 66, adding 31 checks. Together with
            // the 34 plainly numbered messages before 35 and the seven suffixed ones, the message
            // family accounts for 72 of the method's 198 tests.
            tr.IncreaseTestCount();
            if (Language.tMessage36 == "" || Language.tMessage36 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage36", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage36", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage37 == "" || Language.tMessage37 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage37", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage37", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage38 == "" || Language.tMessage38 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage38", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage38", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage39 == "" || Language.tMessage39 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage39", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage39", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage40 == "" || Language.tMessage40 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage40", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage40", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage41 == "" || Language.tMessage41 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage41", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage41", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage42 == "" || Language.tMessage42 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage42", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage42", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage43 == "" || Language.tMessage43 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage43", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage43", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage44 == "" || Language.tMessage44 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage44", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage44", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage45 == "" || Language.tMessage45 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage45", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage45", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage46 == "" || Language.tMessage46 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage46", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage46", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage47 == "" || Language.tMessage47 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage47", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage47", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage48 == "" || Language.tMessage48 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage48", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage48", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage49 == "" || Language.tMessage49 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage49", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage49", 0);
            }

            // Roughly midway through the numbered messages, the pattern is unchanged. A failure at
            // this point still leaves every later member checked and reported.
            tr.IncreaseTestCount();
            if (Language.tMessage50 == "" || Language.tMessage50 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage50", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage50", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage51 == "" || Language.tMessage51 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage51", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage51", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage52 == "" || Language.tMessage52 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage52", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage52", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage53 == "" || Language.tMessage53 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage53", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage53", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage54 == "" || Language.tMessage54 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage54", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage54", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage55 == "" || Language.tMessage55 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage55", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage55", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage56 == "" || Language.tMessage56 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage56", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage56", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage57 == "" || Language.tMessage57 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage57", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage57", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage58 == "" || Language.tMessage58 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage58", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage58", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage59 == "" || Language.tMessage59 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage59", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage59", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage60 == "" || Language.tMessage60 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage60", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage60", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage61 == "" || Language.tMessage61 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage61", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage61", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage62 == "" || Language.tMessage62 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage62", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage62", 0);
            }
            
            tr.IncreaseTestCount();
            if (Language.tMessage63 == "" || Language.tMessage63 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage63", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage63", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage64 == "" || Language.tMessage64 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage64", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage64", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage65 == "" || Language.tMessage65 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage65", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage65", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMessage66 == "" || Language.tMessage66 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tMessage66", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tMessage66", 0);
            }

            // Titles 1 to 10 form the next group of ten checks. Their labels repeat the member
            // names exactly, so a failing title can be found in the report by searching for its
            // member name.
            tr.IncreaseTestCount();
            if (Language.tTitle1 == "" || Language.tTitle1 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTitle1", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTitle1", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tTitle2 == "" || Language.tTitle2 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTitle2", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTitle2", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tTitle3 == "" || Language.tTitle3 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTitle3", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTitle3", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tTitle4 == "" || Language.tTitle4 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTitle4", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTitle4", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tTitle5 == "" || Language.tTitle5 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTitle5", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTitle5", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tTitle6 == "" || Language.tTitle6 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTitle6", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTitle6", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tTitle7 == "" || Language.tTitle7 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTitle7", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTitle7", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tTitle8 == "" || Language.tTitle8 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTitle8", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTitle8", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tTitle9 == "" || Language.tTitle9 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTitle9", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTitle9", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tTitle10 == "" || Language.tTitle10 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTitle10", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTitle10", 0);
            }

            // From here the labels lower-case the letter after t (tmenu1 rather than tMenu1),
            // while the member read keeps the upper-case form. Anyone matching report text against
            // member names must allow for this difference. The menu group holds 17 checks.
            tr.IncreaseTestCount();
            if (Language.tMenu1 == "" || Language.tMenu1 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu1", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu1", 0);
            }

            // Nested menu members mark each level with an underscore, so tMenu1_1 is a different
            // member from tMenu1 and is checked on its own. Having the parent text present says
            // nothing about its children.
            tr.IncreaseTestCount();
            if (Language.tMenu1_1 == "" || Language.tMenu1_1 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu1_1", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu1_1", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMenu2 == "" || Language.tMenu2 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu2", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu2", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMenu2_1 == "" || Language.tMenu2_1 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu2_1", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu2_1", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMenu2_2 == "" || Language.tMenu2_2 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu2_2", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu2_2", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMenu2_3 == "" || Language.tMenu2_3 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu2_3", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu2_3", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMenu3 == "" || Language.tMenu3 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu3", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu3", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMenu3_1 == "" || Language.tMenu3_1 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu3_1", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu3_1", 0);
            }

            // The third-level members of menu 3 begin here with 3_1_1 and 3_1_2. Members 3_1_3 to
            // 3_1_5 are checked later, after menu 4's members.
            tr.IncreaseTestCount();
            if (Language.tMenu3_1_1 == "" || Language.tMenu3_1_1 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu3_1_1", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu3_1_1", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMenu3_1_2 == "" || Language.tMenu3_1_2 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu3_1_2", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu3_1_2", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMenu4 == "" || Language.tMenu4 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu4", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu4", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMenu4_1 == "" || Language.tMenu4_1 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu4_1", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu4_1", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMenu4_2 == "" || Language.tMenu4_2 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu4_2", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu4_2", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMenu4_3 == "" || Language.tMenu4_3 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu4_3", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu4_3", 0);
            }

            // The remaining third-level members of menu 3 come after menu 4, so report entries are
            // not grouped strictly by menu. The order of statuses follows the order of these
            // blocks, not the menu numbering.
            tr.IncreaseTestCount();
            if (Language.tMenu3_1_3 == "" || Language.tMenu3_1_3 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu3_1_3", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu3_1_3", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMenu3_1_4 == "" || Language.tMenu3_1_4 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu3_1_4", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu3_1_4", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tMenu3_1_5 == "" || Language.tMenu3_1_5 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmenu3_1_5", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmenu3_1_5", 0);
            }

            // A run of single texts follows, from tVersion to tLicenseStateNoneSelect, 14 checks
            // in all. Most are labelled with their exact member name; the two license-state texts
            // are the exceptions.
            tr.IncreaseTestCount();
            if (Language.tVersion == "" || Language.tVersion == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tVersion", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tVersion", 0);
            }

            // tConfRelease and tConfVersion are checked one after the other, but their results are
            // independent; one can be reported present while the other is missing.
            tr.IncreaseTestCount();
            if (Language.tConfRelease == "" || Language.tConfRelease == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tConfRelease", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tConfRelease", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tConfVersion == "" || Language.tConfVersion == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tConfVersion", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tConfVersion", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tAvailableToVersion == "" || Language.tAvailableToVersion == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tAvailableToVersion", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tAvailableToVersion", 0);
            }

            // tOk and tCancel are separate checks, so a report can show one as present and the
            // other as missing.
            tr.IncreaseTestCount();
            if (Language.tOk == "" || Language.tOk == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tOk", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tOk", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tCancel == "" || Language.tCancel == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tCancel", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tCancel", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tLicense == "" || Language.tLicense == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tLicense", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tLicense", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tLicenseFile == "" || Language.tLicenseFile == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tLicenseFile", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tLicenseFile", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tName == "" || Language.tName == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tName", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tName", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tCompany == "" || Language.tCompany == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tCompany", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tCompany", 0);
            }

            // tPassword is a different member from the password dialog texts checked further down,
            // and each of them gets its own test and status.
            tr.IncreaseTestCount();
            if (Language.tPassword == "" || Language.tPassword == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tPassword", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tPassword", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tNoneType1 == "" || Language.tNoneType1 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tNoneType1", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tNoneType1", 0);
            }

            // The two license-state labels lower-case the letter after t, as the menu labels do,
            // while the member names keep it upper-case. Searches in the report must use the
            // lower-case form.
            tr.IncreaseTestCount();
            if (Language.tLicenseStateSelect == "" || Language.tLicenseStateSelect == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tlicenseStateSelect", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tlicenseStateSelect", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tLicenseStateNoneSelect == "" || Language.tLicenseStateNoneSelect == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tlicenseStateNoneSelect", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tlicenseStateNoneSelect", 0);
            }

            // Checkbox action texts are numbered from 0 to 5, giving six checks. Numbering starts
            // at zero, so the first is tCheckboxAction0. The labels are again lower-cased after t.
            tr.IncreaseTestCount();
            if (Language.tCheckboxAction0 == "" || Language.tCheckboxAction0 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tcheckboxAction0", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tcheckboxAction0", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tCheckboxAction1 == "" || Language.tCheckboxAction1 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tcheckboxAction1", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tcheckboxAction1", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tCheckboxAction2 == "" || Language.tCheckboxAction2 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tcheckboxAction2", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tcheckboxAction2", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tCheckboxAction3 == "" || Language.tCheckboxAction3 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tcheckboxAction3", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tcheckboxAction3", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tCheckboxAction4 == "" || Language.tCheckboxAction4 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tcheckboxAction4", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tcheckboxAction4", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tCheckboxAction5 == "" || Language.tCheckboxAction5 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tcheckboxAction5", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tcheckboxAction5", 0);
            }

            // tStart is the one member whose label drops the leading t entirely. Its statuses read
            // "Missing text: start" or "Exists text: start", which matters when matching report
            // lines to members.
            tr.IncreaseTestCount();
            if (Language.tStart == "" || Language.tStart == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: start", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: start", 0);
            }

            // Four tab page texts, numbered 1 to 4, each labelled with its exact member name.
            tr.IncreaseTestCount();
            if (Language.tTabPage1 == "" || Language.tTabPage1 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTabPage1", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTabPage1", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tTabPage2 == "" || Language.tTabPage2 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTabPage2", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTabPage2", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tTabPage3 == "" || Language.tTabPage3 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTabPage3", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTabPage3", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tTabPage4 == "" || Language.tTabPage4 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tTabPage4", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tTabPage4", 0);
            }

            // tOpen, tClose, tConnect and tDisconnect are four independent checks. Having one of a
            // pair present proves nothing about the other.
            tr.IncreaseTestCount();
            if (Language.tOpen == "" || Language.tOpen == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tOpen", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tOpen", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tClose == "" || Language.tClose == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tClose", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tClose", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tConnect == "" || Language.tConnect == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tConnect", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tConnect", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tDisconnect == "" || Language.tDisconnect == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tDisconnect", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tDisconnect", 0);
            }

            // Several members from here on are written with a lower-case letter after t in their
            // own names, so for them the label and the member name match character for character.
            tr.IncreaseTestCount();
            if (Language.tserialPortOpen == "" || Language.tserialPortOpen == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tserialPortOpen", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tserialPortOpen", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tserialPortClose == "" || Language.tserialPortClose == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tserialPortClose", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tserialPortClose", 0);
            }

            // tjtdaConnect and tjtdaDisconnect are checked as a pair of separate tests, with
            // labels that match their member names exactly.
            tr.IncreaseTestCount();
            if (Language.tjtdaConnect == "" || Language.tjtdaConnect == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tjtdaConnect", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tjtdaConnect", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tjtdaDisconnect == "" || Language.tjtdaDisconnect == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tjtdaDisconnect", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tjtdaDisconnect", 0);
            }

            // Channel texts A and B come first, then three kernel texts A to C: five checks, each
            // depending only on that member's value when its line runs.
            tr.IncreaseTestCount();
            if (Language.tchannelA == "" || Language.tchannelA == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tchannelA", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tchannelA", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tchannelB == "" || Language.tchannelB == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tchannelB", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tchannelB", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tmikroKernelA == "" || Language.tmikroKernelA == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmikroKernelA", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmikroKernelA", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tmikroKernelB == "" || Language.tmikroKernelB == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmikroKernelB", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmikroKernelB", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tmikroKernelC == "" || Language.tmikroKernelC == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tmikroKernelC", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tmikroKernelC", 0);
            }

            // The information family runs from 1 to 18, but 5 and 14 are each split into a and b
            // members, so the family holds 20 checks rather than 18.
            tr.IncreaseTestCount();
            if (Language.tinformation1 == "" || Language.tinformation1 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation1", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation1", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation2 == "" || Language.tinformation2 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation2", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation2", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation3 == "" || Language.tinformation3 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation3", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation3", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation4 == "" || Language.tinformation4 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation4", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation4", 0);
            }

            // tinformation5a and tinformation5b take the place of a single number. Both are
            // checked, and this method checks no unsuffixed tinformation5.
            tr.IncreaseTestCount();
            if (Language.tinformation5a == "" || Language.tinformation5a == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation5a", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation5a", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation5b == "" || Language.tinformation5b == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation5b", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation5b", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation6 == "" || Language.tinformation6 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation6", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation6", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation7 == "" || Language.tinformation7 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation7", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation7", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation8 == "" || Language.tinformation8 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation8", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation8", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation9 == "" || Language.tinformation9 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation9", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation9", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation10 == "" || Language.tinformation10 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation10", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation10", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation11 == "" || Language.tinformation11 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation11", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation11", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation12 == "" || Language.tinformation12 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation12", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation12", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation13 == "" || Language.tinformation13 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation13", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation13", 0);
            }

            // The same split applies to 14: the a and b members are two tests and two report
            // entries.
            tr.IncreaseTestCount();
            if (Language.tinformation14a == "" || Language.tinformation14a == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation14a", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation14a", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation14b == "" || Language.tinformation14b == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation14b", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation14b", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation15 == "" || Language.tinformation15 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation15", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation15", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation16 == "" || Language.tinformation16 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation16", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation16", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation17 == "" || Language.tinformation17 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation17", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation17", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tinformation18 == "" || Language.tinformation18 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tinformation18", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tinformation18", 0);
            }

            // Status and action texts follow: tconnected, terror, tnotavailable, trefresh,
            // tsaveDiagnostic and tsave, six checks in this order, each reported under its own
            // name.
            tr.IncreaseTestCount();
            if (Language.tconnected == "" || Language.tconnected == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tconnected", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tconnected", 0);
            }

            tr.IncreaseTestCount();
            if (Language.terror == "" || Language.terror == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: terror", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: terror", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tnotavailable == "" || Language.tnotavailable == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tnotavailable", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tnotavailable", 0);
            }

            tr.IncreaseTestCount();
            if (Language.trefresh == "" || Language.trefresh == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: trefresh", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: trefresh", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tsaveDiagnostic == "" || Language.tsaveDiagnostic == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tsaveDiagnostic", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tsaveDiagnostic", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tsave == "" || Language.tsave == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tsave", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tsave", 0);
            }

            // User level group: tusersLevel followed by five texts with the tu prefix, six checks
            // in total, all labelled with their member names.
            tr.IncreaseTestCount();
            if (Language.tusersLevel == "" || Language.tusersLevel == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tusersLevel", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tusersLevel", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tuAdmin == "" || Language.tuAdmin == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tuAdmin", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tuAdmin", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tuUser == "" || Language.tuUser == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tuUser", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tuUser", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tuProduce == "" || Language.tuProduce == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tuProduce", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tuProduce", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tuMaintenance == "" || Language.tuMaintenance == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tuMaintenance", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tuMaintenance", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tuService == "" || Language.tuService == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tuService", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tuService", 0);
            }

            // Eight general texts follow, from tDevice to tlog, checked one after another with
            // nothing carried from one check to the next.
            tr.IncreaseTestCount();
            if (Language.tDevice == "" || Language.tDevice == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tDevice", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tDevice", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tUnit == "" || Language.tUnit == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tUnit", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tUnit", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tConfiguration == "" || Language.tConfiguration == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tConfiguration", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tConfiguration", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tchannel == "" || Language.tchannel == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tchannel", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tchannel", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tcontinue == "" || Language.tcontinue == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tcontinue", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tcontinue", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tjldr == "" || Language.tjldr == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tjldr", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tjldr", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tstate == "" || Language.tstate == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tstate", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tstate", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tlog == "" || Language.tlog == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tlog", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tlog", 0);
            }

            // Password dialog texts: old password, new password, confirmation and title, four
            // checks.
            tr.IncreaseTestCount();
            if (Language.toldPassword == "" || Language.toldPassword == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: toldPassword", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: toldPassword", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tnewPassword == "" || Language.tnewPassword == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tnewPassword", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tnewPassword", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tconfirmation == "" || Language.tconfirmation == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tconfirmation", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tconfirmation", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tpasswordTitle == "" || Language.tpasswordTitle == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tpasswordTitle", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tpasswordTitle", 0);
            }

            // tabout and thelp have no blank line between their blocks, but they are still two
            // separate checks, each with its own count increase and status.
            tr.IncreaseTestCount();
            if (Language.tabout == "" || Language.tabout == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tabout", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tabout", 0);
            }
            // Like every other check, this one raises the count before testing, so the layout of
            // the blocks has no effect on the totals.
            tr.IncreaseTestCount();
            if (Language.thelp == "" || Language.thelp == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: thelp", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: thelp", 0);
            }

            // Login title and expiration date texts, then tunlimited: three checks.
            tr.IncreaseTestCount();
            if (Language.tloginTitle == "" || Language.tloginTitle == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tloginTitle", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tloginTitle", 0);
            }

            tr.IncreaseTestCount();
            if (Language.texpirationDate == "" || Language.texpirationDate == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: texpirationDate", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: texpirationDate", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tunlimited == "" || Language.tunlimited == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tunlimited", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tunlimited", 0);
            }

            // Write button texts numbered 1 to 5, five checks, with labels that match the member
            // names.
            tr.IncreaseTestCount();
            if (Language.tbtnWrite1 == "" || Language.tbtnWrite1 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tbtnWrite1", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tbtnWrite1", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tbtnWrite2 == "" || Language.tbtnWrite2 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tbtnWrite2", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tbtnWrite2", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tbtnWrite3 == "" || Language.tbtnWrite3 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tbtnWrite3", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tbtnWrite3", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tbtnWrite4 == "" || Language.tbtnWrite4 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tbtnWrite4", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tbtnWrite4", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tbtnWrite5 == "" || Language.tbtnWrite5 == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tbtnWrite5", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tbtnWrite5", 0);
            }
            
            // tswVersion is a single check placed between the button texts and the step texts.
            tr.IncreaseTestCount();
            if (Language.tswVersion == "" || Language.tswVersion == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tswVersion", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tswVersion", 0);
            }

            // The step texts come last: first, second and third, then three info texts for the
            // third step with the suffixes A to C. These six checks close the method.
            tr.IncreaseTestCount();
            if (Language.tfirstStep == "" || Language.tfirstStep == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tfirstStep", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tfirstStep", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tsecondStep == "" || Language.tsecondStep == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tsecondStep", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tsecondStep", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tthirdStep == "" || Language.tthirdStep == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tthirdStep", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tthirdStep", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tthirdStepInfoA == "" || Language.tthirdStepInfoA == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tthirdStepInfoA", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tthirdStepInfoA", 0);
            }

            tr.IncreaseTestCount();
            if (Language.tthirdStepInfoB == "" || Language.tthirdStepInfoB == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tthirdStepInfoB", raport.ErrorProgress);
            } else
            {
                tr.AddTestStatus("Exists text: tthirdStepInfoB", 0);
            }

            // Last check of the method. The method returns nothing, so a caller that wants to know
            // how many texts were missing can compare the report's wrong count before and after
            // the call; the test count will have grown by exactly 198.
            tr.IncreaseTestCount();
            if (Language.tthirdStepInfoC == "" || Language.tthirdStepInfoC == null)
            {
                tr.IncreaseWrongTestCount();
                tr.AddTestStatus("Missing text: tthirdStepInfoC", raport.ErrorProgress);
            }
            else
            {
                // As with every other success, this adds a status with 0 and leaves the wrong
                // count unchanged.
                tr.AddTestStatus("Exists text: tthirdStepInfoC", 0);
            }
        }
    }
}
