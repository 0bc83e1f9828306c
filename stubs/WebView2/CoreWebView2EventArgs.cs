// Stand-in for the event data of the WebView2 control (Microsoft.Web.WebView2.Core): the Edge
// WebView2 runtime is not on these machines, and a browser engine is a renderer that is not rebuilt.

namespace Microsoft.Web.WebView2.Core;

public class CoreWebView2InitializationCompletedEventArgs : EventArgs
{
    internal CoreWebView2InitializationCompletedEventArgs(bool isSuccess, Exception initializationException)
    {
        IsSuccess = isSuccess;
        InitializationException = initializationException;
    }

    public bool IsSuccess { get; }

    public Exception InitializationException { get; }
}

/// <summary>
/// This class is empty here, whereas WebView2's version carries the Uri and a settable Cancel, so
/// handlers can neither read nor cancel the navigation.
/// </summary>
public class CoreWebView2NavigationStartingEventArgs : EventArgs
{
}

public class CoreWebView2NavigationCompletedEventArgs : EventArgs
{
    internal CoreWebView2NavigationCompletedEventArgs(bool isSuccess, CoreWebView2WebErrorStatus webErrorStatus)
    {
        IsSuccess = isSuccess;
        WebErrorStatus = webErrorStatus;
    }

    public bool IsSuccess { get; }

    public CoreWebView2WebErrorStatus WebErrorStatus { get; }
}

/// <summary>
/// WebView2's enum has many more error values than these two.
/// </summary>
public enum CoreWebView2WebErrorStatus
{
    Unknown,
    ConnectionAborted,
}

public class CoreWebView2SourceChangedEventArgs : EventArgs
{
}

public class CoreWebView2DownloadStartingEventArgs : EventArgs
{
    internal CoreWebView2DownloadStartingEventArgs(CoreWebView2DownloadOperation downloadOperation)
    {
        DownloadOperation = downloadOperation;
    }

    public CoreWebView2DownloadOperation DownloadOperation { get; }

    public bool Cancel { get; set; }

    public bool Handled { get; set; }
}

public class CoreWebView2DownloadOperation
{
    internal CoreWebView2DownloadOperation(string uri)
    {
        Uri = uri;
    }

    public string Uri { get; }
}

public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
{
    internal CoreWebView2WebMessageReceivedEventArgs(string webMessageAsJson)
    {
        WebMessageAsJson = webMessageAsJson;
    }

    public string WebMessageAsJson { get; }
}
