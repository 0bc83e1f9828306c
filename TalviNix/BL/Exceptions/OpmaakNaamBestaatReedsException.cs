namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OpmaakNaamBestaatReedsException : BlException
{
    public OpmaakNaamBestaatReedsException()
    {
    }

    public OpmaakNaamBestaatReedsException(string message) : base(message)
    {
    }

    public OpmaakNaamBestaatReedsException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
