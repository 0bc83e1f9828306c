namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class BlException : Exception
{
    public BlException()
    {
    }

    public BlException(string message) : base(message)
    {
    }

    public BlException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
