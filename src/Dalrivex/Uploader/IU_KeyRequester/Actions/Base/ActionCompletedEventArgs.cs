/*
 * Event data carrying a typed result, fixed in the constructor and not changeable from outside.
 */
using System;

namespace Dalrivex.Uploader.IU_KeyRequester.Actions.Base
{
  internal sealed class ActionCompletedEventArgs<T> : EventArgs
  {
    public T Result { get; private set; }

    public ActionCompletedEventArgs(T result)
    {
      Result = result;
    }
  }
}
