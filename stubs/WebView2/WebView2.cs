// Stand-in for the WebView2 control (Microsoft.Web.WebView2.WinForms): the Edge WebView2 runtime it
// needs is not on these machines, and a browser engine is a renderer that is not rebuilt. The
// control shows no page: it paints the address it was sent to (and the text of HTML handed to it as
// a string), keeps Source and its history, and raises the navigation events in the order a browser
// does, so the program's code after them runs. Text pasted into it (Ctrl+V) is handed on as a web
// message from the page, since no page runs that could post one.

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms;

/// <summary>
/// The browser control. Its core is made by EnsureCoreWebView2Async, or by the first address set
/// through Source; the navigation events of an address follow on the message loop, as they do in a
/// browser, after the call that asked for it has returned.
/// </summary>
public class WebView2 : Control
{
    public WebView2()
    {
        BackColor = SystemColors.Window;
        SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
    }

    public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;
    public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
    public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
    public event EventHandler<CoreWebView2SourceChangedEventArgs> SourceChanged;

    /// <summary>The core; null until EnsureCoreWebView2Async or the first Source made it.</summary>
    [Browsable(false)]
    public CoreWebView2 CoreWebView2 { get; private set; }

    /// <summary>The address shown; setting it navigates there.</summary>
    [Browsable(false)]
    public Uri Source
    {
        get => CoreWebView2?.Source;
        set
        {
            EnsureCoreWebView2Async();
            CoreWebView2.Navigate(value.AbsoluteUri);
        }
    }

    [Browsable(false)]
    public bool CanGoBack => CoreWebView2?.CanGoBack ?? false;

    [Browsable(false)]
    public bool CanGoForward => CoreWebView2?.CanGoForward ?? false;

    public Task EnsureCoreWebView2Async()
    {
        if (CoreWebView2 == null)
        {
            CoreWebView2 = new CoreWebView2(this);
            CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs(true, null));
        }
        return Task.CompletedTask;
    }

    public void GoBack() => CoreWebView2?.GoBack();

    public void GoForward() => CoreWebView2?.GoForward();

    public void Reload() => CoreWebView2?.Reload();

    public void NavigateToString(string htmlContent)
    {
        EnsureCoreWebView2Async();
        CoreWebView2.NavigateToString(htmlContent);
    }

    public Task<string> ExecuteScriptAsync(string script)
    {
        EnsureCoreWebView2Async();
        return CoreWebView2.ExecuteScriptAsync(script);
    }

    /// <summary>Runs a navigation step after the current message, or at once while the control has no window.</summary>
    internal void Later(Action stap)
    {
        if (IsHandleCreated && !IsDisposed)
        {
            BeginInvoke(stap);
        }
        else
        {
            stap();
        }
    }

    internal void OnNavigationStarting(CoreWebView2NavigationStartingEventArgs e) => NavigationStarting?.Invoke(this, e);

    internal void OnNavigationCompleted(CoreWebView2NavigationCompletedEventArgs e) => NavigationCompleted?.Invoke(this, e);

    internal void OnSourceChanged(CoreWebView2SourceChangedEventArgs e)
    {
        Invalidate();
        SourceChanged?.Invoke(this, e);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        Focus();
        base.OnMouseDown(e);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);
        if (e.KeyData == (Keys.Control | Keys.V) && CoreWebView2 != null && Clipboard.ContainsText())
        {
            CoreWebView2.OnWebMessageReceived(Clipboard.GetText());
            e.Handled = true;
        }
    }

    /// <summary>Paints the address and, for HTML handed over as a string, its text below it.</summary>
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        Rectangle vlak = Rectangle.Inflate(ClientRectangle, -8, -8);
        string adres = Source?.AbsoluteUri ?? string.Empty;
        TextFormatFlags opmaak = TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix;
        using (Font vet = new Font(Font, FontStyle.Bold))
        {
            TextRenderer.DrawText(e.Graphics, adres, vet, vlak, ForeColor, opmaak);
            int hoogte = TextRenderer.MeasureText(e.Graphics, adres, vet, vlak.Size, opmaak).Height + 8;
            vlak = new Rectangle(vlak.Left, vlak.Top + hoogte, vlak.Width, Math.Max(0, vlak.Height - hoogte));
        }
        if (!string.IsNullOrEmpty(CoreWebView2?.Html))
        {
            TextRenderer.DrawText(e.Graphics, CoreWebView2.Html, Font, vlak, ForeColor, opmaak);
        }
    }
}
