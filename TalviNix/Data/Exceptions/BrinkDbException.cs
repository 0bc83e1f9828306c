namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class BrinkDbException : DbException
{
    public BrinkDbException()
    {
    }

    public BrinkDbException(string message) : base(message)
    {
    }

    public BrinkDbException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
