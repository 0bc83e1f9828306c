namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class RecordNietAanwezigException : DbException
{
    public RecordNietAanwezigException()
    {
    }

    public RecordNietAanwezigException(string message) : base(message)
    {
    }

    public RecordNietAanwezigException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
