namespace TalviNix.UI;

/// <summary>
/// Zie <see cref="IOptiesDlgWrapper"/>: geregistreerd, door niets gebruikt.
/// </summary>
public class OptiesDlgWrapper : IOptiesDlgWrapper
{
}
