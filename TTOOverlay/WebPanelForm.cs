/*
 * Shows a web page in a WebView2 control inside a borderless window kept off the taskbar, under a
 * dark bar that drags the window; closing only hides it, so the page loads once on first show and
 * the window can be reshown.
 */
using Microsoft.Web.WebView2.WinForms;

namespace TTOOverlay;

sealed class WebPanelForm : Form
{
  readonly string url;
  bool initStarted;
  bool drag;
  Point dragOrigin;
  readonly WebView2 web=new WebView2();

  public WebPanelForm(string url)
  {
    this.url=url;
    FormBorderStyle=FormBorderStyle.None; StartPosition=FormStartPosition.Manual; ShowInTaskbar=false; Size=new(980,660);
    BackColor=Color.Black;
    var bar=new Panel{Dock=DockStyle.Top,Height=30,BackColor=Color.FromArgb(28,28,34)};
    var close=new Button{Text="✕",Dock=DockStyle.Right,Width=40,FlatStyle=FlatStyle.Flat,ForeColor=Color.White,TabStop=false};
    close.FlatAppearance.BorderSize=0;
    close.Click+=(_,_)=>Hide();
    bar.MouseDown+=(_,e)=>{if(e.Button==MouseButtons.Left){drag=true;dragOrigin=e.Location;}};
    bar.MouseMove+=Drag;
    bar.MouseUp+=(_,_)=>drag=false;
    bar.Controls.Add(close);
    web.Dock=DockStyle.Fill;
    // The bar is added last so it takes the top strip and the browser fills the rest.
    Controls.Add(web);Controls.Add(bar);
  }
  /// <summary>
  /// initStarted stops a second initialization when the window is shown again; setup failures
  /// appear as a warning box.
  /// </summary>
  protected override async void OnShown(EventArgs e){base.OnShown(e);if(initStarted)return;initStarted=true;try{await web.EnsureCoreWebView2Async(null);web.CoreWebView2.Settings.IsStatusBarEnabled=false;web.CoreWebView2.Navigate(url);}catch(Exception ex){MessageBox.Show("เปิด WebView2 ไม่ได้: "+ex.Message,"TTOOverlay",MessageBoxButtons.OK,MessageBoxIcon.Warning);}}
  /// <summary>
  /// The bar moves with the window, so e stays relative to the press point: pressing at (100,10)
  /// and moving to (110,12) shifts the window 10 right and 2 down.
  /// </summary>
  void Drag(object? _, MouseEventArgs e){if(drag)Location=new Point(Location.X+e.X-dragOrigin.X,Location.Y+e.Y-dragOrigin.Y);}
}
