/*
 * Reads and writes the Ulb rows whose Docid equals the _DocId of the BegrotingMSSQLServer given to
 * the constructor. Reading works as a cursor: LeesUurloonB loads every matching row once through
 * TalviNixContext into the _uurlonen list and then hands the rows out one per call. Single-row
 * writes and deletes, the count and the full clear each call a stored procedure through ISqlHelper
 * inside their own BrinkTransactionScope. SchrijfUurlonenB instead sends rows in blocks as a
 * structured table parameter, with the block size taken from the ILanraVan setting or 4000 when it
 * is unset.
 */
using TalviNix.BL;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using Microsoft.EntityFrameworkCore;
using System.Data;
using System.Transactions;
using TradData;

namespace TalviNix.Data.MSSQL;

/// Opmerking:  Er wordt bij het schrijven van uurlonen gebruik gemaakt van extended information binding door middel van een User Defined Table Type: https://learn.microsoft.com/en-us/sql/relational-databases/tables/use-table-valued-parameters-database-engine?view=sql-server-ver15
internal class UlbTabelMSSQLServer : IUlbTabel
{
    /// <summary>
    /// Pending rows for the read cursor; null means not loaded, so the next LeesUurloonB reads the
    /// table again.
    /// </summary>
    private List<BUurloonB> _uurlonen;
    private readonly BegrotingMSSQLServer _begrotingMSSQLServer;
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();

    public UlbTabelMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
    {
        this._begrotingMSSQLServer = begrotingMSSQLServer;
    }

    public void Legen()
    {
        using var transaction = new BrinkTransactionScope();
        // Removes every Ulb row of the document chosen by SelecteerBegroting in a single procedure
        // call.
        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
            .StoredProcedure("verwijderUlb")
            .SelecteerBegroting(this._begrotingMSSQLServer)
            .Build());
        transaction.Complete();
    }

    public int AantalRecords()
    {
        // The count comes back through the output parameter @atl of aantalUlb.
        return
           _sqlHelper.UitvoerenNonQuery<int>(SqlCommandBuilder
                   .StoredProcedure("aantalUlb")
                   .SelecteerBegroting(this._begrotingMSSQLServer)
                   .MetOutputParameter("@atl", SqlDbType.Int)
                   .Build());
    }

    private void LeesUurlonen()
    {
        // Once the list is loaded it is kept until LeesUurloonB empties it, so rows added to the
        // table in the meantime are not seen.
        if (this._uurlonen != null)
            return;

        this._uurlonen = new();

        var ulc = IoC.Resolve<TalviNixContext>();

        // AsNoTracking is used because the rows are only copied into BUurloonB objects and never
        // saved back through this context.
        var lijst =
            ulc.Ulb
                .Where(ulb => ulb.Docid == _begrotingMSSQLServer._DocId)
                .AsNoTracking()
                .ToList();

        foreach (var d in lijst)
        {
            var ulncde = d.Ulncde!;
            // Every amount gets the _VltId of the document's _Begroting rather than a value taken
            // from the row.
            var bdr = new BBedrag(this._begrotingMSSQLServer._Begroting._VltId, (double)d.Bdr!);
            var oms = d.Oms;
            var totuur = (double)d.Totuur!;

            var uurlonenB = new BUurloonB(ulncde, bdr, totuur)
            {
                _Oms = oms,
            };

            this._uurlonen.Add(uurlonenB);
        }
    }

    public BUurloonB LeesUurloonB()
    {
        LeesUurlonen();

        if (this._uurlonen == null)
            return null;

        // An exhausted list is reset to null, so the reading starts over. With 3 rows, calls 1 to
        // 3 return them, call 4 returns null and call 5 returns the first row again.
        if (this._uurlonen.Count == 0)
        {
            this._uurlonen = null;
            return null;
        }

        // Rows come out in the order the query returned them, and RemoveAt(0) shifts the remaining
        // list on each call.
        var uln = this._uurlonen[0];
        this._uurlonen.RemoveAt(0);

        return uln;
    }

    public void VerwijderUurloonB(bool verwerken, BUurloonB ulnB)
    {
        // Only objects flagged _Verwijderd are deleted; for any other object the call does
        // nothing.
        if (!ulnB._Verwijderd)
            return;

        using var transaction = new BrinkTransactionScope();
        // The row is picked by the trimmed _UlnCde within the selected document.
        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
            .StoredProcedure("verwijderUlbUniek")
            .SelecteerBegroting(this._begrotingMSSQLServer)
            .MetParameter("@ulncde", SqlDbType.NVarChar, 10, ulnB._UlnCde.Trim())
            .Build());
        transaction.Complete();
    }

    public void SchrijfUurloonB(bool verwerken, BUurloonB ulnB)
    {
        // The procedure is chosen by flags: _Gewijzigd selects herschrijfUlb, but _Nieuw is
        // checked last and wins when both are set. When neither flag is set, nothing is written.
        string storedProcedure = string.Empty;

        if (ulnB._Gewijzigd)
            storedProcedure = "herschrijfUlb";

        if (ulnB._Nieuw)
            storedProcedure = "schrijfUlb";

        if (string.IsNullOrEmpty(storedProcedure))
            return;

        using var transaction = new BrinkTransactionScope();
        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
            .StoredProcedure(storedProcedure)
            .SelecteerBegroting(this._begrotingMSSQLServer)
            .MetParameter("@ulncde", SqlDbType.NVarChar, 10, ulnB._UlnCde.Trim())
            .MetParameter("@oms", SqlDbType.NVarChar, 38, ulnB._Oms)
            .MetParameter("@bdr", SqlDbType.Decimal, ulnB._Bdr.Waarde)
            .MetParameter("@totuur", SqlDbType.Decimal, ulnB._TotUur)
            .Build());

        transaction.Complete();
    }

    /// <summary>
    /// The class holds nothing to release, and the _uurlonen list is left as it is.
    /// </summary>
    public void Sluiten()
    {
    }

    public void SchrijfUurlonenB(bool verwerken, BUurloonBVzl ulnVzl)
    {
        // A missing setting gives blocks of 4000. Chunk needs a size of at least 1, so a setting
        // of 0 or less throws. For example, 9000 objects give blocks of 4000, 4000 and 1000, each
        // sent in its own call.
        var blokgrootte = _lanraVan.Sql_Blokgrootte_Opslaan?.Value ?? 4000;
        // OfType keeps only the BUurloonB items of _Vzl and drops other types and nulls.
        var chunks = ulnVzl._Vzl.OfType<BUurloonB>().Chunk(blokgrootte);

        foreach (var chunk in chunks)
        {
            var datatable = new ulbDataTable();
            datatable.ZetKolomMapping(MappingType.Attribute);

            datatable.VoegUurlonenBToe(chunk, _begrotingMSSQLServer);

            // Each block opens and completes its own BrinkTransactionScope with the default
            // option, unlike the RequiresNew blocks in the Ulc and Vzp writers.
            using var transaction = new BrinkTransactionScope();
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                .StoredProcedure("UdtOpslaanUurlonenB")
                .MetCommandTimeout(60)
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@UDTUlb", SqlDbType.Structured, -1, datatable)
                .Build());
            transaction.Complete();
        }
    }
}
