namespace TalviNix.BL.Brink;

/// <summary>
/// The category of grid properties a property dialog shows.
/// </summary>
public enum EgsCat
{
    AlgemeenProperties,
    KolomProperties,
    RijsoortProperties,
    KolomkopProperties,
    KopVoet,
    KopVoetVeld
}
