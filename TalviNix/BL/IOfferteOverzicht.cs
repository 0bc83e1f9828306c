using System.Xml;

namespace TalviNix.BL;

/// <summary>
/// The quote comparison of a project: its parts, their lines, the quotes received and the prices
/// per line; read from and written to the database and to an XML exchange file.
/// </summary>
public interface IOfferteOverzicht
{
    int _PrjId { get; set; }

    BBewaarItemLijst<BOnderdeel> _OnderdeelVzl { get; }

    BBewaarItemLijst<BOnderdeelSpec> _OnderdeelSpecVzl { get; }

    BBewaarItemLijst<BOfferte> _OfferteVzl { get; }

    BBewaarItemLijst<BOfferteSpec> _OfferteSpecVzl { get; }

    bool IsGewijzigd();

    void Legen();

    BOnderdeel? GeefOnderdeel(int ondid);

    void Toevoegen(BOnderdeel nieuw, BOnderdeel? bij, bool ervoor);

    void OnderdelenSorteren();

    void SchrijfXML(string projectCode, string valuta, XmlTextWriter writer);

    bool LeesXML(XmlTextReader reader, int prjId, string prjOms, bool offerteToevoegen);
}
