// Stand-in for the core of the WebView2 control (Microsoft.Web.WebView2.Core): the Edge WebView2
// runtime is not on these machines, and a browser engine is a renderer that is not rebuilt. The core
// loads no page and runs no script: it keeps the address (and the HTML handed over as a string) that
// the control paints, the history, and raises the navigation events in a browser's order. A local
// file other than an HTML page cannot be shown, so navigating to it starts a download, as it does in
// a browser; a handler may cancel it.

using System.IO;

namespace Microsoft.Web.WebView2.Core;

public class CoreWebView2
{
    private readonly WinForms.WebView2 m_Control;
    private readonly List<Uri> m_Geschiedenis = new List<Uri>();
    private int m_Positie = -1;

    internal CoreWebView2(WinForms.WebView2 control)
    {
        m_Control = control;
    }

    /// <summary>Raised when the page closes its window; no page runs here, so nothing closes it.</summary>
    public event EventHandler<object> WindowCloseRequested;
    public event EventHandler<CoreWebView2DownloadStartingEventArgs> DownloadStarting;
    public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

    public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();

    internal Uri Source { get; private set; }

    /// <summary>The HTML handed over by NavigateToString for the page shown; null for an address.</summary>
    internal string Html { get; private set; }

    internal bool CanGoBack => m_Positie > 0;

    internal bool CanGoForward => m_Positie < m_Geschiedenis.Count - 1;

    public void Navigate(string uri) => Ga(new Uri(uri), null, true);

    public void NavigateWithWebResourceRequest(CoreWebView2WebResourceRequest request) => Navigate(request.Uri);

    /// <summary>No script runs: every script answers null, as one without a value does.</summary>
    public Task<string> ExecuteScriptAsync(string javaScript) => Task.FromResult("null");

    internal void NavigateToString(string htmlContent) => Ga(new Uri("about:blank"), htmlContent, true);

    internal void GoBack()
    {
        if (CanGoBack)
        {
            m_Positie--;
            Ga(m_Geschiedenis[m_Positie], null, false);
        }
    }

    internal void GoForward()
    {
        if (CanGoForward)
        {
            m_Positie++;
            Ga(m_Geschiedenis[m_Positie], null, false);
        }
    }

    internal void Reload()
    {
        if (Source != null)
        {
            Ga(Source, Html, false);
        }
    }

    internal void OnWebMessageReceived(string json) =>
        WebMessageReceived?.Invoke(this, new CoreWebView2WebMessageReceivedEventArgs(json));

    /// <summary>
    /// Source is the new address at once; the events follow on the message loop: starting, a
    /// download for a local file that is no HTML page, the changed source and completed.
    /// </summary>
    private void Ga(Uri adres, string html, bool nieuw)
    {
        if (nieuw)
        {
            m_Geschiedenis.RemoveRange(m_Positie + 1, m_Geschiedenis.Count - m_Positie - 1);
            m_Geschiedenis.Add(adres);
            m_Positie = m_Geschiedenis.Count - 1;
        }
        Source = adres;
        Html = html;
        m_Control.Later(() =>
        {
            m_Control.OnNavigationStarting(new CoreWebView2NavigationStartingEventArgs());
            if (adres.IsFile && File.Exists(adres.LocalPath) && !IsHtml(adres.LocalPath))
            {
                var download = new CoreWebView2DownloadStartingEventArgs(new CoreWebView2DownloadOperation(adres.AbsoluteUri));
                DownloadStarting?.Invoke(this, download);
                if (download.Cancel)
                {
                    m_Control.OnNavigationCompleted(new CoreWebView2NavigationCompletedEventArgs(false, CoreWebView2WebErrorStatus.ConnectionAborted));
                    return;
                }
            }
            m_Control.OnSourceChanged(new CoreWebView2SourceChangedEventArgs());
            m_Control.OnNavigationCompleted(new CoreWebView2NavigationCompletedEventArgs(true, CoreWebView2WebErrorStatus.Unknown));
        });
    }

    private static bool IsHtml(string pad)
    {
        string extensie = Path.GetExtension(pad);
        return extensie.Equals(".htm", StringComparison.OrdinalIgnoreCase) || extensie.Equals(".html", StringComparison.OrdinalIgnoreCase);
    }
}

/// <summary>Makes the requests the core navigates with.</summary>
public class CoreWebView2Environment
{
    internal CoreWebView2Environment()
    {
    }

    public CoreWebView2WebResourceRequest CreateWebResourceRequest(string uri, string method, Stream postData, string headers) =>
        new CoreWebView2WebResourceRequest(uri);
}

/// <summary>A request to navigate with; only its address is shown, nothing is sent.</summary>
public class CoreWebView2WebResourceRequest
{
    internal CoreWebView2WebResourceRequest(string uri)
    {
        Uri = uri;
    }

    internal string Uri { get; }
}
