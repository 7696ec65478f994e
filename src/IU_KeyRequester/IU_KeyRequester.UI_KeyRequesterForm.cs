namespace IU_KeyRequester {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public class UI_KeyRequesterForm : System.Windows.Forms.Form {
        
        private IU_KeyRequester.Screens.BaseScreen[] _screens;
        
        public IU_KeyRequester.Properties.Settings Settings;
        
        // Required designer variable.
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.Panel _placeholderPanel;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UI_KeyRequesterForm));
            this._placeholderPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _placeholderPanel
            // 
            this._placeholderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._placeholderPanel.Location = new System.Drawing.Point(0, 0);
            this._placeholderPanel.Name = "_placeholderPanel";
            this._placeholderPanel.Size = new System.Drawing.Size(394, 214);
            this._placeholderPanel.TabIndex = 0;
            // 
            // UI_KeyRequesterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 214);
            this.Controls.Add(this._placeholderPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UI_KeyRequesterForm";
            this.Text = "Image Uploader Eval License Keys Request";
            this.ResumeLayout(false);
        }
        #endregion
        
        public UI_KeyRequesterForm() {
            this.InitializeComponent();
            this._screens = new IU_KeyRequester.Screens.BaseScreen[3];
            this._screens[0] = new IU_KeyRequester.Screens.LoginScreen(this);
            this._screens[1] = new IU_KeyRequester.Screens.ProgressScreen(this);
            this._screens[2] = new IU_KeyRequester.Screens.LicenseKeysScreen(this);
            this.Settings = new IU_KeyRequester.Properties.Settings();
            this.Settings.Reload();
            this.SwitchToScreen(IU_KeyRequester.Screens.ScreenType.Login);
        }
        
        public void SwitchToScreen(IU_KeyRequester.Screens.ScreenType screen, params object[] screenParams) {
            if (((((int)(screen)) < 0) 
                        || (((int)(screen)) >= this._screens.Length))) {
                throw new System.ApplicationException("Unexpected error. Screen index is out of range");
            }
            if ((this._placeholderPanel.Controls.Count > 0)) {
                this._placeholderPanel.Controls.RemoveAt(0);
            }
            this._placeholderPanel.Controls.Add(this._screens[((int)(screen))]);
            this._screens[((int)(screen))].Initialize();
            this._screens[((int)(screen))].SetParams(screenParams);
        }

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetFocus")]
        internal static extern System.IntPtr SetFocus(System.IntPtr hwnd);
    }
}
