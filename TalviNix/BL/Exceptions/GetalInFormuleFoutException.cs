namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class GetalInFormuleFoutException : BlException
{
    public GetalInFormuleFoutException()
    {
    }

    public GetalInFormuleFoutException(string message) : base(message)
    {
    }

    public GetalInFormuleFoutException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
