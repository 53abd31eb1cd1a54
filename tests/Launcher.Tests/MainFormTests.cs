using System.IO;
using TTOLauncher;
using Xunit;

public class MainFormTests
{
    [Fact]
    public void PlayWithoutTheGameSaysSoAndStaysOpen()
    {
        // The test needs the game executable to be absent from the test output folder.
        Assert.False(File.Exists(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, MainForm.GameExe)));
        using var form = new MainForm();
        form.Show();
        form.PlayButton.PerformClick();
        Assert.Contains("launcher.exe not found", form.Status);
        Assert.True(form.Visible);
    }
}
