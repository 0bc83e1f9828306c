namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class SjabloonBestaatNietException : DbException
{
    public SjabloonBestaatNietException()
    {
    }

    public SjabloonBestaatNietException(string message) : base(message)
    {
    }

    public SjabloonBestaatNietException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
