using System;

namespace VCPLibrary {
    /// <summary>
    /// EventArgText, this is used pass a text message via the event argument interface
    /// </summary>
    public class EventArgText : EventArgs {
        /// <summary>
        /// Readonly, so handlers all see the text given to the constructor.
        /// </summary>
        public readonly string Message;
        /// <summary>
        /// EventArgText constructor
        /// </summary>
        public EventArgText(string message) {
            Message = message;
        }
    }
}
