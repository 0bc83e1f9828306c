namespace TalviNix.BL.Brink;

/// <summary>
/// One cell of a measurement sheet row: a text or a number, and for a column with formulas per
/// cell also the cell's formula.
/// </summary>
public class BMeetstaatCel
{
    public BMeetstaatCel(EMeetstaatDatatype datatype)
    {
        _Datatype = datatype;
    }

    public EMeetstaatDatatype _Datatype { get; }

    public string _Tekst { get; set; } = string.Empty;

    public double _Getal { get; set; }

    /// <summary>
    /// The cell's own formula (standard form); empty when it has none.
    /// </summary>
    public string _Formule { get; set; } = string.Empty;

    public BMeetstaatCel Kopie() => new(_Datatype) { _Tekst = _Tekst, _Getal = _Getal, _Formule = _Formule };
}
