namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class DirectoryBestaatNietException : DbException
{
    public DirectoryBestaatNietException()
    {
    }

    public DirectoryBestaatNietException(string message) : base(message)
    {
    }

    public DirectoryBestaatNietException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
