using System;

namespace NormeTor.Caltaro.API
{
    /// <summary>
    /// Carries data for a MainThreadJobDelegate run through DoLaunchJobInMainThread.
    /// </summary>
    public class LaunchJobInMainThreadEventArgs : EventArgs
    {
        /// <summary>
        /// Additinal data for send to MainThread method
        /// </summary>
        public object Data;

        public LaunchJobInMainThreadEventArgs(object data)
        {
            Data = data;
        }
    }

    /// <summary>
    /// Called by the host on the main thread with the args passed to DoLaunchJobInMainThread.
    /// </summary>
    public delegate void MainThreadJobDelegate(object sender, LaunchJobInMainThreadEventArgs args);
}
