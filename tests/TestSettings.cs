// WinForms under Mono (libgdiplus, pango) is not safe to use from several threads at once, and
// tests share the working folder and the stand-in's registry: run test classes one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Mono's file dialogs open in the folder they last used (~/.mono/mwf_config). One since deleted, such as an
/// earlier test's, makes them open at Desktop, and with no ~/Desktop they refuse every name typed.
/// </summary>
static class FileDialogs
{
    public static void OpenIn(string folder) => typeof(System.Windows.Forms.Form).Assembly.GetType("System.Windows.Forms.MWFConfig")
        .GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", folder });
}
