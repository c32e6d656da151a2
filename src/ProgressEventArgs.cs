/*
 * Carries the integer progress value that a progress event hands to its handlers.
 */
using System;

namespace NormeTor.Caltaro.API
{
    public class ProgressEventArgs : EventArgs
    {
        public int Progress { get; set; }

        public ProgressEventArgs(int progress)
        {
            this.Progress = progress;
        }
    }
}
