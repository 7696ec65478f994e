/*
 * Collects an account e-mail and password and, once the e-mail passes a pattern check, hands both
 * to the parent form, which switches to the progress screen with them as parameters. Initialize
 * resets the screen: it clears the password, makes Request Keys the form's Enter-key target and
 * puts keyboard focus in the e-mail box. Cancel ends the whole application, and two links open
 * account pages in the default browser.
 */
namespace Dalrivex.Uploader.IU_KeyRequester.Screens {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    
    public class LoginScreen : BaseScreen {
        
        // Required designer variable.
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.TextBox _passwordTextBox;
        
        private System.Windows.Forms.TextBox _emailTextBox;
        
        private System.Windows.Forms.Label label3;
        
        private System.Windows.Forms.Label label2;
        
        private System.Windows.Forms.Label label1;
        
        private System.Windows.Forms.LinkLabel _passwdLinkLabel;
        
        private System.Windows.Forms.LinkLabel _registerLinkLabel;
        
        private System.Windows.Forms.Button _requestButton;
        
        private System.Windows.Forms.Button _cancelButton;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this._passwordTextBox = new System.Windows.Forms.TextBox();
            this._emailTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._passwdLinkLabel = new System.Windows.Forms.LinkLabel();
            this._registerLinkLabel = new System.Windows.Forms.LinkLabel();
            this._requestButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _passwordTextBox
            // 
            this._passwordTextBox.Location = new System.Drawing.Point(15, 108);
            this._passwordTextBox.Name = "_passwordTextBox";
            this._passwordTextBox.PasswordChar = '*';
            this._passwordTextBox.Size = new System.Drawing.Size(284, 20);
            this._passwordTextBox.TabIndex = 17;
            // 
            // _emailTextBox
            // 
            this._emailTextBox.Location = new System.Drawing.Point(15, 64);
            this._emailTextBox.Name = "_emailTextBox";
            this._emailTextBox.Size = new System.Drawing.Size(282, 20);
            this._emailTextBox.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Password:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "E-mail:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(370, 32);
            this.label1.TabIndex = 13;
            this.label1.Text = "Enter e-mail and password  of your Dalrivex\'s site account to request eval license " +
                "keys for Image Uploader";
            // 
            // _passwdLinkLabel
            // 
            this._passwdLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._passwdLinkLabel.AutoSize = true;
            this._passwdLinkLabel.Location = new System.Drawing.Point(12, 186);
            this._passwdLinkLabel.Name = "_passwdLinkLabel";
            this._passwdLinkLabel.Size = new System.Drawing.Size(140, 13);
            this._passwdLinkLabel.TabIndex = 12;
            this._passwdLinkLabel.TabStop = true;
            this._passwdLinkLabel.Text = "Retrieve forgotten password";
            this._passwdLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._passwdLinkLabel_LinkClicked);
            // 
            // _registerLinkLabel
            // 
            this._registerLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._registerLinkLabel.AutoSize = true;
            this._registerLinkLabel.Location = new System.Drawing.Point(12, 170);
            this._registerLinkLabel.Name = "_registerLinkLabel";
            this._registerLinkLabel.Size = new System.Drawing.Size(111, 13);
            this._registerLinkLabel.TabIndex = 11;
            this._registerLinkLabel.TabStop = true;
            this._registerLinkLabel.Text = "Register new account";
            this._registerLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._registerLinkLabel_LinkClicked);
            // 
            // _requestButton
            // 
            this._requestButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._requestButton.Location = new System.Drawing.Point(226, 181);
            this._requestButton.Name = "_requestButton";
            this._requestButton.Size = new System.Drawing.Size(75, 23);
            this._requestButton.TabIndex = 10;
            this._requestButton.Text = "Request Keys";
            this._requestButton.UseVisualStyleBackColor = true;
            this._requestButton.Click += new System.EventHandler(this._requestButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.Location = new System.Drawing.Point(307, 181);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 23);
            this._cancelButton.TabIndex = 9;
            this._cancelButton.Text = "Cancel";
            this._cancelButton.UseVisualStyleBackColor = true;
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // LoginScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._passwordTextBox);
            this.Controls.Add(this._emailTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._passwdLinkLabel);
            this.Controls.Add(this._registerLinkLabel);
            this.Controls.Add(this._requestButton);
            this.Controls.Add(this._cancelButton);
            this.Name = "LoginScreen";
            this.Size = new System.Drawing.Size(394, 214);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        
        /// <summary>
        /// Builds no controls and sets no parent form. Only the overload that takes the form calls
        /// InitializeComponent.
        /// </summary>
        public LoginScreen() {
        }
        
        public LoginScreen(UI_KeyRequesterForm parentForm) : 
                base(parentForm) {
            InitializeComponent();
        }
        
        public override void Initialize() {
            base.Initialize();
            // Cleared on every call so that a password typed earlier does not linger; the e-mail
            // text is kept.
            this._passwordTextBox.Text = "";
            // After this, pressing Enter in a text box acts like clicking Request Keys.
            this._parentForm.AcceptButton = this._requestButton;
            // Calls the native SetFocus imported by the form, passing the e-mail box's window
            // handle. Reading Handle creates that handle if it does not exist yet.
            UI_KeyRequesterForm.SetFocus(this._emailTextBox.Handle);
        }
        
        private void RequestKeys(string email, string password) {
            // ProgressScreen hashes the password, requests the keys and reports errors.
            this._parentForm.SwitchToScreen(ScreenType.Progress, email, password);
        }
        
        private bool IsEmailValid(string email) {
            string pattern = "^[\\s]*([^<>()[\\]\\\\.,;:\\s@\\\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\\\"]+)*)@((\\[[0-9]{1,3}\\.[0-" +
                "9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))[\\s]*$";
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(pattern);
            return r.IsMatch(email);
        }
        
        private bool IsPasswordValid(string password) {
            return true;
        }
        
        private void _requestButton_Click(object sender, System.EventArgs e) {
            // Only the e-mail is checked here. On failure the user is warned, focus returns to the
            // e-mail box and no request is made.
            if (!this.IsEmailValid(this._emailTextBox.Text)) {
                System.Windows.Forms.MessageBox.Show("Please enter correct e-mail address.", "Image Uploader Eval License Keys Request", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                this._emailTextBox.Focus();
                return;
            }
            // The text is passed untrimmed, so any spaces the pattern allowed around the address
            // are passed on too.
            this.RequestKeys(this._emailTextBox.Text, this._passwordTextBox.Text);
        }
        
        private void _cancelButton_Click(object sender, System.EventArgs e) {
            // Exit closes every open form and ends the message loop, not just this screen.
            System.Windows.Forms.Application.Exit();
        }
        
        private void _registerLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            // Process.Start with a web address opens it through the shell in the default browser.
            // Marking the link visited changes its colour.
            System.Diagnostics.Process.Start("http://www.dalrivex.example/MyDalrivex/Register.aspx");
            e.Link.Visited = true;
        }
        
        private void _passwdLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            // Opens the password recovery page the same way as the registration link.
            System.Diagnostics.Process.Start("http://www.dalrivex.example/MyDalrivex/RetrievePassword.aspx");
            e.Link.Visited = true;
        }
    }
}
