/*
 * Refreshes the budget's IB articles from the web API in two passes. First it fetches the articles
 * one at a time, in list order, and records each status and its data. Then it hands the successful
 * articles and the failures together to the article writer. The progress bar is stepped once per
 * fetch by this handler, then once per step the writer reports through a temporary event
 * subscription. Telemetry wraps the work in an operation and records the article and failure
 * counts.
 */
using System.Net;
using Ixtavo.IBArtikelenService.Business.Models;
using Ixtavo.IBArtikelenService.Interfaces;
using MediatR;
using Newtonsoft.Json;

namespace Ixtavo.IBArtikelenService.Business.IBActualisator;

/// <summary>
/// Fetches every article of the budget ("ib/articles/{ibCode}?supplier=&amp;domain=") and lets the
/// application's writer update the budget's lines; progress goes to the progress bar, in two
/// phases (fetching, writing).
/// </summary>
public class IBActualisatorRequestHandler : IRequestHandler<IBActualisatorRequest, IBActualisatorResponse>
{
    private readonly IIBBegrotingManager _begrotingManager;
    private readonly IIBArtikelWriter _artikelWriter;
    private readonly IProgressBarPresenter _progressBarPresenter;
    private readonly ITelemetryClientFunctions _telemetry;
    private readonly IBApiClient _apiClient;

    public IBActualisatorRequestHandler(IIBBegrotingManager begrotingManager, IIBArtikelWriter artikelWriter, IProgressBarPresenter progressBarPresenter,
        ITelemetryClientFunctions telemetry, IBApiClient apiClient)
    {
        _begrotingManager = begrotingManager;
        _artikelWriter = artikelWriter;
        _progressBarPresenter = progressBarPresenter;
        _telemetry = telemetry;
        _apiClient = apiClient;
    }

    public async Task<IBActualisatorResponse> Handle(IBActualisatorRequest request, CancellationToken cancellationToken)
    {
        var artikelen = _begrotingManager.GetIBArticlesInformation().ToList();
        if (artikelen.Count == 0)
        {
            // An empty budget returns before any telemetry or progress is reported.
            return IBActualisatorResponse.CreateSucceededResponse(0);
        }

        using var operation = _telemetry.Telemetry_StartOperation("IB actualiseren");
        var opgehaald = new List<IBResponse<IBData>>();
        for (var i = 0; i < artikelen.Count; i++)
        {
            var artikel = artikelen[i];
            // Steps are 1-based and come before each request, so with three articles the bar shows
            // 1/3, 2/3 and 3/3.
            _progressBarPresenter.PerformStep(this, new IBPerformStepEventArgs { Current = i + 1, Total = artikelen.Count });
            HttpStatusCode statusCode;
            string body;
            try
            {
                (statusCode, body) = await _apiClient.GetAsync(
                    "ib/articles/" + Uri.EscapeDataString(artikel.IBCode) + "?" + IBApiClient.Query(("supplier", artikel.SupplierGln), ("domain", artikel.Domain)),
                    cancellationToken);
            }
            catch (System.Net.Http.HttpRequestException)
            {
                // An unreachable service counts as a failed article, like any other failure.
                (statusCode, body) = (HttpStatusCode.ServiceUnavailable, string.Empty);
            }

            // On a 2xx status, a body of "null" becomes an empty IBData. A failed fetch gets an
            // article holding only its IbCode, so each failure still names the article it was for.
            var data = (int)statusCode is >= 200 and < 300
                ? JsonConvert.DeserializeObject<IBData>(body) ?? new IBData()
                : new IBData { Article = new Begrotingsregel { IbCode = artikel.IBCode } };
            opgehaald.Add(new IBResponse<IBData>(statusCode, data));
        }

        var mislukt = opgehaald.Where(r => !r.IsSucceeded).ToList();
        _telemetry.Telemetry_TrackEvent("IB actualiseren", null,
            new Dictionary<string, double> { ["Artikelen"] = artikelen.Count, ["Mislukt"] = mislukt.Count });

        var geschreven = 0;
        // Counts the writer's steps while forwarding them, so the finally block knows whether the
        // writer reported any step.
        EventHandler<IBPerformStepEventArgs> stap = (sender, args) =>
        {
            geschreven++;
            _progressBarPresenter.PerformStep(sender, args);
        };
        _artikelWriter.StepProgressBar += stap;
        try
        {
            // The writer's response is returned unchanged. Only successful articles are passed as
            // articles; the failed responses go in separately.
            return _artikelWriter.UpdateIBArticles(opgehaald.Where(r => r.IsSucceeded).Select(r => r.Data.Article), mislukt);
        }
        finally
        {
            // Unsubscribing in finally detaches the lambda, and the counter it captures, from the
            // writer after this call, even when the update throws.
            _artikelWriter.StepProgressBar -= stap;
            // With nothing to write the writer reports no steps; the last step closes the progress bar.
            if (geschreven == 0)
            {
                _progressBarPresenter.PerformStep(this, new IBPerformStepEventArgs { Current = artikelen.Count, Total = artikelen.Count, IsTheLastProcess = true });
            }
        }
    }
}
