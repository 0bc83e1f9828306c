namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class VerkeerdeSoortArgumentenInFunctieException : BlException
{
    public VerkeerdeSoortArgumentenInFunctieException()
    {
    }

    public VerkeerdeSoortArgumentenInFunctieException(string message) : base(message)
    {
    }

    public VerkeerdeSoortArgumentenInFunctieException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
