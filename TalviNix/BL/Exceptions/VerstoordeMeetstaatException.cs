namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class VerstoordeMeetstaatException : BlException
{
    public VerstoordeMeetstaatException()
    {
    }

    public VerstoordeMeetstaatException(string message) : base(message)
    {
    }

    public VerstoordeMeetstaatException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
