namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class DatabaseBestaatNietException : DbException
{
    public DatabaseBestaatNietException()
    {
    }

    public DatabaseBestaatNietException(string message) : base(message)
    {
    }

    public DatabaseBestaatNietException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
