namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class GetalTeGrootException : BlException
{
    public GetalTeGrootException()
    {
    }

    public GetalTeGrootException(string message) : base(message)
    {
    }

    public GetalTeGrootException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
