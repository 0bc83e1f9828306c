using System.Globalization;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;

namespace TalviNix.Data.FoxPro;

/// <summary>
/// Schrijft de geselecteerde rijen van een grid naar een dBase-tabel: één veld per kolom van de
/// opmaak, met de kolomkop als veldnaam. Tekst krijgt de breedte van de kolom, getallen het aantal
/// decimalen van de kolom. Waarden die niet volledig in hun veld passen worden geteld in _AantalFout.
/// </summary>
public class NaarFoxProDbase
{
    /// <summary>De breedte van een getalveld: ruim genoeg voor bedragen.</summary>
    private const int c_GetalLengte = 18;
    private const int c_MaxTekstLengte = 254;

    private readonly BSelectie m_Selectie;
    private readonly IROTabel m_Tabel;
    private readonly int[] m_TabelKolomNrs;
    private readonly string[] m_Koppen;
    private readonly double[] m_Breedtes;
    private readonly int[] m_Decimalen;

    public NaarFoxProDbase(BSelectie selectie, IROTabel tabel, int[] tabelKolomNrs, string[] koppen, double[] breedtes, int[] decimalen)
    {
        m_Selectie = selectie;
        m_Tabel = tabel;
        m_TabelKolomNrs = tabelKolomNrs;
        m_Koppen = koppen;
        m_Breedtes = breedtes;
        m_Decimalen = decimalen;
    }

    /// <summary>Het aantal waarden dat bij het laatste opslaan niet volledig in zijn veld paste.</summary>
    public int _AantalFout { get; private set; }

    /// <summary>Schrijft de tabel naar bestand en geeft het aantal geschreven rijen.</summary>
    public int Opslaan(string bestand)
    {
        _AantalFout = 0;
        var velden = new List<DbfVeld>();
        for (int k = 0; k < m_TabelKolomNrs.Length; k++)
        {
            velden.Add(MaakVeld(k));
        }

        var dbf = new DbfTabel(velden);
        m_Selectie.Reset();
        while (m_Selectie.GeefVolgendeRange(out int van, out int tot))
        {
            for (int rij = van; rij < tot && rij < m_Tabel.AantalRijen(); rij++)
            {
                int record = dbf.RecordToevoegen();
                for (int k = 0; k < velden.Count; k++)
                {
                    if (!dbf.ZetWaarde(record, k, GeefWaarde(velden[k], m_TabelKolomNrs[k], rij)))
                    {
                        _AantalFout++;
                    }
                }
            }
        }

        dbf.Schrijven(bestand);
        return dbf.AantalRecords;
    }

    private DbfVeld MaakVeld(int k)
    {
        int kolom = m_TabelKolomNrs[k];
        SDatatype datatype = m_Tabel.KolomDatatype(kolom);
        int decimalen = k < m_Decimalen.Length ? Math.Max(0, m_Decimalen[k]) : 0;
        return datatype._Datatype switch
        {
            EDatatype.Integer => DbfVeld.Getal(m_Koppen[k], c_GetalLengte, 0),
            EDatatype.Double => DbfVeld.Getal(m_Koppen[k], c_GetalLengte, Math.Min(decimalen, c_GetalLengte - 2)),
            EDatatype.Boolean => DbfVeld.Logisch(m_Koppen[k]),
            EDatatype.Datum => DbfVeld.Datum(m_Koppen[k]),
            EDatatype.Memo => DbfVeld.Memo(m_Koppen[k]),
            _ => DbfVeld.Tekst(m_Koppen[k], TekstLengte(k, datatype))
        };
    }

    /// <summary>Een tekstveld is zo breed als de tabel zegt, anders zo breed als de kolom in tekens.</summary>
    private int TekstLengte(int k, SDatatype datatype)
    {
        int lengte = datatype._Lengte > 0 ? datatype._Lengte : k < m_Breedtes.Length ? (int)Math.Ceiling(m_Breedtes[k]) : 0;
        return Math.Max(1, Math.Min(lengte, c_MaxTekstLengte));
    }

    private object? GeefWaarde(DbfVeld veld, int kolom, int rij)
    {
        switch (veld.Type)
        {
            case 'N':
            {
                double getal = m_Tabel.VeldDouble(kolom, rij, out bool geenWaarde);
                return geenWaarde || double.IsNaN(getal) || double.IsInfinity(getal) ? null : (object)Convert.ToDecimal(getal, CultureInfo.InvariantCulture);
            }
            case 'L':
                return m_Tabel.VeldBoolean(kolom, rij);
            case 'D':
            {
                DateTime datum = m_Tabel.VeldDatum(kolom, rij, out bool geenWaarde);
                return geenWaarde ? null : datum;
            }
            default:
                return m_Tabel.VeldString(kolom, rij);
        }
    }
}
