namespace TalviNix.BL.Brink;

/// <summary>
/// A grid property holding a number with decimals (font sizes, minimum and maximum values).
/// </summary>
public class BTGE_Double : BToegepasteGridEigenschap
{
    public BTGE_Double(SGridEigenschap definitie, double waarde) : base(definitie)
    {
        _Waarde = waarde;
    }

    public double _Waarde { get; set; }

    public override object _WaardeObject => _Waarde;

    public override string GeefStringWaarde() => _Waarde.ToString("R", Cultuur);

    public override void WijzigWaarde(object waarde)
    {
        _Waarde = waarde is string tekst ? double.Parse(tekst, Cultuur) : Convert.ToDouble(waarde, Cultuur);
    }

    public override BToegepasteGridEigenschap Kopie() => new BTGE_Double(_Definitie, _Waarde);
}
