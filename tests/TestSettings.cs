// WinForms under Mono (libgdiplus, pango) is not safe to use from several threads at once, and
// tests share the working folder and the stand-in's registry: run test classes one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
