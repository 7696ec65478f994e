/*
 * Event data carrying the exception that made an action fail; the exception is set only by the
 * constructor.
 */
using System;

namespace Dalrivex.Uploader.IU_KeyRequester.Actions.Base
{
    internal sealed class ActionFailedEventArgs : EventArgs
    {
        public Exception Exception { get; private set; }

        public ActionFailedEventArgs(Exception exception)
        {
            Exception = exception;
        }
    }
}
