namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class GeenOpmaakNaamException : DbException
{
    public GeenOpmaakNaamException()
    {
    }

    public GeenOpmaakNaamException(string message) : base(message)
    {
    }

    public GeenOpmaakNaamException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
