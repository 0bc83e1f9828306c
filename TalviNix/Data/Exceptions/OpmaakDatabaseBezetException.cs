namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OpmaakDatabaseBezetException : DbException
{
    public OpmaakDatabaseBezetException()
    {
    }

    public OpmaakDatabaseBezetException(string message) : base(message)
    {
    }

    public OpmaakDatabaseBezetException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
