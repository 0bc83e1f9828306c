namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class GeenModelGelezenException : DbException
{
    public GeenModelGelezenException()
    {
    }

    public GeenModelGelezenException(string message) : base(message)
    {
    }

    public GeenModelGelezenException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
