/*
 * Checks for and installs an MSIX update. CheckAsync confirms the app runs as an
 * AppInstaller-based MSIX, turns its current AppInstaller URI into a canary URI, resolves that
 * file's version and compares it with the installed version. The UpdateInfo it returns carries the
 * canary AppInstaller URL, which InstallAsync later passes to the installation executor.
 * InstallAsync records a telemetry event with the update details, optionally registers the app for
 * restart, then installs with one retry. Log output goes through a decorator that prefixes every
 * message with "Msix Update".
 */
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.MsixUpdate.Lib;

/// <summary>
/// This implementation checks updates against the canary API.
/// </summary>
public sealed class CanaryCapableMsixUpdater : IMsixUpdater
{
	private readonly ILogger logger;
	private IAppInstallerFileResolver _appInstallerResolver;
	private ICanaryAppInstallerUriProvider _appInstallerUrlProvider;
	private ICurrentPackageInfoProvider _currentPackageInfoProvider;
	private TelemetryClient _telemetryClient;

	public CanaryCapableMsixUpdater(
		IAppInstallerFileResolver appInstallerResolver,
		ICanaryAppInstallerUriProvider appInstallerUrlProvider,
		ICurrentPackageInfoProvider currentPackageInfoProvider,
		ILogger<CanaryCapableMsixUpdater> innerLogger,
		TelemetryClient telemetryClient)
	{
		_appInstallerResolver = appInstallerResolver;
		_appInstallerUrlProvider = appInstallerUrlProvider;
		_currentPackageInfoProvider = currentPackageInfoProvider;
		_telemetryClient = telemetryClient;
		// Wraps the injected logger so each message from this class carries the "[Msix Update]"
		// prefix.
		logger = new LoggerPrefixDecorator(innerLogger, "Msix Update");
	}

	public async Task<UpdateInfo> CheckAsync()
	{
		// This check comes first because GetCurrentAppInstallerUri and GetCurrentVersion throw
		// InvalidOperationException outside an AppInstaller MSIX.
		if (!_currentPackageInfoProvider.IsRunningAsAppinstallerMsix())
		{
			return UpdateInfo.NoUpdateAvailable;
		}

		var appInstallerUrl = await _appInstallerUrlProvider.GetCanaryAppInstallerUri(_currentPackageInfoProvider.GetCurrentAppInstallerUri());

		// The resolver follows redirects and wraps any failure in AppInstallerResolutionException;
		// nothing here catches it, so it propagates out of CheckAsync.
		var appInstallerFile = await _appInstallerResolver.ResolveAsync(appInstallerUrl);
		var availableVersion = appInstallerFile.Version;

		var currentVersion = _currentPackageInfoProvider.GetCurrentVersion();

		if (availableVersion == null || currentVersion == null)
		{
			logger.LogWarning("Versions invalid: CurrentVersion: {currentVersion}, AvailableVersion: {availableVersion}", currentVersion?.ToString() ?? "null", availableVersion?.ToString() ?? "null");
			return UpdateInfo.NoUpdateAvailable;
		}

		var isUpdateAvailable = availableVersion > currentVersion;
		logger.LogInformation("Update check: {availableVersion} > {currentVersion}", availableVersion, currentVersion);

		// AppInstallerUrl is the canary URI given to the resolver, not the final UpdateUri the
		// resolver reached.
		return new UpdateInfo
		{
			IsUpdateAvailable = isUpdateAvailable,
			CurrentVersion = currentVersion?.ToString() ?? string.Empty,
			AvailableVersion = availableVersion?.ToString() ?? string.Empty,
			AppInstallerUrl = appInstallerUrl,
		};
	}

	/// <inheritdoc />
	public async Task InstallAsync(UpdateInfo updateInfo, bool restartApplication)
	{
		// The telemetry properties are built before the availability check so that both events
		// carry the same fields.
		var parameters = new Dictionary<string, string>
		{
			["AppInstallerUrl"] = updateInfo.AppInstallerUrl.ToString(),
			["IsUpdateAvailable"] = updateInfo.IsUpdateAvailable.ToString(),
			["CurrentVersion"] = updateInfo.CurrentVersion,
			["AvailableVersion"] = updateInfo.AvailableVersion,
			["RestartApplication"] = restartApplication.ToString()
		};

		if (!updateInfo.IsUpdateAvailable)
		{
			_telemetryClient.TrackEvent("[Msix Update] UpdateInstallation_NoUpdateAvailable", parameters);
			return;
		}

		// Restart registration happens before installation because the executor installs with
		// ForceTargetAppShutdown, which closes the running app.
		if (restartApplication)
		{
			SafeRegisterApplicationRestart();
		}

		_telemetryClient.TrackEvent("[Msix Update] UpdateInstallation_InstallNow", parameters);

		await InstallUpdateWithRetry(updateInfo.AppInstallerUrl);
	}

	/// <summary>
	/// Makes at most two attempts. Any exception from the first attempt triggers one more call,
	/// including the MsixUpdateException thrown for an unregistered result. A failure on the second
	/// attempt throws MsixUpdateException out of this method.
	/// </summary>
	private async Task InstallUpdateWithRetry(Uri appInstallerUrl)
	{
		try
		{
			var updateResult = await ThreadSafeAppInstallerInstallationExecutor.InstallUpdateAndDieAsync(appInstallerUrl);
			if (!updateResult.IsRegistered)
			{
				logger.LogError("Update installation failed to apply: {errorText}", updateResult.ErrorText);
				throw new MsixUpdateException("Update installation failed. " + updateResult.ErrorText);
			}
		}
		catch (Exception ex)
		{
			logger.LogError(ex, "Exception during update installation, retrying.");
			var result = await ThreadSafeAppInstallerInstallationExecutor.InstallUpdateAndDieAsync(appInstallerUrl);

			if (!result.IsRegistered)
			{
				logger.LogError("Update installation failed to apply: {errorText}", result.ErrorText);
				throw new MsixUpdateException("Update installation failed. " + result.ErrorText);
			}
		}
	}

	/// <summary>
	/// Registers with an empty command line and no flags; the returned code is only logged and is
	/// never checked.
	/// </summary>
	private void SafeRegisterApplicationRestart()
	{
		try
		{
			// tell windows to restart our app when we exit, checkout the article about this here: https://learn.microsoft.com/en-us/windows/win32/api/winbase/nf-winbase-registerapplicationrestart
			var restarRes = RelaunchHelper.RegisterApplicationRestart(string.Empty, RelaunchHelper.RestartFlags.NONE);
			logger.LogDebug("RegisterApplicationRestart returned code {res}", restarRes);
		}
		catch (Exception ex)
		{
			// Swallow failures, registering for app restart is a "nice to have".
			// In this case the semantic for the user will just be that after update they need to manually start the app if it was closed for the installation.
			logger.LogWarning(ex, "SafeRegisterApplicationRestart failed with an exception, swallowing to not interfere in update installation.");
		}
	}
}
