namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class GeenSjabloonGelezenException : DbException
{
    public GeenSjabloonGelezenException()
    {
    }

    public GeenSjabloonGelezenException(string message) : base(message)
    {
    }

    public GeenSjabloonGelezenException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
