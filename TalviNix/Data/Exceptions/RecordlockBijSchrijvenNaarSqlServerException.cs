namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class RecordlockBijSchrijvenNaarSqlServerException : DbException
{
    public RecordlockBijSchrijvenNaarSqlServerException()
    {
    }

    public RecordlockBijSchrijvenNaarSqlServerException(string message) : base(message)
    {
    }

    public RecordlockBijSchrijvenNaarSqlServerException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
