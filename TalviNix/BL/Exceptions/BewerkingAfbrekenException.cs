namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class BewerkingAfbrekenException : BlException
{
    public BewerkingAfbrekenException()
    {
    }

    public BewerkingAfbrekenException(string message) : base(message)
    {
    }

    public BewerkingAfbrekenException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
