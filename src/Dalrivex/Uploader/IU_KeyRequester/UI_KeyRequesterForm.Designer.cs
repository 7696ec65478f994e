namespace Dalrivex.Uploader.IU_KeyRequester {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public partial class UI_KeyRequesterForm : System.Windows.Forms.Form {
        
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
        
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetFocus")]
        internal static extern System.IntPtr SetFocus(System.IntPtr hwnd);
    }
}
