using System.Drawing;

namespace VCPLibrary
{
    /// <summary>
    /// Look shared by the library's dialogs. The program sets AppIcon once at start (VCP's Form1);
    /// until then it is null and the dialogs keep the default icon.
    /// </summary>
    public static class AppStyleS
    {
        public static Icon AppIcon { get; set; }
    }
}
