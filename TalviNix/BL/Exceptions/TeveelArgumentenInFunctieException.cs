namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class TeveelArgumentenInFunctieException : BlException
{
    public TeveelArgumentenInFunctieException()
    {
    }

    public TeveelArgumentenInFunctieException(string message) : base(message)
    {
    }

    public TeveelArgumentenInFunctieException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
