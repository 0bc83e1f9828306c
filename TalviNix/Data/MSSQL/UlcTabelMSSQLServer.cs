/*
 * Reads and writes Ulc rows per element (Eltid) of the document of the BegrotingMSSQLServer given
 * to the constructor. LeesUurloonC serves one element's rows one at a time from a cached list and
 * reloads when a different element is asked for. Single writes use m_SchrijfId to clear an
 * element's old rows before its first new row, so callers call ResetSchrijfId first and write each
 * element's rows together. SchrijfUurlonenC stores element and row pairs in blocks through a
 * structured table parameter.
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
internal class UlcTabelMSSQLServer : IUlcTabel
{
    private List<BUurloonC> _uurlonen;
    /// <summary>
    /// The element whose rows are in _uurlonen; it only has meaning while _uurlonen is not null.
    /// </summary>
    private int _elementId;
    /// <summary>
    /// The last element written by SchrijfUurloonC; a write for any other id first deletes that
    /// element's rows.
    /// </summary>
    private int m_SchrijfId;
    private readonly BegrotingMSSQLServer _begrotingMSSQLServer;
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();

    internal UlcTabelMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
    {
        this._begrotingMSSQLServer = begrotingMSSQLServer;
    }

    private void LeesUurlonen(int elementId)
    {
        // A cache hit needs both a loaded list and the same element. Asking for element 7 while
        // element 5 is cached drops the rows of 5 that were not yet returned.
        if (this._uurlonen != null && this._elementId == elementId)
            return;

        this._uurlonen = new();
        this._elementId = elementId;

        var ulc = IoC.Resolve<TalviNixContext>();

        var lijst =
            ulc.Ulc
                .Where(ulc => ulc.Docid == _begrotingMSSQLServer._DocId && ulc.Eltid == elementId)
                .AsNoTracking()
                .ToList();

        foreach (var d in lijst)
        {
            var ulncde = d.Ulncde;
            var totuur = (double)d.Totuur;

            this._uurlonen.Add(new BUurloonC(ulncde, totuur));
        }
    }

    public BUurloonC LeesUurloonC(int eltId)
    {
        LeesUurlonen(eltId);

        if (this._uurlonen == null || this._elementId != eltId)
            return null;

        // An empty list is reset to null, so the next call for the same element reads its rows
        // again.
        if (this._uurlonen.Count == 0)
        {
            this._uurlonen = null;
            return null;
        }

        var uln = this._uurlonen[0];
        this._uurlonen.RemoveAt(0);

        return uln;
    }

    public void ResetSchrijfId()
    {
        // -1 makes the next SchrijfUurloonC clear its element before inserting.
        m_SchrijfId = -1;
    }

    public void SchrijfUurloonC(int eltId, BUurloonC ulnC)
    {
        // The delete and the insert both run while this scope is open.
        using var transaction = new BrinkTransactionScope();

        // For example, writes for elements 5, 5, 8, 5 delete the rows of 5 and insert twice, then
        // clear 8 and insert, then clear 5 again, removing the two rows written for 5 earlier.
        if (this.m_SchrijfId != eltId)
        {
            this.VerwijderUurlonen(eltId);
            this.m_SchrijfId = eltId;
        }

        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
            .StoredProcedure("schrijfUlc")
            .SelecteerBegroting(this._begrotingMSSQLServer)
            .MetParameter("@eltid", SqlDbType.Int, eltId)
            .MetParameter("@ulncde", SqlDbType.NVarChar, 10, ulnC._UlnCde.Trim())
            .MetParameter("@totuur", SqlDbType.Decimal, ulnC._TotUur)
            .Build());

        transaction.Complete();
    }

    public void VerwijderUurlonen(int eltId)
    {
        using var transaction = new BrinkTransactionScope();
        this._sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
            .StoredProcedure("verwijderUlc")
            .SelecteerBegroting(this._begrotingMSSQLServer)
            .MetParameter("@eltid", SqlDbType.Int, eltId)
            .Build());
        transaction.Complete();
    }

    public void Sluiten()
    {
        this.m_SchrijfId = 0;
    }

    public void SchrijfUurlonenC(bool verwerken, IList<KeyValuePair<int, BUurloonC>> uurlonenC)
    {
        // The block size is the configured value, or 4000 when it is unset. Each block gets a
        // fresh ulcDataTable filled by VoegUurlonenCToe.
        var blokgrootte = this._lanraVan.Sql_Blokgrootte_Opslaan?.Value ?? 4000;
        var chunks = uurlonenC.Chunk(blokgrootte);

        foreach (var chunk in chunks)
        {
            var datatable = new ulcDataTable();
            datatable.ZetKolomMapping(MappingType.Attribute);

            datatable.VoegUurlonenCToe(chunk, this._begrotingMSSQLServer);

            // RequiresNew asks for a scope separate from any surrounding transaction, so each
            // block completes on its own.
            using var transaction = new BrinkTransactionScope(TransactionScopeOption.RequiresNew);
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                .StoredProcedure("UdtOpslaanUurlonenC")
                .MetCommandTimeout(60)
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@UDTUlc", SqlDbType.Structured, -1, datatable)
                .Build());
            transaction.Complete();
        }
    }
}
