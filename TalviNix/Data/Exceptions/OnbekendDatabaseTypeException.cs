namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OnbekendDatabaseTypeException : DbException
{
    public OnbekendDatabaseTypeException()
    {
    }

    public OnbekendDatabaseTypeException(string message) : base(message)
    {
    }

    public OnbekendDatabaseTypeException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
