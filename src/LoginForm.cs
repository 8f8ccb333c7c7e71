/*
 * Lets the user load a license file and enter a password, then closes when a login attempt
 * succeeds. The shared Login instance cLogin holds the license data from the last load, which
 * fills the labels and is then checked by LoginTry. On load, the form resets the User flags and
 * reloads the last used license path if that file still exists. The Licence button does the same
 * through a file dialog. The OK button and the Enter key both call LoginTry and turn its numeric
 * result into a close or a message box. OpenLicenseFile turns LoadLicense's numeric result into
 * label text or an error message.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace ProgramatorII
{
    public partial class LoginForm : Form
    {
        /// <summary>
        /// Both methods use this same instance: LoadLicense fills its licNameBuff, licSurnameBuff
        /// and licCompanyBuff buffers, and LoginTry is also given it as its first argument.
        /// </summary>
        public Login cLogin = new Login();
        /// <summary>
        /// Settings XML document handed to LoadLicense on every load, together with the flag asking
        /// it to save the license path.
        /// </summary>
        private XmlDocument uS;
        private User userLogin;
        /// <summary>
        /// Guards against key auto-repeat: any KeyDown clears it and only KeyUp sets it again, so
        /// holding Enter runs at most one login attempt per press.
        /// </summary>
        private bool keyReleased = true;

        /// <summary>
        /// Only stores the references; LoginForm_Load dereferences both, so they must be set before
        /// the form is shown.
        /// </summary>
        public LoginForm(XmlDocument us, User userlog)
        {
            InitializeComponent();
            uS = us;
            userLogin = userlog;
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            SetTextToComponents();

            // The user's buffered and login flags and identity are cleared first, so if the reload
            // below fails the user is left marked as not buffered and not logged in.
            userLogin.LicenseBufferedIncorrectly();
            userLogin.LicenseLoginIncorrectly();
            userLogin.ClearUsersInformation();
            userLogin.ClearUserID();
            // Reopens the license saved in Settings.lastLicensePath, with message type 1, so a
            // failing file still pops up its error box during load.
            if (File.Exists(Settings.lastLicensePath))
            {
                OpenLicenseFile(userLogin, Settings.lastLicensePath, "CALDANIA_licence_file_VZ_programmer", true, uS, 1);
            }
        }

        private void LoginUser(object sender, EventArgs e)
        {
            int loginType = 0;

            // Result codes: 0 closes the form at once, 1 shows tMessage15 and then closes, 2 to 5
            // each show their own message and leave the form open, and any other value does
            // nothing.
            loginType = cLogin.LoginTry(cLogin, userLogin, tBPassword.Text);
            switch (loginType)
            {
                case 0:
                    // Controls are disabled before Close so no other button or key can start a
                    // second attempt while the form shuts down.
                    LoginComponentsEnabled(false);
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
                case 1:
                    LoginComponentsEnabled(false);
                    ShowMessage(1, Language.tMessage15, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Information); //Nejprve nakupte/vyberte licenci
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
                case 2:
                    ShowMessage(1, Language.tMessage13, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Hand); //Nebyla vybrána licence
                    break;
                case 3:
                    ShowMessage(1, Language.tMessage16, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Hand); //Zadejte heslo
                    break;
                case 4:
                    ShowMessage(1, Language.tMessage17, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Information);  //Nepodporovaný typ licence!
                    break;
                case 5:
                    ShowMessage(1, Language.tMessage63, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                default:
                    break;
            }
        }

        private void SelectLicense(object sender, EventArgs e)
        {
            // The dialog opens at the root of drive C with the .azdlic filter preselected
            // (FilterIndex is 1-based).
            oFDMiscFile.InitialDirectory = "C:\\";
            oFDMiscFile.Filter = "CALDANIA license files (*.azdlic)|*.azdlic|All Files (*.*)|*.*";
            oFDMiscFile.FilterIndex = 1;

            if (oFDMiscFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The password is cleared as soon as the dialog is confirmed, before the new file
                // is checked, so an old password never carries over to a different license.
                ClearPasswordText();
                if (oFDMiscFile.FileName != "")
                {
                    OpenLicenseFile(userLogin, oFDMiscFile.FileName, "CALDANIA_licence_file_VZ_programmer", true, uS, 1);
                }
            }
        }

        /// <summary>
        /// Returns "OK" on success, otherwise the text of the error message. With messageType 0 the
        /// text is only returned, and with 1 it is also shown in a message box. Both user flags are
        /// set to incorrect first, so only a LoadLicense result of 0 marks the license as buffered.
        /// </summary>
        public String OpenLicenseFile(User us, String licPath, String identificator, Boolean saveLicensePath, XmlDocument settings, int messageType)
        {
            string DRMessage = "OK";
            int loadLicenseValue = 0;

            us.LicenseBufferedIncorrectly();
            us.LicenseLoginIncorrectly();

            loadLicenseValue = cLogin.LoadLicense(licPath, identificator, saveLicensePath, settings);

            if (loadLicenseValue == 0)
            {
                us.LicenseBufferedCorrectly();

                //odešle text do labels
                lSelectedLincense.Text = Language.tLicenseStateSelect;
                // The full name is built as first name, a space, then surname; for buffers "Jan"
                // and "Novak" the label reads "Jan Novak".
                lSelectedName.Text = cLogin.licNameBuff + " " + cLogin.licSurnameBuff;
                lSelectedCompany.Text = cLogin.licCompanyBuff;

                ClearPasswordText();
                tBPassword.Focus();
                tBPassword.Enabled = true;
            }
            else
            {
                // Each nonzero code shows its own message and resets the labels and password;
                // codes 6, 7 and any unknown code share tMessage12.
                switch (loadLicenseValue)
                {
                    case 1:
                        DRMessage = ShowMessage(messageType, Language.tMessage7, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Hand); //Invalid file
                        ClearUserInformation();
                        break;
                    case 2:
                        DRMessage = ShowMessage(messageType, Language.tMessage8, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Hand);  //unknown company
                        ClearUserInformation();
                        break;
                    case 3:
                        DRMessage = ShowMessage(messageType, Language.tMessage9, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Hand);  //invalid product version
                        ClearUserInformation();
                        break;
                    case 4:
                        DRMessage = ShowMessage(messageType, Language.tMessage10, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Hand);  //License is not valid
                        ClearUserInformation();
                        break;
                    case 5:
                        DRMessage = ShowMessage(messageType, Language.tMessage11, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Hand);  //expired license
                        ClearUserInformation();
                        break;
                    case 6:
                        DRMessage = ShowMessage(messageType, Language.tMessage12, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Hand);  //license was not loaded
                        ClearUserInformation();
                        break;
                    case 7:
                        DRMessage = ShowMessage(messageType, Language.tMessage12, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Hand);  //license was not loaded
                        ClearUserInformation();
                        break;
                    case 8:
                        DRMessage = ShowMessage(messageType, Language.tMessage13, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ClearUserInformation();
                        break;
                    default:
                        DRMessage = ShowMessage(messageType, Language.tMessage12, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Hand);  //license was not loaded
                        ClearUserInformation();
                        break;
                }
            }
            return DRMessage;
        }

        private void ClearPasswordText()
        {
            tBPassword.Text = "";
        }

        public void SetTextToComponents()
        {
            // The chained assignment puts the same localized text into both the title bar label
            // and the license state label.
            ltitle.Text = lLicenseState.Text = Language.tLicenseFile;
            lLicenseName.Text = Language.tName;
            lLicenseCompany.Text = Language.tCompany;
            lLicensePassword.Text = Language.tPassword;

            // These defaults match what ClearUserInformation restores, so after a failed load the
            // form looks as it did on open.
            lSelectedLincense.Text = Language.tLicenseStateNoneSelect;
            lSelectedName.Text = Language.tNoneType1;
            lSelectedCompany.Text = Language.tNoneType1;
            tBPassword.Text = "";

            btnLogin.Text = Language.tOk;
            btnCancel.Text = Language.tCancel;
            btnLicense.Text = Language.tLicense;
        }

        public void ClearUserInformation()//Vyčistí uživatelské informace z labels
        {
            lSelectedLincense.Text = Language.tLicenseStateNoneSelect;
            lSelectedName.Text = Language.tNoneType1;
            lSelectedCompany.Text = Language.tNoneType1;
            ClearPasswordText();
        }

        private void LoginComponentsEnabled(bool state)
        {
            tBPassword.Enabled = state;
            btnLogin.Enabled = state;
            btnLicense.Enabled = state;
            btnCancel.Enabled = state;
        }

        /// <summary>
        /// Type 0 returns the text without showing anything, type 1 returns it and shows a modal
        /// box, and any other type returns an empty string.
        /// </summary>
        private String ShowMessage(int type, String text, String title, MessageBoxButtons mBB, MessageBoxIcon mBI)
        {
            string reply = "";

            switch (type)//Případné hlášky
            {
                case 0: //Hlášky pro value only
                    reply = text;
                    break;
                case 1: //Hlášky pro MessageBox
                    reply = text;
                    System.Windows.Forms.MessageBox.Show(text, title, mBB, mBI);
                    break;
                default:
                    break;
            }
            return reply;
        }

        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void Cancel(object sender, EventArgs e)
        {
            // Closes with the same DialogResult.OK that a successful login uses.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs the same LoginTry mapping as LoginUser for codes 0 to 3, and also clears the
        /// password on code 3. Other codes, including 4 and 5, get no message here. A KeyDown of
        /// any key uses up the keyReleased guard, but only Return starts a login.
        /// </summary>
        private void LoginWithEnter(object sender, KeyEventArgs e)
        {
            if (keyReleased)
            {
                keyReleased = false;
                if (e.KeyCode == Keys.Return)
                {
                    int loginType = 0;

                    loginType = cLogin.LoginTry(cLogin, userLogin, tBPassword.Text);
                    switch (loginType)
                    {
                        case 0:
                            LoginComponentsEnabled(false);
                            DialogResult = DialogResult.OK;
                            Close();
                            break;
                        case 1:
                            LoginComponentsEnabled(false);
                            ShowMessage(1, Language.tMessage15, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Information); //Nejprve nakupte/vyberte licenci
                            DialogResult = DialogResult.OK;
                            Close();
                            break;
                        case 2:
                            ShowMessage(1, Language.tMessage13, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Hand); //Nebyla vybrána licence
                            break;
                        case 3:
                            ClearPasswordText();
                            ShowMessage(1, Language.tMessage16, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Hand); //Zadejte heslo
                            break;
                        default:
                            break;
                    }
                }
            }            
        }

        /// <summary>
        /// Sets the guard again on release of any key, so the next Enter press can try again.
        /// </summary>
        private void tBPassword_KeyUp(object sender, KeyEventArgs e)
        {
            keyReleased = true;
        }
    }
}
