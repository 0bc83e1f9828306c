namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class TabelSoortFoutException : BlException
{
    public TabelSoortFoutException()
    {
    }

    public TabelSoortFoutException(string message) : base(message)
    {
    }

    public TabelSoortFoutException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
