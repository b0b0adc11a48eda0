using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    /// <summary>
    /// This class defines the event arguments used by the status bar update delegate.
    /// </summary>
    public class PP_StatusBarUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are fixed at construction, so one instance describes a single status-bar
        /// snapshot.
        /// </summary>
        private readonly string szText;
        private readonly int nProgress;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Text">The text to display.</param>
        /// <param name="Progress">The progress (0 .. 100).</param>
        public PP_StatusBarUpdateEventArgs(string Text, int Progress)
        {
            szText = Text;
            // Stored as given; nothing here clamps the value to the 0..100 range.
            nProgress = Progress;
        }
        /// <summary>
        /// Returns the current activity.
        /// </summary>
        public string Action
        {
            get { return szText; }
        }
        /// <summary>
        /// Returns the progress.
        /// </summary>
        public int Progress
        {
            get { return nProgress; }
        }
    }
}
