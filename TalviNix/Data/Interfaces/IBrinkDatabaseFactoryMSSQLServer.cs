namespace TalviNix.Data.Interfaces;

/// <summary>
/// De database-factory van SQL Server.
/// </summary>
public interface IBrinkDatabaseFactoryMSSQLServer : IBrinkDatabaseFactory
{
}
