/*
 * Holds an on/off grid property, writes it as "1" or "0", and reads it back from strings or from
 * any other convertible value.
 */
namespace TalviNix.BL.Brink;

/// <summary>
/// A grid property that is on or off. Stored as "1" or "0".
/// </summary>
public class BTGE_Boolean : BToegepasteGridEigenschap
{
    public BTGE_Boolean(SGridEigenschap definitie, bool waarde) : base(definitie)
    {
        _Waarde = waarde;
    }

    public bool _Waarde { get; set; }

    public override object _WaardeObject => _Waarde;

    public override string GeefStringWaarde() => _Waarde ? "1" : "0";

    public override void WijzigWaarde(object waarde)
    {
        // A string counts as true only when it is "1" or "True" in any case, so "0", "yes" or an
        // empty string give false without throwing. Other types go through Convert.ToBoolean,
        // which can throw.
        _Waarde = waarde switch
        {
            string tekst => tekst == "1" || string.Equals(tekst, bool.TrueString, StringComparison.OrdinalIgnoreCase),
            _ => Convert.ToBoolean(waarde, Cultuur)
        };
    }

    public override BToegepasteGridEigenschap Kopie() => new BTGE_Boolean(_Definitie, _Waarde);
}
