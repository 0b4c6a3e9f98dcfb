using System;

namespace FMConfiguration
{
    /// <summary>
    /// Args of ProgressFeedback event.
    /// </summary>
    public class ProgressArgs : EventArgs
    {
        /// <summary>
        /// Blank constructor.
        /// </summary>
        public ProgressArgs() : base() { }

        /// <summary>
        /// Constructor with given progress.
        /// </summary>
        /// <param name="progress"></param>
        public ProgressArgs(int progress) : this()
        {
            // The packet number just sent or received, counted from 1.
            this.progress = progress;
        }

        /// <summary>
        /// Progress value, max value depends on communication.
        /// </summary>
        public int progress { get; set; }
    }
}
