namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class TempDirProbleemException : DbException
{
    public TempDirProbleemException()
    {
    }

    public TempDirProbleemException(string message) : base(message)
    {
    }

    public TempDirProbleemException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
