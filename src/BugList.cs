/*
 * Records bug reports into an XML file whose root ProgVZBugs holds Count, LastChange and BugList
 * children, and reads summaries back from it. Every public method loads its own fresh XmlDocument
 * through LoadBugFile, so no state is kept between calls and each call sees the file as it is on
 * disk. AddBugToFile builds a text record from the first frame of the caller's StackTrace, raises
 * Count, stamps LastChange, appends an element named after the new count under BugList and saves
 * in place. Failures come back as return values, never as exceptions.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace ProgramatorII
{
    public static class BugList
    {
        /// <summary>
        /// Any exception from Load, such as a missing file, a parse error or denied access, is
        /// turned into false.
        /// </summary>
        public static bool LoadBugFile(XmlDocument xmlFile, string xmlFilePath)
        {
            bool result = false;

            try
            {
                xmlFile.Load(xmlFilePath);
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }
        // error_status: 0 - no error or bug file not loaded, 1 - error in write process
        public static int AddBugToFile(string xmlBugFilePath, StackTrace report_st, bool with_Win_errors, bool with_exception, string exception_to_report)
        {
            string str = "";
            int retVal = 0;
            uint WinApErr = 0;
            // Taken before the file is loaded: loading it makes native calls that overwrite the
            // caller's last error.
            int Win32Err = Marshal.GetLastWin32Error();
            int count = 0;
            StackFrame sf;
            XmlNode bug_list = null;
            XmlNode bug_add = null;

            XmlDocument xmlFile = new XmlDocument();

            if (LoadBugFile(xmlFile, xmlBugFilePath) == true)
            {
                // Frame 0 is where the caller created the StackTrace, so the record points there;
                // without debug symbols GetFileName gives null and GetFileLineNumber gives 0,
                // which end up as an empty file name and "Line: 0".
                sf = report_st.GetFrame(0);
            
                str = "\r\n";
                str += "Date: " + Misc.GetDateString(4);
                str += " Time: " + DateTime.Now.ToString("HH:mm:ss") + "\r\n";
                str += "File: " + Path.GetFileName(sf.GetFileName()) + "\r\n";
                str += "Method: " + sf.GetMethod().Name + "\r\n";
                str += "Line: " + sf.GetFileLineNumber() + "\r\n";

                if (with_Win_errors == true)
                {
                    str += "WinAPI: " + WinApErr.ToString() + "\r\n" + "Win32: " + Win32Err.ToString() + "\r\n";
                }

                if (with_exception == true)
                {
                    str += "Exception: " + exception_to_report + "\r\n";
                }

                try
                {
                    // A missing Count node or non-numeric text throws here and is caught below,
                    // leaving the file on disk untouched because Save runs last; for example Count
                    // "5" becomes 6.
                    count = Convert.ToInt32(xmlFile.SelectSingleNode("/ProgVZBugs/Count").InnerText);
                    count++;
                    // Write current date and time into LastChange
                    xmlFile.SelectSingleNode("/ProgVZBugs/LastChange").InnerText = Misc.GetDateString(4);
                    // Write new count
                    xmlFile.SelectSingleNode("/ProgVZBugs/Count").InnerText = Convert.ToString(count);
                    // Find BugList and create new record in it
                    bug_list = xmlFile.SelectSingleNode("/ProgVZBugs/BugList");
                    // The name is built from the new count, so Count 6 yields element Bug_6;
                    // existing children are not checked, so an edited Count can produce repeated
                    // names.
                    bug_add = xmlFile.CreateNode(XmlNodeType.Element, "Bug_" + Convert.ToString(count), null);
                    bug_add.InnerText = str;
                    bug_list.AppendChild(bug_add);
                    // Save
                    xmlFile.Save(xmlBugFilePath);
                }
                catch
                {
                    retVal = 1;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Copies the file by load and save, so the output is the file as XmlDocument serializes
        /// it; a failing Save is caught and gives false.
        /// </summary>
        public static bool ResaveBugFile(string xmlBugFilePath, string saveToPath)
        {
            bool result = false;
            XmlDocument xmlFile = new XmlDocument();

            try
            {
                if (LoadBugFile(xmlFile, xmlBugFilePath) == true)
                {
                    xmlFile.Save(saveToPath);
                    result = true;
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Returns "" when the file cannot be loaded and "ERROR" when Count or LastChange is
        /// missing; otherwise it returns a three-line summary ending in a line break.
        /// </summary>
        public static string BugFileGetInfo(string xmlBugFilePath)
        {
            string str = "";
            XmlNode node = null;
            XmlDocument xmlFile = new XmlDocument();

            if (LoadBugFile(xmlFile, xmlBugFilePath) == true)
            {
                str = "Loaded bug file: " + xmlBugFilePath + "\r\n";
                try
                {
                    node = xmlFile.SelectSingleNode("/ProgVZBugs/Count");
                    str += "  Bugs count: " + node.InnerText + "\r\n";

                    node = xmlFile.SelectSingleNode("/ProgVZBugs/LastChange");
                    str += "  Last added bug: " + node.InnerText + "\r\n";
                }
                catch
                {
                    str = "ERROR";
                } 
            }
            return str;
        }

        /// <summary>
        /// Returns 0 for an unloadable file and -1 for a missing or non-numeric Count, so a failed
        /// load looks the same as a file with Count 0.
        /// </summary>
        public static int GetBugCount(string xmlBugFilePath)
        {
            int count = 0;
            XmlDocument xmlFile = new XmlDocument();

            if (LoadBugFile(xmlFile, xmlBugFilePath) == true)
            {
                try
                {
                    count = Convert.ToInt32(xmlFile.SelectSingleNode("/ProgVZBugs/Count").InnerText);
                }
                catch
                {
                    count = -1;
                }
            }

            return count;


        }

    }
}
