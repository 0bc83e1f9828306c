namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class CodeOmsFoutException : BlException
{
    public CodeOmsFoutException()
    {
    }

    public CodeOmsFoutException(string message) : base(message)
    {
    }

    public CodeOmsFoutException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
