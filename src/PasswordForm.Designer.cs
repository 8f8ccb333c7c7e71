namespace ProgramatorII {
    partial class PasswordForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordForm));
            this.panel_text = new System.Windows.Forms.Panel();
            this.lPasswordFormName = new System.Windows.Forms.Label();
            this.button_change_password = new System.Windows.Forms.Button();
            this.button_canceled_password = new System.Windows.Forms.Button();
            this.lNewPassword1 = new System.Windows.Forms.Label();
            this.lNewPassword2 = new System.Windows.Forms.Label();
            this.tbNewPassword2 = new System.Windows.Forms.MaskedTextBox();
            this.tbOldPassword = new System.Windows.Forms.MaskedTextBox();
            this.tbNewPassword1 = new System.Windows.Forms.MaskedTextBox();
            this.lOldPassword = new System.Windows.Forms.Label();
            this.panel_text.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_text
            // 
            this.panel_text.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(147)))));
            this.panel_text.Controls.Add(this.lPasswordFormName);
            this.panel_text.ForeColor = System.Drawing.Color.White;
            this.panel_text.Location = new System.Drawing.Point(0, 0);
            this.panel_text.Name = "panel_text";
            this.panel_text.Size = new System.Drawing.Size(357, 38);
            this.panel_text.TabIndex = 125;
            // 
            // lPasswordFormName
            // 
            this.lPasswordFormName.AutoSize = true;
            this.lPasswordFormName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lPasswordFormName.Location = new System.Drawing.Point(10, 10);
            this.lPasswordFormName.Name = "lPasswordFormName";
            this.lPasswordFormName.Size = new System.Drawing.Size(110, 20);
            this.lPasswordFormName.TabIndex = 0;
            this.lPasswordFormName.Text = "změna hesla";
            // 
            // button_change_password
            // 
            this.button_change_password.BackColor = System.Drawing.SystemColors.Control;
            this.button_change_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button_change_password.Location = new System.Drawing.Point(123, 212);
            this.button_change_password.Name = "button_change_password";
            this.button_change_password.Size = new System.Drawing.Size(100, 30);
            this.button_change_password.TabIndex = 122;
            this.button_change_password.Text = "ok";
            this.button_change_password.UseVisualStyleBackColor = true;
            this.button_change_password.Click += new System.EventHandler(this.ChangePassword);
            // 
            // button_canceled_password
            // 
            this.button_canceled_password.BackColor = System.Drawing.SystemColors.Control;
            this.button_canceled_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button_canceled_password.Location = new System.Drawing.Point(234, 212);
            this.button_canceled_password.Name = "button_canceled_password";
            this.button_canceled_password.Size = new System.Drawing.Size(100, 30);
            this.button_canceled_password.TabIndex = 123;
            this.button_canceled_password.Text = "storno";
            this.button_canceled_password.UseVisualStyleBackColor = true;
            this.button_canceled_password.Click += new System.EventHandler(this.button_canceled_password_Click);
            // 
            // lNewPassword1
            // 
            this.lNewPassword1.AutoSize = true;
            this.lNewPassword1.BackColor = System.Drawing.SystemColors.Control;
            this.lNewPassword1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNewPassword1.ForeColor = System.Drawing.Color.Black;
            this.lNewPassword1.Location = new System.Drawing.Point(33, 122);
            this.lNewPassword1.Name = "lNewPassword1";
            this.lNewPassword1.Size = new System.Drawing.Size(77, 17);
            this.lNewPassword1.TabIndex = 120;
            this.lNewPassword1.Text = "nové heslo";
            // 
            // lNewPassword2
            // 
            this.lNewPassword2.AutoSize = true;
            this.lNewPassword2.BackColor = System.Drawing.SystemColors.Control;
            this.lNewPassword2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNewPassword2.ForeColor = System.Drawing.Color.Black;
            this.lNewPassword2.Location = new System.Drawing.Point(33, 161);
            this.lNewPassword2.Name = "lNewPassword2";
            this.lNewPassword2.Size = new System.Drawing.Size(66, 17);
            this.lNewPassword2.TabIndex = 124;
            this.lNewPassword2.Text = "potvrzení";
            // 
            // tbNewPassword2
            // 
            this.tbNewPassword2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNewPassword2.Location = new System.Drawing.Point(153, 158);
            this.tbNewPassword2.Margin = new System.Windows.Forms.Padding(4);
            this.tbNewPassword2.Name = "tbNewPassword2";
            this.tbNewPassword2.PasswordChar = '*';
            this.tbNewPassword2.Size = new System.Drawing.Size(166, 20);
            this.tbNewPassword2.TabIndex = 121;
            this.tbNewPassword2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNewPassword2_KeyDown);
            this.tbNewPassword2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbNewPassword2_KeyUp);
            // 
            // tbOldPassword
            // 
            this.tbOldPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbOldPassword.Location = new System.Drawing.Point(153, 81);
            this.tbOldPassword.Margin = new System.Windows.Forms.Padding(4);
            this.tbOldPassword.Name = "tbOldPassword";
            this.tbOldPassword.PasswordChar = '*';
            this.tbOldPassword.Size = new System.Drawing.Size(166, 20);
            this.tbOldPassword.TabIndex = 117;
            this.tbOldPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbOldPassword_KeyDown);
            this.tbOldPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbOldPassword_KeyUp);
            // 
            // tbNewPassword1
            // 
            this.tbNewPassword1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNewPassword1.Location = new System.Drawing.Point(153, 119);
            this.tbNewPassword1.Margin = new System.Windows.Forms.Padding(4);
            this.tbNewPassword1.Name = "tbNewPassword1";
            this.tbNewPassword1.PasswordChar = '*';
            this.tbNewPassword1.Size = new System.Drawing.Size(166, 20);
            this.tbNewPassword1.TabIndex = 119;
            this.tbNewPassword1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbNewPassword1_KeyDown);
            this.tbNewPassword1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbNewPassword1_KeyUp);
            // 
            // lOldPassword
            // 
            this.lOldPassword.AutoSize = true;
            this.lOldPassword.BackColor = System.Drawing.SystemColors.Control;
            this.lOldPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lOldPassword.ForeColor = System.Drawing.Color.Black;
            this.lOldPassword.Location = new System.Drawing.Point(33, 84);
            this.lOldPassword.Name = "lOldPassword";
            this.lOldPassword.Size = new System.Drawing.Size(78, 17);
            this.lOldPassword.TabIndex = 118;
            this.lOldPassword.Text = "staré heslo";
            // 
            // PasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 256);
            this.Controls.Add(this.panel_text);
            this.Controls.Add(this.button_change_password);
            this.Controls.Add(this.button_canceled_password);
            this.Controls.Add(this.lNewPassword1);
            this.Controls.Add(this.lNewPassword2);
            this.Controls.Add(this.tbNewPassword2);
            this.Controls.Add(this.tbOldPassword);
            this.Controls.Add(this.tbNewPassword1);
            this.Controls.Add(this.lOldPassword);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Programátor VZ II";
            this.Load += new System.EventHandler(this.PasswordForm_Load);
            this.panel_text.ResumeLayout(false);
            this.panel_text.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panel_text;
        private System.Windows.Forms.Label lPasswordFormName;
        public System.Windows.Forms.Button button_change_password;
        public System.Windows.Forms.Button button_canceled_password;
        public System.Windows.Forms.Label lNewPassword1;
        public System.Windows.Forms.Label lNewPassword2;
        public System.Windows.Forms.MaskedTextBox tbNewPassword2;
        public System.Windows.Forms.MaskedTextBox tbOldPassword;
        public System.Windows.Forms.MaskedTextBox tbNewPassword1;
        public System.Windows.Forms.Label lOldPassword;
    }
}
