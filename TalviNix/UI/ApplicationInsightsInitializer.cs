/*
 * Wires Application Insights telemetry for the desktop program. Init hands BApplicationInsights an
 * initializer that stamps every telemetry item with device, version, role, user, session and extra
 * properties, plus a factory that wraps the next processor in HighRateExceptionTelemetryReducer.
 * The reducer forwards all telemetry unchanged, except exception telemetry that looks like a
 * high-rate service bus error or a transient web error. For those, it forwards an item only when
 * no cache entry exists for the hash of the exception text. SessionId is static, so every item
 * from one process shares it.
 */
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.BL.MetenInBim;
using TalviNix.Business.Telemetry;
using TalviNix.UI.Identity;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.Caching.Memory;
using System;
using System.Linq;
using System.Net;
using System.Threading;

namespace TalviNix.UI
{
	public class ApplicationInsightsInitializer
	{
		public static void Init()
		{
			BApplicationInsights.Init(new TelemetryInitializer(),
			   next => new HighRateExceptionTelemetryReducer(next));
		}

		/// <summary>
		/// Assigned once when the type is initialized, so all telemetry from this process carries
		/// the same session id; only this class can replace it.
		/// </summary>
		public static string SessionId { get; private set; } = Guid.NewGuid().ToString();

		public class TelemetryInitializer : ITelemetryInitializer
		{
			/// <summary>
			/// Runs for each telemetry item and reads its values on every call, so a later change
			/// of the licensed user shows up in later items. Version and RoleName become null while
			/// BApplicatie.Instance is still null.
			/// </summary>
			public void Initialize(Microsoft.ApplicationInsights.Channel.ITelemetry telemetry)
			{
				telemetry.Context.Device.OperatingSystem = Environment.OSVersion.VersionString;
				telemetry.Context.Device.Model = BApplicatie.IsRunningAsSaas ? "Hosted" : "OnPremises";
				telemetry.Context.Device.Type = $"PC ({(Environment.Is64BitOperatingSystem ? "x64" : "x86")})";
				telemetry.Context.Component.Version = BApplicatie.Instance?.ProgrammaAssemblyVersie;
				telemetry.Context.Cloud.RoleName = BApplicatie.Instance?.ProgrammaNaamBasis;
				telemetry.Context.User.AuthenticatedUserId = B2CLicentie.GeefInstance().UserId;
				telemetry.Context.Session.Id = SessionId;

				// Only telemetry types that carry a property bag get these custom properties;
				// others keep just the context values set above.
				if (telemetry is Microsoft.ApplicationInsights.DataContracts.ISupportProperties properties)
				{
					properties.Properties["CurrentCulture"] = Thread.CurrentThread.CurrentUICulture.Name;
					properties.Properties["CustomerId"] = B2CLicentie.GeefInstance().CompanyId;
					properties.Properties["InstallMode"] = GetInstallMode();
					properties.Properties["Database"] = GetDatabaseType();
					properties.Properties["ModuleInfo"] = BrinkSwbBeheer.LeesModule();
				}
			}

			private static string GetInstallMode()
			{
				if (BApplicatie.Instance != null)
				{
					return BApplicatie.Instance.IsRunningAsMSIX ? "MSIX" : "MSI";
				}

				// Before an application instance exists the install mode is reported as an empty
				// string.
				return string.Empty;
			}

			private static string GetDatabaseType()
			{
				var db = Data.BrinkDatabaseFactoryProvider.LocatieType(true);
				// Document maps to "FoxPro", Tabel to "SQL Server", and any other location type to
				// "Unknown".
				switch(db)
				{
					case ELocatieType.Document:
						return "FoxPro";

					case ELocatieType.Tabel:
						return "SQL Server";						

					default:
						return "Unknown";
				}
			}
		}

		public class HighRateExceptionTelemetryReducer : ITelemetryProcessor, IDisposable
		{
			private readonly ITelemetryProcessor _next;
			private readonly IMemoryCache _memoryCache = new MemoryCache(new MemoryCacheOptions());

			private bool disposedValue;

			/// <summary>
			/// WebException statuses counted as transient; any status not listed here is forwarded
			/// like normal exception telemetry.
			/// </summary>
			private readonly WebExceptionStatus[] transientStatusCollection = new WebExceptionStatus[]
				{
					WebExceptionStatus.NameResolutionFailure,
					WebExceptionStatus.ConnectionClosed,
					WebExceptionStatus.RequestCanceled,
					WebExceptionStatus.Timeout,
					WebExceptionStatus.ConnectFailure,
				};

			public HighRateExceptionTelemetryReducer(ITelemetryProcessor next)
			{
				_next = next;
			}

			public void Process(Microsoft.ApplicationInsights.Channel.ITelemetry item)
			{
				// Throttling applies only to exception telemetry that matches either check.
				if (item is Microsoft.ApplicationInsights.DataContracts.ExceptionTelemetry exc && (BimServiceBus.IsPossibleHighRateServiceBusError(exc.Exception) || IsTransientWebException(exc.Exception)))
				{
					var exception = ((Microsoft.ApplicationInsights.DataContracts.ExceptionTelemetry)item).Exception;
					// The key is the hash of the full exception text, so identical texts share one
					// entry. Reading an entry also renews its sliding expiration. Trace: arrivals
					// at 0s, 3s and 6s send only the first, because the hit at 3s extends expiry
					// to 8s.
					if (!_memoryCache.TryGetValue(exception.ToString().GetHashCode(), out var possibleValue))
					{
						_next.Process(item);
						_memoryCache.Set(exception.ToString().GetHashCode(), string.Empty, new MemoryCacheEntryOptions
						{
							// Only one telemetry per 5 seconds per hashed exception.
							SlidingExpiration = TimeSpan.FromSeconds(5),
						});
					}
				}
				else
				{
					// All non-matching telemetry goes straight to the next processor.
					_next.Process(item);
				}
			}

			/// <summary>
			/// Recursively checks all exceptions for transient Web exceptions.
			/// </summary>
			private bool IsTransientWebException(Exception ex)
			{
				// Walks the InnerException chain from the outer exception inward and stops at the
				// first listed WebException status; a null exception yields false.
				while (ex != null)
				{
					if (ex is WebException webException && transientStatusCollection.Contains(webException.Status))
					{
						return true;
					}

					ex = ex.InnerException;
				}

				return false;
			}

			protected virtual void Dispose(bool disposing)
			{
				// The guard makes a second Dispose call do nothing; the cache is disposed only on
				// the explicit path.
				if (!disposedValue)
				{
					if (disposing)
					{
						_memoryCache.Dispose();
					}

					disposedValue = true;
				}
			}

			/// <inheritdoc/>
			public void Dispose()
			{
				// Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
				Dispose(disposing: true);
				GC.SuppressFinalize(this);
			}
		}
	}
}
