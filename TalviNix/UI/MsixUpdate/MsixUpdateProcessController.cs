/*
 * Drives the MSIX update cycle: it runs hourly and on-demand update checks, asks the user whether
 * to install now or later, and remembers the choice. All of it does nothing unless the
 * installation mode is MSIX. Both periodic and manual checks go through a shared history of the
 * last result, which the periodic path uses to avoid showing the same version twice. The choice is
 * stored as a pending update that InstallPendingUpdateIfAny installs later. Choosing "install now"
 * also forces the client to shut down.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using TalviNix.UI.MsixUpdate.Lib;
using TalviNix.UI.Programma;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.MsixUpdate;

internal sealed class MsixUpdateProcessController : IMsixUpdateProcessController, IMsixUpdateExecutor
{
    /// <summary>
    /// The version the user was prompted for, plus whether the install should restart the
    /// application.
    /// </summary>
    private record PendingUpdateInfo(UpdateInfo UpdateInfo, bool RestartApplication);

    private IMsixUpdater msixUpdater;

    private ITradClient tradClient;

    private IMsixUpdateDialogPresenter updateDialogPresenter;

    private IInstallMode installInfo;

    private readonly ILogger logger;

    private Timer? _updateCheckTimer;

    /// <summary>
    /// The result of the most recent check from either path, compared against by the periodic
    /// check.
    /// </summary>
    private UpdateInfo? _lastFoundUpdateInfo;

    /// <summary>
    /// Set after every prompt, whichever answer was given, so a "later" choice is still installed
    /// when InstallPendingUpdateIfAny runs.
    /// </summary>
    private PendingUpdateInfo? _updateToInstall;

    public MsixUpdateProcessController(IMsixUpdater msixUpdater, ITradClient tradClient, IMsixUpdateDialogPresenter updateDialogPresenter, ILogger<MsixUpdateProcessController> innerLogger, IInstallMode installInfo)
    {
        this.msixUpdater = msixUpdater;
        this.tradClient = tradClient;
        this.updateDialogPresenter = updateDialogPresenter;
        this.installInfo = installInfo;
        logger = new LoggerPrefixDecorator(innerLogger, "Msix Update");
    }

    public void StartPeriodicallyCheckingForUpdates()
    {
        if (installInfo.Mode != Installation.MSIX)
        {
            return;
        }

        // 60 minutes gives 3,600,000 ms, which fits in the int Interval.
        _updateCheckTimer = new Timer
        {
            Interval = (int)TimeSpan.FromMinutes(60).TotalMilliseconds
        };
        _updateCheckTimer.Tick += (_, _) =>
        {
            // The check runs off the UI thread, and the presenter marshals the dialog back to it.
            Task.Run(CheckForAndPresentUpdatesPeriodic);
        };
        _updateCheckTimer.Start();
        logger.LogDebug("Periodic msix update timer started.");

        // A first check 15 seconds after start avoids waiting a full hour for the first prompt.
        Task.Run(async () =>
        {
            await Task.Delay(15000);
            await CheckForAndPresentUpdatesPeriodic();
        });
    }

    public async Task CheckForAndPresentUpdates()
    {
        if (installInfo.Mode != Installation.MSIX)
        {
            return;
        }

        try
        {
            logger.LogInformation("Manual update check requested.");
            // Manual checks always prompt when an update exists, even for a version that was
            // already presented.
            var (_, updateInfo) = await CheckUpdateWithHistory();
            if (updateInfo.IsUpdateAvailable)
            {
                InstallUpdateNowOrLater(updateInfo);
                return;
            }
            updateDialogPresenter.ShowNoUpdateAvailableDialog();
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Error during manual update check.");
            updateDialogPresenter.ShowUpdateErrorDialog();
        }
    }

    public void InstallPendingUpdateIfAny()
    {
        if (installInfo.Mode != Installation.MSIX)
        {
            return;
        }

        if (_updateToInstall is null)
        {
            return;
        }

        // The async install runs on the thread pool, and the caller blocks until it completes or
        // throws.
        Task.Run(() => msixUpdater.InstallAsync(_updateToInstall.UpdateInfo, _updateToInstall.RestartApplication)).GetAwaiter().GetResult();
    }

    private async Task CheckForAndPresentUpdatesPeriodic()
    {
        try
        {
            var (previousUpdateInfo, updateInfo) = await CheckUpdateWithHistory();
            if (!updateInfo.IsUpdateAvailable)
            {
                return;
            }

            // Example: the previous check found 2.0 and this one also finds 2.0, so no prompt. On
            // the first check the previous result is null and the prompt is shown.
            if (previousUpdateInfo?.AvailableVersion == updateInfo.AvailableVersion)
            {
                logger.LogInformation("Periodic update check found {Version} was already presented.", updateInfo.AvailableVersion);
                return;
            }

            InstallUpdateNowOrLater(updateInfo);
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Error during periodic update check.");
        }
    }

    private async Task<(UpdateInfo? PreviousUpdateInfo, UpdateInfo UpdateInfo)> CheckUpdateWithHistory()
    {
        // The old value must be read before it is overwritten, or every comparison would see the
        // current result.
        UpdateInfo? previousUpdateInfo = _lastFoundUpdateInfo;
        UpdateInfo updateInfo = await msixUpdater.CheckAsync();
        _lastFoundUpdateInfo = updateInfo;
        return (previousUpdateInfo, updateInfo);
    }

    private void InstallUpdateNowOrLater(UpdateInfo updateInfo)
    {
        // This blocks until the user answers the modal dialog.
        bool installNow = updateDialogPresenter.ShowInstallUpdateDialog(updateInfo.AvailableVersion);
        if (_updateToInstall is not null)
        {
            logger.LogWarning("Update to v{VersionA} was already pending, overwriting with v{VersionB}. Currently at {CurrentVersion}", _updateToInstall.UpdateInfo.AvailableVersion, updateInfo.AvailableVersion, updateInfo.CurrentVersion);
        }

        _updateToInstall = new PendingUpdateInfo(updateInfo, installNow);
        if (installNow)
        {
            // The pending update is stored before the forced shutdown, so it is already in place
            // when the client closes.
            tradClient.GeforceerdAfsluiten();
        }
    }
}
