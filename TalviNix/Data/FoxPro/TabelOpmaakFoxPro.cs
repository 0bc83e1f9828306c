/*
 * Stores grid layout templates and their grid properties in two dBase/FoxPro tables. The sjb table
 * holds one record per template, and egs holds one record per property, keyed by template id.
 * Every access goes through OpenTabellen, and every change reads the whole table, edits it in
 * memory and writes it back. Templates are matched on trimmed, case-insensitive name, kind and
 * table name. SchrijfEigenschap buffers properties until an EgsID.Geen call writes them, and
 * LeesEigenschap hands them out one per call from a queue it fills on the first call for a
 * template.
 */
using System.Globalization;
using TalviNix.BL.Brink;

namespace TalviNix.Data.FoxPro;

/// <summary>
/// De opmaken (sjablonen met hun grid-eigenschappen) in losse dBase/FoxPro-tabellen: sjb met per
/// sjabloon id, naam, omschrijving, sneltoets, tabelsoort en tabelnaam, en egs met per eigenschap
/// het sjabloon, de eigenschap, kolom, rij en waarde.
/// </summary>
public class TabelOpmaakFoxPro : TabelOpmaakDb
{
    /// <summary>
    /// Table names passed to LeesTabel and SchrijfTabel; Aanmaken creates each table only when
    /// LeesTabel returns null for it.
    /// </summary>
    public const string c_Sjb = "sjb";
    public const string c_Egs = "egs";
    private const int c_Versie = 1;

    private readonly IBrinkDatabaseFoxPro m_Database;
    /// <summary>
    /// Properties buffered by SchrijfEigenschap until the closing EgsID.Geen call; they hold no
    /// template id, so the whole buffer is written under the id given with that closing call.
    /// </summary>
    private readonly List<(EgsID Id, int Kolom, int Rij, string Waarde)> m_TeSchrijven = new();
    /// <summary>
    /// Properties of template m_TeLezenSjbId that LeesEigenschap has not handed out yet; null makes
    /// the next call reload them from the egs table.
    /// </summary>
    private Queue<(EgsID Id, int Kolom, int Rij, string Waarde)>? m_TeLezen;
    private int m_TeLezenSjbId;

    public TabelOpmaakFoxPro(IBrinkDatabaseFoxPro database) : base(database)
    {
        m_Database = database;
    }

    public override void Aanmaken()
    {
        // The database is created before OpenTabellen opens it; existing sjb and egs tables are
        // left as they are, so a repeated call adds nothing.
        m_Database.Aanmaken();
        OpenTabellen(() =>
        {
            if (m_Database.LeesTabel(c_Sjb) == null)
            {
                m_Database.SchrijfTabel(c_Sjb, NieuweSjbTabel());
            }

            if (m_Database.LeesTabel(c_Egs) == null)
            {
                m_Database.SchrijfTabel(c_Egs, NieuweEgsTabel());
            }
        });
    }

    protected override int BepaalDatabaseVersie() => c_Versie;

    protected override void ConverteerDatabase(int oudeVersie)
    {
    }

    #region Sjablonen

    /// <summary>
    /// The kind "**" matches every template, whatever its kind.
    /// </summary>
    public override List<BOpmaakSjabloon> LeesAlleSjablonen(string tabelSoort) =>
        LeesSjabloonRecords(s => tabelSoort == "**" || Is(s.Soort, tabelSoort));

    protected override List<BOpmaakSjabloon> LeesSjablonen(string tabelSoort, string tabelNaam) =>
        LeesSjabloonRecords(s => Is(s.Soort, tabelSoort) && Is(s.Tabel, tabelNaam));

    protected override bool LeesSjabloon(BOpmaakSjabloon sjabloon)
    {
        // The lookup uses name, kind and table name, not the id; if several records match, the
        // first after sorting wins, and only Id, Omschrijving and Sneltoets are copied into the
        // caller's object.
        BOpmaakSjabloon? gevonden = LeesSjabloonRecords(s => Is(s.Naam, sjabloon.Naam) && Is(s.Soort, sjabloon.TabelSoort) && Is(s.Tabel, sjabloon.TabelNaam)).FirstOrDefault();
        if (gevonden == null)
        {
            return false;
        }

        sjabloon.Id = gevonden.Id;
        sjabloon.Omschrijving = gevonden.Omschrijving;
        sjabloon.Sneltoets = gevonden.Sneltoets;
        return true;
    }

    protected override void SchrijfSjabloon(BOpmaakSjabloon sjabloon)
    {
        // An unchanged template is not written, and its Id stays as it is.
        if (sjabloon._MutatieStatus == BewaarItemMutatieStatus.Origineel)
        {
            return;
        }

        OpenTabellen(() =>
        {
            DbfTabel sjb = m_Database.LeesTabel(c_Sjb) ?? NieuweSjbTabel();
            int rij = ZoekSjabloon(sjb, sjabloon.Id);
            // A new template, or a changed one whose id is no longer in the table, gets a fresh
            // record and a fresh id.
            if (sjabloon._MutatieStatus == BewaarItemMutatieStatus.Nieuw || rij < 0)
            {
                // The new id is one above the highest present: ids 3 and 7 give 8, and an empty
                // table gives 0 + 1 = 1.
                sjabloon.Id = Enumerable.Range(0, sjb.AantalRecords).Select(r => GeefInt(sjb.Waarde(r, "id"))).DefaultIfEmpty(0).Max() + 1;
                rij = sjb.RecordToevoegen();
                sjb.ZetWaarde(rij, sjb.VeldIndex("id"), (decimal)sjabloon.Id);
            }

            sjb.ZetWaarde(rij, sjb.VeldIndex("nme"), sjabloon.Naam);
            sjb.ZetWaarde(rij, sjb.VeldIndex("oms"), sjabloon.Omschrijving ?? string.Empty);
            // Sneltoets is stored as invariant text; LeesSjabloonRecords parses it back and uses 0
            // when parsing fails.
            sjb.ZetWaarde(rij, sjb.VeldIndex("snt"), sjabloon.Sneltoets.ToString(CultureInfo.InvariantCulture));
            sjb.ZetWaarde(rij, sjb.VeldIndex("tblsrt"), sjabloon.TabelSoort);
            sjb.ZetWaarde(rij, sjb.VeldIndex("tblnme"), sjabloon.TabelNaam);
            m_Database.SchrijfTabel(c_Sjb, sjb);
        });

        // Runs only after the table write returned; if the write throws, the mutation status stays
        // as it was.
        sjabloon.MutatieVerwerkt();
    }

    protected override void VerwijderSjabloon(int sjabloonId)
    {
        OpenTabellen(() =>
        {
            DbfTabel? sjb = m_Database.LeesTabel(c_Sjb);
            // A missing table or an unknown id does nothing and writes nothing.
            int rij = sjb == null ? -1 : ZoekSjabloon(sjb, sjabloonId);
            if (rij >= 0)
            {
                sjb!.RecordVerwijderen(rij);
                m_Database.SchrijfTabel(c_Sjb, sjb);
            }
        });
    }

    private List<BOpmaakSjabloon> LeesSjabloonRecords(Func<(string Naam, string Soort, string Tabel), bool> filter)
    {
        var sjablonen = new List<BOpmaakSjabloon>();
        OpenTabellen(() =>
        {
            DbfTabel? sjb = m_Database.LeesTabel(c_Sjb);
            // A missing sjb table counts as zero records, which gives an empty list.
            for (int rij = 0; rij < (sjb?.AantalRecords ?? 0); rij++)
            {
                string naam = Tekst(sjb!.Waarde(rij, "nme"));
                string soort = Tekst(sjb.Waarde(rij, "tblsrt"));
                string tabel = Tekst(sjb.Waarde(rij, "tblnme"));
                if (filter((naam, soort, tabel)))
                {
                    var sjabloon = new BOpmaakSjabloon(GeefInt(sjb.Waarde(rij, "id")), naam, Tekst(sjb.Waarde(rij, "oms")),
                        int.TryParse(Tekst(sjb.Waarde(rij, "snt")), NumberStyles.Integer, CultureInfo.InvariantCulture, out int sneltoets) ? sneltoets : 0, soort, tabel);
                    // Freshly read templates count as unchanged, so SchrijfSjabloon skips them
                    // until they are edited.
                    sjabloon.ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
                    sjablonen.Add(sjabloon);
                }
            }
        });

        // The result is sorted by table name and then by name, independent of the record order in
        // the file.
        return sjablonen.OrderBy(s => s.TabelNaam).ThenBy(s => s.Naam).ToList();
    }

    /// <summary>
    /// Scans from the start and returns the first record with this id, or -1; an empty id field
    /// reads as 0 through GeefInt.
    /// </summary>
    private static int ZoekSjabloon(DbfTabel sjb, int id)
    {
        for (int rij = 0; rij < sjb.AantalRecords; rij++)
        {
            if (GeefInt(sjb.Waarde(rij, "id")) == id)
            {
                return rij;
            }
        }

        return -1;
    }

    #endregion

    #region Eigenschappen

    /// <summary>
    /// Geeft per aanroep de volgende eigenschap van het sjabloon in de volgorde waarin ze geschreven
    /// zijn; false (en opnieuw beginnen) als er geen meer is.
    /// </summary>
    public override bool LeesEigenschap(int sjbId, ref BToegepasteGridEigenschap? tge, ref int kolomNr, ref int rijNr)
    {
        // The queue is rebuilt when there is none or another template is asked for. For the same
        // template it is kept until it runs empty, or until SchrijfEigenschap or
        // VerwijderEigenschappen drops it.
        if (m_TeLezen == null || m_TeLezenSjbId != sjbId)
        {
            m_TeLezenSjbId = sjbId;
            m_TeLezen = new Queue<(EgsID, int, int, string)>();
            OpenTabellen(() =>
            {
                DbfTabel? egs = m_Database.LeesTabel(c_Egs);
                for (int rij = 0; rij < (egs?.AantalRecords ?? 0); rij++)
                {
                    // Records keep their table order, which is the order in which
                    // SchrijfEigenschap appended them.
                    if (GeefInt(egs!.Waarde(rij, "sjbid")) == sjbId)
                    {
                        m_TeLezen.Enqueue(((EgsID)GeefInt(egs.Waarde(rij, "egsid")), GeefInt(egs.Waarde(rij, "klm")), GeefInt(egs.Waarde(rij, "rij")), Tekst(egs.Waarde(rij, "wde"))));
                    }
                }
            });
        }

        if (m_TeLezen.Count == 0)
        {
            // Dropping the emptied queue makes the next call for the same template start again
            // from the table.
            m_TeLezen = null;
            return false;
        }

        var eigenschap = m_TeLezen.Dequeue();
        // The ref arguments are set only when true is returned.
        tge = BToegepasteGridEigenschap.MaakTGE(eigenschap.Id, eigenschap.Waarde);
        kolomNr = eigenschap.Kolom;
        rijNr = eigenschap.Rij;
        return true;
    }

    /// <summary>
    /// Verzamelt de eigenschappen van een sjabloon; EgsID.Geen sluit ze af en schrijft ze dan in één
    /// keer in de tabel.
    /// </summary>
    protected override void SchrijfEigenschap(int sjbId, EgsID egsId, int kolomNr, int rijNr, string waarde)
    {
        // A real property id is only buffered; the table is not touched until the EgsID.Geen call.
        if (egsId != EgsID.Geen)
        {
            m_TeSchrijven.Add((egsId, kolomNr, rijNr, waarde));
            return;
        }

        OpenTabellen(() =>
        {
            // Records are only appended, and existing records for this template stay, so writing
            // the same properties twice without VerwijderEigenschappen in between stores them
            // twice.
            DbfTabel egs = m_Database.LeesTabel(c_Egs) ?? NieuweEgsTabel();
            foreach (var (id, kolom, rij, tekst) in m_TeSchrijven)
            {
                int record = egs.RecordToevoegen();
                egs.ZetWaarde(record, egs.VeldIndex("sjbid"), (decimal)sjbId);
                egs.ZetWaarde(record, egs.VeldIndex("egsid"), (decimal)(int)id);
                egs.ZetWaarde(record, egs.VeldIndex("klm"), (decimal)kolom);
                egs.ZetWaarde(record, egs.VeldIndex("rij"), (decimal)rij);
                egs.ZetWaarde(record, egs.VeldIndex("wde"), tekst);
            }

            m_Database.SchrijfTabel(c_Egs, egs);
        });
        // The buffer is emptied and the read queue dropped only after the write returned; an
        // exception leaves both as they were.
        m_TeSchrijven.Clear();
        m_TeLezen = null;
    }

    protected override void VerwijderEigenschappen(int sjbId)
    {
        OpenTabellen(() =>
        {
            DbfTabel? egs = m_Database.LeesTabel(c_Egs);
            if (egs == null)
            {
                return;
            }

            // Walks backwards so that removing a record does not shift indexes that are still to
            // be visited; going forward would skip the record after each removed one.
            for (int rij = egs.AantalRecords - 1; rij >= 0; rij--)
            {
                if (GeefInt(egs.Waarde(rij, "sjbid")) == sjbId)
                {
                    egs.RecordVerwijderen(rij);
                }
            }

            m_Database.SchrijfTabel(c_Egs, egs);
        });
        m_TeLezen = null;
    }

    #endregion

    #region Tabellen

    /// <summary>
    /// Layout of a new sjb table: a numeric id of ten digits with no decimals, and text fields with
    /// the given maximum lengths.
    /// </summary>
    private static DbfTabel NieuweSjbTabel() => new(new[]
    {
        DbfVeld.Getal("id", 10, 0), DbfVeld.Tekst("nme", 50), DbfVeld.Tekst("oms", 100), DbfVeld.Tekst("snt", 20),
        DbfVeld.Tekst("tblsrt", 10), DbfVeld.Tekst("tblnme", 50)
    });

    /// <summary>
    /// Property values go into a memo field, so no field width limits them.
    /// </summary>
    private static DbfTabel NieuweEgsTabel() => new(new[]
    {
        DbfVeld.Getal("sjbid", 10, 0), DbfVeld.Getal("egsid", 6, 0), DbfVeld.Getal("klm", 6, 0), DbfVeld.Getal("rij", 6, 0),
        DbfVeld.Memo("wde")
    });

    /// <summary>Voert actie uit met de database open; was ze dicht, dan wordt ze daarna weer gesloten.</summary>
    private void OpenTabellen(Action actie)
    {
        // Remembering the earlier state lets calls nest: an inner call finds the database open and
        // leaves closing it to the outer call.
        bool wasOpen = m_Database.IsOpen();
        if (!wasOpen)
        {
            m_Database.Openen();
        }

        try
        {
            actie();
        }
        finally
        {
            // Runs even when actie throws, so the database is closed again if this call opened it.
            if (!wasOpen)
            {
                m_Database.Sluiten();
            }
        }
    }

    /// <summary>
    /// Both sides are trimmed and compared ordinally without case; a null b counts as empty text.
    /// </summary>
    private static bool Is(string a, string b) => string.Equals(a.Trim(), (b ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Null becomes empty text; other values become invariant text, trimmed so that padding in
    /// fixed-width fields does not affect comparisons.
    /// </summary>
    private static string Tekst(object? waarde) => Convert.ToString(waarde, CultureInfo.InvariantCulture)?.Trim() ?? string.Empty;

    /// <summary>
    /// Null reads as 0; other values are converted with invariant culture.
    /// </summary>
    private static int GeefInt(object? waarde) => waarde == null ? 0 : Convert.ToInt32(waarde, CultureInfo.InvariantCulture);

    #endregion
}
