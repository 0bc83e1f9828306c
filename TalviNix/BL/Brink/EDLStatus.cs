namespace TalviNix.BL.Brink;

/// <summary>
/// The state of a file in a file list: free, opened, in use (and by whom), read-only, expired,
/// invalid or not authorised.
/// </summary>
public enum EDLStatus
{
    StatusOnbekend,
    StatusVrij,
    StatusGeopend,
    StatusGeladen,
    StatusInGebruik,
    StatusLezer,
    StatusVervallen,
    StatusInvalide,
    BestandIsOpenMetEigenPc,
    BestandIsOpenMetEigenPcAlsAndereGebruiker,
    BestandIsOpenMetAndereAccounts,
    NietGeautoriseerd
}
