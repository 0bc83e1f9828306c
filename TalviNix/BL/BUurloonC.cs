namespace TalviNix.BL;

/// <summary>
/// Hours on one wage code (cumulated under an element).
/// </summary>
public class BUurloonC
{
    public BUurloonC(string ulnCde, double totUur)
    {
        _UlnCde = ulnCde ?? string.Empty;
        _TotUur = totUur;
    }

    public string _UlnCde { get; set; }

    public double _TotUur { get; set; }
}
