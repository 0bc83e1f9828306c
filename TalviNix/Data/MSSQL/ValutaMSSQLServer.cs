/*
 * Stores Valuta data in SQL Server. ValutaDbFactoryMSSQLServer hands out one lazily created
 * ValutaMSSQLServer. That object reads all Valuta rows through TalviNixContext into
 * BValuta.MaakValuta, and writes or wipes rows through stored procedures. These calls are not
 * narrowed to a document, unlike the table classes that use SelecteerBegroting.
 */
using TalviNix.BL.Brink;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using System.Data;
using System.Transactions;

namespace TalviNix.Data.MSSQL;

public class ValutaDbFactoryMSSQLServer : IValutaDbFactory
{
    private IValutaDb? _valutaDb;

    /// <summary>
    /// The first access creates and stores the instance and later accesses return the same one,
    /// while CreateValutaDb itself returns a new instance on every call.
    /// </summary>
    public IValutaDb ValutaDb => _valutaDb ?? (_valutaDb = CreateValutaDb());

    public IValutaDb CreateValutaDb()
    {
        return new ValutaMSSQLServer();
    }
}

public class ValutaMSSQLServer : ValutaDb
{
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

    public ValutaMSSQLServer() : base(new BrinkDatabaseMSSQLServer())
    {
    }

    public override void Aanmaken()
    {
        return;
    }

    public override void LeesValuta()
    {
        var ulc = IoC.Resolve<TalviNixContext>();

        var valutas = ulc.Valuta.ToList();

        // Each row is passed on with Koers cast from decimal to double. The ! operators only
        // silence null warnings and do not check for null.
        foreach (var valuta in valutas)
            BValuta.MaakValuta(valuta.Vlt!, (double)valuta.Koers!, valuta.Oms!, valuta.Teken!, valuta.Datum!);
    }

    public override void SchrijfValuta(IValuta valuta)
    {
        using var transaction = new BrinkTransactionScope();
        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
            .StoredProcedure("schrijfValuta")
            .MetParameter("@vlt", SqlDbType.NVarChar, 5, valuta._Aanduiding)
            .MetParameter("@oms", SqlDbType.NVarChar, 50, valuta._Omschrijving)
            .MetParameter("@teken", SqlDbType.NVarChar, 5, valuta._Teken)
            .MetParameter("@koers", SqlDbType.Decimal, 19, valuta._Koers)
            .MetParameter("@datum", SqlDbType.NVarChar, 8, valuta._Datum)
            .Build());
        transaction.Complete();
    }

    public override void WisValuta()
    {
        using var transaction = new BrinkTransactionScope();
        // verwijderValuta gets no parameters, so this side passes nothing that limits which rows
        // it acts on.
        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
            .StoredProcedure("verwijderValuta")
            .Build());
        transaction.Complete();
    }
}
