namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class ProbleemMetDbTabelException : DbException
{
    public ProbleemMetDbTabelException()
    {
    }

    public ProbleemMetDbTabelException(string message) : base(message)
    {
    }

    public ProbleemMetDbTabelException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
