namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OpslaanModelException : DbException
{
    public OpslaanModelException()
    {
    }

    public OpslaanModelException(string message) : base(message)
    {
    }

    public OpslaanModelException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
