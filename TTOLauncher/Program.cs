namespace TTOLauncher;

internal static class Program
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment for COM-based features like dialogs.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Clean up leftover .old file from a previous self-update.
        try
        {
            var backup = Environment.ProcessPath + ".old";
            // A null ProcessPath makes backup just ".old" (length 4), so this check avoids
            // deleting a relative file.
            if (backup.Length > 4 && File.Exists(backup)) File.Delete(backup);
        }
        catch { }

        // Modern defaults (DPI awareness, OS visual styles) make controls crisp and modern.
        ApplicationConfiguration.Initialize();
        System.Windows.Forms.Application.Run(new MainForm());
    }
}
