namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class DatabaseInconsistentException : DbException
{
    public DatabaseInconsistentException()
    {
    }

    public DatabaseInconsistentException(string message) : base(message)
    {
    }

    public DatabaseInconsistentException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
