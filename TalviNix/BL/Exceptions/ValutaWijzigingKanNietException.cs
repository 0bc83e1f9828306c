namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class ValutaWijzigingKanNietException : BlException
{
    public ValutaWijzigingKanNietException()
    {
    }

    public ValutaWijzigingKanNietException(string message) : base(message)
    {
    }

    public ValutaWijzigingKanNietException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
