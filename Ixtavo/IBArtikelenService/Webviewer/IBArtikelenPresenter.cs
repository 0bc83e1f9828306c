/*
 * Sends data saved in a web viewer to an importer through MediatR and reports failures back to the
 * viewer. The constructor subscribes to the viewer's save event, and each payload is wrapped in an
 * importer request and sent. Failed responses are logged at debug level and shown as validation
 * alerts. SetDefaultDomain writes the shared domain URL object and ShowDialog reads it back.
 * Dispose removes the subscription.
 */
using Ixtavo.IBArtikelenService.Business.IBArtikelImporter;
using Ixtavo.IBArtikelenService.Models;
using MediatR;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Ixtavo.IBArtikelenService.Webviewer
{
    public sealed class IBArtikelenPresenter : IIBArtikelenPresenter, IDisposable
    {
        private readonly IIBArtikelenWebviewer _webview;
        private readonly IMediator _mediator;
        private readonly IIBDomainUrl _defaultDomainUrl;
        private readonly ILogger<IBArtikelenPresenter> _logger;

        /// <summary>
        /// Null when the injected viewer is not a WinForms Control, because the `as` cast does not
        /// throw.
        /// </summary>
        public Control WebViewer => _webview as Control;

        public IBArtikelenPresenter(IIBArtikelenWebviewer webview,
                                    IMediator mediator,
                                    IIBDomainUrl defaultDomainUrl,
                                    ILogger<IBArtikelenPresenter> logger)
        {
            _webview = webview;
            _mediator = mediator;
            _defaultDomainUrl = defaultDomainUrl;
            _logger = logger;
            _webview.SaveImportedData += View_SaveImportedData;
        }

        public void NavigateTo(string url)
        {
            _webview.NavigateTo(url);
        }

        public void SetDefaultDomain(string domain)
        {
            // Stores the domain before telling the viewer, so a later ShowDialog navigates to this
            // domain.
            _defaultDomainUrl.Url = domain;
            _webview.SetDefaultDomain(domain);
        }

        public void ShowDialog()
        {
            var url = _defaultDomainUrl.Url;
            _webview.NavigateTo(url);
        }

        public void Shutdown()
        {
            _webview.CloseDialog();
        }

        /// <summary>
        /// Declared async void to match the event-handler signature; the work runs in the
        /// Task-returning method below.
        /// </summary>
        internal async void View_SaveImportedData(object sender, SaveImportedDataEventArgs args)
        {
            await ViewSaveImportedData(args);
        }

        private async Task ViewSaveImportedData(SaveImportedDataEventArgs args)
        {
            var request = new IBArtikelImporterRequest(args.Data);
            var response = await _mediator.Send(request);

            if (!response.IsSucceeded)
            {
                // For example, errors "A" and "B" become the log message "A | B", while the alert
                // gets the original collection.
                var message = string.Join(" | ", response.ValidationErrors);
                _logger.Log(LogLevel.Debug, message);
                _webview.ShowValidationAlert(response.ValidationErrors);
            }
        }

        public void Dispose()
        {
            _webview.SaveImportedData -= View_SaveImportedData;
        }
    }
}
