using System;
using System.Windows.Forms;
using System.Drawing;
using Dalrivex.Uploader.IU_KeyRequester.Screens;
using Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www;
using Dalrivex.Uploader.IU_KeyRequester.Model;
using Dalrivex.Uploader.IU_KeyRequester.Model.Patch;
using Dalrivex.Uploader.IU_KeyRequester.Model.License;
using Dalrivex.Uploader.IU_KeyRequester.Resources;
using Dalrivex.Uploader.IU_KeyRequester.Model.Utils;

namespace Dalrivex.Uploader.IU_KeyRequester
{
    /// <summary>
    /// Main dialog for Key Requester.
    /// </summary>
    public partial class UI_KeyRequesterForm : Form
    {
        /// <summary>
        /// Initialize the dialog.
        /// </summary>
        public UI_KeyRequesterForm()
        {
            InitializeComponent();

            // Runs in the constructor, before the first screen is shown.
            PackageUpdater.UpdatePackages(SettingsProvider.Instance.LicenseFileName);

            Text = string.Format(Messages.ApplicationTitle, 
                                 SettingsProvider.Instance.Settings.ProductName,
                                 SettingsProvider.Instance.Settings.ProductVersion);
            
            SwitchToScreen(ScreenType.Login);
        }

        /// <summary>
        /// Swith to selected screen and shows the screen.
        /// </summary>
        /// <param name="type">Screen type to swith.</param>
        /// <param name="p">Parameters to selected screen.</param>
        public void SwitchToScreen(ScreenType type, params object[] p)
        {
            string screenName = Enum.GetName(typeof(ScreenType), type);
            // The ScreenType name selects the screen to create, with this form as the constructor
            // argument. Renaming an enum value or a screen class breaks the switch.
            BaseScreen screen = PluginHelper.CreateInstance<BaseScreen>(new object[] { this }, screenName);
            screen.Location = new Point(0, 0);
            screen.Dock = DockStyle.Fill;
            
            // Only one screen is hosted at a time. The old screen's default button goes with it;
            // a screen that needs one sets it in Initialize.
            AcceptButton = null;
            Controls.Clear();
            Controls.Add(screen);
            
            // Initialize runs before SetParams, and both run after the screen is added. SetParams
            // may therefore use the parent form and start work at once.
            screen.Initialize();
            screen.SetParams(p);
        }
    }
}
