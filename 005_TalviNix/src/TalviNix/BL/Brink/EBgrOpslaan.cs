namespace TalviNix.BL.Brink;

/// <summary>
/// Mode of saving an estimate. (Declared by the model area for BgrOpslaan; the brink area owns
/// this type.)
/// </summary>
public enum EBgrOpslaan
{
    Normaal,
    OpslaanAls,
    Bruto
}
