namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OpmaakBestaatReedsException : DbException
{
    public OpmaakBestaatReedsException()
    {
    }

    public OpmaakBestaatReedsException(string message) : base(message)
    {
    }

    public OpmaakBestaatReedsException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
