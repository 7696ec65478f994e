using System;
using System.Windows.Forms;
using System.Diagnostics;
using Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www;
using Dalrivex.Uploader.IU_KeyRequester.Model;
using Dalrivex.Uploader.IU_KeyRequester.Resources;
using Dalrivex.Uploader.IU_KeyRequester.Model.Utils;

namespace Dalrivex.Uploader.IU_KeyRequester.Screens
{
    /// <summary>
    /// License keys screen
    /// </summary>
    public partial class LicenseKeysScreen : BaseScreen
    {
        /// <summary>
        /// License keys.
        /// </summary>
        LicenseKey2[] _keys;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public LicenseKeysScreen()
        {
            
        }

        /// <summary>
        /// Constructor using to initialize license keys screen class.
        /// </summary>
        /// <param name="parentForm">Pointer to parent form(KeyRequester form).</param>
        public LicenseKeysScreen(UI_KeyRequesterForm parentForm)
            : base(parentForm)
        {
            InitializeComponent();
            // Appends the product name to the link text loaded from resources.
            _howToEvaluateLinkLabel.Text += SettingsProvider.Instance.Settings.ProductName;
        }

        /// <summary>
        /// Sets the close button as the accept button of the parent form.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            // Enter then triggers the close button, which exits the whole application.
            _parentForm.AcceptButton = _closeButton;
        }

        /// <summary>
        /// Using for deliver parameters to screens.
        /// </summary>
        /// <param name="p">Parameters to the screen.</param>
        public override void SetParams(object[] p)
        {
            try
            {
                // p[0] must be a LicenseKey2 array and p[1] a bool telling whether the samples
                // were patched.
                _keys = (LicenseKey2[])p[0];
                _projectsUpdatedLabel.Visible = (bool)p[1];
                UpdateUI();
            }
            catch
            {
                // Any failure in the block above, UpdateUI included, is reported as this one
                // exception.
                _keys = null;
                throw new ApplicationException("Unexpected error. Invalid argument.");
            }
        }

        /// <summary>
        /// Draws license keys view.
        /// </summary>
        private void UpdateUI()
        {
            _listView.Items.Clear();
            
            foreach (LicenseKey2 key in _keys)
            {
                string[] lvSubItems = {
                    key.Key,
                    key.Description
                };

                ListViewItem lvItem = new ListViewItem(lvSubItems);
                _listView.Items.Add(lvItem);
            }

            // The first key's expiry date stands for all keys. An empty array throws here, which
            // SetParams turns into ApplicationException.
            _expirationDateLabel.Text = string.Format(Messages.LicenseExpirationDate, 
                                                      _keys[0].ExpDate);
        }

        /// <summary>
        /// Called when user clicks close button.
        /// </summary>
        private void _closeButton_Click(object sender, EventArgs e)
        {
            // Exits the application, not just this screen.
            Application.Exit();
        }

        /// <summary>
        /// Called when user clicks link for try to evaluate.
        /// </summary>
        private void _howToEvaluateLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(SettingsProvider.Instance.Settings.HowToEvaluateLink);
            e.Link.Visited = true;
        }

        /// <summary>
        /// Cancels changes.
        /// </summary>
        private void _listView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Label editing is enabled on the list, but every edit is cancelled so the keys shown
            // never change.
            e.CancelEdit = true;
        }
    }
}
