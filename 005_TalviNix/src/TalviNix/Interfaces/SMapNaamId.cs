namespace TalviNix.Interfaces;

/// <summary>
/// Een submap op de server: haar naam, de map waar ze in staat en haar eigen id.
/// </summary>
public struct SMapNaamId
{
    public string naam;
    public int mapIdParent;
    public int mapIdChild;

    public SMapNaamId(string naam, int mapIdParent, int mapIdChild)
    {
        this.naam = naam;
        this.mapIdParent = mapIdParent;
        this.mapIdChild = mapIdChild;
    }
}
