/*
 * Exception whose parameterless constructor sets the message "WriteError"; the other constructor
 * passes on a caller's message.
 */
using System;

namespace FMConfiguration
{
    public class WriteErrorException : System.Exception
    {
        public WriteErrorException() : base("WriteError") { }
        public WriteErrorException(string msg) : base(msg) { }
    }
}
