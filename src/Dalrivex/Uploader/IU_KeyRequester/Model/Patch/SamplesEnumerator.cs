/*
 * Lists each immediate subfolder of a samples root as a SampleEntry, paired with the files found
 * at any depth under it whose names match default.*, index.* or web.config. Enumerate checks the
 * root first, then calls GetFilesToPatch once per subfolder with the fixed pattern list, which is
 * the only state the class holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dalrivex.Uploader.IU_KeyRequester.Resources;

namespace Dalrivex.Uploader.IU_KeyRequester.Model.Patch
{
    internal sealed class SamplesEnumerator
    {
        private readonly string[] _filesToPatchPatterns = new[]
                                                              {
                                                                  "default.*",
                                                                  "index.*",
                                                                  "web.config",
                                                              };

        public IList<SampleEntry> Enumerate(string samplesDirectory)
        {
            // Both a null and an empty path are reported as ArgumentNullException.
            if (string.IsNullOrEmpty(samplesDirectory))
            {
                throw new ArgumentNullException("samplesDirectory");
            }

            if (!Directory.Exists(samplesDirectory))
            {
                throw new ArgumentException(string.Format(Exceptions.SamplesDirectoryNotExists, samplesDirectory),
                                            "samplesDirectory");
            }

            string[] directories = Directory.GetDirectories(samplesDirectory);

            // A root that holds only files is rejected, so a successful call returns at least one
            // entry.
            if (directories.Length == 0)
            {
                throw new ArgumentException(
                    string.Format(Exceptions.SamplesRootDirectoryHasNoSubfolders, samplesDirectory), "samplesDirectory");
            }

            var entries = new List<SampleEntry>();

            foreach (var directory in directories)
            {
                var files = GetFilesToPatch(directory, _filesToPatchPatterns);
                // A subfolder with no matching files still gets an entry with an empty file list,
                // which PatchEntry later skips.
                var entry = new SampleEntry(directory, files);
                entries.Add(entry);
            }

            return entries;
        }

        private IList<string> GetFilesToPatch(string directoryToSearch, IEnumerable<string> patterns)
        {
            var files = new List<string>();

            string[] foundedFiles;

            foreach (var pattern in patterns)
            {
                // Each pattern searches the whole subtree in its own pass, so the result is
                // grouped by pattern, not by folder.
                foundedFiles = Directory.GetFiles(directoryToSearch, pattern, SearchOption.AllDirectories);
                files.AddRange(foundedFiles);
            }

            return files;
        }
    }
}
