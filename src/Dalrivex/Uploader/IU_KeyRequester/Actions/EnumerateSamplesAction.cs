/*
 * Builds sample roots in the background: each ';'-separated group of the path becomes one
 * SamplesRoot holding the entries from its '|'-separated directories, in order. Progress goes from
 * 0 to MaxProgress, and the list becomes the action result.
 */
using System;
using System.Collections.Generic;
using Dalrivex.Uploader.IU_KeyRequester.Model.Patch;
using Dalrivex.Uploader.IU_KeyRequester.Resources;
using Dalrivex.Uploader.IU_KeyRequester.Actions.Base;

namespace Dalrivex.Uploader.IU_KeyRequester.Actions
{
    internal sealed class EnumerateSamplesAction : BackgroundAction<IList<SamplesRoot>>
	{
		private readonly string _samplesRootPath;

		public EnumerateSamplesAction(string samplesRootPath)
			: base(1)
		{
			_samplesRootPath = samplesRootPath;
		}

		protected override void PerformAction()
		{
			ReportAboutProgress(0, ProgressMessages.SamplesEnumeration_Start);
			IList<SamplesRoot> samplesRoots = new List<SamplesRoot>();
			// Example: "a|b;c" gives two roots, the first with the entries of a then b, the second
			// with those of c; an empty string still gives one root for directory "".
			string[] paths = _samplesRootPath.Split(';');
			foreach (string root in paths)
			{
				SamplesEnumerator enumarator = new SamplesEnumerator();
				string[] directories = root.Split('|');
				IList<SampleEntry> entries = new List<SampleEntry>();
				foreach (string directory in directories)
				{
					IList<SampleEntry> enumeratedEntries = enumarator.Enumerate(directory);
					foreach (SampleEntry entry in enumeratedEntries)
					{
						entries.Add(entry);
					}
				}
				samplesRoots.Add(new SamplesRoot(entries));
			}
			ReportAboutProgress(MaxProgress, string.Empty);
			
			ReportAboutComplete(samplesRoots);
		}
	}
}
