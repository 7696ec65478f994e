/*
 * Runs a license key request as a background action: the constructor stores the email, password
 * hash and license parameters, and PerformAction passes them to a LicenseRequester, then reports
 * the returned result array as complete.
 */
using System;
using System.Collections.Generic;
using Dalrivex.Uploader.IU_KeyRequester.Model.License;
using Dalrivex.Uploader.IU_KeyRequester.Resources;
using Dalrivex.Uploader.IU_KeyRequester.Model;
using Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www;

namespace Dalrivex.Uploader.IU_KeyRequester.Actions
{
    internal sealed class KeyRequestAction : Base.BackgroundAction<LicenseKeyRequestResult2[]>
    {
        public KeyRequestAction(string email, string passwordHash,
            IList<Pair<int, string>> licenseParameters)
            : base(1)
        {
            _email = email;
            _passwordHash = passwordHash;
            _licenseParameters = licenseParameters;
        }

        #region Methods

        protected override void PerformAction()
        {
            ReportAboutProgress(0, ProgressMessages.RequestingKeys_Start);

            LicenseRequester requester = new LicenseRequester();

            // Progress stays at zero until this call returns, since no intermediate progress is
            // reported while the request runs.
            LicenseKeyRequestResult2[] result = requester.RequestLicense(_licenseParameters, _email, _passwordHash, true);

            // Progress is moved to its maximum before the result is reported as complete.
            ReportAboutProgress(MaxProgress, String.Empty);
            ReportAboutComplete(result);
        }

        #endregion

        #region Fields

        private readonly string _email;
        private readonly string _passwordHash;
        private readonly IList<Pair<int, string>> _licenseParameters;

        #endregion

    }
}
