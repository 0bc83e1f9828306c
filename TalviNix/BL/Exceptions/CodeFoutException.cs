namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class CodeFoutException : BlException
{
    public CodeFoutException()
    {
    }

    public CodeFoutException(string message) : base(message)
    {
    }

    public CodeFoutException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
