namespace TalviNix.BL.Brink;

/// <summary>
/// A store of table layouts on which a linked layout (BTabelOpmaakIndirect) depends: the
/// templates per table type and name, and the table model they derive from.
/// </summary>
public abstract class BVirtueleOpmaakDb
{
    /// <summary>The table model of the table last read.</summary>
    public abstract BTabelModel _TabelModel { get; }

    public abstract List<BOpmaakSjabloon> LeesOpmaken(string tabelSoort, string tabelNaam);

    /// <summary>Writes the template (as a new one with opslaanAls) and gives its id.</summary>
    public abstract int SchrijfSjabloon(BOpmaakSjabloon sjabloon, bool opslaanAls, bool overschrijven);

    public abstract void SchrijfModel(BTabelModel tabelModel, string tabelSoort, string tabelNaam);

    public abstract void VerwijderSjabloon(int id);
}
