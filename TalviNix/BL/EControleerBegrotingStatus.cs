namespace TalviNix.BL;

/// <summary>How an estimate is being checked: only checked, checked and repaired, or as part of a folder check.</summary>
public enum EControleerBegrotingStatus
{
    Controleren,
    ControlerenEnAutomatischCorrigeren,
    Mapcontrole
}
