using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// How an estimate is saved: the mode, whether prices are adjusted, whether it is closed after
/// saving, and whether saving failed.
/// </summary>
public class BgrOpslaan
{
    public EBgrOpslaan Mode { get; set; }

    public bool PrijzenAanpassen { get; set; }

    public bool Sluiten { get; set; }

    public bool Fout { get; set; }
}
