/*
 * Runs an external console executable as a child process with redirected standard input, output
 * and error, and drives it with text commands that write memory images to a device, read them back
 * and compare them with the source files. InitConsoleDriver starts the process, waits for its
 * first '>' and starts two background threads: one gathers output up to each '>' into answer and
 * raises answerCompleted, the other logs error lines. ReadBytesParserII takes a reply, checks it
 * against the step in jtdaCommunication and the phase in stWrite, then advances both and sends the
 * next command through executeCommand. WatchDogTask and SetCapFlashDefault return the shared state
 * to a resting point.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Xml;

using System.Diagnostics;


namespace ProgramatorII
{
    /// <summary>
    /// Holds all driver state in instance fields shared by the output thread, the error thread and
    /// the caller of ReadBytesParserII; only answer, answerCompleted, finishedCommand,
    /// capFlashRunning and currenInformation are volatile. The write phases run in the order
    /// WriteDefaultA, WriteDefaultB, WriteVoidA, WriteVoidB, WriteCmemDmemSW, Finished, and each
    /// phase ends by sending disconnect, whose 'disc&gt;' reply is handled in the WaitToDisconnect
    /// case.
    /// </summary>
    public class CapFlashDriver
    {
        #region Variables



        /// <summary>
        /// Absolute path of the console executable, built once from Settings.applicationPath when
        /// the driver object is created; InitConsoleDriver starts this file, so a later change to
        /// Settings.applicationPath does not reach it.
        /// </summary>
        private string capFlashPath = Path.Combine(Settings.applicationPath, @"files\CapFlashConsoleWithQuotesII.exe");


        /// <summary>
        /// Current step of the command exchange; ReadBytesParserII switches on it to decide which
        /// reply it expects and what to send next. It starts as SerialClose, which has no parser
        /// case, so every reply returns false until other code moves it on.
        /// </summary>
        public CommunicationState jtdaCommunication = CommunicationState.SerialClose;
        public CommunicationState prevJtdaCommunication;


        /// <summary>
        /// Phase of the multi-step write job. ReadBytesParserII advances it just before each
        /// disconnect command is sent, so by the time the 'disc&gt;' reply arrives it already names
        /// the phase that comes next.
        /// </summary>
        public WriteState stWrite = WriteState.WriteDefaultA;

        /// <summary>
        /// Members from WriteDefaultA to Finished are assigned in that order by ReadBytesParserII;
        /// WatchDog is tested in the WaitToDisconnect case, where it leads to WatchDogTask and a
        /// reset.
        /// </summary>
        public enum WriteState
        {
            None,
            WriteDefaultA,
            WriteDefaultB,


            WriteVoidA,
            WriteVoidB,


            WriteCmemDmemSW,
            Finished,
            WatchDog
        }


        /// <summary>
        /// Device description cut out of the connection reply between 'Connected device:' and
        /// 'jazz&gt;'; it keeps whatever line break comes before the prompt.
        /// </summary>
        public string deviceInformation="";


        public Channels selectedChannel;



        public enum Channels
        {
            None,
            ChannelA,
            ChannelB
        }


        /// <summary>
        /// Per-position results of the last connection reply: the three characters after 'Finished:
        /// ' go to ukA, ukB and ukC in that order. The patterns stored in awaitedResult, such as
        /// 'Finished: S--', use the same positions.
        /// </summary>
        public UkState ukA;
        public UkState ukB;
        public UkState ukC;



        /// <summary>
        /// '-' and any unrecognised character both map to None, 'S' to Success and 'E' to Error.
        /// </summary>
        public enum UkState
        {
            None,
            Success,
            Error
        }


        /// <summary>
        /// Steps of the command exchange; most Wait* members name the reply the parser is waiting
        /// for. A member with no case in ReadBytesParserII makes it return false without changing
        /// anything. WaitToReadDMEMOneA and WaitToReadDmemOneA are distinct members, and of the two
        /// spellings only the WaitToReadDmem group has parser cases.
        /// </summary>
        public enum CommunicationState
        {
            None,
            SerialClose,
            SerialOpenNotConnected,
            ConnectedNoneAction,
            SendSerialOpen,//Not Used       
            WaitToOpen,
            WaitToConnection,
            Disconnect,//Not Used
            WaitToDisconnect,
            Close,//Not Used
            WaitToClose,
            SendSerraw,//Not Used
            WaitToSerraw,
            WaitToSerrawBeforeReadDmem,


            WaitToWriteVoidUkidA,
            WaitToWriteVoidUkidB,

            WaitToWriteCMEMOne,
            WaitToReadCMEMOneA,
            WaitToReadCMEMOneB,
            WaitToWriteCMEMTwo,
            WaitToReadCMEMTwoA,
            WaitToReadCMEMTwoB,


            WaitToWriteDMEMOne,
            WaitToReadDMEMOneA,
            WaitToReadDMEMOneB,
            WaitToWriteDMEMTwo,
            WaitToReadDMEMTwoA,
            WaitToOnlyReadDMEMOneA,
            WaitToOnlyReadDMEMOneB,
            WaitToOnlyReadDMEMTwoA,
            WaitToOnlyReadDMEMTwoB,
            WaitToReadDMEMTwoB,
            WaitToReadVoidUkidA,
            WaitToReadVoidUkidB,



            WaitToReadDmemOneA,

            WaitToReadDmemTwoA,


            WaitToReadDmemOneB,

            WaitToReadDmemTwoB,

            /// <summary>
            /// The WithChA and WithChB groups run the same default-image sequence for phase
            /// WriteDefaultB, addressed to channel A or to channel B; the WaitToSerraw case picks
            /// one group from ukB and ukA.
            /// </summary>
            WaitToWriteDefaultCMEMOneA,
            WaitToWriteDefaultCMEMTwoA,
            WaitToWriteDefaultDMEMOneA,
            WaitToWriteDefaultDMEMTwoA,


            WaitToWriteDefaultCMEMOneBWithChA,
            WaitToWriteDefaultCMEMTwoBWithChA,
            WaitToWriteDefaultDMEMOneBWithChA,
            WaitToWriteDefaultDMEMTwoBWithChA,

            WaitToWriteDefaultCMEMOneBWithChB,
            WaitToWriteDefaultCMEMTwoBWithChB,
            WaitToWriteDefaultDMEMOneBWithChB,
            WaitToWriteDefaultDMEMTwoBWithChB,


            WaitToReadDefaultCmemOneA,
            WaitToReadDefaultCmemTwoA,

            WaitToReadDefaultCmemOneBWithChA,
            WaitToReadDefaultCmemTwoBWithChA,

            WaitToReadDefaultCmemOneBWithChB,
            WaitToReadDefaultCmemTwoBWithChB,

            WaitToReadDefaultDmemOneA,
            WaitToReadDefaultDmemTwoA,


            WaitToReadDefaultDmemOneBWithChA,
            WaitToReadDefaultDmemTwoBWithChA,

            WaitToReadDefaultDmemOneBWithChB,
            WaitToReadDefaultDmemTwoBWithChB,




            SendJazz,//Not Used
            WaitToJazz,
            WaitToWriteSW,
            WaitToWriteDefaultSW//Not Used

        };

        /// <summary>
        /// Single Process object for the console program; InitConsoleDriver configures and starts
        /// it, and its redirected streams are kept in the reader and writer fields below.
        /// </summary>
        private Process redirectProcess = new Process();
        /// <summary>
        /// Folder that receives the four DMem dumps of the read-only chain starting at
        /// WaitToSerrawBeforeReadDmem; it must be set before that state is entered, since each
        /// command is built from it when the previous reply arrives.
        /// </summary>
        public string directoryForReadDmem = "";
        /// <summary>
        /// Raised by the output thread when the standard output stream ends; volatile because it is
        /// written on that thread and read on others.
        /// </summary>
        public volatile Boolean finishedCommand = false;
        /// <summary>
        /// True once a complete reply ending in '&gt;' has been stored in answer; the output thread
        /// sets it through SetAnswerCompleted and others read it through GetAnswerCompleted.
        /// </summary>
        public volatile Boolean answerCompleted = false;
        /// <summary>
        /// True only when the first character the console program writes is '&gt;'; the reader
        /// threads are started only in that case.
        /// </summary>
        public volatile bool capFlashRunning = false;

        /// <summary>
        /// Collects the non-empty lines delivered to the OutputDataReceived handler
        /// GetCapFlashOutput, each followed by CRLF.
        /// </summary>
        private StringBuilder capFlashOutput = new StringBuilder();

        /// <summary>
        /// The five most recent texts passed to AddToCapFlashOutputToBuffer, oldest first once
        /// full; capFlashOutputBufferIndex counts filled slots and stops at 5.
        /// </summary>
        private string[] capFlashOutputBuffer = { "", "", "", "", "" };
        private int capFlashOutputBufferIndex = 0;



        /// <summary>
        /// Watchdog counter; SetCapFlashDefault puts it back to 0.
        /// </summary>
        public int capFlashwatchdog = 0;
        /// <summary>
        /// Static because the Exited handler CapFlashExited is static, so the flag is shared by
        /// every CapFlashDriver instance.
        /// </summary>
        public static bool capFlashHasExited = false;

        /// <summary>
        /// Armed by executeCommand after every command and cleared by SetCapFlashDefault; read
        /// through GetCapFlashWatchDog.
        /// </summary>
        public bool enableCapFlashwatchdog = false;



        /// <summary>
        /// Taken by SetAnswerCompleted around the write; GetAnswerCompleted takes
        /// getAnswerCompletedLock for the read.
        /// </summary>
        private object setAnswerCompletedLock = new object();
        private object getAnswerCompletedLock = new object();


        /// <summary>
        /// Result pattern the next reply must contain, stored after each 'run' command. Its three
        /// positions follow ukA, ukB and ukC: a channel A command expects 'Finished: S--', a
        /// channel B command 'Finished: -S-', and an AB command 'Finished: SS-'. The read-only DMem
        /// chain does not set it and checks whatever value was stored last.
        /// </summary>
        private string awaitedResult = "";


        /// <summary>
        /// Runs readByteError; as a background thread it does not keep the application alive once
        /// the foreground threads end.
        /// </summary>
        private Thread threadReadError;


        /// <summary>
        /// Runs readByteOut, also as a background thread.
        /// </summary>
        private Thread threadReadOut;

        /// <summary>
        /// Standard input of the console program; executeCommand writes each command line here.
        /// </summary>
        private StreamWriter redirectStreamWriter;

        /// <summary>
        /// Standard output; InitConsoleDriver reads the start prompt from it once, then readByteOut
        /// reads it one character at a time.
        /// </summary>
        private StreamReader redirectStreamReader;

        private StreamReader redirectErrorStreamReader;

        /// <summary>
        /// Output characters received since the last '&gt;'; only the output thread appends to it
        /// and clears it.
        /// </summary>
        public StringBuilder readBUffer = new StringBuilder();
        /// <summary>
        /// Characters of the current error line without CR or LF; cleared after each LF.
        /// </summary>
        public StringBuilder errorBUffer = new StringBuilder();
        /// <summary>
        /// Text of the most recent complete reply including its closing '&gt;'; the reference is
        /// replaced as a whole on each reply.
        /// </summary>
        public volatile string answer = "";

        public volatile string currenInformation = "";


        #endregion



        #region Public Functions

        /// <summary>
        /// Must run once before any command is sent: it configures the redirected process, starts
        /// it, consumes the start prompt and starts the reader threads. mf is handed to the error
        /// thread so that thread can write to the log; nothing here retries when the start fails.
        /// </summary>
        public void InitConsoleDriver(MainForm mf)
        {
            redirectProcess.StartInfo.FileName = capFlashPath;
            // UseShellExecute must be false for the stream redirection below to work;
            // CreateNoWindow keeps the console hidden.
            redirectProcess.StartInfo.UseShellExecute = false;
            redirectProcess.StartInfo.CreateNoWindow = true;
            redirectProcess.StartInfo.RedirectStandardOutput = true;
            redirectProcess.StartInfo.RedirectStandardInput = true;
            redirectProcess.StartInfo.RedirectStandardError = true;
            // The Exited event is raised only when EnableRaisingEvents is true, so CapFlashExited
            // depends on this line.
            redirectProcess.EnableRaisingEvents = true;
            redirectProcess.Exited += new EventHandler(CapFlashExited);
            redirectProcess.OutputDataReceived += new DataReceivedEventHandler(GetCapFlashOutput);

            try
            {
                // Start returns false when no new process was started; the message is shown, but
                // execution still goes on to take the streams.
                if (redirectProcess.Start() != true)
                {
                    MessageBox.Show("Capflash uz bezi", "PVz");
                }


                // The stream handles are taken before the prompt check, so executeCommand can use
                // redirectStreamWriter even when the check below fails.
                redirectStreamWriter = redirectProcess.StandardInput;
                redirectStreamReader = redirectProcess.StandardOutput;
                redirectErrorStreamReader = redirectProcess.StandardError;



                // Blocks until the program writes its first character. That character is consumed
                // here, so the output thread begins with the text that follows the start prompt;
                // any character other than '>' leaves capFlashRunning false.
                if (redirectStreamReader.Read() == '>')
                {
                    capFlashRunning = true;
                }
            }
            catch (Exception e)
            {
                // the console program is missing or cannot be started: no commands are sent
                StackTrace st = new StackTrace(new StackFrame(true));
                // Logged with a stack trace of this frame to the bug file; capFlashRunning stays
                // false, which leads to the error box below.
                BugList.AddBugToFile(Settings.dataBugPath, st, true, true, "Capflash start - " + e.ToString());
            }


            if (capFlashRunning)
            {
                // The reader threads start only after the prompt was seen, so they never read from
                // a process that did not answer.
                threadReadOut = new Thread(readByteOut);
                threadReadOut.IsBackground = true;
                threadReadError = new Thread(readByteError);
                threadReadError.IsBackground = true;

                threadReadOut.Start();
                // mf reaches readByteError as the ParameterizedThreadStart argument.
                threadReadError.Start(mf);
            }
            else
            {
                MessageBox.Show(Language.tMessage22, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Only records the end of the process in the static flag; no other driver state is reset
        /// here.
        /// </summary>
        static void CapFlashExited(object sender, System.EventArgs e)
        {
            capFlashHasExited = true;

        }

        public void CloseProcess()
        {
        }

        /// <summary>
        /// Sends one command line to the console program and arms the watchdog, without waiting for
        /// the reply. The output thread collects the reply and ReadBytesParserII handles it later,
        /// so jtdaCommunication must name the awaited reply by the time that happens. Nothing is
        /// sent when InitConsoleDriver failed before the streams were taken.
        /// </summary>
        public void executeCommand(string command, MainForm mF)
        {


            if (redirectStreamWriter != null)
            {

                mF.CursorTimerStart();


                redirectStreamWriter.WriteLine(command);
                // Flush pushes the line to the child process at once; without it the command could
                // stay in the writer's buffer and no reply would come.
                redirectStreamWriter.Flush();



                // Commands are echoed to the log only for the admin user.
                if (mF.user.GetUserUID() == User.USERID.ADMIN)
                {
                    mF.AddTextToLog("--> " + command + "\r\n\n");
                }



                // Each sent command re-arms the watchdog flag; SetCapFlashDefault clears it.
                SetCapFlashWatchDog(true);
            }
        }

        /// <summary>
        /// Output thread loop: appends each character to readBUffer and, when a '&gt;' arrives,
        /// publishes everything up to and including it as one reply. For example 'done\r\nFinished:
        /// S--\r\nserraw&gt;' becomes one answer. A '&gt;' inside a message would also end a reply
        /// at that point.
        /// </summary>
        private void readByteOut()
        {
            while (true)
            {
                // Read returns -1 at the end of the stream; cast to char that becomes
                // char.MaxValue, which the check below looks for. A real U+FFFF character in the
                // output would stop the loop the same way.
                char value = (char)redirectStreamReader.Read();

                if (value == char.MaxValue)
                {
                    finishedCommand = true;
                    break;
                }
                else
                {

                    readBUffer.Append(value);

                    if (value == '>')
                    {
                        // answer is stored before the flag is raised, so code that sees
                        // answerCompleted true finds the whole reply; the buffer is cleared
                        // afterwards for the next one.
                        answer = readBUffer.ToString();
                        SetAnswerCompleted(true);
                        readBUffer.Clear();
                    }
                }

            }
        }

        /// <summary>
        /// Sets the completion flag under setAnswerCompletedLock; the output thread calls it with
        /// true after each reply.
        /// </summary>
        public void SetAnswerCompleted(bool state)
        {
            lock (setAnswerCompletedLock)
            {
                answerCompleted = state;
            }
        }

        /// <summary>
        /// Returns the completion flag as read under getAnswerCompletedLock; reading it does not
        /// reset it.
        /// </summary>
        public Boolean GetAnswerCompleted()
        {
            bool state = false;
            lock (getAnswerCompletedLock)
            {
                state = answerCompleted;
            }
            return state;
        }

        /// <summary>
        /// Error thread loop: collects the characters of one error line, leaving out CR and LF, and
        /// on each LF writes the line to the admin log and to the bug file. With CRLF line endings
        /// each line is logged once, since only the LF triggers. The loop ends when the stream
        /// ends.
        /// </summary>
        private void readByteError(object mainF)
        {
            while (true)
            {
                char value = (char)redirectErrorStreamReader.Read();
                MainForm mf = (MainForm)mainF;



                if (value == char.MaxValue)
                {
                    break;
                }
                else if (value == '\n' || value == '\r')
                {
                }
                else
                {
                    errorBUffer.Append(value);
                }


                // Checked after the append step, so the LF itself never enters errorBUffer; an
                // empty line still produces a log entry with no text.
                if (value == '\n')
                {

                    if (mf.user.GetUserUID() == User.USERID.ADMIN)
                    {
                        mf.AddTextToLog("Capflash error output - " + errorBUffer.ToString() + "\r\n\n");
                    }

                    StackTrace st = new StackTrace(new StackFrame(true));
                    BugList.AddBugToFile(Settings.dataBugPath, st, true, true, "Capflash error output - " + errorBUffer.ToString());


                    errorBUffer.Clear();
                }

            }
        }



        /// <summary>
        /// Handles one console reply for the current step, matching markers with Contains so extra
        /// text around them does no harm. On a match the case updates labels, moves
        /// jtdaCommunication (and sometimes stWrite) on, sends the next command and returns true.
        /// When the reply, a file check or a comparison fails it returns false; apart from
        /// WaitToOpen the state is left as it was, so the next reply is judged against the same
        /// step, and no command is resent. msg is written only when the open fails.
        /// </summary>
        public bool ReadBytesParserII(string readedChars, MainForm mForm, BurnDevice bD, ref string msg)
        {
            bool parsingState = false;

            string command = "";

            switch (jtdaCommunication)
            {
                case CommunicationState.WaitToOpen:

                    // 'disc>' marks the open as done; any other reply falls back to SerialClose
                    // and hands tMessage65 back through msg.
                    if (readedChars.Contains("disc>"))
                    {
                        mForm.SetLabelInformationText(Language.tinformation11);
                        jtdaCommunication = CommunicationState.SerialOpenNotConnected;
                        parsingState = true;
                    }
                    else
                    {
                        msg = Language.tMessage65;
                        mForm.SetLabelInformationText(Language.tinformation1);
                        jtdaCommunication = CommunicationState.SerialClose;
                    }
                    break;

                case CommunicationState.WaitToConnection:

                    // All three markers must be in the same reply; a partial reply returns false
                    // and this case is tried again with the next one.
                    if (readedChars.Contains("Finished:") && readedChars.Contains("jazz>") && readedChars.Contains("done"))
                    {
                        int finishedPos = readedChars.IndexOf("Finished:");
                        int deviceNamePos = readedChars.IndexOf("Connected device:");
                        int jazzPos = readedChars.IndexOf("jazz>");

                        if (finishedPos != -1)
                        {
                            // 'Finished:' is 9 characters, so +10 also skips the following space.
                            // For 'Finished: S-E' the three characters are 'S', '-' and 'E',
                            // giving ukA Success, ukB None and ukC Error. Fewer than three
                            // characters after the space make Substring throw
                            // ArgumentOutOfRangeException.
                            char[] stateChars = readedChars.Substring(finishedPos + 10, 3).ToCharArray();

                            if (stateChars[0] == '-')
                            {
                                ukA = UkState.None;
                                mForm.SetLabelTextukA(Language.tnotavailable);
                            }
                            else if (stateChars[0] == 'S')
                            {
                                ukA = UkState.Success;
                                mForm.SetLabelTextukA(Language.tconnected);
                            }
                            else if (stateChars[0] == 'E')
                            {
                                ukA = UkState.Error;
                                mForm.SetLabelTextukA(Language.terror);
                            }
                            else
                            {
                                ukA = UkState.None;
                                mForm.SetLabelTextukA(Language.tnotavailable);
                            }


                            if (stateChars[1] == '-')
                            {
                                ukB = UkState.None;
                                mForm.SetLabelTextukB(Language.tnotavailable);
                            }
                            else if (stateChars[1] == 'S')
                            {
                                ukB = UkState.Success;
                                mForm.SetLabelTextukB(Language.tconnected);
                            }
                            else if (stateChars[1] == 'E')
                            {
                                ukB = UkState.Error;
                                mForm.SetLabelTextukB(Language.terror);
                            }
                            else
                            {
                                ukB = UkState.None;
                                mForm.SetLabelTextukB(Language.tnotavailable);
                            }




                            if (stateChars[2] == '-')
                            {
                                ukC = UkState.None;
                                mForm.SetLabelTextukC(Language.tnotavailable);
                            }
                            else if (stateChars[2] == 'S')
                            {
                                ukC = UkState.Success;
                                mForm.SetLabelTextukC(Language.tconnected);
                            }
                            else if (stateChars[2] == 'E')
                            {
                                ukC = UkState.Error;
                                mForm.SetLabelTextukC(Language.terror);
                            }
                            else
                            {
                                ukC = UkState.None;
                                mForm.SetLabelTextukC(Language.tnotavailable);
                            }


                            if (deviceNamePos != -1)
                            {
                                // 'Connected device:' is 17 characters, so +18 skips it and one
                                // more; the length runs up to 'jazz>'. For 'Connected device:
                                // U1\r\njazz>' starting at position 0, the start is 18, jazzPos is
                                // 22 and the result is 'U1\r\n'. A 'jazz>' before the device text
                                // would give a negative length and Substring would throw.
                                deviceInformation = readedChars.Substring(deviceNamePos + 18, jazzPos - (deviceNamePos + 18));
                                mForm.SetLabelTextDeviceInformation(deviceInformation);
                                parsingState = true;
                            }




                            // When no position reports Success, the state stays WaitToConnection
                            // and false is returned, even though the device label was already
                            // updated above.
                            if (ukA == UkState.Success || ukB == UkState.Success || ukC == UkState.Success) //alespon jedna uk musi byt v poradku
                            {
                                jtdaCommunication = CommunicationState.ConnectedNoneAction;
                                mForm.SetLabelInformationText(Language.tinformation16);
                            }
                            else
                            {
                                parsingState = false;
                            }





                        }



                        // serraw is sent only when the connection was accepted above. Phase
                        // WriteDefaultA sends nothing from here; the other listed phases send
                        // 'serraw' and wait in WaitToSerraw, and Finished or WatchDog send
                        // nothing.
                        if (stWrite == WriteState.WriteDefaultA || jtdaCommunication != CommunicationState.ConnectedNoneAction)
                        {
                            //do nothing
                        }
                        else if (stWrite == WriteState.WriteDefaultB)
                        {
                            //SEND Serraw, jdi dal do Write Default B
                            jtdaCommunication = CommunicationState.WaitToSerraw;
                            // The WaitToSerraw case then sends the first write of phase
                            // WriteDefaultB.
                            mForm.SetLabelInformationText(Language.tinformation14b);
                            executeCommand("serraw", mForm);
                        }
                        else if (stWrite == WriteState.WriteVoidA)
                        {
                            //SEND Serraw, jdi dal do Write VoidA
                            jtdaCommunication = CommunicationState.WaitToSerraw;
                            mForm.SetLabelInformationText(Language.tinformation5a);
                            executeCommand("serraw", mForm);
                        }

                        else if (stWrite == WriteState.WriteVoidB)
                        {
                            //SEND Serraw, jdi dal do Write VoidB
                            jtdaCommunication = CommunicationState.WaitToSerraw;
                            mForm.SetLabelInformationText(Language.tinformation5b);
                            executeCommand("serraw", mForm);
                        }
                        else if (stWrite == WriteState.WriteCmemDmemSW)
                        {
                            //SEND Serraw, jdi dal do Write Cmem1 Cmem2 Dmem1 Dmem2 SW
                            jtdaCommunication = CommunicationState.WaitToSerraw;
                            mForm.SetLabelInformationText(Language.tinformation6);
                            executeCommand("serraw", mForm);
                        }




                    }
                    else
                    {
                        parsingState = false;
                    }

                    break;

                // 'disc>' confirms the disconnect. stWrite already names the phase after the one
                // just completed, so each branch shows the prompt and button caption for that next
                // phase; Finished and WatchDog instead reset the driver.
                case CommunicationState.WaitToDisconnect:

                    if (readedChars.Contains("disc>"))
                    {


                        jtdaCommunication = CommunicationState.SerialOpenNotConnected;
                        mForm.SetLabelInformationText("");

                        if(stWrite == WriteState.WriteDefaultA)
                        {
                            //do nothing
                        }
                        else if (stWrite == WriteState.WriteDefaultB)
                        {
                            // The four message parts are joined with CRLF; the phase branches
                            // differ only in the first part and in the button caption.
                            mForm.ShowMessage(1, Language.tMessage35a1 + "\r\n" + Language.tMessage35b + "\r\n" + Language.tMessage35c + "\r\n" + Language.tMessage35d,  Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            mForm.btnStartWrite.Text = Language.tbtnWrite2;
                            mForm.SetLabelInformationText(Language.tinformation17);
                        }
                        else if (stWrite == WriteState.WriteVoidA)
                        {
                            mForm.ShowMessage(1, Language.tMessage35a2 + "\r\n" + Language.tMessage35b + "\r\n" + Language.tMessage35c + "\r\n" + Language.tMessage35d, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            mForm.btnStartWrite.Text = Language.tbtnWrite3;
                            mForm.SetLabelInformationText(Language.tinformation17);
                        }
                        else if (stWrite == WriteState.WriteVoidB)
                        {
                            mForm.ShowMessage(1, Language.tMessage35a3 + "\r\n" + Language.tMessage35b + "\r\n" + Language.tMessage35c + "\r\n" + Language.tMessage35d, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            mForm.btnStartWrite.Text = Language.tbtnWrite4;
                            mForm.SetLabelInformationText(Language.tinformation17);
                        }
                        else if (stWrite == WriteState.WriteCmemDmemSW)
                        {
                            mForm.ShowMessage(1, Language.tMessage35a4 + "\r\n" + Language.tMessage35b + "\r\n" + Language.tMessage35c + "\r\n" + Language.tMessage35d, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            mForm.btnStartWrite.Text = Language.tbtnWrite5;
                            mForm.SetLabelInformationText(Language.tinformation17);
                        }
                        else if (stWrite == WriteState.Finished)
                        {
                            // Full success: SetCapFlashDefault clears awaitedResult, answer and
                            // the watchdog, and since jtdaCommunication is SerialOpenNotConnected
                            // here it keeps that state; the job can then begin again from
                            // WriteDefaultA.
                            mForm.SetLabelInformationText("");
                            mForm.SetImagesToActionPicture(1, 3);
                            mForm.ShowMessage(1, Language.tMessage37, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                            SetCapFlashDefault(bD, mForm);                           
                            stWrite = WriteState.WriteDefaultA;
                            jtdaCommunication = CommunicationState.SerialOpenNotConnected;
                            mForm.SetLabelInformationText(Language.tinformation16);                                                     
                            mForm.SetUknownStateToPicureBoxes();             
                            mForm.AllowTabChanges(true);
                        }
                        else if (stWrite == WriteState.WatchDog)
                        {
                            // With jtdaCommunication already SerialOpenNotConnected, WatchDogTask
                            // keeps it and so does SetCapFlashDefault, so the driver ends up open
                            // but not connected, with stWrite back at WriteDefaultA.
                            WatchDogTask();

                            SetCapFlashDefault(bD, mForm);

                            mForm.SetLabelInformationText(Language.tinformation16);
                            mForm.SetNoneStateToPicureBoxes();
                            mForm.AllowTabChanges(true);
                            mForm.ShowMessage(1, Language.tMessage57, Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }



                        // Set for every 'disc>' reply, whatever the phase.
                        parsingState = true;
                    }

                    break;

                case CommunicationState.WaitToSerraw:

                    // After 'serraw>' the first command of the current phase is sent. parsingState
                    // is true as soon as the prompt is seen, even when a phase branch below sends
                    // nothing.
                    if (readedChars.Contains("serraw>"))
                    {
                        parsingState = true;






                        if (stWrite == WriteState.WriteDefaultA)
                        {

                            jtdaCommunication = CommunicationState.WaitToWriteDefaultCMEMOneA;
                            mForm.SetLabelInformationText(Language.tinformation14a);

                            // binDefault.bin is written to all four areas in both default phases
                            // and is also the reference for each read-back comparison.
                            string path_cmem = Settings.applicationPath + @"\files\binDefault.bin";

                            //vcetne uvozovek
                            command = "run write A CMem1 " + "\"" + path_cmem + "\"";
                            executeCommand(command, mForm);
                            awaitedResult = "Finished: S--";
                            parsingState = true;
                        }
                        else if (stWrite == WriteState.WriteDefaultB)
                        {

                            // Channel B is preferred when its position reported Success, otherwise
                            // channel A is used; when neither did, nothing is sent, the state
                            // stays WaitToSerraw and true is still returned.
                            if (ukB == UkState.Success) // vetev nejde s A kanalem jenom B kanalem, pouziti vetve WithChB
                            {
                                jtdaCommunication = CommunicationState.WaitToWriteDefaultCMEMOneBWithChB;
                                mForm.SetLabelInformationText(Language.tinformation14b);

                                string path_cmem = Settings.applicationPath + @"\files\binDefault.bin";

                                //vcetne uvozovek
                                command = "run write B CMem1 " + "\"" + path_cmem + "\"";
                                executeCommand(command, mForm);
                                awaitedResult = "Finished: -S-";
                                parsingState = true;
                            }
                            else if (ukA == UkState.Success) // vetev nejde s B kanalem jenom A kanalem, pouziti vetve WithChA
                            {
                                jtdaCommunication = CommunicationState.WaitToWriteDefaultCMEMOneBWithChA;
                                mForm.SetLabelInformationText(Language.tinformation14b);

                                string path_cmem = Settings.applicationPath + @"\files\binDefault.bin";

                                //vcetne uvozovek
                                command = "run write A CMem1 " + "\"" + path_cmem + "\"";
                                executeCommand(command, mForm);
                                awaitedResult = "Finished: S--";
                                parsingState = true;
                            }

                        }
                        else if (stWrite == WriteState.WriteVoidA)
                        {

                            jtdaCommunication = CommunicationState.WaitToWriteVoidUkidA;
                            mForm.SetLabelInformationText(Language.tinformation5a);



                            // The A file goes to CMem2 with the options -o65528 -s8; the read-back
                            // in the WaitToWriteVoidUkidA case passes the same options before the
                            // dump is compared with this file.
                            command = "run write A CMem2 " + "\"" + bD.GetBurnUkAPath() + "\" -o65528 -s8";

                            executeCommand(command, mForm);
                            awaitedResult = "Finished: S--";
                            parsingState = true;

                        }
                        else if (stWrite == WriteState.WriteVoidB)
                        {
                            jtdaCommunication = CommunicationState.WaitToWriteVoidUkidB;
                            mForm.SetLabelInformationText(Language.tinformation5b);

                            // Phase WriteVoidB also addresses channel A, with the B file and the
                            // same options, and expects 'Finished: S--'.
                            command = "run write A CMem2 " + "\"" + bD.GetBurnUkBPath() + "\" -o65528 -s8";

                            executeCommand(command, mForm);
                            awaitedResult = "Finished: S--";
                            parsingState = true;
                        }
                        else if (stWrite == WriteState.WriteCmemDmemSW)
                        {

                            jtdaCommunication = CommunicationState.WaitToWriteCMEMOne;
                            mForm.SetLabelInformationText(Language.tinformation7);

                            // Writes CMem1 on both channels in one command, so the reply must show
                            // Success in the first two positions.
                            command = "run write AB CMem1 " + "\"" + bD.GetBurnCmemDMFFirstPath() + "\"";
                            executeCommand(command, mForm);
                            awaitedResult = "Finished: SS-";
                            parsingState = true;

                        }


                    }



                    break;

                // Default sequence on channel A: each write is followed by a read into the tmp
                // folder, each read by a comparison with binDefault.bin, and only a matching
                // comparison sends the next write. The areas go in the order CMem1, CMem2, DMem1,
                // DMem2.
                case CommunicationState.WaitToWriteDefaultCMEMOneA:


                    // Both 'done' and the stored pattern must be present; the pattern alone is not
                    // accepted in the default sequences.
                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                      
                        // The dump goes to tmp\cmem1a.bin under Settings.dataPath and is compared
                        // in the next step.
                        command = "run read A CMem1 " + "\"" + Settings.dataPath + @"\tmp\cmem1a.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDefaultCmemOneA;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }
                    break;

                case CommunicationState.WaitToReadDefaultCmemOneA:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                     
                        // Both files must exist before comparing; a missing dump or default image
                        // returns false and keeps waiting in this state.
                        if (File.Exists(Settings.dataPath + @"\tmp\cmem1a.bin") && File.Exists(Settings.applicationPath + @"\files\binDefault.bin"))
                        {
                            if (Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\cmem1a.bin", Settings.applicationPath + @"\files\binDefault.bin"))
                            {
                                command = "run write A CMem2 " + "\"" + Settings.applicationPath + @"\files\binDefault.bin" + "\"";
                                jtdaCommunication = CommunicationState.WaitToWriteDefaultCMEMTwoA;
                                executeCommand(command, mForm);
                                awaitedResult = "Finished: S--";
                                parsingState = true;
                            }
                            else
                            {
                                parsingState = false;
                            }
                        }
                        else
                        {
                            parsingState = false;
                        }
                    }
                    else
                    {   
                        parsingState = false;
                    }


                    break;

                case CommunicationState.WaitToWriteDefaultCMEMTwoA:


                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                 
                        command = "run read A CMem2 " + "\"" + Settings.dataPath + @"\tmp\cmem2a.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDefaultCmemTwoA;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }
                    break;


                case CommunicationState.WaitToReadDefaultCmemTwoA:



                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
               
                        if (File.Exists(Settings.dataPath + @"\tmp\cmem2a.bin") && File.Exists(Settings.applicationPath + @"\files\binDefault.bin"))
                        {
                            if (Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\cmem2a.bin", Settings.applicationPath + @"\files\binDefault.bin"))
                            {
                                command = "run write A DMem1 " + "\"" + Settings.applicationPath + @"\files\binDefault.bin" + "\"";
                                jtdaCommunication = CommunicationState.WaitToWriteDefaultDMEMOneA;
                                executeCommand(command, mForm);
                                awaitedResult = "Finished: S--";
                                parsingState = true;
                            }
                            else
                            {
                                parsingState = false;
                            }
                        }
                        else
                        {
                            parsingState = false;
                        }
                    }
                    else
                    {

                        parsingState = false;
                    }

                    break;


                case CommunicationState.WaitToWriteDefaultDMEMOneA:


                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
               
                        command = "run read A DMem1 " + "\"" + Settings.dataPath + @"\tmp\dmem1a.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDefaultDmemOneA;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }
                    break;


                case CommunicationState.WaitToReadDefaultDmemOneA:



                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {

                        if (File.Exists(Settings.dataPath + @"\tmp\dmem1a.bin") && File.Exists(Settings.applicationPath + @"\files\binDefault.bin"))
                        {
                            if (Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\dmem1a.bin", Settings.applicationPath + @"\files\binDefault.bin"))
                            {
                                command = "run write A DMem2 " + "\"" + Settings.applicationPath + @"\files\binDefault.bin" + "\"";
                                jtdaCommunication = CommunicationState.WaitToWriteDefaultDMEMTwoA;
                                executeCommand(command, mForm);
                                awaitedResult = "Finished: S--";
                                parsingState = true;
                            }
                            else
                            {
                                parsingState = false;
                            }
                        }
                        else
                        {
                            parsingState = false;
                        }
                    }
                    else
                    {

                        parsingState = false;
                    }
                    break;


                case CommunicationState.WaitToWriteDefaultDMEMTwoA:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                      
                        command = "run read A DMem2 " + "\"" + Settings.dataPath + @"\tmp\dmem2a.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDefaultDmemTwoA;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }
                    break;


                case CommunicationState.WaitToReadDefaultDmemTwoA:



                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {

                        if (File.Exists(Settings.dataPath + @"\tmp\dmem2a.bin") && File.Exists(Settings.applicationPath + @"\files\binDefault.bin"))
                        {
                            if (Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\dmem2a.bin", Settings.applicationPath + @"\files\binDefault.bin"))
                            {
                                // All four default areas of channel A matched: stWrite moves to
                                // WriteDefaultB before disconnect is sent, so the 'disc>' handler
                                // prepares that phase.
                                jtdaCommunication = CommunicationState.WaitToDisconnect;
                                stWrite = WriteState.WriteDefaultB;
                                executeCommand("disconnect", mForm);
                                parsingState = true;

                            }
                            else
                            {
                                parsingState = false;
                            }
                        }
                        else
                        {
                            parsingState = false;
                        }
                    }
                    else
                    {

                        parsingState = false;
                    }

                    break;

                // Phase WriteDefaultB over channel A: same write, read and compare order as the A
                // sequence, but the dumps carry the b suffix.
                case CommunicationState.WaitToWriteDefaultCMEMOneBWithChA:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                 
                        command = "run read A CMem1 " + "\"" + Settings.dataPath + @"\tmp\cmem1b.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDefaultCmemOneBWithChA;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }

                    break;


                case CommunicationState.WaitToReadDefaultCmemOneBWithChA:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
             
                        if (File.Exists(Settings.dataPath + @"\tmp\cmem1b.bin") && File.Exists(Settings.applicationPath + @"\files\binDefault.bin"))
                        {
                            if (Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\cmem1b.bin", Settings.applicationPath + @"\files\binDefault.bin"))
                            {
                                command = "run write A CMem2 " + "\"" + Settings.applicationPath + @"\files\binDefault.bin" + "\"";
                                jtdaCommunication = CommunicationState.WaitToWriteDefaultCMEMTwoBWithChA;
                                executeCommand(command, mForm);
                                awaitedResult = "Finished: S--";
                                parsingState = true;
                            }
                            else
                            {
                                parsingState = false;
                            }
                        }
                        else
                        {
                            parsingState = false;
                        }
                    }
                    else
                    {

                        parsingState = false;
                    }



                    break;

                case CommunicationState.WaitToWriteDefaultCMEMTwoBWithChA:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                     
                        command = "run read A CMem2 " + "\"" + Settings.dataPath + @"\tmp\cmem2b.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDefaultCmemTwoBWithChA;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }

                    break;


                case CommunicationState.WaitToReadDefaultCmemTwoBWithChA:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                     
                        if (File.Exists(Settings.dataPath + @"\tmp\cmem2b.bin") && File.Exists(Settings.applicationPath + @"\files\binDefault.bin"))
                        {
                            if (Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\cmem2b.bin", Settings.applicationPath + @"\files\binDefault.bin"))
                            {
                                command = "run write A DMem1 " + "\"" + Settings.applicationPath + @"\files\binDefault.bin" + "\"";
                                jtdaCommunication = CommunicationState.WaitToWriteDefaultDMEMOneBWithChA;
                                executeCommand(command, mForm);
                                awaitedResult = "Finished: S--";
                                parsingState = true;
                            }
                            else
                            {
                                parsingState = false;
                            }
                        }
                        else
                        {
                            parsingState = false;
                        }

                    }
                    else
                    {
                        parsingState = false;
                    }


                    break;


                case CommunicationState.WaitToWriteDefaultDMEMOneBWithChA:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                      
                        command = "run read A DMem1 " + "\"" + Settings.dataPath + @"\tmp\dmem1b.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDefaultDmemOneBWithChA;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }

                    break;


                case CommunicationState.WaitToReadDefaultDmemOneBWithChA:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {

                        if (File.Exists(Settings.dataPath + @"\tmp\dmem1b.bin") && File.Exists(Settings.applicationPath + @"\files\binDefault.bin"))
                        {
                            if (Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\dmem1b.bin", Settings.applicationPath + @"\files\binDefault.bin"))
                            {
                                command = "run write A DMem2 " + "\"" + Settings.applicationPath + @"\files\binDefault.bin" + "\"";
                                jtdaCommunication = CommunicationState.WaitToWriteDefaultDMEMTwoBWithChA;
                                executeCommand(command, mForm);
                                awaitedResult = "Finished: S--";
                                parsingState = true;
                            }
                            else
                            {
                                parsingState = false;
                            }
                        }
                        else
                        {
                            parsingState = false;
                        }

                    }
                    else
                    {
                        parsingState = false;
                    }



                    break;

                case CommunicationState.WaitToWriteDefaultDMEMTwoBWithChA:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                      
                        command = "run read A DMem2 " + "\"" + Settings.dataPath + @"\tmp\dmem2b.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDefaultDmemTwoBWithChA;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }

                    break;


                case CommunicationState.WaitToReadDefaultDmemTwoBWithChA:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                     
                        if (File.Exists(Settings.dataPath + @"\tmp\dmem2b.bin") && File.Exists(Settings.applicationPath + @"\files\binDefault.bin"))
                        {
                            if (Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\dmem2b.bin", Settings.applicationPath + @"\files\binDefault.bin"))
                            {
                                // Ends WriteDefaultB: the next phase is WriteVoidA, and the action
                                // picture is updated before the disconnect is sent.
                                jtdaCommunication = CommunicationState.WaitToDisconnect;
                                stWrite = WriteState.WriteVoidA;

                                mForm.SetImagesToActionPicture(4, 3);

                                executeCommand("disconnect", mForm);
                                parsingState = true;

                            }
                            else
                            {
                                parsingState = false;
                            }
                        }
                        else
                        {
                            parsingState = false;
                        }

                    }
                    else
                    {
                        parsingState = false;
                    }


                    break;

                // Phase WriteDefaultB over channel B: the commands address channel B, so each
                // reply must carry Success in the second position ('Finished: -S-'). The dumps use
                // the same b file names as the WithChA sequence.
                case CommunicationState.WaitToWriteDefaultCMEMOneBWithChB:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                     
                        command = "run read B CMem1 " + "\"" + Settings.dataPath + @"\tmp\cmem1b.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDefaultCmemOneBWithChB;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: -S-";
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }
                    break;


                case CommunicationState.WaitToReadDefaultCmemOneBWithChB:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                                            
                        if (File.Exists(Settings.dataPath + @"\tmp\cmem1b.bin") && File.Exists(Settings.applicationPath + @"\files\binDefault.bin"))
                        {
                            if (Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\cmem1b.bin", Settings.applicationPath + @"\files\binDefault.bin"))
                            {
                                command = "run write B CMem2 " + "\"" + Settings.applicationPath + @"\files\binDefault.bin" + "\"";
                                jtdaCommunication = CommunicationState.WaitToWriteDefaultCMEMTwoBWithChB;
                                executeCommand(command, mForm);
                                awaitedResult = "Finished: -S-";
                                parsingState = true;
                            }
                            else
                            {
                                parsingState = false;
                            }
                        }
                        else
                        {
                            parsingState = false;
                        }
                    }
                    else
                    {

                        parsingState = false;
                    }

                    break;

                case CommunicationState.WaitToWriteDefaultCMEMTwoBWithChB:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                     
                        command = "run read B CMem2 " + "\"" + Settings.dataPath + @"\tmp\cmem2b.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDefaultCmemTwoBWithChB;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: -S-";
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }

                    break;


                case CommunicationState.WaitToReadDefaultCmemTwoBWithChB:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                                             
                        if (File.Exists(Settings.dataPath + @"\tmp\cmem2b.bin") && File.Exists(Settings.applicationPath + @"\files\binDefault.bin"))
                        {
                            if (Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\cmem2b.bin", Settings.applicationPath + @"\files\binDefault.bin"))
                            {
                                command = "run write B DMem1 " + "\"" + Settings.applicationPath + @"\files\binDefault.bin" + "\"";
                                jtdaCommunication = CommunicationState.WaitToWriteDefaultDMEMOneBWithChB;
                                executeCommand(command, mForm);
                                awaitedResult = "Finished: -S-";
                                parsingState = true;
                            }
                            else
                            {
                                parsingState = false;
                            }
                        }
                        else
                        {
                            parsingState = false;
                        }

                    }
                    else
                    {
                        parsingState = false;
                    }


                    break;


                case CommunicationState.WaitToWriteDefaultDMEMOneBWithChB:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                                         
                        command = "run read B DMem1 " + "\"" + Settings.dataPath + @"\tmp\dmem1b.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDefaultDmemOneBWithChB;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: -S-";
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }

                    break;


                case CommunicationState.WaitToReadDefaultDmemOneBWithChB:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                     
                        if (File.Exists(Settings.dataPath + @"\tmp\dmem1b.bin") && File.Exists(Settings.applicationPath + @"\files\binDefault.bin"))
                        {
                            if (Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\dmem1b.bin", Settings.applicationPath + @"\files\binDefault.bin"))
                            {
                                command = "run write B DMem2 " + "\"" + Settings.applicationPath + @"\files\binDefault.bin" + "\"";
                                jtdaCommunication = CommunicationState.WaitToWriteDefaultDMEMTwoBWithChB;
                                executeCommand(command, mForm);
                                awaitedResult = "Finished: -S-";
                                parsingState = true;
                            }
                            else
                            {
                                parsingState = false;
                            }
                        }
                        else
                        {
                            parsingState = false;
                        }

                    }
                    else
                    {
                        parsingState = false;
                    }



                    break;

                case CommunicationState.WaitToWriteDefaultDMEMTwoBWithChB:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                      
                        command = "run read B DMem2 " + "\"" + Settings.dataPath + @"\tmp\dmem2b.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDefaultDmemTwoBWithChB;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: -S-";
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }

                    break;


                case CommunicationState.WaitToReadDefaultDmemTwoBWithChB:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {
                                      
                        if (File.Exists(Settings.dataPath + @"\tmp\dmem2b.bin") && File.Exists(Settings.applicationPath + @"\files\binDefault.bin"))
                        {
                            if (Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\dmem2b.bin", Settings.applicationPath + @"\files\binDefault.bin"))
                            {
                                // Same ending as the WithChA sequence, so both channel choices
                                // lead to WriteVoidA.
                                jtdaCommunication = CommunicationState.WaitToDisconnect;
                                stWrite = WriteState.WriteVoidA;

                                mForm.SetImagesToActionPicture(4, 3);

                                executeCommand("disconnect", mForm);
                                parsingState = true;

                            }
                            else
                            {
                                parsingState = false;
                            }
                        }
                        else
                        {
                            parsingState = false;
                        }

                    }
                    else
                    {
                        parsingState = false;
                    }


                    break;



                // Only the pattern is checked here, not 'done'; on failure the state stays and
                // false is returned.
                case CommunicationState.WaitToWriteVoidUkidA:



                    if (readedChars.Contains(awaitedResult))
                    {
                        jtdaCommunication = CommunicationState.WaitToReadVoidUkidA;
                        // Read back with the same options used for the write, then compared with
                        // the source file in the next step.
                        command = "run read A CMem2 " + "\"" + Settings.dataPath + @"\tmp\voiduka.bin" + "\"" + " -o65528 -s8";
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;
                    }
                    else
                    {
                        //A_UKID_ERROR 
                        parsingState = false;

                    }
                    break;


                // The pattern, both files and their comparison must all pass; there is no else
                // branch, so any failure returns the initial false and keeps the state.
                case CommunicationState.WaitToReadVoidUkidA:


                    // filePath is declared in this case, but switch sections share one scope in
                    // C#, so later cases assign it without declaring it again.
                    string filePath = bD.GetBurnUkAPath();

                    if (readedChars.Contains(awaitedResult) && File.Exists(Settings.dataPath + @"\tmp\voiduka.bin") && File.Exists(filePath) && Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\voiduka.bin", filePath))
                    {
                        jtdaCommunication = CommunicationState.WaitToDisconnect;
                        stWrite = WriteState.WriteVoidB;
                        executeCommand("disconnect", mForm);
                        parsingState = true;
                    }

                    break;





                case CommunicationState.WaitToWriteVoidUkidB:

                    if (readedChars.Contains(awaitedResult))
                    {
                        jtdaCommunication = CommunicationState.WaitToReadVoidUkidB;
                        command = "run read A CMem2 " + "\"" + Settings.dataPath + @"\tmp\voidukb.bin" + "\"" + " -o65528 -s8";
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;
                    }
                    else
                    {
                        //B_UKID_ERROR
                        parsingState = false;

                    }



                    break;


                case CommunicationState.WaitToReadVoidUkidB:


                    filePath = bD.GetBurnUkBPath();
                    if (readedChars.Contains(awaitedResult) && File.Exists(Settings.dataPath + @"\tmp\voidukb.bin") && File.Exists(filePath) && Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\voidukb.bin", filePath))
                    {
                        jtdaCommunication = CommunicationState.WaitToDisconnect;
                        // Both void files verified: the next phase is WriteCmemDmemSW.
                        stWrite = WriteState.WriteCmemDmemSW;
                        mForm.SetImagesToActionPicture(0, 3);
                        executeCommand("disconnect", mForm);
                        parsingState = true;
                    }

                    break;




                // CMem1 was written to A and B together; each channel is then read back on its own
                // and compared with the same source file before CMem2 is written.
                case CommunicationState.WaitToWriteCMEMOne:

                    if (readedChars.Contains(awaitedResult))
                    {

                        jtdaCommunication = CommunicationState.WaitToReadCMEMOneA;

                        command = "run read A CMem1 " + "\"" + Settings.dataPath + @"\tmp\cmem1areaded.bin" + "\"";
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;
                    }
                    break;


                case CommunicationState.WaitToReadCMEMOneA:
                    filePath = bD.GetBurnCmemDMFFirstPath();


                    // 'done', the pattern, both files and an equal comparison are all required;
                    // the short-circuit && keeps the comparison from running when a file is
                    // missing.
                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult) && File.Exists(Settings.dataPath + @"\tmp\cmem1areaded.bin") && File.Exists(filePath) && Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\cmem1areaded.bin", filePath))
                    {

                        jtdaCommunication = CommunicationState.WaitToReadCMEMOneB;
                        command = "run read B CMem1 " + "\"" + Settings.dataPath + @"\tmp\cmem1breaded.bin" + "\"";
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: -S-";
                        parsingState = true;
                    }

                    break;


                case CommunicationState.WaitToReadCMEMOneB:
                    filePath = bD.GetBurnCmemDMFFirstPath();

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult) && File.Exists(Settings.dataPath + @"\tmp\cmem1breaded.bin") && File.Exists(filePath) && Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\cmem1breaded.bin", filePath))
                    {

                        jtdaCommunication = CommunicationState.WaitToWriteCMEMTwo;

                        // CMem2 is written with -s65528, and the read-backs of both channels pass
                        // the same option.
                        command = "run write AB CMem2 " + "\"" + bD.GetBurnCmemDMFSecondPath() + "\"" + " -s65528";
                        awaitedResult = "Finished: SS-";
                        executeCommand(command, mForm);
                        parsingState = true;

                    }
                    break;


                case CommunicationState.WaitToWriteCMEMTwo:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {

                        command = "run read A CMem2 " + "\"" + Settings.dataPath + @"\tmp\cmem2areaded.bin" + "\"" + " -s65528";
                        jtdaCommunication = CommunicationState.WaitToReadCMEMTwoA;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;
                    }
                    break;


                case CommunicationState.WaitToReadCMEMTwoA:


                    filePath = bD.GetBurnCmemDMFSecondPath();

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult) && File.Exists(Settings.dataPath + @"\tmp\cmem2areaded.bin") && File.Exists(filePath) && Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\cmem2areaded.bin", filePath))
                    {
                       
                        command = "run read B CMem2 " + "\"" + Settings.dataPath + @"\tmp\cmem2breaded.bin" + "\"" + " -s65528";
                        jtdaCommunication = CommunicationState.WaitToReadCMEMTwoB;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: -S-";
                        parsingState = true;

                    }
                    break;

                case CommunicationState.WaitToReadCMEMTwoB:

                    filePath = bD.GetBurnCmemDMFSecondPath();


                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult) && File.Exists(Settings.dataPath + @"\tmp\cmem2breaded.bin") && File.Exists(filePath) && Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\cmem2breaded.bin", filePath))
                    {

                        jtdaCommunication = CommunicationState.WaitToWriteDMEMOne;

                        mForm.SetLabelInformationText(Language.tinformation8);
                        mForm.SetImagesToActionPicture(2, 3);
                       
                        // DMem1 on both channels follows the same write, read A, read B order.
                        command = "run write AB DMem1 " + "\"" + bD.GetBurnDmemFirstPath() + "\"";
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: SS-";
                        parsingState = true;

                    }
                    break;


                case CommunicationState.WaitToWriteDMEMOne:
                    // This step accepts any reply containing '>', without checking 'done' or the
                    // 'SS-' pattern stored after the write.
                    if (readedChars.Contains(">"))
                    {
                        command = "run read A DMem1 " + "\"" + Settings.dataPath + @"\tmp\dmem1areaded.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDmemOneA;

                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;
                    }
                    break;


                case CommunicationState.WaitToReadDmemOneA:
                    filePath = bD.GetBurnDmemFirstPath();

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult) && File.Exists(Settings.dataPath + @"\tmp\dmem1areaded.bin") && File.Exists(filePath) && Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\dmem1areaded.bin", filePath))
                    {

                        jtdaCommunication = CommunicationState.WaitToReadDmemOneB;
                        command = "run read B DMem1 " + "\"" + Settings.dataPath + @"\tmp\dmem1breaded.bin" + "\"";
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: -S-";
                        parsingState = true;
                    }
                    break;


                case CommunicationState.WaitToReadDmemOneB:
                    filePath = bD.GetBurnDmemFirstPath();

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult) && File.Exists(Settings.dataPath + @"\tmp\dmem1breaded.bin") && File.Exists(filePath) && Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\dmem1breaded.bin", filePath))
                    {
                 

                        jtdaCommunication = CommunicationState.WaitToWriteDMEMTwo;

                        // DMem2 on both channels; the reply must show 'SS-' before channel A is
                        // read back.
                        command = "run write AB DMem2 " + "\"" + bD.GetBurnDmemSecondPath() + "\"";

                        executeCommand(command, mForm);
                        awaitedResult = "Finished: SS-";
                        parsingState = true;
                    }
                    break;



                case CommunicationState.WaitToWriteDMEMTwo:

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult))
                    {

                        command = "run read A DMem2 " + "\"" + Settings.dataPath + @"\tmp\dmem2areaded.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDmemTwoA;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: S--";
                        parsingState = true;

                    }
                    break;


                case CommunicationState.WaitToReadDmemTwoA:


                    filePath = bD.GetBurnDmemSecondPath();

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult) && File.Exists(Settings.dataPath + @"\tmp\dmem2areaded.bin") && File.Exists(filePath) && Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\dmem2areaded.bin", filePath))
                    {

                        command = "run read B DMem2 " + "\"" + Settings.dataPath + @"\tmp\dmem2breaded.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToReadDmemTwoB;
                        executeCommand(command, mForm);
                        awaitedResult = "Finished: -S-";
                        parsingState = true;
                    }
                    break;

                case CommunicationState.WaitToReadDmemTwoB:
                    filePath = bD.GetBurnDmemSecondPath();

                    if (readedChars.Contains("done") && readedChars.Contains(awaitedResult) && File.Exists(Settings.dataPath + @"\tmp\dmem2breaded.bin") && File.Exists(filePath) && Misc.CompareTwoBinaryFiles(Settings.dataPath + @"\tmp\dmem2breaded.bin", filePath))
                    {
                        // Every memory area on both channels has been verified; 'jazz' is sent
                        // next, and its 'jazz>' prompt starts the software burn.
                        jtdaCommunication = CommunicationState.WaitToJazz;

                        mForm.SetImagesToActionPicture(3, 3);
                        mForm.SetLabelInformationText(Language.tinformation6);


                        executeCommand("jazz", mForm);
                        parsingState = true;
                    }
                    break;

                case CommunicationState.WaitToJazz:


                    if (readedChars.Contains("jazz>"))
                    {



                        // Software file paths for both channels come from the BurnDevice; only
                        // their folders are compared here.
                        string path_software_bin_A = bD.GetBurnSwAPath();
                        string path_software_bin_B = bD.GetBurnSwBPath();


                        string directory_software_bin_A = Path.GetDirectoryName(path_software_bin_A);
                        string directory_software_bin_B = Path.GetDirectoryName(path_software_bin_B);

                        // The burn command names only path A, so both software files must sit in
                        // the same folder; otherwise nothing is sent, false is returned and the
                        // state stays WaitToJazz.
                        if (directory_software_bin_A == directory_software_bin_B)
                        {

                            mForm.SetLabelInformationText(Language.tinformation6); 
                            command = "run burn AB " + "\"" + path_software_bin_A + "\" -verifying -nMems -sMemsAll";
                            executeCommand(command, mForm);
                            jtdaCommunication = CommunicationState.WaitToWriteSW;
                            parsingState = true;
                        }
                    }
                    break;

                case CommunicationState.WaitToWriteSW:

                    // doneCount comes from Misc.CountWordsInString; the burn is accepted only when
                    // it equals 6 and 'Finished' is present, any other value returns false and
                    // waits for a later reply.
                    int doneCount = Misc.CountWordsInString(readedChars, "done");

                    if (readedChars.Contains("done") && readedChars.Contains("Finished") && doneCount == 6)
                    {
                   
                        jtdaCommunication = CommunicationState.WaitToDisconnect;
                        // Finished makes the 'disc>' handler show the completion message and reset
                        // the driver.
                        stWrite = WriteState.Finished;
                        executeCommand("disconnect", mForm);
                        parsingState = true;
                    }
                    break;


                // Read-only chain into directoryForReadDmem: DMem1 A, DMem2 A, DMem1 B, DMem2 B,
                // each sent when the previous reply contains 'done' and awaitedResult. These
                // commands do not update awaitedResult, and no dump is compared with anything.
                case CommunicationState.WaitToSerrawBeforeReadDmem:


                    if (readedChars.Contains("serraw>"))
                    {
                        command = "run read A DMem1 " + "\"" + directoryForReadDmem + @"\dmem1a.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToOnlyReadDMEMOneA;
                        executeCommand(command, mForm);
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }

                    break;

                case CommunicationState.WaitToOnlyReadDMEMOneA:


                    if (readedChars.Contains(awaitedResult) && readedChars.Contains("done"))
                    {
                        command = "run read A DMem2 " + "\"" + directoryForReadDmem + @"\dmem2a.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToOnlyReadDMEMTwoA;
                        executeCommand(command, mForm);
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }

                    break;

                case CommunicationState.WaitToOnlyReadDMEMTwoA:

                    if (readedChars.Contains(awaitedResult) && readedChars.Contains("done"))
                    {
                        command = "run read B DMem1 " + "\"" + directoryForReadDmem + @"\dmem1b.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToOnlyReadDMEMOneB;
                        executeCommand(command, mForm);
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }

                    break;
                case CommunicationState.WaitToOnlyReadDMEMOneB:

                    if (readedChars.Contains(awaitedResult) && readedChars.Contains("done"))
                    {
                        command = "run read B DMem2 " + "\"" + directoryForReadDmem + @"\dmem2b.bin" + "\"";
                        jtdaCommunication = CommunicationState.WaitToOnlyReadDMEMTwoB;
                        executeCommand(command, mForm);
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }

                    break;

                case CommunicationState.WaitToOnlyReadDMEMTwoB:

                    if (readedChars.Contains(awaitedResult) && readedChars.Contains("done"))
                    {                      
                        // After the fourth dump the user is told and the driver returns to
                        // ConnectedNoneAction.
                        mForm.ShowMessage(1, Language.tMessage36,  Language.tTitle2, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        jtdaCommunication = CommunicationState.ConnectedNoneAction;
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }

                    break;

                case CommunicationState.WaitToClose:

                    // Any reply containing '>' counts as closed.
                    if (readedChars.Contains(">"))
                    {
                        mForm.SetLabelInformationText(Language.tinformation12);
                        jtdaCommunication = CommunicationState.SerialClose;
                        parsingState = true;
                    }
                    else
                    {
                        parsingState = false;
                    }



                    break;

            }//end of switch case
            return parsingState;




        }


        /// <summary>
        /// Moves jtdaCommunication to a resting state after a timeout, without sending a command.
        /// Open and connect steps fall back to SerialClose or SerialOpenNotConnected, resting
        /// states map to themselves, and the steps of a connected operation go to
        /// ConnectedNoneAction. For example WaitToOpen gives SerialClose, WaitToClose gives
        /// SerialOpenNotConnected and WaitToDisconnect gives ConnectedNoneAction.
        /// </summary>
        public void WatchDogTask()
        {
            switch (jtdaCommunication)
            {

                case CommunicationState.None:
                    jtdaCommunication = CommunicationState.None;
                    break;

                case CommunicationState.SerialClose:
                    jtdaCommunication = CommunicationState.SerialClose;
                    break;

                case CommunicationState.SerialOpenNotConnected:
                    jtdaCommunication = CommunicationState.SerialOpenNotConnected;
                    break;
                case CommunicationState.ConnectedNoneAction:

                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.SendSerialOpen:

                    jtdaCommunication = CommunicationState.SerialClose;
                    break;
                case CommunicationState.WaitToOpen:
                    jtdaCommunication = CommunicationState.SerialClose;
                    break;
                case CommunicationState.WaitToConnection:
                    jtdaCommunication = CommunicationState.SerialOpenNotConnected;
                    break;
                // Disconnect and Close map to themselves, while SendSerialOpen goes to SerialClose
                // and SendSerraw and SendJazz go to ConnectedNoneAction.
                case CommunicationState.Disconnect:
                    jtdaCommunication = CommunicationState.Disconnect;
                    break;
                case CommunicationState.WaitToDisconnect:

                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.Close:
                    jtdaCommunication = CommunicationState.Close;
                    break;
                case CommunicationState.WaitToClose:

                    jtdaCommunication = CommunicationState.SerialOpenNotConnected;
                    break;


                case CommunicationState.SendSerraw:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToSerraw:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToSerrawBeforeReadDmem:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;


                case CommunicationState.WaitToWriteVoidUkidA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToWriteVoidUkidB:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;



                case CommunicationState.WaitToWriteCMEMOne:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadCMEMOneA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadCMEMOneB:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToWriteCMEMTwo:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadCMEMTwoA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadCMEMTwoB:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;



                case CommunicationState.WaitToWriteDMEMOne:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadDMEMOneA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadDMEMOneB:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToWriteDMEMTwo:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadDMEMTwoA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadDMEMTwoB:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToReadVoidUkidA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToReadVoidUkidB:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToReadDmemOneA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToReadDmemTwoA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToReadDmemOneB:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToReadDmemTwoB:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToWriteDefaultCMEMOneA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToWriteDefaultCMEMTwoA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToWriteDefaultDMEMOneA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToWriteDefaultDMEMTwoA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToWriteDefaultCMEMOneBWithChA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToWriteDefaultCMEMTwoBWithChA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToWriteDefaultDMEMOneBWithChA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToWriteDefaultDMEMTwoBWithChA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToReadDefaultCmemOneA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadDefaultCmemTwoA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadDefaultCmemOneBWithChA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadDefaultCmemTwoBWithChA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadDefaultDmemOneA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadDefaultDmemTwoA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadDefaultDmemOneBWithChA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;
                case CommunicationState.WaitToReadDefaultDmemTwoBWithChA:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;




                case CommunicationState.SendJazz:

                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;

                case CommunicationState.WaitToJazz:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;


                case CommunicationState.WaitToWriteSW:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;


                // Catches every member without its own case, for example the WithChB default
                // states and the WaitToOnlyRead states, and sends them to ConnectedNoneAction.
                default:
                    jtdaCommunication = CommunicationState.ConnectedNoneAction;
                    break;



            }



        }



        /// <summary>
        /// Checks a configuration path against device, unit and release names: the file name must
        /// contain the device name, and the directory part must contain the device name, the unit
        /// name and the adjusted release text. All checks use case-sensitive Contains.
        /// </summary>
        public bool CheckCorrectCfgFile(string cfgPath, string devAndUnitName, string unitConf, string swRel)
        {

            bool isCorrect = false;



            string unitName = "";
            string devName = "";
            int posOfSpace = 0;
            string cfgDirectory = "";


            // Spaces and dots become underscores and the last character is dropped: 'R 1.0.'
            // becomes 'R_1_0_' and then 'R_1_0'. An empty swRel makes Substring throw
            // ArgumentOutOfRangeException.
            swRel = swRel.Replace(" ", "_");
            swRel = swRel.Replace(".", "_");
            swRel = swRel.Substring(0, swRel.Length - 1); //delete last char

            // Text before the first space is the unit name and the rest the device name: 'U1 D7'
            // gives unitName 'U1' and devName 'D7'. Without a space IndexOf returns -1 and
            // Substring throws.
            posOfSpace = devAndUnitName.IndexOf(" ");
            unitName = devAndUnitName.Substring(0, posOfSpace);
            devName = devAndUnitName.Substring(posOfSpace + 1, devAndUnitName.Length - (posOfSpace + 1));



            string cfgFileName = Path.GetFileNameWithoutExtension(cfgPath);
            cfgDirectory = Path.GetDirectoryName(cfgPath); //getdirectory

            // For cfgPath 'cfg\U1\D7\R_1_0\D7.cfg' the file name 'D7' and the directory
            // 'cfg\U1\D7\R_1_0' pass every check, so true is returned.
            if (cfgFileName.Contains(devName) && cfgDirectory.Contains(devName) && cfgDirectory.Contains(unitName) && cfgDirectory.Contains(swRel))
            {
                isCorrect = true;
            }


            return isCorrect;
        }




        /// <summary>
        /// OutputDataReceived handler: appends each non-empty line with CRLF; a null Data, which
        /// marks the end of the stream, is skipped along with empty lines.
        /// </summary>
        private void GetCapFlashOutput(Object sendingProcess, DataReceivedEventArgs outLine)
        {

            if (!String.IsNullOrEmpty(outLine.Data))
            {
                capFlashOutput.Append(outLine.Data + "\r\n");
            }

        }




        /// <summary>
        /// Fills the five slots in order while any are free; once full it shifts every entry one
        /// slot toward the start, dropping the oldest, and stores the new text last. After texts t1
        /// to t6 the slots hold t2 to t6 and the index stays at 5.
        /// </summary>
        public void AddToCapFlashOutputToBuffer(string text)
        {
            if (capFlashOutputBufferIndex < capFlashOutputBuffer.Length)
            {
                capFlashOutputBuffer[capFlashOutputBufferIndex] = text;
                capFlashOutputBufferIndex++;
            }
            else
            {
                for (int i = 1; i < capFlashOutputBuffer.Length; i++)
                {
                    capFlashOutputBuffer[i - 1] = capFlashOutputBuffer[i];

                }

                capFlashOutputBuffer[capFlashOutputBuffer.Length - 1] = text;
            }
        }


        /// <summary>
        /// Returns the newest stored text: 'ERROR' with no entries, the slot before the index with
        /// 1 to 4 entries, and the last slot once full. The index never exceeds 5, so the second
        /// branch only sees 5.
        /// </summary>
        public string GetLastMessage()
        {
            string lastMessage = "ERROR";
            if (capFlashOutputBufferIndex > 0 && capFlashOutputBufferIndex < capFlashOutputBuffer.Length)
            {
                lastMessage = capFlashOutputBuffer[capFlashOutputBufferIndex - 1];
            }
            else if (capFlashOutputBufferIndex >= capFlashOutputBuffer.Length)
            {
                lastMessage = capFlashOutputBuffer[capFlashOutputBuffer.Length - 1];
            }

            return lastMessage;
        }


        /// <summary>
        /// index must lie in 0 to 4 or the array access throws IndexOutOfRangeException; slots not
        /// yet filled still hold their initial empty strings.
        /// </summary>
        public string GetMessage(int index)
        {
            return capFlashOutputBuffer[index];

        }


        /// <summary>
        /// Reports whether the watchdog is armed; executeCommand sets the flag and
        /// SetCapFlashDefault clears it.
        /// </summary>
        public bool GetCapFlashWatchDog()
        {
            return enableCapFlashwatchdog;
        }


        public void SetCapFlashWatchDog(bool state)
        {
            enableCapFlashwatchdog = state;
        }


        /// <summary>
        /// Resets the per-job state: clears awaitedResult and answer, zeroes and disarms the
        /// watchdog, restores the start-button caption and returns stWrite to WriteDefaultA.
        /// jtdaCommunication is reduced to a resting state: steps before a connection fall back to
        /// SerialClose or SerialOpenNotConnected, and any other state becomes ConnectedNoneAction.
        /// </summary>
        public void SetCapFlashDefault(BurnDevice bD, MainForm mf)
        {
            awaitedResult = "";
            answer = "";
            capFlashwatchdog = 0;
            enableCapFlashwatchdog = false;
            mf.btnStartWrite.Text = Language.tbtnWrite1;
          


            // Runs before the state mapping; the tmp read-back files used by the comparisons live
            // under this folder.
            Misc.DeleteAllFolders(Settings.dataPath);


            if (jtdaCommunication == CommunicationState.WaitToConnection)
            {
                jtdaCommunication = CommunicationState.SerialOpenNotConnected;
            }
            else if (jtdaCommunication == CommunicationState.SerialOpenNotConnected)
            {
                jtdaCommunication = CommunicationState.SerialOpenNotConnected;
            }
            else if (jtdaCommunication == CommunicationState.SendSerialOpen)
            {
                jtdaCommunication = CommunicationState.SerialClose;
            }
            else if (jtdaCommunication == CommunicationState.WaitToOpen)
            {
                jtdaCommunication = CommunicationState.SerialClose;
            }
            else if (jtdaCommunication == CommunicationState.SerialClose)
            {
                jtdaCommunication = CommunicationState.SerialClose;
            }
            else
            {
                // Every other state lands here, including None, WaitToDisconnect and WaitToClose.
                jtdaCommunication = CommunicationState.ConnectedNoneAction;
            }




            stWrite = WriteState.WriteDefaultA;



        }

        #endregion

    }
}
