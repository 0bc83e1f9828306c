namespace TalviNix.BL.Brink;

/// <summary>
/// A grid property holding a text (header texts, font names, masks, symbols).
/// </summary>
public class BTGE_Tekst : BToegepasteGridEigenschap
{
    public BTGE_Tekst(SGridEigenschap definitie, string waarde) : base(definitie)
    {
        _Waarde = waarde ?? string.Empty;
    }

    public string _Waarde { get; set; }

    public override object _WaardeObject => _Waarde;

    public override string GeefStringWaarde() => _Waarde;

    public override void WijzigWaarde(object waarde)
    {
        _Waarde = Convert.ToString(waarde, Cultuur) ?? string.Empty;
    }

    public override BToegepasteGridEigenschap Kopie() => new BTGE_Tekst(_Definitie, _Waarde);
}
