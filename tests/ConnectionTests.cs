using System.IO;
using System.Windows.Forms;
using ProgramatorII;
using Xunit;
using State = ProgramatorII.CapFlashDriver.CommunicationState;

namespace ProgramatorII.Tests
{
    /// <summary>
    /// The console start, the serial port and the connection to the programmer, against the console
    /// stand-in that the program starts itself.
    /// </summary>
    public class ConnectionTests
    {
        private static void OpenPort(MainForm mf)
        {
            Driver.Click(mf, "btnSerialOpen", "OpenSerialPort");
            Driver.WaitFor(mf, State.SerialOpenNotConnected);
        }

        [Fact]
        public void MissingConsoleShowsItsMessage()
        {
            MainForm mf = Driver.Create(Driver.NewDataDir(), Driver.NewDataDir());
            Driver.Call(mf, "MainForm_Load", mf, System.EventArgs.Empty);

            Assert.Equal(new[] { Language.tMessage22 }, Driver.Messages);
            Assert.False(Driver.Console(mf).capFlashRunning);
            Driver.Stop(mf);
        }

        [Fact]
        public void RefreshListsOnlyComPorts()
        {
            MainForm mf = Driver.StartLoggedIn();
            ListBox ports = Driver.Get<ListBox>(mf, "ltBSerialPort");
            ports.Items.Add("/dev/ttyS0");

            Driver.Click(mf, "btnRefreshSerial", "btnRefresh_Click");

            Assert.Equal(mf.ReadAllSerialPorts(), ports.Items.Count);
            foreach (object port in ports.Items)
            {
                Assert.StartsWith("COM", port.ToString());
            }
            Driver.Stop(mf);
        }

        [Fact]
        public void OpenAndCloseSerialPort()
        {
            MainForm mf = Driver.StartLoggedIn();

            OpenPort(mf);
            Assert.Equal(Language.tserialPortOpen, Driver.Text(mf, "lbSerialPort"));
            Assert.Equal(Language.tinformation11, Driver.Text(mf, "lbInformation"));
            Assert.True(mf.btnSerialConnect.Enabled);
            Assert.False(mf.btnSerialOpen.Enabled);

            Driver.Click(mf, "btnSerialClose", "CloseSerialPOrt");
            Driver.WaitFor(mf, State.SerialClose);
            Assert.Equal(Language.tserialPortClose, Driver.Text(mf, "lbSerialPort"));
            Assert.Equal(Language.tinformation12, Driver.Text(mf, "lbInformation"));
            Assert.True(mf.btnSerialOpen.Enabled);
            Assert.Empty(Driver.Messages);
            Driver.Stop(mf);
        }

        [Fact]
        public void RefusedPortShowsMessageAndStaysClosed()
        {
            MainForm mf = Driver.StartLoggedIn();
            ListBox ports = Driver.Get<ListBox>(mf, "ltBSerialPort");
            ports.Items[0] = "COMX";

            Driver.Click(mf, "btnSerialOpen", "OpenSerialPort");

            Assert.True(Driver.PumpUntil(() => Driver.Messages.Count > 0));
            Assert.Equal(new[] { Language.tMessage65 }, Driver.Messages);
            Driver.WaitFor(mf, State.SerialClose);
            Assert.Equal(Language.tserialPortClose, Driver.Text(mf, "lbSerialPort"));
            Assert.True(mf.btnSerialOpen.Enabled);
            Driver.Stop(mf);
        }

        [Fact]
        public void ConnectShowsUnitsAndDeviceThenDisconnect()
        {
            MainForm mf = Driver.StartLoggedIn(User.USERID.USER, "SE-");
            OpenPort(mf);

            Driver.Click(mf, "btnSerialConnect", "ConnectJTDA");
            Driver.WaitFor(mf, State.ConnectedNoneAction);

            Assert.Equal(Language.tmikroKernelA + ": " + Language.tconnected, Driver.Text(mf, "lbukA"));
            Assert.Equal(Language.tmikroKernelB + ": " + Language.terror, Driver.Text(mf, "lbukB"));
            Assert.Equal(Language.tmikroKernelC + ": " + Language.tnotavailable, Driver.Text(mf, "lbukC"));
            Assert.Equal(Language.tDevice + ": PROGVZII-LS06", Driver.Text(mf, "lbDevice"));
            Assert.True(mf.btnSerialDisconnect.Enabled);
            Assert.True(mf.btnStartWrite.Enabled);

            Driver.Click(mf, "btnSerialDisconnect", "DisconnectJTDA");
            Driver.WaitFor(mf, State.SerialOpenNotConnected);
            Assert.True(mf.btnSerialConnect.Enabled);
            Assert.Empty(Driver.Messages);
            Driver.Stop(mf);
        }

        [Fact]
        public void ConnectWithoutAnsweringUnitShowsErrorAndStaysOpen()
        {
            MainForm mf = Driver.StartLoggedIn(User.USERID.USER, "E--");
            OpenPort(mf);

            Driver.Click(mf, "btnSerialConnect", "ConnectJTDA");

            Assert.True(Driver.PumpUntil(() => Driver.Messages.Count > 0));
            Assert.Equal(new[] { Language.tMessage38 }, Driver.Messages);
            Driver.WaitFor(mf, State.SerialOpenNotConnected);
            Assert.True(mf.btnSerialConnect.Enabled);
            Driver.Stop(mf);
        }

        [Fact]
        public void DisconnectWhenNotConnectedShowsMessage()
        {
            MainForm mf = Driver.StartLoggedIn();
            OpenPort(mf);

            Driver.Call(mf, "DisconnectJTDA", mf, System.EventArgs.Empty);

            Assert.Equal(new[] { Language.tMessage52 }, Driver.Messages);
            Driver.Stop(mf);
        }

        [Fact]
        public void WatchdogDisconnectsWhenConsoleDoesNotAnswer()
        {
            MainForm mf = Driver.StartLoggedIn();
            OpenPort(mf);
            Driver.Click(mf, "btnSerialConnect", "ConnectJTDA");
            Driver.WaitFor(mf, State.ConnectedNoneAction);
            CapFlashDriver console = Driver.Console(mf);

            console.executeCommand("", mf);          // the console gives no answer to an empty line
            for (int tick = 0; tick <= 200; tick++)
            {
                Driver.Call(mf, "timerCapFlashTaks_Tick", mf, System.EventArgs.Empty);
            }
            Assert.Equal(CapFlashDriver.WriteState.WatchDog, console.stWrite);

            Assert.True(Driver.PumpUntil(() => Driver.Messages.Count > 0));
            Assert.Equal(new[] { Language.tMessage57 }, Driver.Messages);
            Assert.Equal(CapFlashDriver.WriteState.WriteDefaultA, console.stWrite);
            Assert.Equal(Language.tinformation16, Driver.Text(mf, "lbInformation"));
            Driver.Stop(mf);
        }
    }
}
