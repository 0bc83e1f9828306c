namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OnbekendeDbOrganisatieException : DbException
{
    public OnbekendeDbOrganisatieException()
    {
    }

    public OnbekendeDbOrganisatieException(string message) : base(message)
    {
    }

    public OnbekendeDbOrganisatieException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
