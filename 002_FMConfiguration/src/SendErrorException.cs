/*
 * Exception whose parameterless constructor sets the message "SendError"; the other constructor
 * passes on a caller's message.
 */
using System;

namespace FMConfiguration
{
    public class SendErrorException : System.Exception
    {
        public SendErrorException() : base("SendError") { }

        public SendErrorException(string msg) : base(msg) { }
    }
}
