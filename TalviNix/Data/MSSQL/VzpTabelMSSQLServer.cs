/*
 * Reads and writes Vzp rows per element (Eltid) for the document of the BegrotingMSSQLServer given
 * to the constructor. Reading works like the Ulc table: LeesVerzamelpost converts one element's
 * rows into BVerzamelpost objects through AsBVerzamelpost and hands them out one per call. A
 * single write clears the element on its first write after ResetSchrijfId, then inserts through
 * TalviNixContext and SaveChanges rather than a stored procedure. SchrijfVerzamelposten stores
 * many pairs in blocks through a structured table parameter.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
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

/// Opmerking:  Er wordt bij het schrijven van verzamelposten gebruik gemaakt van extended information binding door middel van een User Defined Table Type: https://learn.microsoft.com/en-us/sql/relational-databases/tables/use-table-valued-parameters-database-engine?view=sql-server-ver15
internal class VzpTabelMSSQLServer : IVzpTabel
{
    /// <summary>
    /// The last element written by SchrijfVerzamelpost; a different id triggers a delete of that
    /// element's rows first.
    /// </summary>
    private int m_SchrijfId;
    private List<BVerzamelpost> _verzamelposten;
    private int _elementId;
    private readonly BegrotingMSSQLServer _begrotingMSSQLServer;
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();

    internal VzpTabelMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
    {
        this._begrotingMSSQLServer = begrotingMSSQLServer;
    }

    private void LeesVerzamelposten(int elementId, IList<BValutaDeco> valutaVzl)
    {
        // valutaVzl is only used when the list is loaded again, so a different list passed while
        // the same element is cached has no effect.
        if (this._verzamelposten != null && this._elementId == elementId)
            return;

        this._elementId = elementId;

        var ulc = IoC.Resolve<TalviNixContext>();

        // The conversion runs for each row as the results are read, using valutaVzl and the _VltId
        // of the document's _Begroting.
        this._verzamelposten = ulc.Vzp
                .Where(vzp => vzp.Docid == _begrotingMSSQLServer._DocId && vzp.Eltid == elementId)
                .AsNoTracking()
                .Select(vzp => vzp.AsBVerzamelpost(valutaVzl, _begrotingMSSQLServer._Begroting._VltId))
                .ToList();
    }

    public BVerzamelpost LeesVerzamelpost(int eltId, IList<BValutaDeco> valutaVzl)
    {
        LeesVerzamelposten(eltId, valutaVzl);

        if (this._verzamelposten == null || this._elementId != eltId)
            return null;

        if (this._verzamelposten.Count == 0)
        {
            // An empty list is reset to null, so the next call for the same element loads its rows
            // again.
            this._verzamelposten = null;
            return null;
        }

        var vgp = this._verzamelposten[0];
        this._verzamelposten.RemoveAt(0);

        return vgp;
    }

    public void ResetSchrijfId()
    {
        m_SchrijfId = -1;
    }

    public void SchrijfVerzamelpost(int eltId, BVerzamelpost verzamelpost)
    {
        if (this.m_SchrijfId != eltId)
        {
            this.VerwijderVerzamelposten(eltId);
            this.m_SchrijfId = eltId;
        }

        // A post with _AllesNul set is not inserted, but the delete above has already run. An
        // element whose only post is like that therefore ends up with no rows.
        if (verzamelpost._AllesNul)
            return;

        // Unlike the delete, this insert is not wrapped in a BrinkTransactionScope here.
        var ulc = IoC.Resolve<TalviNixContext>();
        ulc.Vzp.Add(verzamelpost.AsVzp(this._begrotingMSSQLServer._DocId, eltId));
        ulc.SaveChanges();
    }

    public void VerwijderVerzamelposten(int eltId)
    {
        using var transaction = new BrinkTransactionScope();
        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
            .StoredProcedure("verwijderVzp")
            .SelecteerBegroting(this._begrotingMSSQLServer)
            .MetParameter("@eltid", SqlDbType.Int, eltId)
            .Build());
        transaction.Complete();
    }

    public void Sluiten()
    {
        this.m_SchrijfId = 0;
    }

    public void SchrijfVerzamelposten(IList<KeyValuePair<int, BVerzamelpost>> verzamelposten)
    {
        // Blocks use the configured size, or 4000 when it is unset. For example, 10 pairs with a
        // size of 4 give calls of 4, 4 and 2 rows.
        var blokgrootte = _lanraVan.Sql_Blokgrootte_Opslaan?.Value ?? 4000;
        var chunks = verzamelposten.Chunk(blokgrootte);

        foreach (var chunk in chunks)
        {
            var datatable = new vzpDataTable();
            datatable.ZetKolomMapping(MappingType.Attribute);

            datatable.VoegVerzamelpostenToe(chunk, _begrotingMSSQLServer);

            // RequiresNew runs each block in its own scope, apart from any surrounding
            // transaction.
            using var transaction = new BrinkTransactionScope(TransactionScopeOption.RequiresNew);
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                .StoredProcedure("UdtOpslaanVerzamelposten")
                .MetCommandTimeout(60)
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@UDTVzp", SqlDbType.Structured, -1, datatable)
                .Build());
            transaction.Complete();
        }
    }
}
