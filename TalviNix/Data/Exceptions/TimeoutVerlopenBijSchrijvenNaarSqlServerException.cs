namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class TimeoutVerlopenBijSchrijvenNaarSqlServerException : DbException
{
    public TimeoutVerlopenBijSchrijvenNaarSqlServerException()
    {
    }

    public TimeoutVerlopenBijSchrijvenNaarSqlServerException(string message) : base(message)
    {
    }

    public TimeoutVerlopenBijSchrijvenNaarSqlServerException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
