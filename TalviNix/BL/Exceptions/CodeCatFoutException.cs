namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class CodeCatFoutException : BlException
{
    public CodeCatFoutException()
    {
    }

    public CodeCatFoutException(string message) : base(message)
    {
    }

    public CodeCatFoutException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
