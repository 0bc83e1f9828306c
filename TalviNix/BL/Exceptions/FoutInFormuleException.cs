namespace TalviNix.BL.Exceptions;

/// <summary>
/// Een fout in de bedrijfslogica; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class FoutInFormuleException : BlException
{
    public FoutInFormuleException()
    {
    }

    public FoutInFormuleException(string message) : base(message)
    {
    }

    public FoutInFormuleException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
