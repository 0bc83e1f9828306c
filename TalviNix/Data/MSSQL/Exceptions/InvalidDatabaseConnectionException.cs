using TalviNix.Data.Exceptions;

namespace TalviNix.Data.MSSQL.Exceptions;

/// <summary>
/// De SQL Server-database is niet bereikbaar met de ingestelde verbinding.
/// </summary>
public class InvalidDatabaseConnectionException : DbException
{
    public InvalidDatabaseConnectionException()
    {
    }

    public InvalidDatabaseConnectionException(string message) : base(message)
    {
    }

    public InvalidDatabaseConnectionException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
