/*
 * Reads, writes and deletes the cost items (kostenposten) of one budget in SQL Server, using the
 * BegrotingMSSQLServer passed to the constructor for the document id and for each stored procedure
 * call. Reading loads every ktp row of that document once into the m_KtpVzl cache. Each row is
 * converted, then rebuilt with its middel, project-currency prices and meting taken from the
 * begroting. LeesKostenpost then hands items out of that cache one id at a time. Writes and
 * deletes are cut into blocks, and each block goes as one table-valued parameter to a stored
 * procedure inside its own transaction scope.
 */
using System.Data;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace TalviNix.Data.MSSQL;

/// <summary>
/// zie <see cref="IKtpTabel"/>
/// </summary>
/// <remarks>
/// constructor
/// </remarks>
internal class KtpTabelMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer) : IKtpTabel
{
    private readonly IVoortgangsBalk _voortgangsBalk = IoC.Resolve<IVoortgangsBalk>();
    /// <summary>
    /// Cache of loaded cost items; null means not yet read. Items leave the list as LeesKostenpost
    /// returns them, and a failed read sets it back to null so the next call reads again.
    /// </summary>
    private List<BKostenpost> m_KtpVzl;
    private readonly ILogger<KtpTabelMSSQLServer> _logger = IoC.ResolveLogger<KtpTabelMSSQLServer>();
    private readonly BegrotingMSSQLServer _begrotingMSSQLServer = begrotingMSSQLServer;
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();

    #region databaseinterface
    private void LeesKostenposten(IBegroting begroting)
    {
        // The load runs once: an empty list, even one emptied by LeesKostenpost, counts as loaded
        // and is not read again.
        if (m_KtpVzl != null)
        {
            return;
        }
        // Set before the query, so if anything below throws, LeesKostenpost's catch resets it to
        // null instead of keeping a partly filled list.
        m_KtpVzl = [];

        var context = IoC.Resolve<TalviNixContext>();

        // ToList pulls all rows for this document id into memory without change tracking, so the
        // loops below make no further database calls for ktp rows.
        var ktps = context.Ktp.AsNoTracking().Where(ktp => ktp.Docid == _begrotingMSSQLServer._DocId).ToList();

        var i = 0;
        _voortgangsBalk.ZetAantalenMsg(0, 1000, "LeesKostenpost", true, 10000); // onbekende hoeveelheid
        foreach (var ktp in ktps)
        {
            _voortgangsBalk.Perc(i);
            i++;
            m_KtpVzl.Add(ktp.AsBKostenpost(begroting));
        }
        _voortgangsBalk.ZetAantalenMsg(0, m_KtpVzl.Count, "LeesMiddel", false, 0);
        // Second pass: each entry from the first pass is replaced at the same index, so list order
        // is kept while middel, prices and meting are resolved through the begroting.
        for (var ktpIx = 0; ktpIx < m_KtpVzl.Count; ktpIx++)
        {
            _voortgangsBalk.Perc(ktpIx);
            var ktp = m_KtpVzl[ktpIx];

            // The middel is looked up by the middel id together with the cost item's own id.
            var middel = begroting.GeefMiddel(ktp._Middel._Id, ktp._Id);

            // Carries the four per-category values of the first-pass object over unchanged.
            BStrKst bwc = new BStrKst
            {
                [EKst.Arbeid] = ktp._BwcArb,
                [EKst.Materiaal] = ktp._BwcMta,
                [EKst.Materieel] = ktp._BwcMte,
                [EKst.Onderaanneming] = ktp._BwcOda
            };

            // The price object is bound to the budget's currency id and currency; the ten lines
            // below copy Bruto and Netto for the four categories plus Totaal.
            var ktpPrx = new BXtoKst(begroting._VltId, begroting.BegrotingsValuta); // valutaidentificatie van het project

            ktpPrx[EXto.Bruto, EKst.Arbeid] = ktp.GeefXtoKst(EXto.Bruto, EKst.Arbeid);
            ktpPrx[EXto.Bruto, EKst.Materiaal] = ktp.GeefXtoKst(EXto.Bruto, EKst.Materiaal);
            ktpPrx[EXto.Bruto, EKst.Materieel] = ktp.GeefXtoKst(EXto.Bruto, EKst.Materieel);
            ktpPrx[EXto.Bruto, EKst.Onderaanneming] = ktp.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming);
            ktpPrx[EXto.Bruto, EKst.Totaal] = ktp.GeefXtoKst(EXto.Bruto, EKst.Totaal);
            ktpPrx[EXto.Netto, EKst.Arbeid] = ktp.GeefXtoKst(EXto.Netto, EKst.Arbeid);
            ktpPrx[EXto.Netto, EKst.Materiaal] = ktp.GeefXtoKst(EXto.Netto, EKst.Materiaal);
            ktpPrx[EXto.Netto, EKst.Materieel] = ktp.GeefXtoKst(EXto.Netto, EKst.Materieel);
            ktpPrx[EXto.Netto, EKst.Onderaanneming] = ktp.GeefXtoKst(EXto.Netto, EKst.Onderaanneming);
            ktpPrx[EXto.Netto, EKst.Totaal] = ktp.GeefXtoKst(EXto.Netto, EKst.Totaal);

            BMeting? meting = null;
            // Only a positive _Oid is looked up; zero or a negative value leaves meting null.
            if (ktp._Oid > 0)
            {
                meting = begroting.GeefMeting(ktp._Oid);
            }

            // Every other constructor argument is copied unchanged from the first-pass object.
            m_KtpVzl[ktpIx] = new BKostenpost(ktp._Id,
                                              middel,
                                              ktp._VzpId,
                                              ktp._Dri,
                                              ktp._Hvh,
                                              ktp._MstKid,
                                              ktp._FacHvh,
                                              ktp._Multipliciteit,
                                              ktp._Uur,
                                              ktpPrx,
                                              ktp._EnhPrs,
                                              ktp._Oid,
                                              ktp._LngTxt,
                                              ktp._Tijdsduur,
                                              ktp._BstCde,
                                              bwc,
                                              ktp._AltCde,
                                              ktp._Stt,
                                              ktp._PlnCde,
                                              ktp._LocCde,
                                              ktp._OndCde,
                                              ktp._OfferteNaam,
                                              ktp._BtwArbeid,
                                              ktp._BtwMateriaal,
                                              ktp._BtwMaterieel,
                                              ktp._BtwOnderaann,
                                              meting,
                                              ktp._ProdFactor,
                                              ktp._Postaard,
                                              ktp._Scenario,
                                              ktp._MtnGuid);
        }
    }

    /// <summary>
    /// Loads the cache if needed, then returns and removes the item with the given id. For example,
    /// with ids 3 and 5 cached, asking for 5 returns it and leaves only 3; asking for 5 again
    /// returns null.
    /// </summary>
    public BKostenpost? LeesKostenpost(int ktpIdVergelijk, IBegroting begroting)
    {
        try
        {
            LeesKostenposten(begroting);
            var ktpVz = m_KtpVzl.Find(item => item._Id == ktpIdVergelijk);

            if (ktpVz != null)
            {
                // Removing the item means each cost item is handed out at most once per load.
                m_KtpVzl.Remove(ktpVz);
                return ktpVz;
            }

            return null;
        }
        catch (Exception ex)
        {
            // Read errors are logged and passed on to the caller; a partly read list is not kept.
            _logger.LogExceptionWithMessage(ex);
            m_KtpVzl = null;
            throw;
        }
    }

    /// <inheritdoc cref="IKtpTabel.SchrijfKostenpost"/>>
    public void SchrijfKostenpost(BKostenpost kostenpost, bool alleenWijzigingen)
    {
        // A single item goes through the same blocked path as a list, wrapped in a one-element
        // collection.
        SchrijfKostenposten([kostenpost], alleenWijzigingen);
    }

    /// <inheritdoc cref="IKtpTabel.SchrijfKostenposten"/>>
    /// Deze methode wordt ook gebruikt voor het opslaan van historie
    public void SchrijfKostenposten(IEnumerable<BKostenpost> kostenposten, bool alleenWijzigingen)
    {
        // Block size comes from configuration, with 4000 when the setting or its value is null.
        // For example, 9000 new items with 4000 give blocks of 4000, 4000 and 1000, so three
        // procedure calls.
        var blokGrootte = _lanraVan.Sql_Blokgrootte_Opslaan?.Value ?? 4000;
        // NIEUWE Kostenposten
        var deNieuweKtps = kostenposten.GeefNieuweLijst(alleenWijzigingen);

        // Each block gets its own transaction scope, which is completed before the next block
        // starts.
        foreach (var ktpSubList in deNieuweKtps.Chunk(blokGrootte))
        {
            // The table uses attribute column mapping and is filled from this block together with
            // the budget.
            var ktpBlockTable = new TradData.ktpDataTable();
            ktpBlockTable.ZetKolomMapping(MappingType.Attribute);
            ktpBlockTable.VoegKostenpostenToe(ktpSubList, _begrotingMSSQLServer);
            using var transactionScope = new BrinkTransactionScope(commandTimeout:10);
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("UdtNieuwKostenposten")
                .MetCommandTimeout(60)
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@UDTKtp", SqlDbType.Structured, -1, ktpBlockTable)
                .Build());

            transactionScope.Complete();
        }

        // Changed items are sent only after all new items have been written, with the same block
        // size and table layout.
        var deGewijzigdeKtps = kostenposten.GeefGewijzigdeLijst(alleenWijzigingen);

        foreach (var ktpSubList in deGewijzigdeKtps.Chunk(blokGrootte))
        {
            var ktpBlockTable = new TradData.ktpDataTable();
            ktpBlockTable.ZetKolomMapping(MappingType.Attribute);
            ktpBlockTable.VoegKostenpostenToe(ktpSubList, _begrotingMSSQLServer);

            using var transactionScope = new BrinkTransactionScope(commandTimeout: 10);
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("UdtWijzigKostenposten")
                .MetCommandTimeout(60)
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@UDTKtp", SqlDbType.Structured, -1, ktpBlockTable)
                .Build());
            transactionScope.Complete();
        }
    }

    /// <summary>
    /// verwijder bijbehorende ktp
    /// </summary>
    public void VerwijderKostenpost(int id)
    {
        // A single delete sends one id in one scope, with no block table.
        using var transactionScope = new BrinkTransactionScope();
        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderKtp")
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@ktpid", SqlDbType.Int, id)
                .Build());
        transactionScope.Complete();
    }

    /// <inheritdoc/>
    public void Sluiten()
    {
         // bij sql niets om te doen
    }

    /// <inheritdoc cref="IKtpTabel.VerwijderKostenposten"/>
    public void VerwijderKostenposten(IEnumerable<int> regelIds)
    {
        // Same block size rule as for writing: the configured value, or 4000 when it is missing.
        var blokGrootte = _lanraVan.Sql_Blokgrootte_Opslaan?.Value ?? 4000;

        foreach (var regelSubList in regelIds.Chunk(blokGrootte))
        {
            // This table holds only ids, filled from the current block of regelIds.
            var ktpBlockTable = new TradData.VerwijderKtpDataTable();
            ktpBlockTable.ZetKolomMapping(MappingType.Attribute);
            ktpBlockTable.VoegIdsToe(regelSubList);

            using var transactionScope = new BrinkTransactionScope(commandTimeout: 10);
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("UdtVerwijderKostenposten")
                .MetCommandTimeout(60)
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@UDTKtpVw", SqlDbType.Structured, -1, ktpBlockTable)
                .Build());
            transactionScope.Complete();
        }
    }
    #endregion
}
