namespace TalviNix.Data.Interfaces;

/// <summary>
/// Of en hoe een bestand geopend kan worden.
/// </summary>
public enum EBestandStatus
{
    Open,
    OpenAlleenLezen,
    BestaatNiet,
    GeenToegang,
}
