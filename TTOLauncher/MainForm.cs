using System.Diagnostics;

namespace TTOLauncher;

/// <summary>
/// The launcher's window: Play starts the game that stands beside the launcher (the Unity player
/// launcher.exe with its data folder launcher_Data/) and closes the launcher.
/// </summary>
internal sealed class MainForm : Form
{
    internal const string GameExe = "launcher.exe";
    readonly Label status = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter };
    readonly Button play = new Button { Text = "Play", Dock = DockStyle.Bottom, Height = 40 };

    public MainForm()
    {
        Text = "TTO Launcher";
        ClientSize = new Size(320, 120);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        play.Click += (_, _) => Play();
        Controls.Add(status);
        Controls.Add(play);
    }

    internal Button PlayButton => play;
    internal string Status => status.Text;

    void Play()
    {
        var dir = AppDomain.CurrentDomain.BaseDirectory;
        var exe = Path.Combine(dir, GameExe);
        if (!File.Exists(exe)) { status.Text = GameExe + " not found beside the launcher."; return; }
        Process.Start(new ProcessStartInfo(exe) { WorkingDirectory = dir, UseShellExecute = false });
        Close();
    }
}
