namespace TalviNix.Configuratie.Enums;

/// <summary>
/// How the periodic backup (reservekopie) of an open budget is made.
/// </summary>
public enum BackupMode
{
    /// <summary>
    /// Ask with the backup dialog.
    /// </summary>
    NeMaGeJd,

    /// <summary>
    /// Make the copy without a dialog.
    /// </summary>
    JaMaManAfsluiting,

    /// <summary>
    /// Show the dialog, which confirms by itself after 30 seconds.
    /// </summary>
    JaMaTiJdClose,
}
