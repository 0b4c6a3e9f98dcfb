/*
 * Thrown by DataLink.open when the reply to the password command is not the accepted status pair.
 */
using System;

namespace FMConfiguration
{
    public class PasswordRejectedException : Exception
    {
        public PasswordRejectedException()
            : base("PasswordRejected")
        { }
        public PasswordRejectedException(String msg) : base(msg) { }
    }
}
