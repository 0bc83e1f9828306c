namespace TalviNix.BL;

/// <summary>
/// An hourly wage of an estimate: code, description, amount per hour and the hours on it.
/// </summary>
public class BUurloonB : BUurloonC
{
    public BUurloonB(string ulnCde, BBedrag bdr, double totUur) : base(ulnCde, totUur)
    {
        _Bdr = bdr ?? new BBedrag();
    }

    public string _Oms { get; set; } = string.Empty;

    public BBedrag _Bdr { get; set; }

    public bool _Nieuw { get; set; }

    public bool _Gewijzigd { get; set; }

    public bool _Verwijderd { get; set; }
}
