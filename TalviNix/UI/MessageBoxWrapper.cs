namespace TalviNix.UI;

/// <summary>
/// Zie <see cref="IMessageBoxWrapper"/>: geregistreerd, door niets gebruikt.
/// </summary>
public class MessageBoxWrapper : IMessageBoxWrapper
{
}
