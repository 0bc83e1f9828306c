namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class FoutBijSchrijvenNaarSqlServerException : DbException
{
    public FoutBijSchrijvenNaarSqlServerException()
    {
    }

    public FoutBijSchrijvenNaarSqlServerException(string message) : base(message)
    {
    }

    public FoutBijSchrijvenNaarSqlServerException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
