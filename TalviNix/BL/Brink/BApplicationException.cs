namespace TalviNix.BL.Brink;

/// <summary>
/// An error the program reports to the user with its own message.
/// </summary>
public class BApplicationException : Exception
{
    public BApplicationException(string melding) : base(melding)
    {
    }

    public BApplicationException(string melding, Exception innerException) : base(melding, innerException)
    {
    }

    public string GeefMelding() => Message;
}
