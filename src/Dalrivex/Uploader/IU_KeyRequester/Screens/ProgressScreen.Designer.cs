namespace Dalrivex.Uploader.IU_KeyRequester.Screens
{
    partial class ProgressScreen
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressScreen));
            this.uxProgressBar = new System.Windows.Forms.ProgressBar();
            this.uxDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // uxProgressBar
            // 
            resources.ApplyResources(this.uxProgressBar, "uxProgressBar");
            this.uxProgressBar.Name = "uxProgressBar";
            this.uxProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // uxDescription
            // 
            resources.ApplyResources(this.uxDescription, "uxDescription");
            this.uxDescription.Name = "uxDescription";
            // 
            // ProgressScreen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uxDescription);
            this.Controls.Add(this.uxProgressBar);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.Name = "ProgressScreen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar uxProgressBar;
        private System.Windows.Forms.Label uxDescription;
    }
}
