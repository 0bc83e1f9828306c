using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De opslag van de meetstaten van een begroting, hun regels en hun koppelingen met begrotingsregels.
/// </summary>
public interface IMeetstaatDb : IMeetstaatLezer
{
    BrinkDatabaseType Type { get; }

    IMetingDb? _MetingDb { get; set; }

    void Aanmaken();

    void OpenTabellen();

    void SluitTabellen();

    void LeesKoppelingen(BBewaarItemVzl<BMeetstaatKoppeling> lijst);

    void LeesMeetstaten(List<BMeetstaat> lijst, IMeetstaatModelVzl modelVzl, IBegroting begroting, out bool melding);

    void SchrijfMeetstaat(BMeetstaat meetstaat, bool alleenWijzigingen);

    void SchrijfMeting(BMeetstaat meetstaat, bool alleenWijzigingen);

    void SchrijfKoppelingen(BBewaarItemVzl<BMeetstaatKoppeling> lijst, bool alleenWijzigingen);

    void VerwijderMeetstaat(int meetstaatId);
}
