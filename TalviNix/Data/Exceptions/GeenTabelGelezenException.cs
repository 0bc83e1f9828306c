namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class GeenTabelGelezenException : DbException
{
    public GeenTabelGelezenException()
    {
    }

    public GeenTabelGelezenException(string message) : base(message)
    {
    }

    public GeenTabelGelezenException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
