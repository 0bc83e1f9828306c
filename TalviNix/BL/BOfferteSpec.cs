/*
 * Holds one price a quote gives for a part line: _Oftid points to the quote and _Onsid to the
 * line. A null remark is stored as empty.
 */
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>The price a quote gives for one line of a project part.</summary>
public class BOfferteSpec : BBewaarItem
{
    public BOfferteSpec(int ofsid, int onsid, int oftid, double prijs, bool ingevoerd, bool inclusief, string opmerking)
    {
        _Ofsid = ofsid;
        _Onsid = onsid;
        _Oftid = oftid;
        _Prijs = prijs;
        _Ingevoerd = ingevoerd;
        _Inclusief = inclusief;
        _Opmerking = opmerking ?? string.Empty;
    }

    public int _Ofsid { get; set; }

    public int _Onsid { get; set; }

    public int _Oftid { get; set; }

    public double _Prijs { get; set; }

    public bool _Ingevoerd { get; set; }

    /// <summary>
    /// LeesXML sets this from an "inclusief" attribute of "J".
    /// </summary>
    public bool _Inclusief { get; set; }

    public string _Opmerking { get; set; }
}
