using TalviNix.BL;

namespace TalviNix.UI.Begroting;

/// <summary>
/// Collects the rows an external connector delivers and writes them as lines into the active
/// estimate.
/// </summary>
public interface IIxtavoExterneGegevensVerwerker
{
    /// <summary>A new line is made for the first row instead of writing into the active line.</summary>
    bool MaakNieuweRegel { get; set; }

    bool SchrijfTijdnormen { get; set; }

    /// <summary>The number of lines the last SchrijfRegels wrote.</summary>
    int AantalRegels { get; }

    void RegelToevoegen(IEnumerable<IxtavoExternGegeven> gegevensLijst);

    void WisRegels();

    void SchrijfRegels();
}
