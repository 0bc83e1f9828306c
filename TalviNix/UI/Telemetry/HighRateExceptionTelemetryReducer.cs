/*
 * Throttles repeated exception telemetry that is either a possible high-rate service bus error or
 * a transient web failure. The first occurrence passes to the next processor, and identical
 * repeats are dropped while they keep arriving within five seconds of each other. All other
 * telemetry passes through unchanged. The processor owns a private memory cache, which Dispose
 * releases.
 */
using TalviNix.BL.MetenInBim;

using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.Caching.Memory;

using System.Net;

namespace TalviNix.UI.Telemetry;

public sealed class HighRateExceptionTelemetryReducer : ITelemetryProcessor, IDisposable
{
    private readonly ITelemetryProcessor _next;
    private readonly IMemoryCache _memoryCache = new MemoryCache(new MemoryCacheOptions());
    /// <summary>
    /// Web exception statuses treated as transient; web exceptions with any other status are
    /// forwarded every time.
    /// </summary>
    private readonly WebExceptionStatus[] transientStatusCollection = [WebExceptionStatus.NameResolutionFailure,
                                                                       WebExceptionStatus.ConnectionClosed,
                                                                       WebExceptionStatus.RequestCanceled,
                                                                       WebExceptionStatus.Timeout,
                                                                       WebExceptionStatus.ConnectFailure];

    private bool _disposedValue;

    public HighRateExceptionTelemetryReducer(ITelemetryProcessor next)
    {
        _next = next;
    }

    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(true);
    }

    public void Process(ITelemetry item)
    {
        if (item is ExceptionTelemetry exceptionTelemetry &&
            (BimServiceBus.IsPossibleHighRateServiceBusError(exceptionTelemetry.Exception) || IsTransientWebException(exceptionTelemetry.Exception)))
        {
            var exception = ((ExceptionTelemetry)item).Exception;
            // The key is the hash of the exception's full text, including type, message and stack
            // trace, so only identical exceptions match; a cache hit also refreshes the sliding
            // window, so a steady stream stays suppressed.
            if (!_memoryCache.TryGetValue(exception.ToString().GetHashCode(), out _))
            {
                _next.Process(item);

                _memoryCache.Set(exception.ToString().GetHashCode(), string.Empty, new MemoryCacheEntryOptions()
                {
                    SlidingExpiration = TimeSpan.FromSeconds(5)
                });
            }
        }
        else
        {
            _next.Process(item);
        }
    }

    /// <summary>
    /// Walks the inner exception chain, so a wrapper whose inner WebException has status Timeout
    /// still counts as transient.
    /// </summary>
    private bool IsTransientWebException(Exception ex)
    {
        while (ex != null)
        {
            if (ex is WebException webException && transientStatusCollection.Contains(webException.Status))
                return true;

            ex = ex.InnerException;
        }

        return false;
    }

    private void Dispose(bool disposing)
    {
        if (disposing && !_disposedValue)
        {
            _memoryCache.Dispose();

            _disposedValue = true;
        }
    }
}
