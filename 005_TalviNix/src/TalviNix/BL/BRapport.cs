namespace TalviNix.BL;

/// <summary>A stored report (definition) that roles may be given (<see cref="BRapportRol"/>).</summary>
public class BRapport
{
    public BRapport(int id, string naam)
    {
        _Id = id;
        _Naam = naam ?? string.Empty;
    }

    public int _Id { get; }

    public string _Naam { get; }
}
