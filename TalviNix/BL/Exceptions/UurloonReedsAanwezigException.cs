namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class UurloonReedsAanwezigException : BlException
{
    public UurloonReedsAanwezigException()
    {
    }

    public UurloonReedsAanwezigException(string message) : base(message)
    {
    }

    public UurloonReedsAanwezigException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
