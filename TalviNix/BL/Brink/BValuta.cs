using System.Collections.Generic;
using System.Linq;

namespace TalviNix.BL.Brink;

/// <summary>
/// The application's currency table, filled from the database (ValutaDb) and used when an
/// estimate or project needs a currency by its code.
/// </summary>
public static class BValuta
{
    private static readonly List<BValutaDeco> s_Valuta = new();

    public static IEnumerable<BValutaDeco> ValutaList => s_Valuta;

    /// <summary>Adds a currency, or updates the one with the same code.</summary>
    public static BValutaDeco MaakValuta(string aanduiding, double koers, string omschrijving, string teken, string datum)
    {
        BValutaDeco? valuta = s_Valuta.FirstOrDefault(v => v._Aanduiding == aanduiding);
        if (valuta == null)
        {
            valuta = new BValutaDeco(s_Valuta.Count, aanduiding, koers, omschrijving, teken, datum);
            s_Valuta.Add(valuta);
        }
        else
        {
            valuta._Koers = koers;
            valuta._Omschrijving = omschrijving ?? string.Empty;
            valuta._Teken = teken ?? string.Empty;
            valuta._Datum = datum ?? string.Empty;
        }
        return valuta;
    }

    /// <summary>
    /// The currency with the given code, or null. With bSignRecht the code may also be the sign.
    /// </summary>
    public static BValutaDeco? GeefValuta(string aanduiding, bool bSignRecht)
    {
        BValutaDeco? valuta = s_Valuta.FirstOrDefault(v => string.Equals(v._Aanduiding, aanduiding, System.StringComparison.OrdinalIgnoreCase));
        if (valuta == null && bSignRecht) valuta = s_Valuta.FirstOrDefault(v => v._Teken == aanduiding);
        return valuta;
    }

    /// <summary>The currency with the given id, or null (bSignRecht is there for the callers that pass it; ids are unique).</summary>
    public static BValutaDeco? GeefValuta(int vltId, bool bSignRecht) => s_Valuta.FirstOrDefault(v => v._VltId == vltId);

    /// <summary>Forgets the loaded currencies, so the next read starts from the database again.</summary>
    public static void WisDatumValuta()
    {
        s_Valuta.Clear();
    }
}
