namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class ModelDatabaseBezetException : DbException
{
    public ModelDatabaseBezetException()
    {
    }

    public ModelDatabaseBezetException(string message) : base(message)
    {
    }

    public ModelDatabaseBezetException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
