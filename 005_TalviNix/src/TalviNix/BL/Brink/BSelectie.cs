namespace TalviNix.BL.Brink;

/// <summary>
/// A selection of rows. (Declared here by the brink area for sorting measurement sheets; the model
/// area owns this type.)
/// </summary>
public class BSelectie
{
    private readonly SortedSet<int> m_Indexen = new();

    public void Toevoegen(int index) => m_Indexen.Add(index);

    public bool Bevat(int index) => m_Indexen.Contains(index);
}
