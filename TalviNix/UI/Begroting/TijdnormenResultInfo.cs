namespace TalviNix.UI.Begroting;

/// <summary>A time standard as the 2BA portal page returns it (JSON): its id and the four norms.</summary>
public class TijdnormenResultInfo
{
    public string? Id { get; set; }

    public decimal Bb { get; set; }

    public decimal Bl { get; set; }

    public decimal Ne { get; set; }

    public decimal Nr { get; set; }
}
