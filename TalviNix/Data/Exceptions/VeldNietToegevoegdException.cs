namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class VeldNietToegevoegdException : DbException
{
    public VeldNietToegevoegdException()
    {
    }

    public VeldNietToegevoegdException(string message) : base(message)
    {
    }

    public VeldNietToegevoegdException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
