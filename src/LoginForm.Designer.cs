namespace ProgramatorII
{
    partial class LoginForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.panel_text = new System.Windows.Forms.Panel();
            this.ltitle = new System.Windows.Forms.Label();
            this.lSelectedLincense = new System.Windows.Forms.Label();
            this.lSelectedCompany = new System.Windows.Forms.Label();
            this.lLicenseCompany = new System.Windows.Forms.Label();
            this.lLicenseName = new System.Windows.Forms.Label();
            this.lSelectedName = new System.Windows.Forms.Label();
            this.lLicenseState = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.lLicensePassword = new System.Windows.Forms.Label();
            this.btnLicense = new System.Windows.Forms.Button();
            this.tBPassword = new System.Windows.Forms.TextBox();
            this.oFDMiscFile = new System.Windows.Forms.OpenFileDialog();
            this.panel_text.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_text
            // 
            this.panel_text.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(147)))));
            this.panel_text.Controls.Add(this.ltitle);
            this.panel_text.ForeColor = System.Drawing.Color.White;
            this.panel_text.Location = new System.Drawing.Point(0, 0);
            this.panel_text.Name = "panel_text";
            this.panel_text.Size = new System.Drawing.Size(357, 38);
            this.panel_text.TabIndex = 127;
            // 
            // ltitle
            // 
            this.ltitle.AutoSize = true;
            this.ltitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ltitle.Location = new System.Drawing.Point(10, 10);
            this.ltitle.Name = "ltitle";
            this.ltitle.Size = new System.Drawing.Size(86, 20);
            this.ltitle.TabIndex = 0;
            this.ltitle.Text = "přihlášení";
            // 
            // lSelectedLincense
            // 
            this.lSelectedLincense.AutoSize = true;
            this.lSelectedLincense.BackColor = System.Drawing.SystemColors.Control;
            this.lSelectedLincense.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lSelectedLincense.ForeColor = System.Drawing.Color.Black;
            this.lSelectedLincense.Location = new System.Drawing.Point(141, 60);
            this.lSelectedLincense.Name = "lSelectedLincense";
            this.lSelectedLincense.Size = new System.Drawing.Size(136, 17);
            this.lSelectedLincense.TabIndex = 126;
            this.lSelectedLincense.Text = "t_vybraná licence";
            // 
            // lSelectedCompany
            // 
            this.lSelectedCompany.AutoSize = true;
            this.lSelectedCompany.BackColor = System.Drawing.SystemColors.Control;
            this.lSelectedCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lSelectedCompany.ForeColor = System.Drawing.Color.Black;
            this.lSelectedCompany.Location = new System.Drawing.Point(141, 128);
            this.lSelectedCompany.Name = "lSelectedCompany";
            this.lSelectedCompany.Size = new System.Drawing.Size(204, 17);
            this.lSelectedCompany.TabIndex = 125;
            this.lSelectedCompany.Text = "t_vybraná licence - společnost:";
            // 
            // lLicenseCompany
            // 
            this.lLicenseCompany.AutoSize = true;
            this.lLicenseCompany.BackColor = System.Drawing.SystemColors.Control;
            this.lLicenseCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLicenseCompany.ForeColor = System.Drawing.Color.Black;
            this.lLicenseCompany.Location = new System.Drawing.Point(50, 128);
            this.lLicenseCompany.Name = "lLicenseCompany";
            this.lLicenseCompany.Size = new System.Drawing.Size(94, 17);
            this.lLicenseCompany.TabIndex = 124;
            this.lLicenseCompany.Text = "t_organizace:";
            // 
            // lLicenseName
            // 
            this.lLicenseName.AutoSize = true;
            this.lLicenseName.BackColor = System.Drawing.SystemColors.Control;
            this.lLicenseName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLicenseName.ForeColor = System.Drawing.Color.Black;
            this.lLicenseName.Location = new System.Drawing.Point(82, 94);
            this.lLicenseName.Name = "lLicenseName";
            this.lLicenseName.Size = new System.Drawing.Size(62, 17);
            this.lLicenseName.TabIndex = 123;
            this.lLicenseName.Text = "t_jméno:";
            // 
            // lSelectedName
            // 
            this.lSelectedName.AutoSize = true;
            this.lSelectedName.BackColor = System.Drawing.SystemColors.Control;
            this.lSelectedName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lSelectedName.ForeColor = System.Drawing.Color.Black;
            this.lSelectedName.Location = new System.Drawing.Point(141, 94);
            this.lSelectedName.Name = "lSelectedName";
            this.lSelectedName.Size = new System.Drawing.Size(170, 17);
            this.lSelectedName.TabIndex = 122;
            this.lSelectedName.Text = "t_vybraná licence - jméno";
            // 
            // lLicenseState
            // 
            this.lLicenseState.AutoSize = true;
            this.lLicenseState.BackColor = System.Drawing.SystemColors.Control;
            this.lLicenseState.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLicenseState.ForeColor = System.Drawing.Color.Black;
            this.lLicenseState.Location = new System.Drawing.Point(9, 60);
            this.lLicenseState.Name = "lLicenseState";
            this.lLicenseState.Size = new System.Drawing.Size(137, 17);
            this.lLicenseState.TabIndex = 121;
            this.lLicenseState.Text = "t_licenční soubor:";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnCancel.FlatAppearance.BorderSize = 5;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnCancel.Location = new System.Drawing.Point(245, 213);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 118;
            this.btnCancel.Text = "b_storno";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = System.Drawing.SystemColors.Control;
            this.btnLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnLogin.Location = new System.Drawing.Point(12, 213);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(100, 30);
            this.btnLogin.TabIndex = 117;
            this.btnLogin.Text = "b_ok";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.LoginUser);
            // 
            // lLicensePassword
            // 
            this.lLicensePassword.AutoSize = true;
            this.lLicensePassword.BackColor = System.Drawing.SystemColors.Control;
            this.lLicensePassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLicensePassword.ForeColor = System.Drawing.Color.Black;
            this.lLicensePassword.Location = new System.Drawing.Point(86, 163);
            this.lLicensePassword.Name = "lLicensePassword";
            this.lLicensePassword.Size = new System.Drawing.Size(58, 17);
            this.lLicensePassword.TabIndex = 120;
            this.lLicensePassword.Text = "t_heslo:";
            // 
            // btnLicense
            // 
            this.btnLicense.BackColor = System.Drawing.SystemColors.Control;
            this.btnLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnLicense.Location = new System.Drawing.Point(130, 213);
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.Size = new System.Drawing.Size(100, 30);
            this.btnLicense.TabIndex = 119;
            this.btnLicense.Text = "b_licence";
            this.btnLicense.UseVisualStyleBackColor = true;
            this.btnLicense.Click += new System.EventHandler(this.SelectLicense);
            // 
            // tBPassword
            // 
            this.tBPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tBPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tBPassword.Location = new System.Drawing.Point(144, 161);
            this.tBPassword.Name = "tBPassword";
            this.tBPassword.Size = new System.Drawing.Size(187, 23);
            this.tBPassword.TabIndex = 116;
            this.tBPassword.UseSystemPasswordChar = true;
            this.tBPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LoginWithEnter);
            this.tBPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tBPassword_KeyUp);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 256);
            this.Controls.Add(this.panel_text);
            this.Controls.Add(this.lSelectedLincense);
            this.Controls.Add(this.lSelectedCompany);
            this.Controls.Add(this.lLicenseCompany);
            this.Controls.Add(this.lLicenseName);
            this.Controls.Add(this.lSelectedName);
            this.Controls.Add(this.lLicenseState);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lLicensePassword);
            this.Controls.Add(this.btnLicense);
            this.Controls.Add(this.tBPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Prográmátor VZ II";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginForm_FormClosing);
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.panel_text.ResumeLayout(false);
            this.panel_text.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panel_text;
        private System.Windows.Forms.Label ltitle;
        public System.Windows.Forms.Label lSelectedLincense;
        public System.Windows.Forms.Label lSelectedCompany;
        public System.Windows.Forms.Label lLicenseCompany;
        public System.Windows.Forms.Label lLicenseName;
        public System.Windows.Forms.Label lLicenseState;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnLogin;
        public System.Windows.Forms.Label lLicensePassword;
        public System.Windows.Forms.Button btnLicense;
        public System.Windows.Forms.TextBox tBPassword;
        public System.Windows.Forms.OpenFileDialog oFDMiscFile;
        public System.Windows.Forms.Label lSelectedName;

    }
}
