/*
 * Chains three steps into one action: a key request, then an enumeration of sample folders, then
 * patching of every enumerated entry with one key combined from the received results. Each step
 * starts from the Completed handler of the step before it, so the steps run strictly in order and
 * the chain stops at the first step that fails. Progress and failures of the inner actions are
 * raised again with this action as sender, while preparation is reported only by the key request.
 * The received results are held in a field between steps and are what Completed finally carries.
 */
using System;
using System.Collections.Generic;
using Dalrivex.Uploader.IU_KeyRequester.Actions.Base;
using Dalrivex.Uploader.IU_KeyRequester.com.dalrivex.www;
using Dalrivex.Uploader.IU_KeyRequester.Model;
using Dalrivex.Uploader.IU_KeyRequester.Model.License;
using Dalrivex.Uploader.IU_KeyRequester.Model.Patch;
using Dalrivex.Uploader.IU_KeyRequester.Resources;

namespace Dalrivex.Uploader.IU_KeyRequester.Actions
{
    /// <summary>
    /// Requests the keys, then enumerates the samples and patches them with the keys. Completes
    /// with the received keys.
    /// </summary>
    internal sealed class CompositeAction : IAsyncAction<LicenseKeyRequestResult2[]>
    {
        private readonly string _email;
        private readonly string _passwordHash;
        private readonly IList<Pair<int, string>> _licenseBlocks;
        private readonly string _samplesRootPath;
        /// <summary>
        /// Null until the key request completes; it is set before enumeration starts, so the patch
        /// step and Completed always see it.
        /// </summary>
        private LicenseKeyRequestResult2[] _keys;

        public CompositeAction(string email, string passwordHash, IList<Pair<int, string>> licenseBlocks,
            string samplesRootPath)
        {
            _email = email;
            _passwordHash = passwordHash;
            _licenseBlocks = licenseBlocks;
            _samplesRootPath = samplesRootPath;
        }

        /// <summary>
        /// Each step reports its progress from 0 to 1.
        /// </summary>
        public int MaxProgress
        {
            get { return 1; }
        }

        public event EventHandler<ActionProgressEventArgs> ProgressChanged;
        public event EventHandler<EventArgs> PreparationCompleted;
        public event EventHandler<ActionCompletedEventArgs<LicenseKeyRequestResult2[]>> Completed;
        public event EventHandler<ActionFailedEventArgs> Failed;

        /// <summary>
        /// Occurs when the keys are received, before the samples are patched.
        /// </summary>
        public event EventHandler<ActionCompletedEventArgs<LicenseKeyRequestResult2[]>> KeysRecived;

        public void Perform()
        {
            KeyRequestAction keyRequest = new KeyRequestAction(_email, _passwordHash, _licenseBlocks);
            keyRequest.PreparationCompleted += OnPreparationCompleted;
            keyRequest.ProgressChanged += OnProgressChanged;
            keyRequest.Failed += OnFailed;
            // Only Completed continues the chain; a failed request just raises Failed and nothing
            // further is started.
            keyRequest.Completed += OnKeysRecived;
            keyRequest.Perform();
        }

        private void OnKeysRecived(object sender, ActionCompletedEventArgs<LicenseKeyRequestResult2[]> e)
        {
            _keys = e.Result;
            if (KeysRecived != null)
            {
                // Raised before enumeration starts, passing on the key request's own event
                // arguments.
                KeysRecived(this, e);
            }

            // Its PreparationCompleted is not subscribed, so that event can only come from the key
            // request.
            EnumerateSamplesAction enumeration = new EnumerateSamplesAction(_samplesRootPath);
            enumeration.ProgressChanged += OnProgressChanged;
            enumeration.Failed += OnFailed;
            enumeration.Completed += OnSamplesEnumerated;
            enumeration.Perform();
        }

        private void OnSamplesEnumerated(object sender, ActionCompletedEventArgs<IList<SamplesRoot>> e)
        {
            // Patching reports 0 of MaxProgress with its own message before any file is touched.
            OnProgressChanged(this, new ActionProgressEventArgs(0, MaxProgress, ProgressMessages.ProcessingSamplesDirectory));
            try
            {
                SamplesPatcher patcher = new SamplesPatcher();
                // One key string is built once and written into every entry; Combine throws for a
                // null or empty result array, which the catch below turns into Failed.
                string licenseKey = LicenseCombiner.Combine(_keys);
                foreach (SamplesRoot root in e.Result)
                {
                    foreach (SampleEntry entry in root.SampleEntries)
                    {
                        patcher.PatchEntry(entry, licenseKey);
                    }
                }
            }
            catch (Exception ex)
            {
                // Entries patched before the exception stay patched, and Completed is not raised.
                OnFailed(this, new ActionFailedEventArgs(ex));
                return;
            }

            if (Completed != null)
            {
                Completed(this, new ActionCompletedEventArgs<LicenseKeyRequestResult2[]>(_keys));
            }
        }

        private void OnPreparationCompleted(object sender, EventArgs e)
        {
            if (PreparationCompleted != null)
            {
                PreparationCompleted(this, e);
            }
        }

        /// <summary>
        /// The forwarders swap the sender for this action, so subscribers never see the inner
        /// actions; they do nothing when no one listens.
        /// </summary>
        private void OnProgressChanged(object sender, ActionProgressEventArgs e)
        {
            if (ProgressChanged != null)
            {
                ProgressChanged(this, e);
            }
        }

        private void OnFailed(object sender, ActionFailedEventArgs e)
        {
            if (Failed != null)
            {
                Failed(this, e);
            }
        }
    }
}
