/*
 * Logs a WebView2 control in to the IB environment by navigating it to that environment's login
 * page with the domain token as a bearer header. Login first checks that domain info, user and
 * token are all present. Only then is the request built from the control's environment and sent. A
 * true result only means the navigation was issued, not that the login succeeded.
 */
namespace Ixtavo.IBArtikelenService.Webviewer;

using Business.IBDomain;
using Extensions;
using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;
using System.Text;

internal class IBLogin
{
    private readonly ILogger<IIBArtikelenWebviewer> _logger;
    private readonly IBDomainInfo _domainInfo;

    internal IBLogin(ILogger<IIBArtikelenWebviewer> logger, IBDomainInfo domainInfo)
    {
        _logger = logger;
        _domainInfo = domainInfo;
    }

    internal bool Login(CoreWebView2 coreWebView2)
    {
        if (!CanLogin())
            return false;

        return LoginUser(coreWebView2);
    }

    private bool CanLogin()
    {
        return _domainInfo != null
            && !string.IsNullOrEmpty(_domainInfo.IBGebruiker)
            && !string.IsNullOrEmpty(_domainInfo.Token);
    }

    private bool LoginUser(CoreWebView2 coreWebView2)
    {
        _logger.LogInformation($"Login at {_domainInfo.IBOmgeving} as {_domainInfo.AbonnementType} user");
        
        CoreWebView2Environment environment = coreWebView2.Environment;

        string uri = $"https://{_domainInfo.IBOmgeving}/login";
        string method = "GET";
        // A GET request carries no body, so an empty stream is passed.
        var postDataStream = string.Empty.AsMemoryStream(new UTF8Encoding());
        string additionalHeaders = $"Authorization: Bearer {_domainInfo.Token}";

        CoreWebView2WebResourceRequest webResourceRequest = environment
            .CreateWebResourceRequest(uri, method, postDataStream, additionalHeaders);

        coreWebView2.NavigateWithWebResourceRequest(webResourceRequest);

        return true;
    }
}
