using TalviNix.BL.Exceptions;

namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class DbException : BlException
{
    public DbException()
    {
    }

    public DbException(string message) : base(message)
    {
    }

    public DbException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
