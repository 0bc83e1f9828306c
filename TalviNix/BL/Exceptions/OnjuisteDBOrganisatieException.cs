namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class OnjuisteDBOrganisatieException : BlException
{
    public OnjuisteDBOrganisatieException()
    {
    }

    public OnjuisteDBOrganisatieException(string message) : base(message)
    {
    }

    public OnjuisteDBOrganisatieException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
