// Stand-in for the licence request web service: its proxy and the licence server behind it can't
// be had here. It stands in for a licence server, so it always refuses: every request gets no
// licenses and a message text saying so. It never issues a key.
using System;

namespace Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www
{
    public class LicenseRequest
    {
        public LicenseKeyRequestResult2 RequestLicense2(string email, string passwordHash, int keyBlockId, bool flag)
        {
            LicenseKeyRequestResult2 result = new LicenseKeyRequestResult2();
            result.MessageText = string.Format("The license request for block {0} was refused.", keyBlockId);
            return result;
        }
    }

    public class LicenseKeyRequestResult2
    {
        public LicenseKey2[] Licenses { get; set; }
        public string MessageText { get; set; }
        public string OpenPageUrl { get; set; }
    }

    public class LicenseKey2
    {
        public string Key { get; set; }
        public string Description { get; set; }
        public DateTime ExpDate { get; set; }
    }
}
