/*
 * Pairs a base directory with a list of file names marked as licensed; both are set only by the
 * constructor.
 */
using System.Collections.Generic;

namespace Dalrivex.Uploader.IU_KeyRequester.Model.Patch
{
  internal sealed class SampleEntry
  {
    public string BaseDirectory { get; private set; }
    public IList<string> FilesWithLicense { get; private set; }

    public SampleEntry(string baseDirectory, IList<string> filesWithLicense)
    {
      FilesWithLicense = filesWithLicense;
      BaseDirectory = baseDirectory;
    }
  }
}
