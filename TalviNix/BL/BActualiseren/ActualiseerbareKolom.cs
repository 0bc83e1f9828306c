using TalviNix.Interfaces;

namespace TalviNix.BL.BActualiseren;

/// <summary>
/// A column of the budget that updating (actualiseren) can take over from a reference budget: the
/// data of the resource of a line (unit, norm, wage code, norm type, price, factor, currency, EAN
/// code, link), not the resource code itself, which is what lines are compared on.
/// </summary>
public class ActualiseerbareKolom
{
    public ActualiseerbareKolom(int gegevenNr, string displayNaam, string instellingenNaam)
    {
        GegevenNr = gegevenNr;
        DisplayNaam = displayNaam;
        InstellingenNaam = instellingenNaam;
    }

    /// <summary>The datum (BBegrotingsRegel.EGegeven) and table column.</summary>
    public int GegevenNr { get; }

    /// <summary>The column name as the table shows it.</summary>
    public string DisplayNaam { get; }

    /// <summary>The key under which the dialog keeps whether the column is checked.</summary>
    public string InstellingenNaam { get; }

    /// <summary>The updatable columns of the table that can be changed.</summary>
    public static IEnumerable<ActualiseerbareKolom> GeefKolommen(IFCTabel tabel)
    {
        return Enum.GetValues(typeof(BBegrotingsRegel.EGegeven)).Cast<BBegrotingsRegel.EGegeven>()
            .Where(g => g != BBegrotingsRegel.EGegeven.Middel && BBegrotingsRegel.IsMiddelGegeven(g)
                        && (int)g < tabel.AantalKolommen() && tabel.KolomWijzigbaar((int)g))
            .Select(g => new ActualiseerbareKolom((int)g, tabel.KolomNaam((int)g), g.ToString()))
            .ToList();
    }
}
