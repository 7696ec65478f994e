using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www;
using Dalrivex.Uploader.IU_KeyRequester.Model;
using Dalrivex.Uploader.IU_KeyRequester.Model.License;
using Dalrivex.Uploader.IU_KeyRequester.Model.Utils;
using Dalrivex.Uploader.IU_KeyRequester.Actions;
using Dalrivex.Uploader.IU_KeyRequester.Actions.Base;
using Dalrivex.Uploader.IU_KeyRequester.Resources;

namespace Dalrivex.Uploader.IU_KeyRequester.Screens
{
    /// <summary>
    /// Progress screen which shows licenses request process.
    /// </summary>
    public partial class ProgressScreen : BaseScreen
    {
        /// <summary>
        /// Received license keys.
        /// </summary>
        LicenseKeyRequestResult2[] _licenseKeys;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ProgressScreen()
        {
            
        }

        /// <summary>
        /// Constructor using to initialize progress screen class.
        /// </summary>
        /// <param name="parentForm">Pointer to parent form(KeyRequester form).</param>
        public ProgressScreen(UI_KeyRequesterForm parentForm)
            : base(parentForm)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Using for delivery parameters to screens.
        /// </summary>
        /// <param name="p">Parameters to the screen.</param>
        public override void SetParams(object[] p)
        {
            // p[0] must be the e-mail and p[1] the password, both strings. A shorter array or
            // another type throws here.
            string email = (string)p[0];
            string password = (string)p[1];

            // Starts the request from SetParams, so it begins as soon as the form shows this
            // screen.
            StartProcessing(email, password);
        }

        /// <summary>
        /// Starts licenses request process.
        /// </summary>
        private void StartProcessing(string email, string password)
        {
            var licenseBlocks = SettingsProvider.Instance.GetLicenseBlocks();
            var samplesRootPath = SettingsProvider.Instance.Settings.SamplesRootPath;
			// Only the hash of the password is passed on to the action.
			var hashedPassword = MD5Hasher.GenerateHash(password);

            var compoundAction = new CompositeAction(email, hashedPassword, licenseBlocks, samplesRootPath);
            // Handlers are attached before Perform so that no event raised by the started action
            // is missed.
            compoundAction.Failed += OnActionFailed;
            compoundAction.ProgressChanged += OnProgressChanged;
            compoundAction.Completed += OnCompleted;
            compoundAction.KeysRecived += OnKeysRecived;

            compoundAction.Perform();
        }

        /// <summary>
        /// Save license keys.
        /// </summary>
        private void OnKeysRecived(object sender, ActionCompletedEventArgs<LicenseKeyRequestResult2[]> e)
        {
            // Kept so that a later failure can still show the keys already received.
            // OnActionFailed uses this field to tell a patching failure from a request failure.
            _licenseKeys = e.Result;
        }

        /// <summary>
        /// Called when the license request action completed.
        /// </summary>
        private void OnCompleted(object sender, ActionCompletedEventArgs<LicenseKeyRequestResult2[]> e)
        {
            // Reaching Completed means the samples step succeeded too, hence true.
            SwitchToLicenseKeysScreen(e.Result, true);
        }

        /// <summary>
        /// Called when action progress changed.
        /// </summary>
        private void OnProgressChanged(object sender, ActionProgressEventArgs e)
        {
            // Empty descriptions, such as the closing report of the samples enumeration, leave the
            // previous text in place.
            if (!string.IsNullOrEmpty(e.Description))
            {
                uxDescription.Text = e.Description;
            }
        }

        /// <summary>
        /// Switch to licenses view screen.
        /// </summary>
        /// <param name="recivedKeys">Recived licenses.</param>
        /// <param name="samplesSuccessfullyPatched">Shows if sampels successfully patched.</param>
        private void SwitchToLicenseKeysScreen(LicenseKeyRequestResult2[] recivedKeys, bool samplesSuccessfullyPatched)
        {
            // Only the first license of each result is shown. A result with an empty Licenses
            // array throws here.
            LicenseKey2[] keys = new LicenseKey2[recivedKeys.Length];
            for (int index = 0; index < recivedKeys.Length; index++)
            {
                keys[index] = recivedKeys[index].Licenses[0];
            }

            // A non-empty URL takes priority over the key list: the page is opened and the whole
            // window closed.
            var url = LicenseRequester.GetOpenPageUrl(recivedKeys);

            if (!string.IsNullOrEmpty(url))
            {
                ProcessStartInfo psi = new ProcessStartInfo(url);
                Process.Start(psi);
                _parentForm.Close();
            }
            else
            {
                _parentForm.SwitchToScreen(ScreenType.LicenseKeys, keys, samplesSuccessfullyPatched);
            }
        }

        /// <summary>
        /// Called when license request action failed.
        /// </summary>
        private void OnActionFailed(object sender, ActionFailedEventArgs e)
        {
            // Keys already received mean the request worked and a later step failed, so the keys
            // are still shown, flagged as not patched.
            if (_licenseKeys != null)
            {
                MessageBox.Show(string.Format(Messages.ErrorDuringSamplesPatching, e.Exception.Message), 
                                string.Format(Messages.ErrorHeader, SettingsProvider.Instance.Settings.ProductName),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                SwitchToLicenseKeysScreen(_licenseKeys, false);
            }
            else 
            {
                string msg;
                // The error text is matched in any case. If its wording differs, the generic
                // message with the raw text is shown instead.
                if(e.Exception.Message.ToLower().Contains("incorrect login/password"))
                {
                    msg = Messages.InvalidAccountOrPassword;
                }
                else
                {
                    msg = string.Format(Messages.CannotObtainTrialKeys, e.Exception.Message);
                }
                
                MessageBox.Show(msg,
                                string.Format(Messages.ErrorHeader, SettingsProvider.Instance.Settings.ProductName),
				                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                // Returns to the login screen so the user can retry. The entered values are not
                // passed back.
                _parentForm.SwitchToScreen(ScreenType.Login);
            }
        }
    }
}
