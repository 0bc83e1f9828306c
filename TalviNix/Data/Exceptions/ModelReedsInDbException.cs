namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class ModelReedsInDbException : DbException
{
    public ModelReedsInDbException()
    {
    }

    public ModelReedsInDbException(string message) : base(message)
    {
    }

    public ModelReedsInDbException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
