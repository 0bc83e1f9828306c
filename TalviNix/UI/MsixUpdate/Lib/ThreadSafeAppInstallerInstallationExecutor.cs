/*
 * Installs a package from an AppInstaller URL through PackageManager on the default volume,
 * forcing the running target app to shut down. Only one installation may run at a time across the
 * process.
 */
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Management.Deployment;

namespace TalviNix.UI.MsixUpdate.Lib;

internal static class ThreadSafeAppInstallerInstallationExecutor
{
	private static int _isExecuting;

	internal static async Task<MsixUpdateResult> InstallUpdateAndDieAsync(Uri appInstallerUrl)
	{
		// Atomically sets the flag from 0 to 1. A concurrent caller sees 1 and gets an
		// unregistered result at once instead of waiting.
		if (Interlocked.CompareExchange(ref _isExecuting, 1, 0) == 0)
		{
			try
			{
				var manager = new PackageManager();
				var volume = manager.GetDefaultPackageVolume();
				var deployment = await manager.AddPackageByAppInstallerFileAsync(appInstallerUrl, AddPackageByAppInstallerOptions.ForceTargetAppShutdown, volume);

				return new MsixUpdateResult { IsRegistered = deployment.IsRegistered, ErrorText = deployment.ErrorText };
			}
			finally
			{
				// The finally block clears the flag even when deployment throws, so later calls
				// can run.
				Interlocked.Exchange(ref _isExecuting, 0);
			}
		}
		else
		{
			return new MsixUpdateResult { IsRegistered = false, ErrorText = "InstallUpdateAndDieAsync is already running." };
		}
	}
}
