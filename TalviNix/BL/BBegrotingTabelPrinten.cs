namespace TalviNix.BL;

/// <summary>
/// An estimate table as the print reads it: the rows of a table (usually a copy of the estimate
/// without details), with their levels and page breaks, and the questions the print asks about the
/// tail of a RAW estimate. The RAW tail (contract sum, one-off costs, bidders) is not part of this
/// model: those questions answer "no" (a successor can fill them in from the RAW data of the estimate).
/// </summary>
public class BBegrotingTabelPrinten : BBegrotingTabel
{
    public BBegrotingTabelPrinten(BBegrotingTabel tabel) : base(tabel._Begroting, tabel._ViewNr)
    {
        _VerschilMode = tabel._VerschilMode;
    }

    /// <summary>Whether a new page starts at the row.</summary>
    public bool NieuwePagina(int rijNr) => GeefBegrotingsRegel(rijNr) is BBegrotingsRegel { _NieuwePagina: true };

    /// <summary>Prepares the RAW bid form (with a blank tail sheet when asked); nothing to prepare without a RAW tail.</summary>
    public void RawInschrijfstaat(bool blancoStaartblad)
    {
    }

    /// <summary>Whether the row belongs to the RAW tail; inBlancoStaartblad tells it is on the blank tail sheet.</summary>
    public bool RawStaart(int rijNr, out bool inBlancoStaartblad)
    {
        inBlancoStaartblad = false;
        return false;
    }

    public bool RawStaartAanneemsom(int rijNr) => false;

    public bool RawStaartSubTotaal(int rijNr) => false;

    public bool RawStaartEenmaligeKostenTotaal(int rijNr) => false;

    public bool RawStaartEenmaligekosten(int rijNr) => false;

    /// <summary>The number of bidders columns at the row of the RAW bid form.</summary>
    public int RawInschrijvers(int rijNr) => 0;
}
