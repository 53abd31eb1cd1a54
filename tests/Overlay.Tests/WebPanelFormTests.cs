using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using TTOOverlay;
using Xunit;

public class WebPanelFormTests
{
    [Fact]
    public void ShowsThePageItWasGivenAndCloseHides()
    {
        var page = Path.GetTempFileName();
        File.WriteAllText(page, "<p>overlay test page</p>");
        using var form = new WebPanelForm(new System.Uri(page).AbsoluteUri);
        form.Show();
        Settle();
        Assert.Equal("<p>overlay test page</p>", form.Controls.OfType<WebView2>().Single().Controls[0].Text);
        // The drag bar is the only Panel and holds one button, which hides the form rather than
        // disposing it.
        form.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single().PerformClick();
        Assert.False(form.Visible);
        File.Delete(page);
    }

    [Fact]
    public void DraggingTheBarMovesThePanelByTheMouseOffset()
    {
        using var form = new WebPanelForm("about:blank");
        form.Show();
        Settle();
        var bar = form.Controls.OfType<Panel>().Single();
        var start = form.Location;
        Raise(bar, "OnMouseDown", 100, 10);
        // Going from (100, 10) to (105, 12) is a mouse offset of (5, 2), which the form must move
        // by.
        Raise(bar, "OnMouseMove", 105, 12);
        Assert.Equal(new Point(start.X + 5, start.Y + 2), form.Location);
    }

    // Lets the window system deliver the shown window's own events (position, the web view's
    // init continuation) before the test reads or moves it.
    static void Settle()
    {
        for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
    }

    /// <summary>
    /// These handlers are protected, so reflection calls them directly, with no real mouse input
    /// involved.
    /// </summary>
    static void Raise(Control c, string name, int x, int y) =>
        typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
}
