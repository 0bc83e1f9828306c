namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class TotaalOorspronkelijkeBegrotingEnBrutobegrotingVerschiltException : BlException
{
    public TotaalOorspronkelijkeBegrotingEnBrutobegrotingVerschiltException()
    {
    }

    public TotaalOorspronkelijkeBegrotingEnBrutobegrotingVerschiltException(string message) : base(message)
    {
    }

    public TotaalOorspronkelijkeBegrotingEnBrutobegrotingVerschiltException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
