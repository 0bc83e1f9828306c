namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OnbekendVeldException : DbException
{
    public OnbekendVeldException()
    {
    }

    public OnbekendVeldException(string message) : base(message)
    {
    }

    public OnbekendVeldException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
