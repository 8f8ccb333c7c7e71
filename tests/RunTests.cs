/*
 * Drives the main form's write workflow through Driver's reflection calls. Choosing a
 * configuration fills the burn paths, each press of Start runs one stage and its message box is
 * captured, and the diagnostic save reads data memory into a chosen folder. Connected logs in and
 * replaces the action image list with five solid colours, so PictureStates can map each picture
 * box back to an image index. It then opens the port and connects, waiting on the console's
 * communication state after each click. PressStart relies on Driver's timer recording and closing
 * every message box, so the newest entry in Driver.Messages is the stage's result. Every test ends
 * with Driver.Stop so that the console process ends before the next test starts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ProgramatorII;
using Xunit;
using State = ProgramatorII.CapFlashDriver.CommunicationState;

namespace ProgramatorII.Tests
{
    /// <summary>
    /// Choosing what to write, the staged programming run and the diagnostic save, against the
    /// console stand-in that the program starts itself.
    /// </summary>
    public class RunTests
    {
        private static readonly string Files = Path.Combine(Driver.ProgramDir, "files");
        private static readonly string Sw = Path.Combine(Files, "LS06", "VZ", "SW_1_0");
        /// <summary>
        /// The order matters: colour i becomes image i of iLAction, so a picture's colour gives
        /// back the image index the form assigned to it.
        /// </summary>
        private static readonly Color[] Pictures = { Color.Red, Color.Green, Color.Blue, Color.Yellow, Color.Magenta };
        /// <summary>
        /// Indices into Pictures, so Unknown is blue and Done is yellow; indices 0 and 4 get no
        /// name here.
        /// </summary>
        private const int None = 1, Unknown = 2, Done = 3;

        /// <summary>Logs in, opens COM3 and connects; the action pictures get one colour per state.</summary>
        private static MainForm Connected(string units = null)
        {
            MainForm mf = Driver.StartLoggedIn(User.USERID.USER, units);
            ImageList actions = Driver.Get<ImageList>(mf, "iLAction");
            // Clearing first makes the added bitmaps take exactly indices 0 to 4, so an image
            // index set by the form equals an index into Pictures.
            actions.Images.Clear();
            foreach (Color color in Pictures)
            {
                Bitmap picture = new Bitmap(20, 20);
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(color);
                }
                actions.Images.Add(picture);
            }
            // Driver.Click asserts that the button is enabled before it calls the handler by name,
            // so a disabled button fails here instead of doing nothing.
            Driver.Click(mf, "btnSerialOpen", "OpenSerialPort");
            // WaitFor also requires that no console answer is pending, so the next click does not
            // land in the middle of a reply.
            Driver.WaitFor(mf, State.SerialOpenNotConnected);
            Driver.Click(mf, "btnSerialConnect", "ConnectJTDA");
            Driver.WaitFor(mf, State.ConnectedNoneAction);
            return mf;
        }

        /// <summary>The states of the action pictures pBa0 to pBa4.</summary>
        private static int[] PictureStates(MainForm mf)
        {
            return Enumerable.Range(0, 5).Select(i =>
            {
                // Each bitmap is one solid colour, so the centre pixel of the 20x20 image is
                // enough to identify it.
                Color pixel = ((Bitmap)Driver.Get<PictureBox>(mf, "pBa" + i).Image).GetPixel(10, 10);
                // ToArgb is compared because Color equality also compares the colour's name, which
                // a pixel read from a bitmap lacks; the result is -1 if the box shows an image
                // that is not from Pictures.
                return Array.FindIndex(Pictures, c => c.ToArgb() == pixel.ToArgb());
            }).ToArray();
        }

        /// <summary>Presses Start and pumps until the stage's message box has come.</summary>
        private static string PressStart(MainForm mf)
        {
            // The count is taken before the click, so the wait ends only on a message raised by
            // this press and not on an earlier one.
            int count = Driver.Messages.Count;
            Driver.Click(mf, "btnStartWrite", "btnStartWrite_Click");
            Assert.True(Driver.PumpUntil(() => Driver.Messages.Count > count, 60000), "no message after Start");
            // Waits until the console has finished its pending answer, so the next stage starts
            // from a settled console.
            Assert.True(Driver.PumpUntil(() => !Driver.Console(mf).GetAnswerCompleted()));
            return Driver.Messages.Last();
        }

        private static string Prompt(string first)
        {
            // The stage-specific first line followed by three fixed lines, joined with CRLF; a
            // change of separator in the form breaks this comparison.
            return first + "\r\n" + Language.tMessage35b + "\r\n" + Language.tMessage35c + "\r\n" + Language.tMessage35d;
        }

        private static void AssertSame(string expected, string actual)
        {
            // Checks existence first, so a missing file fails with its path instead of an
            // exception from ReadAllBytes.
            Assert.True(File.Exists(actual), actual);
            Assert.Equal(File.ReadAllBytes(expected), File.ReadAllBytes(actual));
        }

        [Fact]
        public void ChoosingConfigurationLoadsItsFiles()
        {
            MainForm mf = Driver.StartLoggedIn();
            Assert.Equal(new object[] { "VZ LS06" }, Driver.Get<ListBox>(mf, "ltBUnits").Items.Cast<object>());
            Assert.Equal(new object[] { "SW 1.0" }, Driver.Get<ListBox>(mf, "ltBSwVersion").Items.Cast<object>());
            Assert.Equal(new object[] { "LS06 VZ standard" }, Driver.Get<ListBox>(mf, "ltBConfiguration").Items.Cast<object>());
            mf.bDevice.SetBurnCfgPath("");

            // The handler is called directly, with the form as sender, without any UI selection
            // event.
            Driver.Call(mf, "lBConfiguration_SelectedIndexChanged", mf, EventArgs.Empty);

            // Paths from the configuration resolve against ProgramDir, while the first cmem image
            // is placed in the data folder.
            Assert.Equal(Path.Combine(Driver.ProgramDir, "files/LS06/VZ/SW_1_0/cfg_LS06.xml"), mf.bDevice.GetBurnCfgPath());
            Assert.Equal(Path.Combine(Settings.dataPath, "cmem/cmem1.bin"), mf.bDevice.GetBurnCmemDMFFirstPath());
            Assert.Equal(Path.Combine(Driver.ProgramDir, "files/LS06/VZ/SW_1_0/firmware/swB.bin"), mf.bDevice.GetBurnSwBPath());
            Assert.True(mf.bDevice.GetBurnDmf());
            Assert.Empty(Driver.Messages);
            Driver.Stop(mf);
        }

        [Fact]
        public void ConfigurationNamingMissingFileShowsMessage()
        {
            MainForm mf = Driver.StartLoggedIn();
            // Only the in-memory XmlDocument is changed; the handler reads mf.xmlConfFile, so no
            // file needs rewriting.
            mf.xmlConfFile.SelectSingleNode("//configuration/swAPath").InnerText = "files/missing.bin";

            Driver.Call(mf, "lBConfiguration_SelectedIndexChanged", mf, EventArgs.Empty);

            Assert.Equal(new[] { Language.tMessage55 }, Driver.Messages);
            Driver.Stop(mf);
        }

        [Fact]
        public void CompleteRunWritesAndVerifiesEveryStage()
        {
            MainForm mf = Connected();
            string data = Settings.dataPath;
            string tmp = Path.Combine(data, "tmp");
            string cmem = Path.Combine(data, "cmem");

            Assert.Equal(Prompt(Language.tMessage35a1), PressStart(mf));
            Assert.Equal(Language.tbtnWrite2, mf.btnStartWrite.Text);
            Assert.Equal(new[] { Unknown, Unknown, Unknown, Unknown, Unknown }, PictureStates(mf));
            // The four memories read before writing must each equal binDefault.bin byte for byte.
            foreach (string read in new[] { "cmem1a.bin", "cmem2a.bin", "dmem1a.bin", "dmem2a.bin" })
            {
                AssertSame(Path.Combine(Files, "binDefault.bin"), Path.Combine(tmp, read));
            }
            XmlDocument signed = new XmlDocument();
            signed.Load(Path.Combine(cmem, "cfg_LS06_signed.xml"));
            // The signed configuration carries the user name that Driver.LogIn passed.
            Assert.Equal("JNOVAK", signed.SelectSingleNode("/configuration/userName").InnerText);
            // cmem.bin is the signed configuration's bytes unchanged.
            AssertSame(Path.Combine(cmem, "cfg_LS06_signed.xml"), Path.Combine(cmem, "cmem.bin"));
            byte[] cmemBytes = File.ReadAllBytes(Path.Combine(cmem, "cmem.bin"));
            byte[] image = File.ReadAllBytes(Path.Combine(cmem, "cmem2.bin"));
            Assert.Equal(65528, image.Length);
            // The image layout is cmem.bin, then dmf2.bin, which must therefore be 1024 bytes,
            // then 0xFF padding to 65528 bytes. For example, with a 3000-byte cmem.bin, bytes 0 to
            // 2999 are cmem.bin, 3000 to 4023 are dmf2.bin, and 4024 to 65527 are 0xFF.
            Assert.Equal(cmemBytes.Concat(File.ReadAllBytes(Path.Combine(Sw, "dmf2.bin"))), image.Take(cmemBytes.Length + 1024));
            Assert.All(image.Skip(cmemBytes.Length + 1024), b => Assert.Equal(0xFF, b));

            // Each press advances one stage: the prompt names the next stage and the button text
            // moves from tbtnWrite2 to tbtnWrite5.
            Assert.Equal(Prompt(Language.tMessage35a2), PressStart(mf));
            Assert.Equal(Language.tbtnWrite3, mf.btnStartWrite.Text);
            Assert.Equal(Done, PictureStates(mf)[0]);
            AssertSame(Path.Combine(Files, "binDefault.bin"), Path.Combine(tmp, "dmem2b.bin"));

            Assert.Equal(Prompt(Language.tMessage35a3), PressStart(mf));
            Assert.Equal(Language.tbtnWrite4, mf.btnStartWrite.Text);
            AssertSame(Path.Combine(Sw, "ukA.bin"), Path.Combine(tmp, "voiduka.bin"));

            Assert.Equal(Prompt(Language.tMessage35a4), PressStart(mf));
            Assert.Equal(Language.tbtnWrite5, mf.btnStartWrite.Text);
            Assert.Equal(Done, PictureStates(mf)[1]);
            AssertSame(Path.Combine(Sw, "ukB.bin"), Path.Combine(tmp, "voidukb.bin"));

            int[] finishedPictures = null;
            // The final box is closed as soon as it is seen, so the pictures and read-back files
            // are checked inside OnMessage while the box is still open, before the form can change
            // them.
            Driver.OnMessage = text =>
            {
                finishedPictures = PictureStates(mf);
                AssertSame(Path.Combine(cmem, "cmem1.bin"), Path.Combine(tmp, "cmem1breaded.bin"));
                AssertSame(Path.Combine(Sw, "dmem1.bin"), Path.Combine(tmp, "dmem1areaded.bin"));
                AssertSame(Path.Combine(Sw, "dmem2.bin"), Path.Combine(tmp, "dmem2breaded.bin"));
            };
            Assert.Equal(Language.tMessage37, PressStart(mf));
            Assert.Equal(new[] { Done, Done, Done, Done, Done }, finishedPictures);

            // After completion the write state is back at the first stage, the port is open but
            // disconnected, and the button shows its first text; there are five messages in all,
            // one per press.
            Assert.Equal(CapFlashDriver.WriteState.WriteDefaultA, Driver.Console(mf).stWrite);
            Assert.Equal(State.SerialOpenNotConnected, Driver.Console(mf).jtdaCommunication);
            Assert.Equal(Language.tbtnWrite1, mf.btnStartWrite.Text);
            Assert.Equal(5, Driver.Messages.Count);
            Driver.Stop(mf);
        }

        [Fact]
        public void FailedPreparationStopsBeforeWriting()
        {
            MainForm mf = Connected();
            // cfgPath now names a binary file, so preparation fails: tMessage64 is shown, the
            // stage does not advance and the connection stays up.
            mf.xmlConfFile.SelectSingleNode("//configuration/cfgPath").InnerText = "files/LS06/VZ/SW_1_0/ukA.bin";

            Assert.Equal(Language.tMessage64, PressStart(mf));

            Assert.Equal(CapFlashDriver.WriteState.WriteDefaultA, Driver.Console(mf).stWrite);
            Assert.Equal(State.ConnectedNoneAction, Driver.Console(mf).jtdaCommunication);
            Driver.Stop(mf);
        }

        [Fact]
        public void StageThatDoesNotMatchStopsAndResets()
        {
            // The units value reaches the console through Driver's environment variable; the first
            // four presses are not checked, and the fifth must report tMessage38.
            MainForm mf = Connected("S--");
            PressStart(mf);
            PressStart(mf);
            PressStart(mf);
            PressStart(mf);

            Assert.Equal(Language.tMessage38, PressStart(mf));

            Assert.Equal(CapFlashDriver.WriteState.WriteDefaultA, Driver.Console(mf).stWrite);
            Assert.Equal(Language.tbtnWrite1, mf.btnStartWrite.Text);
            Assert.Equal(new[] { None, None, None, None, None }, PictureStates(mf));
            Assert.Equal(Language.tinformation16, Driver.Text(mf, "lbInformation"));
            // The reset also removes every subfolder that the run created in the data folder.
            Assert.Empty(Directory.GetDirectories(Settings.dataPath));
            Driver.Stop(mf);
        }

        [Fact]
        public void DiagnosticSaveReadsDmemOfBothUnits()
        {
            MainForm mf = Connected();
            string folder = Directory.CreateDirectory(Path.Combine(Driver.NewDataDir(), "my diag")).FullName;
            // The handler ignores the form it gets and works on the form's fBDDmem dialog: it sets
            // the private selectedPath and clicks okButton, so the program receives the folder as
            // if the user had chosen it.
            Driver.OnDialog = f =>
            {
                FolderBrowserDialog dialog = Driver.Get<FolderBrowserDialog>(mf, "fBDDmem");
                dialog.GetType().GetField("selectedPath", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(dialog, folder);
                Driver.Get<Button>(dialog, "okButton").PerformClick();
            };

            Driver.Click(mf, "btnSaveDiagnostic", "btnSaveDiagnostic_Click");

            Assert.True(Driver.PumpUntil(() => Driver.Messages.Count > 0, 30000));
            Assert.Equal(new[] { Language.tMessage36 }, Driver.Messages);
            Driver.WaitFor(mf, State.ConnectedNoneAction);
            // Both units give two data memories each; every file must be 65536 bytes of 0xFF.
            foreach (string file in new[] { "dmem1a.bin", "dmem2a.bin", "dmem1b.bin", "dmem2b.bin" })
            {
                byte[] bytes = File.ReadAllBytes(Path.Combine(folder, file));
                Assert.Equal(65536, bytes.Length);
                Assert.All(bytes, b => Assert.Equal(0xFF, b));
            }
            Driver.Stop(mf);
        }
    }
}
