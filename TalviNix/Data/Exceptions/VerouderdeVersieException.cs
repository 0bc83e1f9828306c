namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class VerouderdeVersieException : DbException
{
    public VerouderdeVersieException()
    {
    }

    public VerouderdeVersieException(string message) : base(message)
    {
    }

    public VerouderdeVersieException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
