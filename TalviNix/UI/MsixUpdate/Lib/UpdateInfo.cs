/*
 * Result of an update check, handed from CheckAsync to InstallAsync.
 */
namespace TalviNix.UI.MsixUpdate.Lib;

public sealed class UpdateInfo
{
	public required bool IsUpdateAvailable { get; init; }

	public required string CurrentVersion { get; init; }

	public required string AvailableVersion { get; init; }

	public required Uri AppInstallerUrl { get; init; }

	/// <summary>
	/// Returns a new instance on every access, with empty version strings and the URI "no-update:"
	/// so AppInstallerUrl is still set.
	/// </summary>
	public static UpdateInfo NoUpdateAvailable =>
		new()
		{
			IsUpdateAvailable = false,
			CurrentVersion = string.Empty,
			AvailableVersion = string.Empty,
			AppInstallerUrl = new Uri("no-update:"),
		};
}
