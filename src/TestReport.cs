using System;
using System.Xml;

using System.Windows.Forms;
using System.Text;


//Class Versions
//1.00 - uncknown
//1.01 - 08/07/2021 - Add "Version Test Report Class" in XML file
//1.02 - 12/07/2021 - Modified way of storaging TestInfo information to be able to store information like "\r\n" and tabs. Bug with CDATA tag in XML (all in CDATA is not display - only, when CDATA tag is just after branch tag, for example "<info>")
//1.03 - 12/07/2021 - Modyfied the way of storaging TestInfo information once again. Now "\r\n" is undestand by XML.
//1.04 - 13/07/2021 - Add function DeleteAllPreviosTRFiles() - to enable delete all stored files.
//1.05 - 13/07/2021 - Modifed <Result> tag is responding if there is ERROR during test or not.
//1.06 - 13/07/2021 - Bug fix of size of string with sb.ApeendLine(). Sometimes (after ~150 lines) the text is trimming at the begining of TR file.

namespace ProgramatorII
{
    /// <summary>
    /// Status levels of AddTestStatus.
    /// </summary>
    public enum raport { ErrorProgress = 3 }

    /// <summary>
    /// Collects the results of one test run and writes them as one XML report. Counters, timestamps
    /// and Info persist until ResetTestInformation.
    /// </summary>
    public class TestReport
    {
        //Class variables
        private int testCount; //number of next test
        private int wrongTestCount;
        private string versionTestClass = "1.06";

        private string startDate = "";
        private string startTime = "";
        private string stopDate = "";
        private string stopTime = "";
        private string folderLocation = "";
        private string nameFile = "";
        private string testName = "";
        private StringBuilder testInfo = new StringBuilder();

        public TestReport(string name, string file, string folder, bool deletePreviosTR)
        {
            testName = name;
            nameFile = file;
            // Reports always go into a "TR" subfolder, e.g. folder "C:\Data" and file "a.xml" give
            // "C:\Data\TR\a.xml".
            folderLocation = System.IO.Path.Combine(folder, "TR");

            string filePath = System.IO.Path.Combine(folderLocation, nameFile); //folder where we are saving, name of file

            //Checking if previos XML log file with the same name exist
            if (deletePreviosTR == true && System.IO.File.Exists(filePath) == true)
            {
                System.IO.File.Delete(filePath);
            }
        }
        public void IncreaseTestCount()
        {
            testCount++;
        }

        /// <summary>
        /// number may be negative. A total below zero is clamped to zero with a warning, e.g.
        /// testCount 3 and number -5 gives 0.
        /// </summary>
        public void ChangeTestCount(int number)
        {
            testCount += number;

            if (testCount < 0)
            {
                testCount = 0;
                MessageBox.Show("Attention! Parameter testCount can't be less than zero, so was set to zero. Check your treat with parameter testCount", "Test report information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //Function to reset test information data - to start another test
        public void ResetTestInformation()
        {
            // nameFile and testName are cleared as well, while folderLocation is kept. Both must
            // be set again before the next StopTest, because the report file name comes from
            // nameFile.
            testCount = 0;
            wrongTestCount = 0;
            startDate = "";
            startTime = "";
            stopDate = "";
            stopTime = "";
            nameFile = "";
            testName = "";
            testInfo.Clear();

        }

        public void IncreaseWrongTestCount()
        {
            wrongTestCount++;
        }

        /// <summary>
        /// Same clamping as ChangeTestCount, e.g. wrongTestCount 1 and number -2 gives 0 with a
        /// warning.
        /// </summary>
        public void ChangeWrongTestCount(int number)
        {
            wrongTestCount += number;

            if (wrongTestCount < 0)
            {
                wrongTestCount = 0;
                MessageBox.Show("Attention! Parameter wrongTestCount can't be less than zero, so was set to zero. Check your treat with parameter wrongTestCount", "Test report information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void StartTest()
        {
            // In "dd/MM/yyyy" the "/" is the current culture's date separator, so the text written
            // to the report can differ between workstations.
            startDate = DateTime.Now.Date.ToString("dd/MM/yyyy");
            startTime = DateTime.Now.ToString("HH:mm:ss");
        }

        public void StopTest()
        {
            stopDate = DateTime.Now.Date.ToString("dd/MM/yyyy");
            stopTime = DateTime.Now.ToString("HH:mm:ss");

            // The report is written on every stop. Its success flag is not returned, and a failure
            // is shown only as a message box.
            CreateXMLReportFile(folderLocation, nameFile);
        }

        public bool AddTestStatus(string info, raport statusLevel)
        {
            return AddTestStatus(info, (int)statusLevel);
        }

        public bool AddTestStatus(string info, int statusLevel = 0)
        {
            bool response = true;

            try
            {
                switch (statusLevel)
                    {
                        case 0:
                            {
                                // Each entry starts with a line break, so the Info text begins on
                                // a new line, and the step number is padded to four digits, e.g.
                                // testCount 7 gives "0007 - OK - ..." while 12345 stays "12345".
                                // The number is whatever testCount holds now, so the caller must
                                // increase it before or after adding, and keep to one way.
                                testInfo.Append("\r\n" + testCount.ToString("D4") + " - OK - " + info);
                                break;
                            }
                        case 1:
                            {
                                testInfo.Append("\r\n" + testCount.ToString("D4") + " - INFO - " + info);
                                break;
                            }
                        case 2:
                            {
                                testInfo.Append("\r\n" + testCount.ToString("D4") + " - WARNING - " + info);
                                break;
                            }
                        case 3:
                            {
                                testInfo.Append("\r\n" + testCount.ToString("D4") + " - ERROR - " + info);
                                break;
                            }
                        // Any statusLevel outside 0 to 3, negative ones too, is logged as ERROR.
                        // No level here changes wrongTestCount, so an ERROR line alone does not
                        // make the Result ERROR.
                        default:
                            {
                                testInfo.Append("\r\n" + testCount.ToString("D4") + " - ERROR - " + info);
                                break;
                            }
                    }
                }

            catch (Exception ex)
            {
                MessageBox.Show("Attention! Info wasn't add to testInfo. Problem: " + ex.ToString(), "Test report information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                response = false;
            }

            return response;

        }

            //Function to create XML file - log file (Report file)
        private bool CreateXMLReportFile(string path, string name)
        {
            
            bool response = true;
            string filePath = System.IO.Path.Combine(path, name);

            //Checking if previos XML log file with the same name exist
            if (System.IO.File.Exists(filePath) == true)
            {
                System.IO.File.Delete(filePath);
            }

            XmlTextWriter textWritter = null;

            try
            {
                //Chceck if directory exists
                if (System.IO.Directory.Exists(path) == false)
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                textWritter = new XmlTextWriter(filePath, Encoding.UTF8);
                // Indented output puts each element on its own line. The Info text is written as
                // one string, and its line breaks are kept inside the element.
                textWritter.Formatting = System.Xml.Formatting.Indented; //this will set that each element is place in new line

                //Starting create a file
                textWritter.WriteStartDocument();
                textWritter.WriteStartElement("TestReport");
                    //test name
                    textWritter.WriteStartElement("TestName");
                    textWritter.WriteValue(testName);
                    textWritter.WriteEndElement();

                //Checking if there is some error and was increase wrongTestCount
                if (wrongTestCount > 0)
                {
                    textWritter.WriteStartElement("Result");
                    textWritter.WriteString("ERROR");
                    textWritter.WriteEndElement();
                }
                else
                {
                    textWritter.WriteStartElement("Result");
                    textWritter.WriteString("OK");
                    textWritter.WriteEndElement();
                }

                //test count
                textWritter.WriteStartElement("TestCount");
                textWritter.WriteValue(testCount);
                textWritter.WriteEndElement();

                    //wrong test count
                    textWritter.WriteStartElement("WrongTest");
                    textWritter.WriteValue(wrongTestCount);
                    textWritter.WriteEndElement();

                    //test start data
                    textWritter.WriteStartElement("StartDate");
                    textWritter.WriteString(startDate);
                    textWritter.WriteEndElement();

                    //test start time
                    textWritter.WriteStartElement("StartTime");
                    textWritter.WriteString(startTime);
                    textWritter.WriteEndElement();

                    //test stop data
                    textWritter.WriteStartElement("StopDate");
                    textWritter.WriteString(stopDate);
                    textWritter.WriteEndElement();

                    //test stop time
                    textWritter.WriteStartElement("StopTime");
                    textWritter.WriteString(stopTime);
                    textWritter.WriteEndElement();

                    //Info
                    textWritter.WriteStartElement("Info");
                    textWritter.WriteString(testInfo.ToString());
                    textWritter.WriteEndElement();

                    //Version of Test report class
                    textWritter.WriteStartElement("VersionTestClass");
                    // Lets a reader of the XML tell which layout of this class produced the file.
                    textWritter.WriteString(versionTestClass);
                    textWritter.WriteEndElement();
                        
                //End of load---------------------------------------------------
                textWritter.WriteEndElement();
                textWritter.WriteEndDocument();
                textWritter.Close();
            }
            

            catch (Exception ex)
            {
                MessageBox.Show("Attention! XML test report wasn't created. Problem: " + ex.ToString(), "Test report information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                response = false;
            }

            return response;
        }

        //Function is deleting all files in catalog TR - to prepare catalog fof new data
        public bool DeleteAllPreviosTRFiles()
        {
            // This list of files is taken before the loop, so files created after this line are
            // not deleted. GetFiles is not recursive, so subfolders and their files stay.
            string[] filePaths = System.IO.Directory.Exists(folderLocation) ? System.IO.Directory.GetFiles(folderLocation) : new string[0];
            bool response = false;

            //Check if TR directory is present
            if (System.IO.Directory.Exists(folderLocation) == true)
            {
                //if there are files in catalog - delete it
                if (System.IO.Directory.GetFiles(folderLocation).Length > 0)
                {
                    foreach (string filePath in filePaths)
                    {
                        System.IO.File.Delete(filePath);
                    }

                    //check again number of files and if number is zero output "true" - to manifest result
                    if (System.IO.Directory.GetFiles(folderLocation).Length == 0)
                    {
                        response = true;
                    }
                    
                }

                //if catalog is empty - output is true
                else response = true;
            }

            //if catalog doesn't exist output is true
            else response = true;

            //Output
            return response;
        }


    }
}
