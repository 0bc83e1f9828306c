namespace TalviNix.UI.Modulen.Project;

/// <summary>
/// Welke begrotingen van een project ingelezen worden: alleen de totaalbegroting, of alle.
/// </summary>
public enum EBgrInlezen
{
    AlleenTotaalBgr,
    AlleBgr
}
