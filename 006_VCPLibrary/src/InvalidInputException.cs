/*
 * Exception whose parameterless constructor sets the message "Invalid input".
 */
using System;

namespace VCPLibrary
{
    public class InvalidInputException : ApplicationException
    {
        public InvalidInputException() : base("Invalid input") { }
    }
}
