namespace TalviNix.BL;

/// <summary>
/// A datum the user added to an estimate, shown under a category of his own.
/// </summary>
public class BGebruikersGegeven : BBegrotingsGegeven
{
    public BGebruikersGegeven(string nme, string cat, EGgvTpe tpe, string? oms, string? wde, int rglnr, int mstkid)
        : base(nme, tpe, oms, wde, rglnr, mstkid)
    {
        _Cat = cat ?? string.Empty;
    }

    public string _Cat { get; set; }
}
