namespace TalviNix.BL;

/// <summary>How much of the estimates of a project is read: all of them, or only the total estimate.</summary>
public enum EBgrInlezen
{
    AlleBgr,
    AlleenTotaalBgr
}
