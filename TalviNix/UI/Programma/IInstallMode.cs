/*
 * Exposes the installation kind through one read-only Mode property.
 */
namespace TalviNix.UI.Programma;

public interface IInstallMode
{
  Installation Mode { get; }
}

public enum Installation
{
  /// <summary>
  /// The explicit values 0 to 3 keep each member's number fixed even if members are reordered.
  /// </summary>
  MSIX = 0,
  MSIX_WITHOUT_APPINSTALLER = 1,
  MSI = 2,
  AVD = 3
}
