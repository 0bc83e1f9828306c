namespace TalviNix.Configuratiebeheer;

/// <summary>
/// Progress of a long database job: a message and the position out of Maximum.
/// </summary>
public class IxtavoProgressChangedEventArgs : EventArgs
{
    public IxtavoProgressChangedEventArgs(string message, int position, int maximum)
    {
        Message = message;
        Position = position;
        Maximum = maximum;
    }

    public string Message { get; }

    public int Position { get; }

    public int Maximum { get; }
}
