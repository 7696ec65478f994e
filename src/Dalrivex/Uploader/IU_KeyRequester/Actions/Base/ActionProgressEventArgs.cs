/*
 * Event data reporting progress as a current value against a maximum, plus a text description; all
 * three are set only by the constructor.
 */
using System;

namespace Dalrivex.Uploader.IU_KeyRequester.Actions.Base
{
  internal sealed class ActionProgressEventArgs : EventArgs
  {
    public int Progress { get; private set; }
    public int MaxProgress { get; private set; }
    public string Description { get; private set; }

    public ActionProgressEventArgs(int progress, int maxProgress, string description)
    {
      Progress = progress;
      MaxProgress = maxProgress;
      Description = description;
    }
  }
}
