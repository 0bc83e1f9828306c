namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class DatabaseHeeftGeenDirectoryException : DbException
{
    public DatabaseHeeftGeenDirectoryException()
    {
    }

    public DatabaseHeeftGeenDirectoryException(string message) : base(message)
    {
    }

    public DatabaseHeeftGeenDirectoryException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
