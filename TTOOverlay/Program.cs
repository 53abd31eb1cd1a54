namespace TTOOverlay;

internal static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        if (args.Length == 0) { MessageBox.Show("Usage: TTOOverlay.exe URL", "TTOOverlay"); return; }
        var panel = new WebPanelForm(args[0]);
        // ✕ only hides the panel and it has no taskbar button, so hiding it ends the program.
        panel.VisibleChanged += (_, _) => { if (!panel.Visible) System.Windows.Forms.Application.ExitThread(); };
        System.Windows.Forms.Application.Run(panel);
    }
}
