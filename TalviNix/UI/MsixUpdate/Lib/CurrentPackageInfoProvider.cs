/*
 * Reads the running app's MSIX identity through Package.Current and reports whether it was
 * installed from an AppInstaller file, along with its version and AppInstaller URI. The version
 * and URI getters call IsRunningAsAppinstallerMsix first and throw InvalidOperationException when
 * it is false.
 */
using Windows.ApplicationModel;

namespace TalviNix.UI.MsixUpdate.Lib;

public class CurrentPackageInfoProvider : ICurrentPackageInfoProvider
{
	public bool IsRunningAsAppinstallerMsix()
	{
		// Any exception, such as the one Package.Current raises in an unpackaged process, counts
		// as false.
		try
		{
			var package = Package.Current;
			return package != null
				&& !string.IsNullOrEmpty(package.Id.FamilyName)
				&& package.GetAppInstallerInfo()?.Uri != null;
		}
		catch
		{
			return false;
		}
	}

	public Version GetCurrentVersion()
	{
		if (!IsRunningAsAppinstallerMsix())
		{
			throw new InvalidOperationException("Cannot get version from non-msix installation.");
		}

		var version = Package.Current.Id.Version;
		return new Version(version.Major, version.Minor, version.Build, version.Revision);
	}

	public Uri GetCurrentAppInstallerUri()
	{
		if (!IsRunningAsAppinstallerMsix())
		{
			throw new InvalidOperationException("Cannot get installer uri from non-msix installation.");
		}

		return Package.Current.GetAppInstallerInfo().Uri;
	}
}
