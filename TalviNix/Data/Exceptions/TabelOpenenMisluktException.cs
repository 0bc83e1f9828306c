namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class TabelOpenenMisluktException : DbException
{
    public TabelOpenenMisluktException()
    {
    }

    public TabelOpenenMisluktException(string message) : base(message)
    {
    }

    public TabelOpenenMisluktException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
