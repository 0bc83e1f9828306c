namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class TagNietToegevoegdException : DbException
{
    public TagNietToegevoegdException()
    {
    }

    public TagNietToegevoegdException(string message) : base(message)
    {
    }

    public TagNietToegevoegdException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
