using System;
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.DependencyConfiguration;

namespace TalviNix.UI.Programma.Startup;

/// <summary>
/// Met SQL Server als database: opent de ingestelde server en brengt de database met de migraties
/// (DbMigrator) naar de laatste versie van het schema. Met bestanden doet deze stap niets.
/// </summary>
internal sealed class ControleerSqlVerbinding : IStartupEventHandler
{
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
    private readonly IDbMigrator _dbMigrator = IoC.Resolve<IDbMigrator>();

    public string Message => ProjectResources.VerbindingenControleren;

    public int Order => (int)StartupEventOrderEnum.ControleerSqlVerbinding;

    public bool RelatesToConfiguration => true;

    public string FailReason { get; private set; } = string.Empty;

    public StartupEventResult RunStep()
    {
        if (!ConfiguratieHelper.IsSqlServerDatabase)
        {
            return StartupEventResult.Succes(this);
        }

        try
        {
            using var verbinding = _sqlHelper.MaakConnectie();
            verbinding.Open();
        }
        catch (Exception ex)
        {
            FailReason = ProjectResources.GeenSqlVerbindingMogelijk + Environment.NewLine + ex.Message;
            return StartupEventResult.Failure(this);
        }

        try
        {
            _dbMigrator.TryMigrateDb();
        }
        catch (Exception ex)
        {
            FailReason = ProjectResources.SqlDatabaseFout + Environment.NewLine + ex.Message;
            return StartupEventResult.Failure(this);
        }

        return StartupEventResult.Succes(this);
    }
}
