/*
 * Dialog contract; ShowInstallUpdateDialog returns a bool for the offered version string.
 */
namespace TalviNix.UI.MsixUpdate
{
  public interface IMsixUpdateDialogPresenter
  {
    bool ShowInstallUpdateDialog (string newVersion);

    void ShowNoUpdateAvailableDialog ();

    void ShowUpdateErrorDialog ();
  }
}
