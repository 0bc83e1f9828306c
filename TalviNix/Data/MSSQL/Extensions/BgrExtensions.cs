using System.Collections.Generic;
using System.Linq;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Exceptions;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

/// <summary>
/// Class met extension methods op objecten van het type Bgr.<br />
/// Deze extensions konden eigenlijk weg, omdat de EF om de Bgr wordt gegenereerd.
/// Het is wel netter om dit soort logica in de partial class van deze generated class te onderhouden, en niet te verstrooien met extension methods en andere code
/// </summary>
internal static class BgrExtensions
{
    /// <summary>
    /// Transforms the bgr to a IBegroting in het begrotingsvaluta.<br />
    /// Gebruik bij het gewone ophalen van de db
    /// </summary>
    /// <param name="bgr"></param>
    /// <param name="naam">naam begroting</param>
    /// <param name="bva">valutas</param>
    /// <param name="begrotingMSSQLServer">datalaag</param>
    /// <returns>het begrotingsobject, met de valuta en het bedragen in de begrotingsvaluta</returns>
    /// <exception cref="OnbekendeValutaException">de valuta op de bgr komt niet voor in de bva lijst</exception>
    public static IBegroting AsBegroting(this Bgr bgr, string naam, IList<BValutaDeco> bva,
        BegrotingMSSQLServer begrotingMSSQLServer)
    {
        // The estimate's currency code must match the code of a document currency in bva; other
        // entries in the list are ignored by the OfType filter.
        string vltStr = bgr.Vlt;
        BDocValuta? b = bva.OfType<BDocValuta>().FirstOrDefault(v => v._Aanduiding == vltStr);

        // With no match there is no currency id to build the totals with, so the estimate is
        // rejected with OnbekendeValutaException instead of being built half-filled.
        int vltId;
        if (b != null)
            vltId = b._VltId;
        else
            throw new OnbekendeValutaException();

        EBgrTpe tpe = BegrotingDb.MaakEBgrTpe(bgr.Tpe);
        double totUur = (double)bgr.Totuur;
        string dtm = bgr.Dtm;

        // One BBedrag is reused for all twelve totals and only its Waarde changes between
        // assignments, so each value must be set right before its own indexer call. If BBedrag is
        // a reference type and the indexer keeps the reference, every cell would end up with the
        // last value.
        BXtoKst bxk = new BXtoKst(vltId);
        BBedrag bedrag = new BBedrag { Valuta = vltId };
        bedrag.Waarde = (double)bgr.Ntoarb;
        bxk[EXto.Netto, EKst.Arbeid] = bedrag;
        bedrag.Waarde = (double)bgr.Ntomta;
        bxk[EXto.Netto, EKst.Materiaal] = bedrag;
        bedrag.Waarde = (double)bgr.Ntomte;
        bxk[EXto.Netto, EKst.Materieel] = bedrag;
        bedrag.Waarde = (double)bgr.Ntooda;
        bxk[EXto.Netto, EKst.Onderaanneming] = bedrag;
        bedrag.Waarde = (double)bgr.Ntostr;
        bxk[EXto.Netto, EKst.Staart] = bedrag;
        bedrag.Waarde = (double)bgr.Ntotot;
        bxk[EXto.Netto, EKst.Totaal] = bedrag;
        bedrag.Waarde = (double)bgr.Btoarb;
        bxk[EXto.Bruto, EKst.Arbeid] = bedrag;
        bedrag.Waarde = (double)bgr.Btomta;
        bxk[EXto.Bruto, EKst.Materiaal] = bedrag;
        bedrag.Waarde = (double)bgr.Btomte;
        bxk[EXto.Bruto, EKst.Materieel] = bedrag;
        bedrag.Waarde = (double)bgr.Btooda;
        bxk[EXto.Bruto, EKst.Onderaanneming] = bedrag;
        bedrag.Waarde = (double)bgr.Btostr;
        bxk[EXto.Bruto, EKst.Staart] = bedrag;
        bedrag.Waarde = (double)bgr.Btotot;
        bxk[EXto.Bruto, EKst.Totaal] = bedrag;

        // A new SqlMaxIdBepaler is created for each estimate, so every estimate holds its own
        // reference to the data layer.
        IBegroting result = new BBegroting(naam, tpe, totUur, dtm, bxk, b, new SqlMaxIdBepaler(begrotingMSSQLServer))
        {
            _Oms = bgr.Oms,
            _RKOrg = bgr.Rko,
            _Gebruiker = bgr.Usr,
            _RawVoorblad = bgr.Vbld,
            _RawInschrijfBiljet = bgr.Inbjt,
            _ProjectId = bgr.Prjid.GetValueOrDefault(),
            _Frequentie = bgr.Freq.GetValueOrDefault(),
            _InvoegIndicatie = bgr.Invind.GetValueOrDefault(),
            _ActualisatieIndicatie = bgr.Aclind.GetValueOrDefault()
        };
        return result;
    }

    /// <summary>
    /// Transforms the Bgr into a IBegroting in valuta EUR.
    /// </summary>
    /// <param name="bgr">The bgr.</param>
    /// <param name="begrotingMSSQLServer">datalaag</param>
    /// <returns>
    /// Begroting object, met het begrotingsvaluta on de valuta en de bedragen in begrotingsvaluta
    /// </returns>
    public static IBegroting AsBegrotingMetDetails(this Bgr bgr,
        BegrotingMSSQLServer begrotingMSSQLServer)
    {
        string vltStr = bgr.Vlt;
        string ao = bgr.Nme;
        BDocValuta? b = null;
        int vltId = -1;
        // The currency is built only when the related Bva row has the same code as the estimate.
        // Otherwise b stays null and vltId stays -1, and both are passed on unchanged.
        if (bgr.Bva.Vlt == vltStr)
        {
            // MaakValuta is given this list, and the result is also added to it explicitly, so the
            // currency sits in a list of its own that is used nowhere else.
            var bvas = new List<BValutaDeco>();
            b = BDocValuta.MaakValuta(bvas, bgr.Bva.Bvaid, bgr.Bva.Vlt, (double)bgr.Bva.Koers, bgr.Bva.Oms,
                bgr.Bva.Teken, bgr.Bva.Datum);
            bvas.Add(b);
            vltId = b._VltId;
        }

        EBgrTpe tpe = BegrotingDb.MaakEBgrTpe(bgr.Tpe);
        double totUur = (double)bgr.Totuur;
        string dtm = bgr.Dtm;

        // The null list is cast so the call goes to the overload that takes a currency list; no
        // list is passed, so these totals carry only the currency id.
        BXtoKst bxk = new BXtoKst(vltId, (IList<BValutaDeco>?)null);
        BBedrag bedrag = new BBedrag { Valuta = vltId };
        bedrag.Waarde = (double)bgr.Ntoarb;
        bxk[EXto.Netto, EKst.Arbeid] = bedrag;
        bedrag.Waarde = (double)bgr.Ntomta;
        bxk[EXto.Netto, EKst.Materiaal] = bedrag;
        bedrag.Waarde = (double)bgr.Ntomte;
        bxk[EXto.Netto, EKst.Materieel] = bedrag;
        bedrag.Waarde = (double)bgr.Ntooda;
        bxk[EXto.Netto, EKst.Onderaanneming] = bedrag;
        bedrag.Waarde = (double)bgr.Ntostr;
        bxk[EXto.Netto, EKst.Staart] = bedrag;
        bedrag.Waarde = (double)bgr.Ntotot;
        bxk[EXto.Netto, EKst.Totaal] = bedrag;
        bedrag.Waarde = (double)bgr.Btoarb;
        bxk[EXto.Bruto, EKst.Arbeid] = bedrag;
        bedrag.Waarde = (double)bgr.Btomta;
        bxk[EXto.Bruto, EKst.Materiaal] = bedrag;
        bedrag.Waarde = (double)bgr.Btomte;
        bxk[EXto.Bruto, EKst.Materieel] = bedrag;
        bedrag.Waarde = (double)bgr.Btooda;
        bxk[EXto.Bruto, EKst.Onderaanneming] = bedrag;
        bedrag.Waarde = (double)bgr.Btostr;
        bxk[EXto.Bruto, EKst.Staart] = bedrag;
        bedrag.Waarde = (double)bgr.Btotot;
        bxk[EXto.Bruto, EKst.Totaal] = bedrag;

        // The name comes from Nme on the record instead of a caller argument, and the user and the
        // raw cover and tender texts are left unset, so the result only holds what a list overview
        // needs.
        IBegroting result = new BBegroting(ao, tpe, totUur, dtm, bxk, b, new SqlMaxIdBepaler(begrotingMSSQLServer))
        {
            _Oms = bgr.Oms,
            _RKOrg = bgr.Rko, //_NrUsr is niet nodig bij lijstoverzicht
            _ProjectId = bgr.Prjid.GetValueOrDefault(),
            _Frequentie = bgr.Freq.GetValueOrDefault(),
            _InvoegIndicatie = bgr.Invind.GetValueOrDefault(),
            _ActualisatieIndicatie = bgr.Aclind.GetValueOrDefault()
        };
        return result;
    }

    /// <summary>
    /// Transforms the Bgr into a IBegroting in het EUR. De vaste valuta
    /// </summary>
    /// <param name="bgr">The bgr.</param>
    /// <param name="begrotingMSSQLServer">datalaag</param>
    /// <returns>
    /// Begroting object, met de vaste valuta (EUR, zowel begrotingsvaluta en rapportage) en de bedragen in EUR
    /// </returns>
    public static IBegroting AsBegroting(this Bgr bgr, BegrotingMSSQLServer begrotingMSSQLServer)
    {
        string vltStr = bgr.Vlt;
        string ao = bgr.Nme;
        // Here the currency always comes from the related Bva row, without checking it against
        // Vlt. This assumes MaakValuta adds the new currency to bvas; otherwise First() throws on
        // the empty list.
        List<BValutaDeco> bvas = new List<BValutaDeco>();
        BDocValuta.MaakValuta(bvas, bgr.Bva.Bvaid, bgr.Bva.Vlt, (double)bgr.Bva.Koers, bgr.Bva.Oms, bgr.Bva.Teken,
            bgr.Bva.Datum);
        BDocValuta b = (BDocValuta)bvas.First();
        int vltId = b._VltId;

        EBgrTpe tpe = BegrotingDb.MaakEBgrTpe(bgr.Tpe);
        double totUur = (double)bgr.Totuur;
        string dtm = bgr.Dtm;

        BXtoKst bxk = new BXtoKst(vltId);
        BBedrag bedrag = new BBedrag { Valuta = vltId };
        bedrag.Waarde = (double)bgr.Ntoarb;
        bxk[EXto.Netto, EKst.Arbeid] = bedrag;
        bedrag.Waarde = (double)bgr.Ntomta;
        bxk[EXto.Netto, EKst.Materiaal] = bedrag;
        bedrag.Waarde = (double)bgr.Ntomte;
        bxk[EXto.Netto, EKst.Materieel] = bedrag;
        bedrag.Waarde = (double)bgr.Ntooda;
        bxk[EXto.Netto, EKst.Onderaanneming] = bedrag;
        bedrag.Waarde = (double)bgr.Ntostr;
        bxk[EXto.Netto, EKst.Staart] = bedrag;
        bedrag.Waarde = (double)bgr.Ntotot;
        bxk[EXto.Netto, EKst.Totaal] = bedrag;
        bedrag.Waarde = (double)bgr.Btoarb;
        bxk[EXto.Bruto, EKst.Arbeid] = bedrag;
        bedrag.Waarde = (double)bgr.Btomta;
        bxk[EXto.Bruto, EKst.Materiaal] = bedrag;
        bedrag.Waarde = (double)bgr.Btomte;
        bxk[EXto.Bruto, EKst.Materieel] = bedrag;
        bedrag.Waarde = (double)bgr.Btooda;
        bxk[EXto.Bruto, EKst.Onderaanneming] = bedrag;
        bedrag.Waarde = (double)bgr.Btostr;
        bxk[EXto.Bruto, EKst.Staart] = bedrag;
        bedrag.Waarde = (double)bgr.Btotot;
        bxk[EXto.Bruto, EKst.Totaal] = bedrag;

        IBegroting result = new BBegroting(ao, tpe, totUur, dtm, bxk, b, new SqlMaxIdBepaler(begrotingMSSQLServer))
        {
            _Oms = bgr.Oms,
            _RKOrg = bgr.Rko,
            _VltAanduiding = vltStr,
            _ProjectId = bgr.Prjid.GetValueOrDefault(),
            _Frequentie = bgr.Freq.GetValueOrDefault(),
            _InvoegIndicatie = bgr.Invind.GetValueOrDefault(),
            _ActualisatieIndicatie = bgr.Aclind.GetValueOrDefault(),
            _Gebruiker = bgr.Usr
        };
        return result;
    }
}
