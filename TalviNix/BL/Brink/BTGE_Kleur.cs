using System.Drawing;
using System.Globalization;

namespace TalviNix.BL.Brink;

/// <summary>
/// A grid property holding a colour. Stored as its ARGB value in hexadecimal ("fffa8072"); an
/// empty colour is stored as an empty text.
/// </summary>
public class BTGE_Kleur : BToegepasteGridEigenschap
{
    public BTGE_Kleur(SGridEigenschap definitie, Color waarde) : base(definitie)
    {
        _Waarde = waarde;
    }

    public Color _Waarde { get; set; }

    public override object _WaardeObject => _Waarde;

    public override string GeefStringWaarde() => _Waarde.IsEmpty ? string.Empty : _Waarde.ToArgb().ToString("x8", Cultuur);

    public override void WijzigWaarde(object waarde)
    {
        _Waarde = waarde switch
        {
            Color kleur => kleur.IsEmpty ? kleur : Color.FromArgb(kleur.ToArgb()),
            string tekst when string.IsNullOrEmpty(tekst) => Color.Empty,
            string tekst => Color.FromArgb(int.Parse(tekst, NumberStyles.HexNumber, Cultuur)),
            _ => Color.FromArgb(Convert.ToInt32(waarde, Cultuur))
        };
    }

    public override BToegepasteGridEigenschap Kopie() => new BTGE_Kleur(_Definitie, _Waarde);
}
