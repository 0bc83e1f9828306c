/*
 * Holds one line of a project part: _Ondid points to its part, and _Onsid is the id that quote
 * prices use to reach it. The constructor stores every null text as an empty string, so readers
 * never meet null text.
 */
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// A line of a project part in the quote comparison, taken from a cost item of an estimate.
/// </summary>
public class BOnderdeelSpec : BBewaarItem
{
    /// <summary>
    /// LeesXML builds lines with a space as stuurcode, zeros for the three ids and empty strings
    /// for all the codes after them.
    /// </summary>
    public BOnderdeelSpec(int onsid, int ondid, string code, int rglnr, double hvh, string eenheid, double prijs, char stuurcode,
        string omschrijving, int docId, int ktpId, int mamoInd, string alternatieveCde, string locatieCde, string planCde,
        string arbeidCde, string materiaalCde, string materieelCde, string onderaannemingCde, string gtinCde, string bestekCde,
        string onderhoudsCde)
    {
        _Onsid = onsid;
        _Ondid = ondid;
        _Code = code ?? string.Empty;
        _Rglnr = rglnr;
        _Hvh = hvh;
        _Eenheid = eenheid ?? string.Empty;
        _Prijs = prijs;
        _Stuurcode = stuurcode;
        _Omschrijving = omschrijving ?? string.Empty;
        _DocId = docId;
        _KtpId = ktpId;
        _MamoInd = mamoInd;
        _AlternatieveCde = alternatieveCde ?? string.Empty;
        _LocatieCde = locatieCde ?? string.Empty;
        _PlanCde = planCde ?? string.Empty;
        _ArbeidCde = arbeidCde ?? string.Empty;
        _MateriaalCde = materiaalCde ?? string.Empty;
        _MaterieelCde = materieelCde ?? string.Empty;
        _OnderaannemingCde = onderaannemingCde ?? string.Empty;
        _GtinCde = gtinCde ?? string.Empty;
        _BestekCde = bestekCde ?? string.Empty;
        _OnderhoudsCde = onderhoudsCde ?? string.Empty;
    }

    /// <summary>
    /// Negative while the line is not stored yet; the exchange file writes it as the Spec "id".
    /// </summary>
    public int _Onsid { get; set; }

    /// <summary>
    /// The part this line belongs to; SchrijfXML nests the line under the part with the same
    /// _Ondid.
    /// </summary>
    public int _Ondid { get; set; }

    public string _Code { get; set; }

    /// <summary>
    /// A number here, while the part's _Rglnr is a string.
    /// </summary>
    public int _Rglnr { get; set; }

    public double _Hvh { get; set; }

    public string _Eenheid { get; set; }

    public double _Prijs { get; set; }

    public char _Stuurcode { get; set; }

    public string _Omschrijving { get; set; }

    public int _DocId { get; set; }

    public int _KtpId { get; set; }

    public int _MamoInd { get; set; }

    public string _AlternatieveCde { get; set; }

    public string _LocatieCde { get; set; }

    public string _PlanCde { get; set; }

    public string _ArbeidCde { get; set; }

    public string _MateriaalCde { get; set; }

    public string _MaterieelCde { get; set; }

    public string _OnderaannemingCde { get; set; }

    public string _GtinCde { get; set; }

    public string _BestekCde { get; set; }

    public string _OnderhoudsCde { get; set; }
}
