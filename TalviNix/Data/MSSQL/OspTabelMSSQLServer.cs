/*
 * Reads, writes and deletes markup entries for one budget in SQL Server, scoped by the
 * BegrotingMSSQLServer passed to the constructor. Reads go through the Entity Framework context
 * and match rows on that budget's _DocId plus the entry id. Writes and deletes call stored
 * procedures through the SQL helper, inside a BrinkTransactionScope that is completed only after
 * the call returns. SchrijfOpslagpost picks an insert or update procedure from the entry's own
 * mutation status, so an unchanged entry never reaches the database.
 */
using System.Data;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using Microsoft.EntityFrameworkCore;

namespace TalviNix.Data.MSSQL;

/// <summary>
/// Registered with the IoC container under this reader id, so callers resolve it through IOspTabel
/// rather than constructing it directly.
/// </summary>
[IocObjectType(EIocObjectTypeId.IocOspTabelReader)]
internal class OspTabelMSSQLServer : IOspTabel
{
    /// <summary>
    /// Both helpers are resolved from the IoC container when the instance is created, so the
    /// container must be configured first.
    /// </summary>
    private readonly Interfaces.ISqlHelper _sqlHelper = IoC.Resolve<Interfaces.ISqlHelper>();
    private readonly Configuratie.Interfaces.ILanraVan _lanraVan = IoC.Resolve<Configuratie.Interfaces.ILanraVan>();

    /// <summary>
    /// Budget whose document id limits the read and which each stored procedure call selects
    /// through SelecteerBegroting.
    /// </summary>
    private readonly BegrotingMSSQLServer _begrotingMSSQLServer;


    public OspTabelMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
    {
        _begrotingMSSQLServer = begrotingMSSQLServer;
    }

    /// <summary>
    /// Returns null when no row matches both the budget's document id and the given id; otherwise
    /// the row is mapped with the caller's budget attached.
    /// </summary>
    public BOpslagpost LeesOpslagpost(int id, IBegroting begroting)
    {
        var ixtavoDbContext = IoC.Resolve<TalviNixContext>();

        // AsNoTracking keeps the loaded row out of the context's change tracker, since the result
        // is handed back as a business object and not saved through this context.
        var osp = ixtavoDbContext.Osp.AsNoTracking()
            .FirstOrDefault(osp => osp.Docid == _begrotingMSSQLServer._DocId && osp.Ospid == id);

        var bosp = osp?.AsBOpslagPost(id, begroting);

        return bosp;
    }

    public void SchrijfOpslagpost(BOpslagpost opslagpost, bool alleenWijzigingen)
    {
        // The mutation status depends on alleenWijzigingen; only Nieuw and Gewijzigd lead to a
        // database call.
        var mutatieStatus = opslagpost.GeefMutatieStatus(alleenWijzigingen);
        string naamStoredProc;
        if (mutatieStatus == BewaarItemMutatieStatus.Nieuw)
        {
            naamStoredProc = "schrijfOsp";
        }
        else if (mutatieStatus == BewaarItemMutatieStatus.Gewijzigd)
        {
            naamStoredProc = "herschrijfOsp";
        }
        else
        {
            // Any other status, such as an unchanged entry, returns without opening a transaction.
            return;
        }

        using var ts = new BrinkTransactionScope();

        // Null code strings are sent as empty strings for the parameters wrapped with ?? below,
        // while @plncde and @loccde are passed as they are.
        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure(naamStoredProc)
            .SelecteerBegroting(_begrotingMSSQLServer)
            .MetParameter("@ospid", SqlDbType.Int, opslagpost._Id)
            .MetParameter("@cclcde", SqlDbType.NVarChar, 50, opslagpost._CclCde ?? string.Empty)
            .MetParameter("@oms", SqlDbType.NVarChar, opslagpost._Omschrijving)
            .MetParameter("@pctarb", SqlDbType.Decimal, opslagpost._PctArb)
            .MetParameter("@pctmta", SqlDbType.Decimal, opslagpost._PctMta)
            .MetParameter("@pctmte", SqlDbType.Decimal, opslagpost._PctMte)
            .MetParameter("@pctoda", SqlDbType.Decimal, opslagpost._PctOda)
            .MetParameter("@pctaks", SqlDbType.Decimal, opslagpost._PctAks)
            .MetParameter("@bdrarb", SqlDbType.Decimal, opslagpost.GeefBdrKst(EKst.Arbeid).Waarde)
            .MetParameter("@bdrmta", SqlDbType.Decimal, opslagpost.GeefBdrKst(EKst.Materiaal).Waarde)
            .MetParameter("@bdrmte", SqlDbType.Decimal, opslagpost.GeefBdrKst(EKst.Materieel).Waarde)
            .MetParameter("@bdroda", SqlDbType.Decimal, opslagpost.GeefBdrKst(EKst.Onderaanneming).Waarde)
            .MetParameter("@bdraks", SqlDbType.Decimal, opslagpost.GeefBdrKst(EKst.Totaal).Waarde)
            .MetParameter("@stt", SqlDbType.Int, opslagpost._Stt)
            .MetParameter("@bwcarb", SqlDbType.NVarChar, 50, opslagpost._BwcArb ?? string.Empty)
            .MetParameter("@bwcmta", SqlDbType.NVarChar, 50, opslagpost._BwcMta ?? string.Empty)
            .MetParameter("@bwcmte", SqlDbType.NVarChar, 50, opslagpost._BwcMte ?? string.Empty)
            .MetParameter("@bwcoda", SqlDbType.NVarChar, 50, opslagpost._BwcOda ?? string.Empty)
            .MetParameter("@altcde", SqlDbType.NVarChar, 50, opslagpost._AltCde ?? string.Empty)
            .MetParameter("@ulncde", SqlDbType.NVarChar, 10, opslagpost._UlnCde ?? string.Empty)
            .MetParameter("@plncde", SqlDbType.NVarChar, 50, opslagpost._PlnCde)
            .MetParameter("@loccde", SqlDbType.NVarChar, 50, opslagpost._LocCde)
            .MetParameter("@mpt", SqlDbType.Decimal, opslagpost._Multipliciteit)
            .MetParameter("@levbtomta", SqlDbType.Decimal, opslagpost._LevBrutoMateriaal)
            .Build());
        // Reached only if the procedure call did not throw, so a failed write leaves the scope
        // uncompleted.
        ts.Complete();
    }


    /// <summary>
    /// Deletes the entry with this id within the selected budget through the verwijderOsp
    /// procedure.
    /// </summary>
    public void VerwijderOpslagpost(int id)
    {
        using var ts = new BrinkTransactionScope();

        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderOsp")
            .SelecteerBegroting(_begrotingMSSQLServer)
            .MetParameter("@ospid", SqlDbType.Int, id)
            .Build());

        ts.Complete();
    }

    /// <summary>
    /// No resources are held by this class, so closing has nothing to release.
    /// </summary>
    public void Sluiten()
    {
    }

    /// <summary>
    /// Each entry is written by its own SchrijfOpslagpost call with its own transaction scope, so
    /// entries written before a failing one have already completed their scopes.
    /// </summary>
    public void SchrijfOpslagposten(IEnumerable<BOpslagpost> opslagposten, bool alleenWIjzigingen)
    {
        foreach (BOpslagpost opslagpost in opslagposten)
        {
            SchrijfOpslagpost(opslagpost, alleenWIjzigingen);
        }
    }
}
