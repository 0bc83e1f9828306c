namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class HandelingAfgebrokenException : BlException
{
    public HandelingAfgebrokenException()
    {
    }

    public HandelingAfgebrokenException(string message) : base(message)
    {
    }

    public HandelingAfgebrokenException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
