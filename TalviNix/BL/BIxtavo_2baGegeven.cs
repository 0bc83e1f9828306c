namespace TalviNix.BL;

/// <summary>
/// A datum from the 2BA article browser for an estimate line: a number or a text.
/// </summary>
public class BIxtavo_2baGegeven
{
    public BIxtavo_2baGegeven(BBegrotingsRegel.EGegeven gegeven, double getalWaarde)
    {
        _Gegeven = gegeven;
        _GetalWaarde = getalWaarde;
        _TekstWaarde = string.Empty;
    }

    public BIxtavo_2baGegeven(BBegrotingsRegel.EGegeven gegeven, string tekstWaarde)
    {
        _Gegeven = gegeven;
        _TekstWaarde = tekstWaarde ?? string.Empty;
    }

    public BBegrotingsRegel.EGegeven _Gegeven { get; }

    public double _GetalWaarde { get; }

    public string _TekstWaarde { get; }
}
