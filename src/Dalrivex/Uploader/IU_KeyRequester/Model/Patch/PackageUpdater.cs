using System.IO;

namespace Dalrivex.Uploader.IU_KeyRequester.Model.Patch
{
    internal static class PackageUpdater
    {
        /// <summary>
        /// Where the license file exists, patches every sample entry under the SamplesRootPath
        /// setting with the key it holds. Without the file nothing happens.
        /// </summary>
        public static void UpdatePackages(string licenseFileName)
        {
            if (!File.Exists(licenseFileName))
            {
                return;
            }

            string licenseKey = File.ReadAllText(licenseFileName).Trim();
            SamplesEnumerator enumerator = new SamplesEnumerator();
            SamplesPatcher patcher = new SamplesPatcher();
            // ';' and '|' both separate directories here, as EnumerateSamplesAction reads them.
            foreach (string directory in SettingsProvider.Instance.Settings.SamplesRootPath.Split(';', '|'))
            {
                foreach (SampleEntry entry in enumerator.Enumerate(directory))
                {
                    patcher.PatchEntry(entry, licenseKey);
                }
            }
        }
    }
}
