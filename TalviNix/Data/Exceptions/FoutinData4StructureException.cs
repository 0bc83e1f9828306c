namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class FoutinData4StructureException : DbException
{
    public FoutinData4StructureException()
    {
    }

    public FoutinData4StructureException(string message) : base(message)
    {
    }

    public FoutinData4StructureException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
