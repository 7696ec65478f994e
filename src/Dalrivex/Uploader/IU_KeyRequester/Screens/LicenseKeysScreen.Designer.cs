namespace Dalrivex.Uploader.IU_KeyRequester.Screens
{
    partial class LicenseKeysScreen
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseKeysScreen));
            this._projectsUpdatedLabel = new System.Windows.Forms.Label();
            this._expirationDateLabel = new System.Windows.Forms.Label();
            this._closeButton = new System.Windows.Forms.Button();
            this._howToEvaluateLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this._listView = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // _projectsUpdatedLabel
            // 
            resources.ApplyResources(this._projectsUpdatedLabel, "_projectsUpdatedLabel");
            this._projectsUpdatedLabel.Name = "_projectsUpdatedLabel";
            // 
            // _expirationDateLabel
            // 
            resources.ApplyResources(this._expirationDateLabel, "_expirationDateLabel");
            this._expirationDateLabel.Name = "_expirationDateLabel";
            // 
            // _closeButton
            // 
            resources.ApplyResources(this._closeButton, "_closeButton");
            this._closeButton.Name = "_closeButton";
            this._closeButton.UseVisualStyleBackColor = true;
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // _howToEvaluateLinkLabel
            // 
            resources.ApplyResources(this._howToEvaluateLinkLabel, "_howToEvaluateLinkLabel");
            this._howToEvaluateLinkLabel.Name = "_howToEvaluateLinkLabel";
            this._howToEvaluateLinkLabel.TabStop = true;
            this._howToEvaluateLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._howToEvaluateLinkLabel_LinkClicked);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _listView
            // 
            this._listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader1});
            this._listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._listView.LabelEdit = true;
            resources.ApplyResources(this._listView, "_listView");
            this._listView.MultiSelect = false;
            this._listView.Name = "_listView";
            this._listView.UseCompatibleStateImageBehavior = false;
            this._listView.View = System.Windows.Forms.View.Details;
            this._listView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this._listView_AfterLabelEdit);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // LicenseKeysScreen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._listView);
            this.Controls.Add(this._projectsUpdatedLabel);
            this.Controls.Add(this._expirationDateLabel);
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this._howToEvaluateLinkLabel);
            this.Controls.Add(this.label1);
            this.Name = "LicenseKeysScreen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _projectsUpdatedLabel;
        private System.Windows.Forms.Label _expirationDateLabel;
        private System.Windows.Forms.Button _closeButton;
        private System.Windows.Forms.LinkLabel _howToEvaluateLinkLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView _listView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
