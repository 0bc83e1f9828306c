namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OnbekendGegevenstypeException : BlException
{
    public OnbekendGegevenstypeException()
    {
    }

    public OnbekendGegevenstypeException(string message) : base(message)
    {
    }

    public OnbekendGegevenstypeException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
