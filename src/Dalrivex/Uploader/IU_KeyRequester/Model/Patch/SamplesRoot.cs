/*
 * Groups sample entries under one root; the list reference is kept as passed, not copied.
 */
using System.Collections.Generic;

namespace Dalrivex.Uploader.IU_KeyRequester.Model.Patch
{
  internal sealed class SamplesRoot
  {
    public IList<SampleEntry> SampleEntries { get; private set; }

    public SamplesRoot(IList<SampleEntry> entries)
    {
      SampleEntries = entries;
    }
  }
}
