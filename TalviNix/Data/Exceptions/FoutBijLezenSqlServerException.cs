namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class FoutBijLezenSqlServerException : DbException
{
    public FoutBijLezenSqlServerException()
    {
    }

    public FoutBijLezenSqlServerException(string message) : base(message)
    {
    }

    public FoutBijLezenSqlServerException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
