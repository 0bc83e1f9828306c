namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OnbekendeValutaException : BlException
{
    public OnbekendeValutaException()
    {
    }

    public OnbekendeValutaException(string message) : base(message)
    {
    }

    public OnbekendeValutaException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
