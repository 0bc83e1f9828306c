/*
 * Fetches an AppInstaller XML document over HTTP and follows the Uri attribute of its AppInstaller
 * element from one document to the next. It stops when a document points at its own URL and
 * returns that URL with the document's Version. Each resolution uses a client named
 * "appInstallerClient" from the factory and a 30-second budget that is checked between hops. Any
 * failure is rethrown as AppInstallerResolutionException with the starting URI, including HTTP
 * errors, bad XML, a missing attribute or the expired budget.
 */
using System.Net.Http;
using System.Xml.Linq;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.MsixUpdate.Lib;

#pragma warning disable SA1516 // Elements should be separated by blank line
public sealed class AppInstallerResolutionException(string message, Exception? innerException = null)
	: Exception(message, innerException);
#pragma warning restore SA1516 // Elements should be separated by blank line

internal sealed class HttpBasedTransitiveAppInstallerFileResolver : IAppInstallerFileResolver
{
	private readonly ILogger logger;
	private readonly TimeSpan _resolutionTimeout;

	private IHttpClientFactory httpClientFactory;

	public HttpBasedTransitiveAppInstallerFileResolver(
		IHttpClientFactory httpClientFactory,
		ILogger<HttpBasedTransitiveAppInstallerFileResolver> innerLogger)
	{
		this.httpClientFactory = httpClientFactory;
		logger = new LoggerPrefixDecorator(innerLogger, "Msix Update");

		// we hardcode a timeout for following the AppInstaller redirects.
		_resolutionTimeout = TimeSpan.FromSeconds(30);
	}

	public async Task<AppInstallerFile> ResolveAsync(Uri appinstallerUri)
	{
		try
		{
			using var httpClient = httpClientFactory.CreateClient("appInstallerClient");
			// The token is checked once per hop, before each request.
			var cts = new CancellationTokenSource(_resolutionTimeout);
			var updateUri = appinstallerUri;
			logger.LogDebug("Starting AppInstaller resolution from: {updateUri}", updateUri);

			while (true)
			{
				cts.Token.ThrowIfCancellationRequested();
				var response = await httpClient.GetAsync(updateUri);
				response.EnsureSuccessStatusCode();
				var document = XDocument.Parse(await response.Content.ReadAsStringAsync());
				var discoveredUri = GetUpdateUri(document);
				// The comparison is by string and ignores case, so URIs that differ only in letter
				// case count as the same and end the loop.
				var isReachedBottom = string.Equals(
					discoveredUri.ToString(),
					updateUri.ToString(),
					StringComparison.OrdinalIgnoreCase);
				updateUri = discoveredUri;
				if (isReachedBottom)
				{
					logger.LogDebug("Completed AppInstaller resolution at: {updateUri}. Started from {originalUri}", updateUri, appinstallerUri);
					// A Version attribute that fails to parse gives null. That null becomes
					// InvalidOperationException here and then AppInstallerResolutionException in
					// the catch.
					return new AppInstallerFile
					{
						UpdateUri = updateUri,
						Version = GetAppInstallerVersion(document) ?? throw new InvalidOperationException("No Version found in AppInstaller xml file"),
					};
				}

				logger.LogDebug("Following AppInstaller Uri redirect to: {updateUri}", updateUri);
			}
		}
		catch (Exception ex)
		{
			throw new AppInstallerResolutionException($"Error resolving AppInstaller file from URI: {appinstallerUri}", ex);
		}
	}

	/// <summary>
	/// Takes the first element, in document order, whose local name is AppInstaller (in any
	/// namespace) and that has a Uri attribute. new Uri throws for a relative or malformed value.
	/// </summary>
	private Uri GetUpdateUri(XDocument document)
	{
		return document
		.Descendants()
		.FirstOrDefault(e => e.Name.LocalName == "AppInstaller" && e.Attribute("Uri") != null)?
		.Attribute("Uri")?.Value is string uri
		? new Uri(uri)
		: throw new InvalidOperationException("Invalid AppInstaller XML has no Uri attribute on the AppInstaller element.");
	}

	/// <summary>
	/// Throws when no AppInstaller element has a Version attribute. Returns null when the attribute
	/// exists but does not parse, for example "1.0.x".
	/// </summary>
	private Version? GetAppInstallerVersion(XDocument document)
	{
		var attrib = document
		.Descendants()
		.FirstOrDefault(e => e.Name.LocalName == "AppInstaller" && e.Attribute("Version") != null)?
		.Attribute("Version");
		if (attrib == null)
		{
			throw new InvalidOperationException("Invalid AppInstaller XML has no Version attribute on the AppInstaller element.");
		}

		var value = attrib.Value;
		if (Version.TryParse(value, out var result))
		{
			return result;
		}

		return null;
	}
}
