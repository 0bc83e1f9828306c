namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class GeenVeldgegevensTabelException : DbException
{
    public GeenVeldgegevensTabelException()
    {
    }

    public GeenVeldgegevensTabelException(string message) : base(message)
    {
    }

    public GeenVeldgegevensTabelException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
