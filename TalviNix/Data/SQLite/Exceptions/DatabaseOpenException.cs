using TalviNix.Data.Exceptions;

namespace TalviNix.Data.SQLite.Exceptions;

/// <summary>
/// Een begrotingsbestand is nog geopend terwijl het verwijderd of verplaatst moet worden.
/// </summary>
public class DatabaseOpenException : DbException
{
    public DatabaseOpenException()
    {
    }

    public DatabaseOpenException(string message) : base(message)
    {
    }

    public DatabaseOpenException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
