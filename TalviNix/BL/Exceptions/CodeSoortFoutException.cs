namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class CodeSoortFoutException : BlException
{
    public CodeSoortFoutException()
    {
    }

    public CodeSoortFoutException(string message) : base(message)
    {
    }

    public CodeSoortFoutException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
