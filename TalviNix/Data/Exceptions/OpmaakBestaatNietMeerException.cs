namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OpmaakBestaatNietMeerException : DbException
{
    public OpmaakBestaatNietMeerException()
    {
    }

    public OpmaakBestaatNietMeerException(string message) : base(message)
    {
    }

    public OpmaakBestaatNietMeerException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
