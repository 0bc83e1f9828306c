namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class LeesCodeLijstDlgteOntbreektException : BlException
{
    public LeesCodeLijstDlgteOntbreektException()
    {
    }

    public LeesCodeLijstDlgteOntbreektException(string message) : base(message)
    {
    }

    public LeesCodeLijstDlgteOntbreektException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
