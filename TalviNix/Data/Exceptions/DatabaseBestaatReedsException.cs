namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class DatabaseBestaatReedsException : DbException
{
    public DatabaseBestaatReedsException()
    {
    }

    public DatabaseBestaatReedsException(string message) : base(message)
    {
    }

    public DatabaseBestaatReedsException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
