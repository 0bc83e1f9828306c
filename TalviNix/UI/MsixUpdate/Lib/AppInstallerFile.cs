/*
 * Holds the final update URI and parsed version of a resolved AppInstaller document.
 */
namespace TalviNix.UI.MsixUpdate.Lib;

public sealed class AppInstallerFile
{
	public required Uri UpdateUri { get; init; }

	public required Version Version { get; init; }
}
