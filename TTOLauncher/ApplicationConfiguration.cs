namespace TTOLauncher;

/// <summary>
/// What the .NET 6+ Windows Forms build generates; on .NET Framework 4.8 it is these two calls
/// (DPI awareness comes from the app manifest there, not from code).
/// </summary>
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
    }
}

/// <summary>
/// Environment.ProcessPath of .NET 6+; on .NET Framework 4.8 it is the path of the program's file.
/// </summary>
internal static class EnvironmentExtensions
{
    extension(Environment)
    {
        public static string ProcessPath => System.Reflection.Assembly.GetEntryAssembly()?.Location;
    }
}
