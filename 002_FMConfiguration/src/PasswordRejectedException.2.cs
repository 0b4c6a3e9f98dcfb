using System;

namespace FMConfiguration
{
    /// <summary>
    /// 密码验证失败异常，可能密码错误或者三次密码错误后拒绝后续验证
    /// </summary>
    public class PasswordRejectedException : System.Exception
    {
        /// <summary>
        /// Thrown when the device does not accept the supplied password.
        /// </summary>
        public PasswordRejectedException() : base("PasswordRejected") { }
        public PasswordRejectedException(string msg) : base(msg) { }
    }
}
