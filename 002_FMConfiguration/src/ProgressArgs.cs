/*
 * Progress event data holding a position and its full-scale value; DataLink passes the packet
 * number against a fixed 100.
 */
using System;

namespace FMConfiguration
{
    public class ProgressArgs : EventArgs
    {
        public int progress { get; set; }
        public int complete { get; set; }

        public ProgressArgs(int progress, int complete = 100)
        {
            this.progress = progress;
            this.complete = complete;
        }
    }
}
