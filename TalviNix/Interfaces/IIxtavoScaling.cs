namespace TalviNix.Interfaces;

/// <summary>
/// Scales sizes in pixels that were laid out for 96 dpi to the dpi of the screen.
/// </summary>
public interface IIxtavoScaling
{
    /// <summary>Whether the screen has another dpi than 96, so sizes must be scaled.</summary>
    bool GebruikScaling { get; }

    int ScaleWidth(int breedte);

    float ScaleWidth(float breedte);

    int ScaleHeight(int hoogte);

    float ScaleHeight(float hoogte);
}
