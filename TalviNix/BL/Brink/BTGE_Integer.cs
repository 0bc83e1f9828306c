/*
 * Holds a whole-number grid property, written and read with the Cultuur format.
 */
namespace TalviNix.BL.Brink;

/// <summary>
/// A grid property holding a whole number (widths, counts, alignments, styles).
/// </summary>
public class BTGE_Integer : BToegepasteGridEigenschap
{
    public BTGE_Integer(SGridEigenschap definitie, int waarde) : base(definitie)
    {
        _Waarde = waarde;
    }

    public int _Waarde { get; set; }

    public override object _WaardeObject => _Waarde;

    public override string GeefStringWaarde() => _Waarde.ToString(Cultuur);

    public override void WijzigWaarde(object waarde)
    {
        // Strings are tried as integers first. If that fails, they are parsed as a double and
        // rounded to even, so 2.5 gives 2 and 3.5 gives 4. Text that is not a number throws, and a
        // double outside the int range does not convert reliably.
        _Waarde = waarde is string tekst
            ? (int.TryParse(tekst, System.Globalization.NumberStyles.Integer, Cultuur, out int getal) ? getal : (int)Math.Round(double.Parse(tekst, Cultuur)))
            : Convert.ToInt32(waarde, Cultuur);
    }

    public override BToegepasteGridEigenschap Kopie() => new BTGE_Integer(_Definitie, _Waarde);
}
