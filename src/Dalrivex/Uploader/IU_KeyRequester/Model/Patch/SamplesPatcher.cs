/*
 * Writes a license key into the sample files of a SampleEntry by replacing the key value captured
 * by a known license pattern. PatchEntry chooses one pattern through GetPatternForEntry and then
 * applies that same pattern to every file of the entry through PatchFile. PatchFile splices the
 * new key in place of capture group 1 and writes the file back as UTF-8 when HasBom finds a UTF-8
 * byte order mark, otherwise in the system default encoding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Dalrivex.Uploader.IU_KeyRequester.Resources;
using Pair = Dalrivex.Uploader.IU_KeyRequester.Model.Pair<int, string>;

namespace Dalrivex.Uploader.IU_KeyRequester.Model.Patch
{
    internal sealed class SamplesPatcher
    {
        /// <summary>
        /// Every pattern captures the current key in group 1, the part PatchFile replaces; the
        /// captured value may contain letters, digits, underscores, hyphens, semicolons and
        /// whitespace.
        /// </summary>
        private readonly IList<string> _licensePatterns = new List<string>
                                                              {
                                                                  @"[""|']LicenseKey[""|']\s*,\s*[""|']([-\w\d;\s]*)[""|']",
                                                                  @"LicenseKey\s*=\s*[""|']([-\w\d;\s]*)[""|']",
                                                                  @"setLicenseKey\s*\(\s*[""|']([-\w\d;\s]*)[""|']",
                                                                  @"licenseKey\s*:\s*[""|']([-\w\d;\s]*)[""|']",
                                                                  @"<add key=[""|']ImageUploaderLicenseKey[""|'] value=\s*[""|']([-\w\d;\s]*)[""|']/>",
                                                                  @"<add key=[""|']FileDownloaderLicenseKey[""|'] value=\s*[""|']([-\w\d;\s]*)[""|']/>"
                                                              };

        public void PatchEntry(SampleEntry entry, string licenseKey)
        {
            if (entry.FilesWithLicense.Count == 0)
            {
                return;
            }

            string pattern = GetPatternForEntry(entry);

            if (string.IsNullOrEmpty(pattern))
            {
                return;
            }

            foreach (var fileName in entry.FilesWithLicense)
            {
                // A failure on one file is swallowed so the remaining files are still attempted.
                try
                {
                    PatchFile(fileName, pattern, licenseKey);
                }
                catch (Exception)
                {
                    //Noop
                }
            }
        }

        private void PatchFile(string file, string pattern, string licenseKey)
        {
            string s = File.ReadAllText(file, Encoding.Default);

            var regex = new Regex(pattern);
            var match = regex.Match(s);

            if (!match.Success)
            {
                return;
            }

            // Only the first match is changed. Example: for the text LicenseKey = "ABC", group 1
            // covers ABC, so the result keeps everything before and after ABC and puts the new key
            // in its place.
            var groupIndex = match.Groups[1].Index;
            var groupLength = match.Groups[1].Value.Length;

            var newContent = s.Substring(0, groupIndex) + licenseKey +
                             s.Substring(groupIndex + groupLength);

            // The BOM is checked on the original file before it is overwritten, so its encoding
            // choice is kept.
            if (HasBom(file))
            {
                File.WriteAllText(file, newContent, Encoding.UTF8);
            }
            else
            {
                File.WriteAllText(file, newContent, Encoding.Default);    
            }
        }

        private string GetPatternForEntry(SampleEntry entry)
        {
            // The chosen pattern is the first one in list order that matches the first file, in
            // entry order, having any match; other files are not checked against it.
            foreach (var fileName in entry.FilesWithLicense)
            {
                var content = File.ReadAllText(fileName, Encoding.Default);

                foreach (var pattern in _licensePatterns)
                {
                    var regex = new Regex(pattern);
                    var match = regex.Match(content);
                    if (match.Success)
                    {
                        return pattern;
                    }
                }
            }
            // An empty result makes PatchEntry leave the whole entry unchanged.
            return String.Empty;
        }

        private bool HasBom(string fileName)
        {
            using (FileStream r = File.OpenRead(fileName))
            {
                var bom = new byte[3];
                r.Read(bom, 0, bom.Length);
                // A file shorter than three bytes leaves zeros in the buffer and so reports no
                // UTF-8 byte order mark.
                return bom[0] == 0xef && bom[1] == 0xbb  && bom[2] == 0xbf;
            }
        }
    }
}
