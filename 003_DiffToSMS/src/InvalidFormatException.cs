/*
 * Exception type whose parameterless constructor always carries the message "Invalid file format".
 */
using System;

namespace DiffToSMS
{
    class InvalidFormatException : ApplicationException
    {
        public InvalidFormatException() : base("Invalid file format")
        {
        }
    }
}
