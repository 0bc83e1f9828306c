namespace TalviNix.Data.Exceptions;

/// <summary>
/// Een fout bij het lezen of schrijven van een database; de melding voor de gebruiker komt uit ExceptionLocalizer.
/// </summary>
public class BgrBladFunctieOnbekendException : DbException
{
    public BgrBladFunctieOnbekendException()
    {
    }

    public BgrBladFunctieOnbekendException(string message) : base(message)
    {
    }

    public BgrBladFunctieOnbekendException(string message, Exception? innerException) : base(message, innerException)
    {
    }
}
