namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class DatabaseLocatieGeenDirException : DbException
{
    public DatabaseLocatieGeenDirException()
    {
    }

    public DatabaseLocatieGeenDirException(string message) : base(message)
    {
    }

    public DatabaseLocatieGeenDirException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
