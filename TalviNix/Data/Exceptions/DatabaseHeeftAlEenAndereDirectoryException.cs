namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class DatabaseHeeftAlEenAndereDirectoryException : DbException
{
    public DatabaseHeeftAlEenAndereDirectoryException()
    {
    }

    public DatabaseHeeftAlEenAndereDirectoryException(string message) : base(message)
    {
    }

    public DatabaseHeeftAlEenAndereDirectoryException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
