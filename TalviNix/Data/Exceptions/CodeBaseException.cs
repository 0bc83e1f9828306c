namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class CodeBaseException : DbException
{
    public CodeBaseException()
    {
    }

    public CodeBaseException(string message) : base(message)
    {
    }

    public CodeBaseException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
