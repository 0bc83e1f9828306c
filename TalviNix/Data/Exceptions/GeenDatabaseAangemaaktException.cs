namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class GeenDatabaseAangemaaktException : DbException
{
    public GeenDatabaseAangemaaktException()
    {
    }

    public GeenDatabaseAangemaaktException(string message) : base(message)
    {
    }

    public GeenDatabaseAangemaaktException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
