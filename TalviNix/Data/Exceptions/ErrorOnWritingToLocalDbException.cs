namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class ErrorOnWritingToLocalDbException : DbException
{
    public ErrorOnWritingToLocalDbException()
    {
    }

    public ErrorOnWritingToLocalDbException(string message) : base(message)
    {
    }

    public ErrorOnWritingToLocalDbException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
