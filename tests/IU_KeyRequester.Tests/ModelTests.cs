/*
 * Unit tests for the model helpers: package updating from a license file, parsing of license block
 * settings, sample enumeration and patching, key combining, page address lookup, hashing and
 * screen creation by name. The file tests run in a temporary folder that is deleted on dispose.
 * The one test that changes the shared settings singleton puts the old value back in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www;
using Dalrivex.Uploader.IU_KeyRequester.Model;
using Dalrivex.Uploader.IU_KeyRequester.Model.License;
using Dalrivex.Uploader.IU_KeyRequester.Model.Patch;
using Dalrivex.Uploader.IU_KeyRequester.Model.Utils;
using Dalrivex.Uploader.IU_KeyRequester.Properties;
using Dalrivex.Uploader.IU_KeyRequester.Screens;
using NUnit.Framework;

namespace Dalrivex.Uploader.IU_KeyRequester.Tests
{
    [TestFixture]
    public class ModelTests
    {
        [Test]
        public void UpdatePackagesWritesTheLicenseFileKeyOnlyWhenTheFileExists()
        {
            using (TestFolder folder = new TestFolder())
            {
                string page = folder.Write("Samples/s1/default.aspx", "LicenseKey = \"old\"");
                Settings settings = SettingsProvider.Instance.Settings;
                // Restored in finally so other tests keep the original samples root.
                object savedRoot = settings["SamplesRootPath"];
                settings["SamplesRootPath"] = folder.PathOf("Samples");
                try
                {
                    // License.txt does not exist yet, so the page must stay unchanged.
                    PackageUpdater.UpdatePackages(folder.PathOf("License.txt"));
                    Assert.AreEqual("LicenseKey = \"old\"", File.ReadAllText(page));

                    // Write returns the path of the file it has just created, so this call finds
                    // the key.
                    PackageUpdater.UpdatePackages(folder.Write("License.txt", "NEW-KEY"));
                    Assert.AreEqual("LicenseKey = \"NEW-KEY\"", File.ReadAllText(page));
                }
                finally
                {
                    settings["SamplesRootPath"] = savedRoot;
                }
            }
        }

        [Test]
        public void GetLicenseBlocksReadsPairsAndRejectsBadSettings()
        {
            SettingsProvider provider = new SettingsProvider();
            // Values alternate between id and name, giving the blocks (1, abc) and (2, def).
            provider.Settings["LicenseKeyBlocks"] = "1;abc;2;def";
            IList<Pair<int, string>> blocks = provider.GetLicenseBlocks();
            Assert.AreEqual(2, blocks.Count);
            Assert.AreEqual(2, blocks[1].First);
            Assert.AreEqual("def", blocks[1].Second);

            // Empty text, an id without a name and a non-numeric id must each throw; bad is passed
            // as the assertion message to tell the cases apart.
            foreach (string bad in new[] { "", "1;abc;2", "x;abc" })
            {
                provider.Settings["LicenseKeyBlocks"] = bad;
                Assert.Throws<ArgumentException>(() => provider.GetLicenseBlocks(), bad);
            }
        }

        [Test]
        public void EnumerateRejectsMissingOrEmptyFoldersAndKeepsSubfoldersWithoutFiles()
        {
            using (TestFolder folder = new TestFolder())
            {
                SamplesEnumerator enumerator = new SamplesEnumerator();
                Assert.Throws<ArgumentException>(() => enumerator.Enumerate(folder.PathOf("missing")));
                // The root holds no subfolder yet, and that is rejected just like a missing
                // folder.
                Assert.Throws<ArgumentException>(() => enumerator.Enumerate(folder.Root));

                Directory.CreateDirectory(folder.PathOf("empty"));
                IList<SampleEntry> entries = enumerator.Enumerate(folder.Root);
                // A subfolder without any license-bearing file still yields one entry, with an
                // empty file list.
                Assert.AreEqual(1, entries.Count);
                Assert.AreEqual(0, entries[0].FilesWithLicense.Count);
            }
        }

        [Test]
        public void PatchEntryUsesThePatternOfTheFirstMatchingFileAndSkipsEntriesWithoutKey()
        {
            using (TestFolder folder = new TestFolder())
            {
                string page = folder.Write("s/default.aspx", "LicenseKey = \"old\"");
                string script = folder.Write("s/index.js", "setLicenseKey(\"old\")");
                // Both files are in one entry; only the page's LicenseKey form is rewritten, and
                // the script keeps its old value.
                new SamplesPatcher().PatchEntry(new SampleEntry(folder.Root, new[] { page, script }), "NEW");
                Assert.AreEqual("LicenseKey = \"NEW\"", File.ReadAllText(page));
                Assert.AreEqual("setLicenseKey(\"old\")", File.ReadAllText(script));

                string plain = folder.Write("t/default.aspx", "no key here");
                // A file without a key pattern is left as it was, and no exception is raised.
                new SamplesPatcher().PatchEntry(new SampleEntry(folder.Root, new[] { plain }), "NEW");
                Assert.AreEqual("no key here", File.ReadAllText(plain));
            }
        }

        [Test]
        public void CombineRejectsNullAndEmpty()
        {
            Assert.Throws<ArgumentNullException>(() => LicenseCombiner.Combine(null));
            Assert.Throws<ArgumentNullException>(() => LicenseCombiner.Combine(new LicenseKeyRequestResult2[0]));
        }

        [Test]
        public void GetOpenPageUrlReturnsTheCarriedAddressElseEmpty()
        {
            LicenseKeyRequestResult2 withPage = ActionTests.Result("K2");
            withPage.OpenPageUrl = "http://localhost/page";
            // The first result has no address, so the second one's is returned; with no address at
            // all the result is an empty string.
            Assert.AreEqual("http://localhost/page", LicenseRequester.GetOpenPageUrl(new[] { ActionTests.Result("K1"), withPage }));
            Assert.AreEqual(string.Empty, LicenseRequester.GetOpenPageUrl(new[] { ActionTests.Result("K1") }));
        }

        [Test]
        public void GenerateHashIsLowerCaseHexOfTheUtf16Md5()
        {
            // The input is hashed as UTF-16 bytes; the expected value is 32 lower-case hex digits.
            Assert.AreEqual("ce1473cf80c6b3fda8e3dfc006adc315", MD5Hasher.GenerateHash("abc"));
        }

        [Test]
        public void CreateInstanceFailsForAnUnknownName()
        {
            // "Screen" is appended to the name before the lookup; no match must give an
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => PluginHelper.CreateInstance<BaseScreen>(new object[0], "Unknown"));
        }
    }
}
