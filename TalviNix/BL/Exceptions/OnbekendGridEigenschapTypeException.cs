namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OnbekendGridEigenschapTypeException : BlException
{
    public OnbekendGridEigenschapTypeException()
    {
    }

    public OnbekendGridEigenschapTypeException(string message) : base(message)
    {
    }

    public OnbekendGridEigenschapTypeException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
