// Stand-in for the WebView2 renderer (Microsoft.Web.WebView2.WinForms / .Core). The real package's
// control loads under Mono, but EnsureCoreWebView2Async throws DllNotFoundException: WebView2Loader.dll
// (no WebView2 runtime on Linux). This plain control has only the members the overlay calls:
// Navigate loads the document at the URL (a file path, file:// or http URI) and shows its text in a
// read-only text box; a load failure is shown in its place.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        readonly RichTextBox page = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };

        public WebView2() { Controls.Add(page); }

        /// <summary>Null until EnsureCoreWebView2Async has run, as in the real control.</summary>
        public CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async(object environment = null)
        {
            CoreWebView2 ??= new CoreWebView2(this);
            return Task.FromResult(0);
        }

        internal void Show(string uri)
        {
            try
            {
                page.Text = File.Exists(uri) ? File.ReadAllText(uri) : new WebClient { Encoding = Encoding.UTF8 }.DownloadString(uri);
            }
            catch (Exception ex) { page.Text = "Cannot load " + uri + ": " + ex.Message; }
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        readonly WinForms.WebView2 view;
        internal CoreWebView2(WinForms.WebView2 view) { this.view = view; }
        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();
        public void Navigate(string uri) => view.Show(uri);
    }

    public class CoreWebView2Settings
    {
        public bool IsStatusBarEnabled { get; set; } = true;
    }
}
