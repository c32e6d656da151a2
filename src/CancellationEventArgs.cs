/*
 * Carries a settable cancel flag that a handler sets and the raiser reads back after the event
 * returns.
 */
using System;

namespace NormeTor.Caltaro.API
{
    public class CancellationEventArgs : EventArgs
    {
        public bool Cancel { get; set; }



        public CancellationEventArgs(bool cancel)
        {
            Cancel = cancel;
        }

        public CancellationEventArgs()
        {
        }
    }
}
