using System.Drawing;

namespace DiffToSMS
{
    /// <summary>
    /// Window art. No icon ships with the program, so Icon is null and forms keep the default icon.
    /// </summary>
    static class AppStyle
    {
        public static Icon Icon { get; }
    }
}
