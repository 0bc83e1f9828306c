namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OngelijkeValutaException : BlException
{
    public OngelijkeValutaException()
    {
    }

    public OngelijkeValutaException(string message) : base(message)
    {
    }

    public OngelijkeValutaException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
