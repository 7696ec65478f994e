using System;
using System.Collections.Generic;
using Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www;

namespace Dalrivex.Uploader.IU_KeyRequester.Model.License
{
    internal sealed class LicenseRequester
    {
        /// <summary>
        /// Asks the licence service once per block, in order. A result with no licenses ends the
        /// request with an exception carrying the service's message text.
        /// </summary>
        public LicenseKeyRequestResult2[] RequestLicense(IList<Pair<int, string>> blocks, string email,
            string passwordHash, bool flag)
        {
            LicenseRequest service = new LicenseRequest();
            List<LicenseKeyRequestResult2> results = new List<LicenseKeyRequestResult2>();
            foreach (Pair<int, string> block in blocks)
            {
                LicenseKeyRequestResult2 result = service.RequestLicense2(email, passwordHash, block.First, flag);
                if (result.Licenses == null || result.Licenses.Length == 0)
                {
                    throw new ApplicationException(result.MessageText);
                }
                results.Add(result);
            }
            return results.ToArray();
        }

        /// <summary>
        /// The page address that a result carries, else an empty string.
        /// </summary>
        public static string GetOpenPageUrl(LicenseKeyRequestResult2[] results)
        {
            foreach (LicenseKeyRequestResult2 result in results)
            {
                if (!string.IsNullOrEmpty(result.OpenPageUrl))
                {
                    return result.OpenPageUrl;
                }
            }
            return string.Empty;
        }
    }
}
