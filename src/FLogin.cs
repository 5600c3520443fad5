using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using log4net;

namespace MivaTo
{
    /// <summary>
    /// Sign-in dialog shown when the program starts without a connection. It only fills VISDK and
    /// calls VISDK.Connect; FMain reads VISDK.Connected after the dialog closes.
    /// </summary>
    public class FLogin : System.Windows.Forms.Form
    {
        private static readonly ILog logger = log4net.LogManager.GetLogger(typeof(FLogin));

        #region Private Fields

        private System.ComponentModel.IContainer components;
        private Label labelServer;
        private TextBox textBoxServer;
        private Label labelUsername;
        private TextBox textBoxUsername;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private CheckBox checkBoxWindowsCredentials;
        private Button buttonLogin;
        private Button buttonCancel;
        #endregion Private Fields

        #region Public Constructors

        public FLogin()
        {
            InitializeComponent();
            // Values given on the command line (-s, -u) are offered again.
            textBoxServer.Text = VISDK.Server;
            textBoxUsername.Text = VISDK.Username;
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// Connect shows its own message when the sign-in fails; the dialog then stays open for
        /// another try.
        /// </summary>
        private void buttonLogin_Click(object sender, EventArgs e)
        {
            MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
            if (logger.IsDebugEnabled)
                logger.Debug(m.Name + " Started");

            VISDK.Server = textBoxServer.Text.Trim();
            if (checkBoxWindowsCredentials.Checked)
            {
                // Shown in the status bar; the sign-in itself uses the Windows session.
                VISDK.Username = Environment.UserDomainName + "\\" + Environment.UserName;
                VISDK.Password = null;
            }
            else
            {
                VISDK.Username = textBoxUsername.Text;
                VISDK.Password = textBoxPassword.Text;
            }

            Cursor = Cursors.WaitCursor;
            VISDK.Connect(checkBoxWindowsCredentials.Checked);
            Cursor = Cursors.Default;

            if (VISDK.Connected)
            {
                if (logger.IsDebugEnabled)
                    logger.Debug(m.Name + " Connected, close");
                DialogResult = DialogResult.OK;
                Close();
            }

            if (logger.IsDebugEnabled)
                logger.Debug(m.Name + " Exit");
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void checkBoxWindowsCredentials_CheckedChanged(object sender, EventArgs e)
        {
            textBoxUsername.Enabled = !checkBoxWindowsCredentials.Checked;
            textBoxPassword.Enabled = !checkBoxWindowsCredentials.Checked;
        }

        #endregion Private Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelServer = new System.Windows.Forms.Label();
            this.textBoxServer = new System.Windows.Forms.TextBox();
            this.labelUsername = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.checkBoxWindowsCredentials = new System.Windows.Forms.CheckBox();
            this.buttonLogin = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelServer
            // 
            this.labelServer.AutoSize = true;
            this.labelServer.Location = new System.Drawing.Point(12, 16);
            this.labelServer.Name = "labelServer";
            this.labelServer.Size = new System.Drawing.Size(41, 13);
            this.labelServer.TabIndex = 0;
            this.labelServer.Text = "&Server:";
            // 
            // textBoxServer
            // 
            this.textBoxServer.Location = new System.Drawing.Point(90, 13);
            this.textBoxServer.Name = "textBoxServer";
            this.textBoxServer.Size = new System.Drawing.Size(220, 20);
            this.textBoxServer.TabIndex = 1;
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Location = new System.Drawing.Point(12, 42);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(61, 13);
            this.labelUsername.TabIndex = 2;
            this.labelUsername.Text = "&User name:";
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Location = new System.Drawing.Point(90, 39);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(220, 20);
            this.textBoxUsername.TabIndex = 3;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(12, 68);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(56, 13);
            this.labelPassword.TabIndex = 4;
            this.labelPassword.Text = "&Password:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(90, 65);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(220, 20);
            this.textBoxPassword.TabIndex = 5;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // checkBoxWindowsCredentials
            // 
            this.checkBoxWindowsCredentials.AutoSize = true;
            this.checkBoxWindowsCredentials.Location = new System.Drawing.Point(90, 93);
            this.checkBoxWindowsCredentials.Name = "checkBoxWindowsCredentials";
            this.checkBoxWindowsCredentials.Size = new System.Drawing.Size(203, 17);
            this.checkBoxWindowsCredentials.TabIndex = 6;
            this.checkBoxWindowsCredentials.Text = "Use &Windows session credentials";
            this.checkBoxWindowsCredentials.UseVisualStyleBackColor = true;
            this.checkBoxWindowsCredentials.CheckedChanged += new System.EventHandler(this.checkBoxWindowsCredentials_CheckedChanged);
            // 
            // buttonLogin
            // 
            this.buttonLogin.Location = new System.Drawing.Point(154, 124);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(75, 23);
            this.buttonLogin.TabIndex = 7;
            this.buttonLogin.Text = "&Login";
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(235, 124);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FLogin
            // 
            this.AcceptButton = this.buttonLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 160);
            this.Controls.Add(this.labelServer);
            this.Controls.Add(this.textBoxServer);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.checkBoxWindowsCredentials);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MivaTo Login";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
