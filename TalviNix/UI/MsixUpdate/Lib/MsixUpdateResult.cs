/*
 * Carries whether a package deployment was registered, plus its error text.
 */
namespace TalviNix.UI.MsixUpdate.Lib;

internal sealed class MsixUpdateResult
{
	public required bool IsRegistered { get; init; }

	public required string ErrorText { get; init; }
}
