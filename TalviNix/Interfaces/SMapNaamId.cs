namespace TalviNix.Interfaces;

/// <summary>
/// Een submap op de server: haar naam, de map waar ze in staat en haar eigen id.
/// </summary>
public struct SMapNaamId
{
    public string mapNaam;
    public int mapIdParent;
    public int mapIdChild;

    public SMapNaamId(string naam, int mapIdParent, int mapIdChild)
    {
        this.mapNaam = naam;
        this.mapIdParent = mapIdParent;
        this.mapIdChild = mapIdChild;
    }
}
