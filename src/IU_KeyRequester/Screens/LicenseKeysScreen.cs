/*
 * Shows the ActiveX and Java evaluation keys, their expiry date and, optionally, a line saying the
 * sample projects were updated. The values arrive through SetParams, which stores both key
 * objects, sets that line's visibility and fills the read-only text boxes through UpdateUI.
 * Initialize makes Close the form's Enter target, and Close ends the application.
 */
namespace IU_KeyRequester.Screens {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Represents the license keys screen.
    /// </summary>
    public class LicenseKeysScreen : BaseScreen {
        
        // Required designer variable.
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.Label _projectsUpdatedLabel;
        
        private System.Windows.Forms.Label _expirationDateLabel;
        
        private System.Windows.Forms.Button _closeButton;
        
        private System.Windows.Forms.LinkLabel _howToEvaluateLinkLabel;
        
        private System.Windows.Forms.TextBox _javaKeyTextBox;
        
        private System.Windows.Forms.TextBox _activeXKeyTextBox;
        
        private System.Windows.Forms.Label label3;
        
        private System.Windows.Forms.Label label2;
        
        private System.Windows.Forms.Label label1;
        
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
            this._projectsUpdatedLabel = new System.Windows.Forms.Label();
            this._expirationDateLabel = new System.Windows.Forms.Label();
            this._closeButton = new System.Windows.Forms.Button();
            this._howToEvaluateLinkLabel = new System.Windows.Forms.LinkLabel();
            this._javaKeyTextBox = new System.Windows.Forms.TextBox();
            this._activeXKeyTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _projectsUpdatedLabel
            // 
            this._projectsUpdatedLabel.AutoSize = true;
            this._projectsUpdatedLabel.Location = new System.Drawing.Point(13, 154);
            this._projectsUpdatedLabel.Name = "_projectsUpdatedLabel";
            this._projectsUpdatedLabel.Size = new System.Drawing.Size(298, 13);
            this._projectsUpdatedLabel.TabIndex = 17;
            this._projectsUpdatedLabel.Text = "The license keys were successfully applied to sample projects";
            // 
            // _expirationDateLabel
            // 
            this._expirationDateLabel.AutoSize = true;
            this._expirationDateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._expirationDateLabel.Location = new System.Drawing.Point(12, 135);
            this._expirationDateLabel.Name = "_expirationDateLabel";
            this._expirationDateLabel.Size = new System.Drawing.Size(251, 13);
            this._expirationDateLabel.TabIndex = 16;
            this._expirationDateLabel.Text = "*The license keys will expire on 4/30/2009";
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(307, 181);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 15;
            this._closeButton.Text = "Close";
            this._closeButton.UseVisualStyleBackColor = true;
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // _howToEvaluateLinkLabel
            // 
            this._howToEvaluateLinkLabel.AutoSize = true;
            this._howToEvaluateLinkLabel.Location = new System.Drawing.Point(12, 186);
            this._howToEvaluateLinkLabel.Name = "_howToEvaluateLinkLabel";
            this._howToEvaluateLinkLabel.Size = new System.Drawing.Size(163, 13);
            this._howToEvaluateLinkLabel.TabIndex = 14;
            this._howToEvaluateLinkLabel.TabStop = true;
            this._howToEvaluateLinkLabel.Text = "How to evaluate Image Uploader";
            this._howToEvaluateLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._howToEvaluateLinkLabel_LinkClicked);
            // 
            // _javaKeyTextBox
            // 
            this._javaKeyTextBox.Location = new System.Drawing.Point(15, 97);
            this._javaKeyTextBox.Name = "_javaKeyTextBox";
            this._javaKeyTextBox.ReadOnly = true;
            this._javaKeyTextBox.Size = new System.Drawing.Size(282, 20);
            this._javaKeyTextBox.TabIndex = 13;
            // 
            // _activeXKeyTextBox
            // 
            this._activeXKeyTextBox.Location = new System.Drawing.Point(15, 54);
            this._activeXKeyTextBox.Name = "_activeXKeyTextBox";
            this._activeXKeyTextBox.ReadOnly = true;
            this._activeXKeyTextBox.Size = new System.Drawing.Size(282, 20);
            this._activeXKeyTextBox.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "*ImageUploader Java:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "*ImageUploader ActiveX:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(370, 23);
            this.label1.TabIndex = 9;
            this.label1.Text = "The following eval licanse keys were generated by your request:";
            // 
            // LicenseKeysScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._projectsUpdatedLabel);
            this.Controls.Add(this._expirationDateLabel);
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this._howToEvaluateLinkLabel);
            this.Controls.Add(this._javaKeyTextBox);
            this.Controls.Add(this._activeXKeyTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "LicenseKeysScreen";
            this.Size = new System.Drawing.Size(394, 214);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        
        /// <summary>
        /// Both hold the key objects passed to SetParams. They are null until then and are reset to
        /// null when SetParams fails.
        /// </summary>
        private Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www.LicenseKey2 _activeXKey;
        
        private Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www.LicenseKey2 _javaKey;
        
        /// <summary>
        /// Creates an instance of the object.
        /// </summary>
        public LicenseKeysScreen() {
        }

        /// <summary>
        /// Creates an instance of the object.
        /// </summary>
        public LicenseKeysScreen(Dalrivex.Uploader.IU_KeyRequester.UI_KeyRequesterForm parentForm) : 
                base(parentForm) {
            this.InitializeComponent();
        }

        public override void Initialize() {
            base.Initialize();
            // Pressing Enter now triggers Close, which exits the application.
            this._parentForm.AcceptButton = this._closeButton;
        }
        
        /// <summary>
        /// Expects p[0] and p[1] to be LicenseKey2 objects, ActiveX first, and p[2] to be a bool. A
        /// missing element, a wrong type or a null value each end in the catch, null keys through
        /// UpdateUI.
        /// </summary>
        public override void SetParams(params object[] p) {
            try {
                this._activeXKey = ((Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www.LicenseKey2)(p[0]));
                this._javaKey = ((Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www.LicenseKey2)(p[1]));
                // Controls whether the line reporting that keys were applied to sample projects is
                // shown.
                this._projectsUpdatedLabel.Visible = ((bool)(p[2]));
                this.UpdateUI();
            }
            catch {
                this._activeXKey = null;
                this._javaKey = null;
                // Every failure, including one raised inside UpdateUI, surfaces as this single
                // exception type, and the original exception is not attached.
                throw new System.ApplicationException("Unexpected error. Invalid argument.");
            }
        }
        
        private void UpdateUI() {
            this._activeXKeyTextBox.Text = this._activeXKey.Key;
            this._javaKeyTextBox.Text = this._javaKey.Key;
            // Only the ActiveX key's ExpDate is shown, formatted with the D specifier under the
            // current culture. This overwrites the label text set in InitializeComponent.
            this._expirationDateLabel.Text = string.Format("*The license keys will expire on {0:D}", this._activeXKey.ExpDate);
        }
        
        private void _closeButton_Click(object sender, System.EventArgs e) {
            // Ends the whole application rather than returning to an earlier screen.
            System.Windows.Forms.Application.Exit();
        }
        
        private void _howToEvaluateLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            // Opens the evaluation guide in the default browser and marks the link visited.
            System.Diagnostics.Process.Start("http://image-uploader-docs.dalrivex.example/Docs/ImageUploader/HowtoEvaluateImageUploader.htm");
            e.Link.Visited = true;
        }
    }
}
