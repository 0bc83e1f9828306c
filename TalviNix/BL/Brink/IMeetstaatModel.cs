using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// A measurement sheet model: the columns (with their formulas) and variables of a kind of
/// measurement sheet, and the layouts ("opmaken") its sheets can be shown in.
/// </summary>
public interface IMeetstaatModel : IBewaarItem
{
    int _ModelId { get; }

    string _Naam { get; set; }

    string Omschrijving { get; set; }

    string _Toelichting { get; set; }

    string _UrlLink { get; set; }

    int _StandaardGekoppeldeKolomId { get; }

    string _PrintOpmaak { get; set; }

    string _WijzigDatum { get; }

    /// <summary>
    /// The table name of the model's layouts: its id.
    /// </summary>
    string _TabelNaam { get; }

    IList<BMeetstaatKolom> _Kolommen { get; }

    IList<BMeetstaatModelVariabele> _Variabelen { get; }

    List<BOpmaakSjabloon>? _OpmaakSjablonen { get; }

    BTabelModel? _TabelModel { get; set; }

    BMeetstaatKolom? GeefKolom(string naam);

    BMeetstaatKolom? GeefKolom(int kolomId);

    EMeetstaatNaam BevatNaam(string naam, object? behalve);

    bool BetreftTabel(IROTabel tabel);

    BTabelOpmaak GeefStandaardModelOpmaak();

    string GeefDefaultOpmaakNaam(bool afdrukken);

    BOpmaakSjabloon? GeefOpmaakSjabloon(string naam);

    /// <summary>
    /// The layout sheets are printed in.
    /// </summary>
    BTabelOpmaak GeefPrintOpmaak();

    BMeetstaat GeefVoorbeeldMeetstaat(bool metRegels);

    List<string> GeldigeKolomnamenInCelformule(string kolomNaam);

    string? GeldigModel();

    void OpmaakToevoegen(BOpmaakSjabloon sjabloon);

    void OpmaakVerwijderen(BOpmaakSjabloon sjabloon);

    void OpmakenGelezen(List<BOpmaakSjabloon> sjablonen, BTabelModel? tabelModel);

    void OpslaanNieuw(int modelId);

    bool Vergelijk(IMeetstaatModel? ander);
}
