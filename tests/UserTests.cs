/*
 * Tests for login refusals, the menu state after login, password change, user information, the
 * about dialog and exit, each run on a MainForm from Driver. Refused licences are built by hand:
 * random bytes, empty or zero-filled files, and OtherSoftwareLicence. OtherSoftwareLicence uses
 * the licence layout: eight key bytes, a 16-byte IV, then length-prefixed AES ciphertext keyed by
 * Login.keyPrefix plus those eight bytes. Dialogs are answered by handlers set on Driver.OnDialog
 * before the menu handler that opens them is called. ReadLicenceFields decodes a saved licence
 * with the same layout, so a password change can be checked field by field and against its stored
 * hash.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using ProgramatorII;
using Xunit;

namespace ProgramatorII.Tests
{
    /// <summary>
    /// Login refusals, the menu after login, password change, user information, about and exit.
    /// No licence file that LoadLicense accepts is made here.
    /// </summary>
    public class UserTests
    {
        /// <summary>
        /// Expected first decrypted field of a licence. It is passed to OpenLicenseFile and
        /// compared with the first field read back after a password change.
        /// </summary>
        private const string Identificator = "CALDANIA_licence_file_VZ_programmer";

        /// <summary>A file in the licence layout whose first field names other software.</summary>
        private static string OtherSoftwareLicence()
        {
            byte[] keyBytes = { 1, 2, 3, 4, 5, 6, 7, 8 };
            byte[] IV = new byte[16];
            byte[] key = new byte[16];
            // The AES key is 16 bytes: the first eight bytes of Login.keyPrefix followed by the
            // eight bytes written at the start of the file.
            Array.Copy(Login.keyPrefix, key, 8);
            Array.Copy(keyBytes, 0, key, 8, 8);
            // A single field whose text differs from Identificator, so the first-field comparison
            // rejects the file with message8.
            byte[] plain = Encoding.Unicode.GetBytes("OTHER_licence_file_for_another_program");
            byte[] cipher;
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(key, IV))
            {
                cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
            }
            string path = Path.Combine(Driver.NewDataDir(), "other.azdlic");
            using (BinaryWriter wr = new BinaryWriter(File.Create(path)))
            {
                wr.Write(keyBytes);
                wr.Write(IV);
                // BinaryWriter writes the length as a four-byte Int32 ahead of the ciphertext,
                // which ReadInt32 reads back.
                wr.Write(cipher.Length);
                wr.Write(cipher);
            }
            return path;
        }

        /// <summary>
        /// Each file goes into its own new data folder so names never collide between cases.
        /// </summary>
        private static string FileOf(string name, byte[] content)
        {
            string path = Path.Combine(Driver.NewDataDir(), name);
            File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>
        /// Expected refusals: noise with a .txt extension gives message10. An empty .azdlic and one
        /// of 99999 zero bytes both give message9. The same 200 bytes of noise as .azdlic give
        /// message12, and the other-software licence gives message8.
        /// </summary>
        public static IEnumerable<object[]> RefusedFiles()
        {
            byte[] noise = new byte[200];
            // Seed 1 makes the noise the same on every run.
            new Random(1).NextBytes(noise);
            yield return new object[] { FileOf("licence.txt", noise), "message10" };
            yield return new object[] { FileOf("empty.azdlic", new byte[0]), "message9" };
            yield return new object[] { FileOf("big.azdlic", new byte[99999]), "message9" };
            yield return new object[] { FileOf("noise.azdlic", noise), "message12" };
            yield return new object[] { OtherSoftwareLicence(), "message8" };
        }

        [Fact]
        public void LoginDialogShowsNoLicenceAndCancelLeavesLoggedOut()
        {
            MainForm mf = Driver.Start(Driver.NewDataDir());
            string shownState = null;
            // Reads the licence label while the login dialog is open, then cancels it.
            Driver.OnDialog = f =>
            {
                shownState = Driver.Text(f, "lSelectedLincense");
                Driver.Click(f, "btnCancel", "Cancel");
            };

            // Raising Activated is what brings up the login dialog in this test.
            Driver.Call(mf, "MainForm_Activated", mf, EventArgs.Empty);

            Assert.Equal(Language.tLicenseStateNoneSelect, shownState);
            // After cancelling, only the login item is enabled and the user is not logged in.
            Assert.True(mf.mMain2_1.Enabled);
            Assert.False(mf.mMain2_2.Enabled);
            Assert.False(mf.mMain2_3.Enabled);
            Assert.False(mf.user.GetCorrectLoginState());
            Assert.Empty(Driver.Messages);
            Driver.Stop(mf);
        }

        [Theory]
        [MemberData(nameof(RefusedFiles))]
        public void LicenceButtonRefusesFile(string file, string message)
        {
            MainForm mf = Driver.Start(Driver.NewDataDir());
            string state = null;
            // The handler runs for every dialog shown. For LoginForm it presses the licence
            // button, which opens the file dialog and re-enters this handler in the else branch.
            // Once the file is refused, the handler reads the label and cancels.
            Driver.OnDialog = f =>
            {
                LoginForm lf = f as LoginForm;
                if (lf != null)
                {
                    Driver.Click(lf, "btnLicense", "SelectLicense");
                    state = Driver.Text(lf, "lSelectedLincense");
                    Driver.Click(lf, "btnCancel", "Cancel");
                }
                else
                {
                    // The file dialog is not the LoginForm, so the owning form is found by name
                    // among the open forms to reach its oFDMiscFile.
                    LoginForm owner = (LoginForm)Application.OpenForms["LoginForm"];
                    Driver.PickFile(Driver.Get<OpenFileDialog>(owner, "oFDMiscFile"), file);
                }
            };

            Driver.Call(mf, "LoginUser", mf, EventArgs.Empty);

            // Exactly one message per refused file. The label and the buffered licence state stay
            // unset.
            Assert.Equal(new[] { Driver.Message(message) }, Driver.Messages);
            Assert.Equal(Language.tLicenseStateNoneSelect, state);
            Assert.False(mf.user.GetCorrectBufferedLicenseState());
            Assert.True(mf.mMain2_1.Enabled);
            Driver.Stop(mf);
        }

        [Fact]
        public void MissingLicenceFileIsRefused()
        {
            MainForm mf = Driver.Start(Driver.NewDataDir());
            // Built directly with an empty XmlDocument. Its Load handler is called by hand so the
            // form is initialised without being shown.
            LoginForm lf = new LoginForm(new System.Xml.XmlDocument(), mf.user);
            Driver.Call(lf, "LoginForm_Load", lf, EventArgs.Empty);

            // A missing file both returns tMessage11 and shows it as a message.
            string answer = lf.OpenLicenseFile(mf.user, Path.Combine(Driver.NewDataDir(), "missing.azdlic"), Identificator, true, new System.Xml.XmlDocument(), 1);

            Assert.Equal(Language.tMessage11, answer);
            Assert.Equal(new[] { Language.tMessage11 }, Driver.Messages);
            Assert.Equal(Language.tLicenseStateNoneSelect, Driver.Text(lf, "lSelectedLincense"));
            lf.Dispose();
            Driver.Stop(mf);
        }

        [Fact]
        public void LastLicenceIsReopenedWhenDialogOpens()
        {
            MainForm mf = Driver.Start(Driver.NewDataDir());
            // Only Cancel is clicked, yet message8 appears, because the dialog reopens
            // lastLicensePath when it opens.
            Settings.lastLicensePath = OtherSoftwareLicence();
            Driver.OnDialog = f => Driver.Click(f, "btnCancel", "Cancel");

            Driver.Call(mf, "LoginUser", mf, EventArgs.Empty);

            Assert.Equal(new[] { Language.tMessage8 }, Driver.Messages);
            Driver.Stop(mf);
        }

        [Fact]
        public void LoginWithoutLicenceOrWhenLoggedInIsRefused()
        {
            MainForm mf = Driver.Start(Driver.NewDataDir());
            Driver.OnDialog = f =>
            {
                // The first click has no licence and gives tMessage17. The second comes after
                // LicenseLoginCorrectly and gives tMessage63, so the order of the expected
                // messages ties each refusal to its click.
                Driver.Click(f, "btnLogin", "LoginUser");
                mf.user.LicenseLoginCorrectly();
                Driver.Click(f, "btnLogin", "LoginUser");
                Driver.Click(f, "btnCancel", "Cancel");
            };

            Driver.Call(mf, "MainForm_Activated", mf, EventArgs.Empty);

            Assert.Equal(new[] { Language.tMessage17, Language.tMessage63 }, Driver.Messages);
            Driver.Stop(mf);
        }

        [Theory]
        [InlineData(User.USERID.ADMIN, "tuAdmin")]
        [InlineData(User.USERID.USER, "tuUser")]
        [InlineData(User.USERID.PRODUCE, "tuProduce")]
        [InlineData(User.USERID.MAINTENANCE, "tuMaintenance")]
        [InlineData(User.USERID.SERVICE, "tuService")]
        public void GoodLoginSwitchesMenuAndShowsLevel(User.USERID level, string levelText)
        {
            MainForm mf = Driver.StartLoggedIn(level);

            Assert.False(mf.mMain2_1.Enabled);
            Assert.True(mf.mMain2_2.Enabled);
            Assert.True(mf.mMain2_3.Enabled);
            Assert.True(Driver.Get<ToolStripMenuItem>(mf, "mMain4_2").Enabled);
            string status = Driver.Get<ToolStripStatusLabel>(mf, "statusUser").Text;
            // The level text is read by reflection from the Language field named in the test case.
            Assert.Equal(Language.tusersLevel + ": " + typeof(Language).GetField(levelText).GetValue(null), status);
            // Only ADMIN gets the log info text and a visible log box; other levels see
            // tonlyAdmin.
            Assert.Equal(level == User.USERID.ADMIN ? Language.tlogInfo : Language.tonlyAdmin, Driver.Text(mf, "lbLogInfo"));
            Assert.Equal(level == User.USERID.ADMIN, Driver.Get<bool>(Driver.Get<TextBox>(mf, "tBLog"), "is_visible"));
            Assert.Equal("VZ LS06", Driver.Get<ListBox>(mf, "ltBUnits").SelectedItem);
            Assert.Equal("LS06", mf.bDevice.GetBurnDeviceName());
            Driver.Stop(mf);
        }

        /// <summary>Opens the password dialog from its menu item, types the three boxes and confirms.</summary>
        private static bool ChangePassword(MainForm mf, string oldPassword, string newPassword, string confirmation, bool withEnter)
        {
            // Set from the dialog's visibility after confirming. If the dialog stayed open, Escape
            // in the old-password box closes it so Change_Password returns.
            bool closed = false;
            Driver.OnDialog = f =>
            {
                Driver.Get<Control>(f, "tbOldPassword").Text = oldPassword;
                Driver.Get<Control>(f, "tbNewPassword1").Text = newPassword;
                Driver.Get<Control>(f, "tbNewPassword2").Text = confirmation;
                if (withEnter)
                {
                    Driver.Call(f, "tbNewPassword2_KeyDown", f, new KeyEventArgs(Keys.Enter));
                }
                else
                {
                    Driver.Click(f, "button_change_password", "ChangePassword");
                }
                closed = !f.Visible;
                if (!closed)
                {
                    Driver.Call(f, "tbOldPassword_KeyDown", f, new KeyEventArgs(Keys.Escape));
                }
            };
            Driver.Call(mf, "Change_Password", mf, EventArgs.Empty);
            return closed;
        }

        /// <summary>The fields of a licence file as Login.LoadLicense reads them, and its hash.</summary>
        private static List<string> ReadLicenceFields(string path, out string hash)
        {
            List<string> fields = new List<string>();
            using (BinaryReader rd = new BinaryReader(File.OpenRead(path)))
            {
                byte[] key = new byte[16];
                Array.Copy(Login.keyPrefix, key, 8);
                Array.Copy(rd.ReadBytes(8), 0, key, 8, 8);
                byte[] IV = rd.ReadBytes(16);
                for (int i = 0; i < 11; i++)
                {
                    fields.Add(Encoding.Unicode.GetString(Misc.AESDecrypt1ByteToByte(rd.ReadBytes(rd.ReadInt32()), key, IV)));
                }
                hash = rd.ReadString();
            }
            return fields;
        }

        /// <summary>
        /// A wrong old password gives message45, abc as new password gives message44, and differing
        /// confirmation gives message43.
        /// </summary>
        [Theory]
        [InlineData("wrong", "heslo2", "heslo2", "message45")]
        [InlineData("heslo1", "abc", "abc", "message44")]
        [InlineData("heslo1", "heslo2", "heslo3", "message43")]
        public void WrongPasswordChangeShowsMessageAndSavesNothing(string oldPassword, string newPassword, string confirmation, string message)
        {
            MainForm mf = Driver.StartLoggedIn();
            // Forty zero bytes give a known file to compare byte for byte, proving a refused
            // change writes nothing.
            byte[] licence = new byte[40];
            File.WriteAllBytes(mf.user.GetLicensePath(), licence);

            Assert.False(ChangePassword(mf, oldPassword, newPassword, confirmation, false));

            Assert.Equal(new[] { Driver.Message(message) }, Driver.Messages);
            Assert.Equal(licence, File.ReadAllBytes(mf.user.GetLicensePath()));
            Assert.True(mf.user.CheckOldPassword("heslo1"));
            Driver.Stop(mf);
        }

        [Fact]
        public void PasswordChangeWithEnterSavesLicence()
        {
            MainForm mf = Driver.StartLoggedIn();
            // 24 bytes, matching the eight key bytes plus the 16-byte IV. Saving keeps these and
            // rewrites the rest, so ReadLicenceFields can decrypt using this header.
            byte[] header = new byte[24];
            new Random(2).NextBytes(header);
            File.WriteAllBytes(mf.user.GetLicensePath(), header);

            Assert.True(ChangePassword(mf, "heslo1", "noveHeslo", "noveHeslo", true));

            Assert.Equal(new[] { Language.tMessage41 }, Driver.Messages);
            Assert.True(mf.user.CheckOldPassword("noveHeslo"));
            byte[] written = File.ReadAllBytes(mf.user.GetLicensePath());
            Assert.Equal(header, written.Take(24).ToArray());
            string hash;
            List<string> fields = ReadLicenceFields(mf.user.GetLicensePath(), out hash);
            // The new password is the eighth of the 11 fields; the rest are those of the logged-in
            // test user.
            Assert.Equal(new[] { Identificator, "Jan", "Novák", "Firma s.r.o.", "1", "LS06", "2", "noveHeslo", "1.1.2020", "1.1.3000", "JNOVAK" }, fields);
            // The stored hash is Misc.HashString of all 11 fields joined with no separator.
            Assert.Equal(Misc.HashString(string.Concat(fields)), hash);
            Driver.Stop(mf);
        }

        [Fact]
        public void PasswordChangeThatCannotSaveShowsMessage()
        {
            // No licence file exists at the licence path here, so saving fails and the dialog
            // stays open.
            MainForm mf = Driver.StartLoggedIn();

            Assert.False(ChangePassword(mf, "heslo1", "noveHeslo", "noveHeslo", false));

            Assert.Equal(new[] { Language.tMessage42 }, Driver.Messages);
            Assert.False(File.Exists(mf.user.GetLicensePath()));
            Driver.Stop(mf);
        }

        [Fact]
        public void UserInformationShowsOneMessage()
        {
            MainForm mf = Driver.StartLoggedIn(User.USERID.SERVICE);

            Driver.Call(mf, "ShowUserInformation", mf, EventArgs.Empty);

            // Lines are joined with CRLF. The expiration line has no colon separator before
            // tunlimited.
            string expected = Language.tName + ": Jan Novák\r\n" + Language.tCompany + ": Firma s.r.o.\r\n" + Language.tusersLevel + ": " + Language.tuService + "\r\n" + Language.texpirationDate + Language.tunlimited + "\r\n" + Language.tDevice + ": LS06";
            Assert.Equal(new[] { expected }, Driver.Messages);
            Driver.Stop(mf);
        }

        [Fact]
        public void AboutDialogOpensAndCloses()
        {
            MainForm mf = Driver.StartLoggedIn();
            string shown = null;
            Driver.OnDialog = f =>
            {
                shown = f.Text + "|" + Driver.Text(f, "lbAboutText");
                Driver.Click(f, "btnAboutOk", "CloseAbout");
            };

            Driver.Call(mf, "mMain4_1_Click", mf, EventArgs.Empty);

            Assert.Equal(Language.tabout + "|" + Settings.appName + "\r\n" + Language.tVersion + ": 1.1.0\r\n" + Language.tName + ": Jan Novák", shown);
            // CloseAbout must have closed the form, not just hidden it elsewhere.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is AboutForm);
            Driver.Stop(mf);
        }

        [Fact]
        public void ExitRemovesDataFoldersAndEndsConsole()
        {
            MainForm mf = Driver.StartLoggedIn();
            // A subfolder with a file in it, to show that exit deletes data subfolders even when
            // they are not empty.
            Directory.CreateDirectory(Path.Combine(Settings.dataPath, "tmp"));
            File.WriteAllText(Path.Combine(Settings.dataPath, "tmp", "read.bin"), "x");

            Driver.Call(mf, "mMain1_1_Click", mf, EventArgs.Empty);

            Assert.Empty(Directory.GetDirectories(Settings.dataPath));
            // The configuration file in dataPath survives; only subfolders go.
            Assert.True(File.Exists(Settings.dataConfPath));
            // Exit also ends the CapFlash console, which happens asynchronously, so the test pumps
            // until capFlashHasExited is set.
            Assert.True(Driver.PumpUntil(() => CapFlashDriver.capFlashHasExited));
            mf.Dispose();
        }
    }
}
