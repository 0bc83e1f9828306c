using System.Drawing;
using System.Globalization;

namespace TalviNix.BL.Brink;

/// <summary>
/// A grid property applied with a value (at table, column, row or cell level). Its value is stored
/// as text (<see cref="GeefStringWaarde"/>) and read back through <see cref="MaakTGE"/>.
/// </summary>
public abstract class BToegepasteGridEigenschap
{
    protected BToegepasteGridEigenschap(SGridEigenschap definitie)
    {
        _Definitie = definitie;
    }

    public SGridEigenschap _Definitie { get; }

    public EgsID _Id => _Definitie._Id;

    public abstract object _WaardeObject { get; }

    public abstract string GeefStringWaarde();

    /// <summary>
    /// Sets a new value; text is parsed the way it is stored.
    /// </summary>
    public abstract void WijzigWaarde(object waarde);

    public abstract BToegepasteGridEigenschap Kopie();

    /// <summary>
    /// Makes the applied property of the kind its id defines from its stored text.
    /// </summary>
    public static BToegepasteGridEigenschap MaakTGE(EgsID id, string waarde)
    {
        SGridEigenschap definitie = new(id);
        BToegepasteGridEigenschap tge = MaakTGE(definitie);
        if (waarde != null)
        {
            tge.WijzigWaarde(waarde);
        }

        return tge;
    }

    /// <summary>
    /// Makes the applied property of its id's kind holding the value given.
    /// </summary>
    public static BToegepasteGridEigenschap MaakTGE(EgsID id, object waarde)
    {
        BToegepasteGridEigenschap tge = MaakTGE(new SGridEigenschap(id));
        tge.WijzigWaarde(waarde);
        return tge;
    }

    private static BToegepasteGridEigenschap MaakTGE(SGridEigenschap definitie)
    {
        return definitie._Soort switch
        {
            EEigenschapSoort.Boolean => new BTGE_Boolean(definitie, (bool)definitie._DefaultWaarde),
            EEigenschapSoort.Double => new BTGE_Double(definitie, Convert.ToDouble(definitie._DefaultWaarde)),
            EEigenschapSoort.Kleur => new BTGE_Kleur(definitie, (Color)definitie._DefaultWaarde),
            EEigenschapSoort.Tekst => new BTGE_Tekst(definitie, (string)definitie._DefaultWaarde),
            _ => new BTGE_Integer(definitie, Convert.ToInt32(definitie._DefaultWaarde))
        };
    }

    public override string ToString() => $"{_Id}={GeefStringWaarde()}";

    protected static CultureInfo Cultuur => CultureInfo.InvariantCulture;
}
