namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class IbisdbVerouderdException : BlException
{
    public IbisdbVerouderdException()
    {
    }

    public IbisdbVerouderdException(string message) : base(message)
    {
    }

    public IbisdbVerouderdException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
