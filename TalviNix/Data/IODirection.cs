namespace TalviNix.Data;

/// <summary>
/// Of een opslag begint of klaar is met lezen of schrijven.
/// </summary>
public enum IODirection
{
    Einde,
    Begin,
}
