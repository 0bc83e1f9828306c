namespace TalviNix.BL.Brink;

/// <summary>
/// How an estimate's measurement sheets are linked to BIM measurements: not at all, through the
/// old BIM link, or through the measuring programs' sheets (2D/3D measuring and sharing).
/// </summary>
public enum EBimMeetstaatKoppelVersie
{
    Geen,
    OudeMeetstatenKoppel,
    GroteWalMeetstaat
}
