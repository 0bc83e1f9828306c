/*
 * Contract for an awaitable login attempt run against a WebView2 core instance.
 */
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;

namespace TalviNix.UI.Webviewer;

public interface IIBLoginWithoutSubscription
{
    Task TryLoginUserWithoutIBSubscription(CoreWebView2 coreWebView2);
}
