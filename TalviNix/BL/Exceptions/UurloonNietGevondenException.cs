namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class UurloonNietGevondenException : BlException
{
    public UurloonNietGevondenException()
    {
    }

    public UurloonNietGevondenException(string message) : base(message)
    {
    }

    public UurloonNietGevondenException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
