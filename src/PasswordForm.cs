/*
 * Dialog that changes the password of the User passed to its constructor. It checks the old
 * password, requires the new one to be longer than three characters and typed the same twice, then
 * stores it on the User and saves the license to the path the User reports. The Ok button and
 * Enter in the confirmation box run the same check-and-save steps, while Escape in any password
 * box and the Cancel button close the dialog. A keyReleased flag shared by the three boxes lets a
 * held key act only once.
 */
using System;
using System.Windows.Forms;

namespace ProgramatorII
{
    public partial class PasswordForm : Form
    {
        /// <summary>
        /// The form does not create this User; it reads from it and writes the new password into
        /// it.
        /// </summary>
        private User usLogin;
        /// <summary>
        /// Each KeyDown acts only while this is true and then clears it, and each KeyUp sets it
        /// again, so key auto-repeat triggers at most one close or save attempt per press. It
        /// starts true so the first press counts.
        /// </summary>
        private bool keyReleased = true;

        public PasswordForm(User userlog)
        {
            InitializeComponent();
            usLogin = userlog;
        }
        /// <summary>
        /// The checks stop at the first failure, each with its own message, in this order: old
        /// password, length, match.
        /// </summary>
        private void ChangePassword(object sender, EventArgs e)
        {
            if (!usLogin.CheckOldPassword(tbOldPassword.Text))
            {
                MessageBox.Show(Language.tMessage45, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Error);   
                return;
            }

            // The new password needs at least four characters: "abc" is rejected and "abcd"
            // passes. The confirmation box gets no separate length check because it must equal
            // this one.
            if (tbNewPassword1.Text.Length <= 3)
            {
                MessageBox.Show(Language.tMessage44, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            
            if (string.Compare(tbNewPassword1.Text, tbNewPassword2.Text) != 0)
            {
                MessageBox.Show(Language.tMessage43, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Runs before the save, which writes it; a failed save sets the old password back.
            usLogin.SetUserPassword(tbNewPassword2.Text);

            bool saveResult = usLogin.SaveLicense(usLogin.GetLicensePath());
            if (saveResult)
            {
                // The boxes are emptied on success so the typed passwords are not left in the
                // controls.
                tbOldPassword.Text = "";
                tbNewPassword1.Text = "";
                tbNewPassword2.Text = "";
                MessageBox.Show(Language.tMessage41, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
                return;
            }
            else
            {
                // tbOldPassword still holds the verified old password, because the boxes are
                // cleared only on success.
                usLogin.SetUserPassword(tbOldPassword.Text);
                MessageBox.Show(Language.tMessage42, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

        }

        private void button_canceled_password_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// These Language captions replace the designer's texts at runtime, so caption edits made
        /// in the designer never show.
        /// </summary>
        private void PasswordForm_Load(object sender, EventArgs e)
        {
            this.lOldPassword.Text = Language.toldPassword;
            this.lNewPassword1.Text = Language.tnewPassword;
            this.lNewPassword2.Text = Language.tconfirmation;
            this.lPasswordFormName.Text = Language.tpasswordTitle;
            this.button_canceled_password.Text = Language.tCancel;
            this.button_change_password.Text = Language.tOk;
        }

        /// <summary>
        /// The Enter branch repeats ChangePassword step by step, so a change to the password rules
        /// must be made in both places.
        /// </summary>
        private void tbNewPassword2_KeyDown(object sender, KeyEventArgs e)
        {
            if (keyReleased)
            {
                keyReleased = false;
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                if (e.KeyCode == Keys.Enter)
                {
                    if (!usLogin.CheckOldPassword(tbOldPassword.Text))
                    {
                        MessageBox.Show(Language.tMessage45, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (tbNewPassword1.Text.Length <= 3)
                    {
                        MessageBox.Show(Language.tMessage44, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }


                    if (string.Compare(tbNewPassword1.Text, tbNewPassword2.Text) != 0)
                    {
                        MessageBox.Show(Language.tMessage43, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    usLogin.SetUserPassword(tbNewPassword2.Text);

                    bool saveResult = usLogin.SaveLicense(usLogin.GetLicensePath());
                    if (saveResult)
                    {
                        tbOldPassword.Text = "";
                        tbNewPassword1.Text = "";
                        tbNewPassword2.Text = "";
                        MessageBox.Show(Language.tMessage41, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                        return;
                    }
                    else
                    {
                        usLogin.SetUserPassword(tbOldPassword.Text);
                        MessageBox.Show(Language.tMessage42, Language.tTitle1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
        }

        private void tbNewPassword2_KeyUp(object sender, KeyEventArgs e)
        {
            keyReleased = true;
        }

        /// <summary>
        /// Only Escape is handled here, so Enter in this box does nothing.
        /// </summary>
        private void tbOldPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (keyReleased)
            {
                keyReleased = false;
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
        }

        private void tbOldPassword_KeyUp(object sender, KeyEventArgs e)
        {
            keyReleased = true;
        }

        /// <summary>
        /// Only Escape is handled here, so Enter in this box does nothing.
        /// </summary>
        private void tbNewPassword1_KeyDown(object sender, KeyEventArgs e)
        {
            if (keyReleased)
            {
                keyReleased = false;
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
        }

        private void tbNewPassword1_KeyUp(object sender, KeyEventArgs e)
        {
            keyReleased = true;
        }
    }
}
