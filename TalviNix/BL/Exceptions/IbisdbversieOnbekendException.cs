namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class IbisdbversieOnbekendException : BlException
{
    public IbisdbversieOnbekendException()
    {
    }

    public IbisdbversieOnbekendException(string message) : base(message)
    {
    }

    public IbisdbversieOnbekendException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
