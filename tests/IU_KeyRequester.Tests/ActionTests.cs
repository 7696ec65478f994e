/*
 * Runs the actions end to end from the test thread: the composite action against the licence
 * service, and sample enumeration plus patching against a temporary folder tree. Each test waits
 * on an event set by whichever of Completed or Failed arrives first, then asserts on values
 * captured in the handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Dalrivex.Uploader.IU_KeyRequester.Actions;
using Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www;
using Dalrivex.Uploader.IU_KeyRequester.Model;
using Dalrivex.Uploader.IU_KeyRequester.Model.License;
using Dalrivex.Uploader.IU_KeyRequester.Model.Patch;
using Dalrivex.Uploader.IU_KeyRequester.Model.Utils;
using NUnit.Framework;

namespace Dalrivex.Uploader.IU_KeyRequester.Tests
{
    /// <summary>
    /// Actions raise their events through the calling thread's synchronization context; with none
    /// installed they arrive on pool threads, so the tests wait for them.
    /// </summary>
    [TestFixture]
    public class ActionTests
    {
        /// <summary>
        /// Upper bound for each WaitOne, so an action that raises neither event fails the test
        /// instead of hanging it.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);
        private SynchronizationContext _savedContext;

        [SetUp]
        public void RemoveSynchronizationContext()
        {
            _savedContext = SynchronizationContext.Current;
            // The context is saved before it is cleared so that TearDown can restore it for code
            // that runs after this test.
            SynchronizationContext.SetSynchronizationContext(null);
        }

        [TearDown]
        public void RestoreSynchronizationContext()
        {
            SynchronizationContext.SetSynchronizationContext(_savedContext);
        }

        [Test]
        public void KeyRequestFailsWithTheServiceMessage()
        {
            string hash = MD5Hasher.GenerateHash("secret");
            IList<Pair<int, string>> blocks = SettingsProvider.Instance.GetLicenseBlocks();
            CompositeAction action = new CompositeAction("user@example.com", hash, blocks, "Samples");
            // Set by Completed or Failed, whichever comes first, so the wait ends either way.
            ManualResetEvent done = new ManualResetEvent(false);
            Exception failure = null;
            bool keysRecived = false, completed = false;
            action.KeysRecived += (s, e) => keysRecived = true;
            action.Completed += (s, e) => { completed = true; done.Set(); };
            action.Failed += (s, e) => { failure = e.Exception; done.Set(); };

            action.Perform();

            Assert.IsTrue(done.WaitOne(Timeout));
            // The expected text comes from asking the service directly for the first block, which
            // is where the request is expected to stop.
            string message = new LicenseRequest().RequestLicense2("user@example.com", hash, blocks[0].First, true).MessageText;
            Assert.AreEqual(message, failure.Message);
            // The request fails before any keys arrive, so neither KeysRecived nor Completed may
            // have been raised.
            Assert.IsFalse(keysRecived);
            Assert.IsFalse(completed);
        }

        [Test]
        public void EnumeratedSamplesArePatchedWithCombinedKeys()
        {
            using (TestFolder folder = new TestFolder())
            {
                string page = folder.Write("a/a1/default.aspx", "LicenseKey = \"old\";", true);
                folder.Write("b/b1/index.html", "none");
                folder.Write("c/c1/index.html", "none");
                // Going by the counts below, ';' separates roots while '|' joins directories into
                // one root: a and b form the first root with entries a1 and b1, and c forms the
                // second root with c1.
                EnumerateSamplesAction action = new EnumerateSamplesAction(
                    folder.PathOf("a") + "|" + folder.PathOf("b") + ";" + folder.PathOf("c"));
                ManualResetEvent done = new ManualResetEvent(false);
                IList<SamplesRoot> roots = null;
                action.Completed += (s, e) => { roots = e.Result; done.Set(); };
                action.Failed += (s, e) => done.Set();

                action.Perform();

                Assert.IsTrue(done.WaitOne(Timeout));
                Assert.AreEqual(2, roots.Count);
                Assert.AreEqual(2, roots[0].SampleEntries.Count);
                Assert.AreEqual(1, roots[1].SampleEntries.Count);

                LicenseKeyRequestResult2[] results = { Result("K1"), Result("K2") };
                // Combining results K1 and K2 yields "K1;K2", which replaces the quoted old value.
                new SamplesPatcher().PatchEntry(roots[0].SampleEntries[0], LicenseCombiner.Combine(results));

                byte[] bytes = File.ReadAllBytes(page);
                // The BOM written with the file must survive the patch.
                Assert.AreEqual(new byte[] { 0xEF, 0xBB, 0xBF }, new[] { bytes[0], bytes[1], bytes[2] });
                Assert.AreEqual("LicenseKey = \"K1;K2\";", File.ReadAllText(page));
            }
        }

        /// <summary>
        /// Builds a result with one license holding the key; ModelTests reuses it.
        /// </summary>
        internal static LicenseKeyRequestResult2 Result(string key)
        {
            return new LicenseKeyRequestResult2 { Licenses = new[] { new LicenseKey2 { Key = key } } };
        }
    }
}
