namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class BestandBestaatReedsException : DbException
{
    public BestandBestaatReedsException()
    {
    }

    public BestandBestaatReedsException(string message) : base(message)
    {
    }

    public BestandBestaatReedsException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
