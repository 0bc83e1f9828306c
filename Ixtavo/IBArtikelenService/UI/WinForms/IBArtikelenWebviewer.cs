/*
 * WinForms control that hosts a WebView2 browser for the IB article pages and relays the pages'
 * web messages to its owner. NavigateTo creates the browser core on first use. Until a login
 * succeeds for the current domain, it first fetches the domain's info through the mediator and
 * lets IBLogin sign in. SetDefaultDomain changes the domain and forces a new login, and each web
 * message is raised as SaveImportedData with the message's JSON.
 */
using System.Windows.Forms;
using Ixtavo.IBArtikelenService.Business.IBDomain;
using Ixtavo.IBArtikelenService.Interfaces;
using Ixtavo.IBArtikelenService.Models;
using Ixtavo.IBArtikelenService.Webviewer;
using MediatR;
using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Ixtavo.IBArtikelenService.UI.WinForms;

/// <summary>
/// Shows the IB article pages. Before the first page the user is signed in to the domain; an
/// article the page hands over (a web message) is passed on as SaveImportedData.
/// </summary>
public class IBArtikelenWebviewer : UserControl, IIBArtikelenWebviewer
{
    private readonly WebView2 m_WebView = new() { Dock = DockStyle.Fill };
    private readonly ILogger<IIBArtikelenWebviewer> _logger;
    private readonly IMediator _mediator;
    private readonly IConfigurationValues _configurationValues;
    private string _defaultDomain = string.Empty;
    private bool _ingelogd;

    public IBArtikelenWebviewer(ILogger<IIBArtikelenWebviewer> logger, IMediator mediator, IConfigurationValues configurationValues)
    {
        _logger = logger;
        _mediator = mediator;
        _configurationValues = configurationValues;
        Controls.Add(m_WebView);
    }

    public event EventHandler<SaveImportedDataEventArgs>? SaveImportedData;

    public void CloseDialog() => FindForm()?.Close();

    public async Task NavigateTo(string url)
    {
        // The message handler is attached only when the core is first created, so repeated
        // navigation never subscribes twice.
        if (m_WebView.CoreWebView2 == null)
        {
            await m_WebView.EnsureCoreWebView2Async();
            m_WebView.CoreWebView2!.WebMessageReceived += OnWebMessageReceived;
        }

        if (!_ingelogd)
        {
            // Without a default domain, the host of the URL being opened is used as the domain.
            var domein = string.IsNullOrEmpty(_defaultDomain) ? new Uri(url).Host : _defaultDomain;
            var info = await _mediator.Send(new GetDomainInfoRequest
            {
                User = _configurationValues.IxtavoUser,
                Application = _configurationValues.Application,
                Url = domein,
            });
            // A failed info request or a failed login leaves the flag false, so the next
            // NavigateTo tries again.
            _ingelogd = info.IsSucceeded && new IBLogin(_logger, info.DomainInfo).Login(m_WebView.CoreWebView2);
            if (_ingelogd)
            {
                // After a successful login, this call does not open the requested URL.
                return;
            }
        }

        m_WebView.CoreWebView2.Navigate(url);
    }

    public void SetDefaultDomain(string domain)
    {
        _defaultDomain = domain;
        _ingelogd = false;
    }

    public void ShowValidationAlert(IEnumerable<string> errorCodes) =>
        MessageBox.Show(this, string.Join(Environment.NewLine, errorCodes), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

    private void OnWebMessageReceived(object? sender, CoreWebView2WebMessageReceivedEventArgs e) =>
        SaveImportedData?.Invoke(this, new SaveImportedDataEventArgs { Data = e.WebMessageAsJson });
}
