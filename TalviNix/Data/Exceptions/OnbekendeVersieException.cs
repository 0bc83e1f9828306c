namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OnbekendeVersieException : DbException
{
    public OnbekendeVersieException()
    {
    }

    public OnbekendeVersieException(string message) : base(message)
    {
    }

    public OnbekendeVersieException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
