/*
 * Keeps two forms of budget lines in step: the business-layer structure (BStructuurRegel lines
 * carrying a BElement, BOpslagpost, BKostenpost or BCommentaar) and the SQLite entity rows
 * (Element, Opslagpost, Kostenpost, Commentaar). UpdateBegrotingsRegels syncs a keyed collection
 * of entity rows in place. It drops rows whose keys FindMissingKeys reports, creates or retypes
 * rows, and copies the common and type-specific fields, numbering rows by their position in the
 * structure list. ConvertToStructuur goes the other way: it orders rows by Regelnummer and
 * rebuilds a BStructuur, and each row type is converted by its own overload. Entity amounts are
 * decimal and business-layer amounts are double, so every crossing goes through Convert. Meetstaat
 * ids shrink to a sign of -1, 0 or 1 on the way in and are multiplied back with a koppeling or
 * meting id on the way out.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.SQLite.Models;
using static TalviNix.Data.SQLite.Models.Begroting;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data.SQLite.Extensions;

/// <summary>
/// Extension methods on entity rows and business-layer lines; the Update methods write
/// business-layer values into rows, and the ConvertTo methods build business-layer objects from
/// rows.
/// </summary>
internal static class ConvertBegrotingsRegelExtensions
{
    /// <summary>
    /// Brings begrotingsRegels in line with the lines of structuur. It first removes reported keys,
    /// then adds, updates or replaces one row per structure line, in list order.
    /// </summary>
    internal static void UpdateBegrotingsRegels(this BegrotingsRegelCollection begrotingsRegels, IStructuur structuur)
    {
        // Lijst is read only after LeesStructuurRegels has run, so the sync works on the list as
        // that call leaves it.
        structuur.LeesStructuurRegels();
        var blStructuurRegels = structuur.Lijst;

        // Each key that FindMissingKeys returns, comparing the structure lines' _Id with the rows'
        // Id, is removed before any row is added or updated.
        KeyedCollectionExtensions.FindMissingKeys(begrotingsRegels, blStructuurRegels, bl => bl._Id, ef => ef.Id)
            .ForEach(key => begrotingsRegels.Remove(key));

        // Counts structure lines in list order from 0 and becomes each row's Regelnummer; the
        // third line gets 2. ConvertToStructuur sorts on this number, so list order survives the
        // round trip.
        int index = 0;
        blStructuurRegels.ForEach(blStructuurRegel =>
        {
            // With no row under this _Id, a new row is made from _Tpe and added with only its Id
            // set. A _Tpe outside the four handled values throws ArgumentOutOfRangeException
            // partway through ForEach, after earlier lines have already been written.
            if (!begrotingsRegels.TryGetValue(blStructuurRegel._Id, out var eFRegel))
            {
                // Begrotingsregel bestaat niet in de Entity Framework begroting.
                // Maak een nieuwe regel aan en voeg toe aan de structuur.
                eFRegel = blStructuurRegel._Tpe switch
                {
                    EOnderbouwing.Element => new Element { Id = blStructuurRegel._Id },
                    EOnderbouwing.Opslagpost => new Opslagpost { Id = blStructuurRegel._Id },
                    EOnderbouwing.Kostenpost => new Kostenpost { Id = blStructuurRegel._Id },
                    EOnderbouwing.Commentaar => new Commentaar { Id = blStructuurRegel._Id },
                    _ => throw new ArgumentOutOfRangeException()
                };

                begrotingsRegels.Add(eFRegel);
            }

            // Post-increment passes the current position and then advances the counter for the
            // next line. The call may hand back a different object than eFRegel.
            var begrotingsRegel = eFRegel.UpdateBegrotingsRegel(blStructuurRegel, index++);

            // Reference comparison; the objects differ only when UpdateBegrotingsRegel built a new
            // row because the row's runtime type did not match _Regel. One case is a stored
            // Kostenpost whose line now carries a BElement. Another is a row just made from _Tpe
            // whose type disagrees with _Regel.
            if (begrotingsRegel != eFRegel)
            {
                // Het verwachte type komt niet overeen met de waarde in de database.
                var logger = IoC.ResolveLogger<BegrotingsRegelCollection>();
                // IndexOf gives the line's position in the list for the log. eFRegel.Type is read
                // from the old object, and begrotingsRegel.Type is the value just taken from _Tpe.
                logger.LogWarning(
                    "Begrotingsregel met ID {ID}, regel {StructuurIndex} van type {Onderbouwingstype} komt niet overeen met het nieuwe type: {NieuwType}",
                    eFRegel.Id,
                    blStructuurRegels.IndexOf(blStructuurRegel),
                    eFRegel.Type,
                    begrotingsRegel.Type);

                // Verwijder de oude regel en voeg de nieuwe regel toe.
                begrotingsRegels.Remove(eFRegel);
                // The old row is removed before the new one is added because both carry the same
                // Id and the collection is looked up by that key.
                begrotingsRegels.Add(begrotingsRegel);
            }
        });
    }

    /// <summary>
    /// Writes one structure line into a row and returns the row that now holds it. That is the same
    /// object, or a new one of the right type when the runtime type did not match.
    /// </summary>
    private static BegrotingsRegel UpdateBegrotingsRegel(this BegrotingsRegel begrotingsRegel, BStructuurRegel blStructuurRegel, int regelNummer)
    {
        // The case is chosen by the runtime type of _Regel. A null or other type matches no case,
        // and only the common fields below are written, mostly as null or 0.
        switch (blStructuurRegel._Regel)
        {
            case BElement elementRegel:
                // A row of the wrong subtype cannot be reused. A fresh row is created, and the
                // reassigned begrotingsRegel is what the caller detects by reference.
                if (begrotingsRegel is not Element element)
                {
                    // Only the Id is kept from the old row. Every other value comes from the
                    // type-specific update and the common fields below.
                    begrotingsRegel = element = new Element { Id = begrotingsRegel.Id };
                }

                element.UpdateElement(elementRegel);
                break;
            case BOpslagpost blOpslagpost:
                if (begrotingsRegel is not Opslagpost opslagpost)
                {
                    begrotingsRegel = opslagpost = new Opslagpost { Id = begrotingsRegel.Id };
                }

                opslagpost.UpdateOpslagpost(blOpslagpost);
                break;
            case BKostenpost blKostenpost:
                if (begrotingsRegel is not Kostenpost kostenpost)
                {
                    begrotingsRegel = kostenpost = new Kostenpost { Id = begrotingsRegel.Id };
                }

                kostenpost.UpdateKostenpost(blKostenpost);
                break;
            case BCommentaar commentaarRegel:
                if (begrotingsRegel is not Commentaar commentaar)
                {
                    begrotingsRegel = commentaar = new Commentaar { Id = begrotingsRegel.Id };
                }

                commentaar.UpdateCommentaar(commentaarRegel);
                break;
        }

        // A _PrtId of 0 is stored as a null ParentId; ConvertToStructuur turns null back into 0.
        begrotingsRegel.ParentId = blStructuurRegel._PrtId != 0 ? blStructuurRegel._PrtId : null;
        begrotingsRegel.Type = blStructuurRegel._Tpe;
        // These common fields are written after the type-specific update and overwrite what it set
        // for the same properties. When _Regel is null, the codes become null.
        begrotingsRegel.Omschrijving = blStructuurRegel._Regel?._Omschrijving;
        begrotingsRegel.PlanCode = blStructuurRegel._Regel?._PlnCde;
        begrotingsRegel.CalculatieCode = blStructuurRegel._Regel?._CclCde;
        // With _Regel null, _Stt is null, ?? yields 0, and the status becomes (ERegelStatus)0.
        begrotingsRegel.Status = (ERegelStatus)(blStructuurRegel._Regel?._Stt ?? 0);
        // Convert.ToDecimal on a double throws OverflowException for NaN, infinity or values
        // beyond decimal's range; the same holds for every double-to-decimal step in this file.
        begrotingsRegel.Multipliciteit = Convert.ToDecimal(blStructuurRegel._Regel?._Multipliciteit ?? 0);
        begrotingsRegel.Id = blStructuurRegel._Id;
        begrotingsRegel.Regelnummer = regelNummer;

        return begrotingsRegel;
    }

    /// <summary>
    /// Copies every Element field from the business-layer BElement, including BTW bases, nested
    /// collections and the optional Meting.
    /// </summary>
    private static void UpdateElement(this Element element, BElement elementRegel)
    {
        element.Omschrijving = elementRegel._Omschrijving;
        // Foto is always written as an empty string, whatever the source holds;
        // ConvertToBegrotingsRegel for Element passes this value back.
        element.Foto = string.Empty; // Geen ondersteuning meer voor illustraties.
        element.AlternatieveCode = elementRegel._AltCde;
        element.BestekCode = elementRegel._BstCde;
        element.BewakingsCodeArbeid = elementRegel._BwcArb;
        element.BewakingsCodeMateriaal = elementRegel._BwcMta;
        element.BewakingsCodeMaterieel = elementRegel._BwcMte;
        element.BewakingsCodeOnderaanneming = elementRegel._BwcOda;
        // Only the double that GeefDouble returns is stored; its out value is discarded here and
        // in UpdateKostenpost.
        element.BrutoArbeid = Convert.ToDecimal(elementRegel.GeefDouble(BBegrotingsRegel.EGegeven.BrutoArbeid, out _));
        element.BrutoMateriaal = Convert.ToDecimal(elementRegel.GeefDouble(BBegrotingsRegel.EGegeven.BrutoMateriaal, out _));
        element.BrutoMaterieel = Convert.ToDecimal(elementRegel.GeefDouble(BBegrotingsRegel.EGegeven.BrutoMaterieel, out _));
        element.BrutoOnderaanneming = Convert.ToDecimal(elementRegel.GeefDouble(BBegrotingsRegel.EGegeven.BrutoOnderaanneming, out _));
        element.BrutoHoeveelheid = Convert.ToDecimal(elementRegel.GeefDouble(BBegrotingsRegel.EGegeven.BrutoHoeveelheid, out _));
        element.BrutoTotaal = Convert.ToDecimal(elementRegel.GeefDouble(BBegrotingsRegel.EGegeven.BrutoTotaal, out _));
        element.NettoArbeid = Convert.ToDecimal(elementRegel.GeefDouble(BBegrotingsRegel.EGegeven.NettoArbeid, out _));
        element.NettoMateriaal = Convert.ToDecimal(elementRegel.GeefDouble(BBegrotingsRegel.EGegeven.NettoMateriaal, out _));
        element.NettoMaterieel = Convert.ToDecimal(elementRegel.GeefDouble(BBegrotingsRegel.EGegeven.NettoMaterieel, out _));
        element.NettoOnderaanneming = Convert.ToDecimal(elementRegel.GeefDouble(BBegrotingsRegel.EGegeven.NettoOnderaanneming, out _));
        element.NettoTotaal = Convert.ToDecimal(elementRegel.GeefDouble(BBegrotingsRegel.EGegeven.NettoTotaal, out _));
        // The high and low BTW bases are read per cost kind, five kinds each, through GeefXtoKst;
        // ConvertToXtoKst fills only the Netto and Bruto slots on the way back.
        element.BtwGrondslagHoogArbeid = Convert.ToDecimal(elementRegel.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Arbeid).Waarde);
        element.BtwGrondslagHoogMateriaal = Convert.ToDecimal(elementRegel.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materiaal).Waarde);
        element.BtwGrondslagHoogMaterieel = Convert.ToDecimal(elementRegel.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materieel).Waarde);
        element.BtwGrondslagHoogOnderaanneming = Convert.ToDecimal(elementRegel.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Onderaanneming).Waarde);
        element.BtwGrondslagHoogTotaal = Convert.ToDecimal(elementRegel.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Totaal).Waarde);
        element.BtwGrondslagLaagArbeid = Convert.ToDecimal(elementRegel.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Arbeid).Waarde);
        element.BtwGrondslagLaagMateriaal = Convert.ToDecimal(elementRegel.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materiaal).Waarde);
        element.BtwGrondslagLaagMaterieel = Convert.ToDecimal(elementRegel.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materieel).Waarde);
        element.BtwGrondslagLaagOnderaanneming = Convert.ToDecimal(elementRegel.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Onderaanneming).Waarde);
        element.BtwGrondslagLaagTotaal = Convert.ToDecimal(elementRegel.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Totaal).Waarde);
        element.CalculatieCode = elementRegel._CclCde;
        element.DoorrekenIndicatie = elementRegel._Dri;
        element.EanArtikelCode = elementRegel._GtinArtCde;
        element.Eenheid = elementRegel._Enh;
        element.Eenheidsprijs = Convert.ToDecimal(elementRegel._EnhPrs);
        element.Hoeveelheid = Convert.ToDecimal(elementRegel._Hvh);
        element.LangTekst = elementRegel._LngTxt;
        element.LocatieCode = elementRegel._LocCde;
        element.MetingGuid = elementRegel._MtnGuid;
        // Stores only a sign, -1, 0 or 1, taken from _Oid when it is non-zero and otherwise from
        // _MstKid.
        element.MeetstaatWaardeOverschreven = DetermineMeetstaatWaardeOverschreven(elementRegel._Oid, elementRegel._MstKid);
        // MetingId is reset on every update. On the way back, MetingId times
        // MeetstaatWaardeOverschreven ?? 0 then gives 0.
        element.MetingId = default;
        element.Multipliciteit = Convert.ToDecimal(elementRegel._Multipliciteit);
        element.PlanCode = elementRegel._PlnCde;
        element.Onderhoudscode = elementRegel._OnderhoudsCode;
        element.Postaard = elementRegel._Postaard;
        element.Productiefactor = Convert.ToDecimal(elementRegel._ProdFactor);
        element.Scenario = elementRegel._Scenario;
        element.Status = (ERegelStatus)elementRegel._Stt;
        element.TotaalUur = Convert.ToDecimal(elementRegel._TotUur);

        // The business-layer lists are materialized with ToList before being passed in, so the
        // updates work on a snapshot of _Vzl.
        element.UurloonCumulatieven.UpdateUurloonCumulatieven(elementRegel._Uln._Vzl.ToList());

        element.Verzamelposten.UpdateVerzamelposten(elementRegel._Vzp._Vzl.ToList());

        // A Meting exists only when _Oid is non-zero. A new Meting is built each time rather than
        // the existing one being updated, and a zero _Oid clears it.
        if (elementRegel._Oid != 0)
        {
            element.Meting = new Meting();
            element.Meting.UpdateMeting(elementRegel._Meting);
        }
        else
        {
            element.Meting = null;
        }
    }

    /// <summary>
    /// Builds a new BStructuur for begroting from the rows, ordered by Regelnummer. Each line gets
    /// its converted business-layer line.
    /// </summary>
    internal static IStructuur ConvertToStructuur(this ICollection<BegrotingsRegel> structuurRegels, IBegroting begroting)
    {
        var structuur = new BStructuur(begroting);

        // OrderBy is stable, so rows with equal Regelnummer keep the collection's order.
        foreach (var sr in structuurRegels.OrderBy(sr => sr.Regelnummer))
        {
            // A null ParentId becomes 0, the reverse of the mapping in UpdateBegrotingsRegel.
            var blStructuurRegel = new BStructuurRegel(sr.Id, sr.Type, sr.ParentId ?? 0);
            blStructuurRegel.SetRegel(ConvertToBegrotingsRegel(sr, begroting));
            structuur.Lijst.Add(blStructuurRegel);
        }

        // Called once after all lines are added, so any block changes recorded by the adds are
        // reset before the structure is returned.
        structuur.ResetBlokWijzigingen();

        return structuur;
    }

    /// <summary>
    /// Picks the per-type overload by runtime type; a row of none of the four types throws
    /// InvalidCastException.
    /// </summary>
    private static IBegrotingsRegel ConvertToBegrotingsRegel(this BegrotingsRegel begrotingsRegel, IBegroting begroting)
        => begrotingsRegel switch
        {
            Commentaar commentaar => commentaar.ConvertToBegrotingsRegel(begroting),
            Element element => element.ConvertToBegrotingsRegel(begroting),
            Kostenpost kostenpost => kostenpost.ConvertToBegrotingsRegel(begroting),
            Opslagpost opslagpost => opslagpost.ConvertToBegrotingsRegel(begroting),
            _ => throw new InvalidCastException()
        };

    /// <summary>
    /// Copies BOpslagpost values into an Opslagpost; also used by UpdateBegrotingsRegel.
    /// </summary>
    internal static void UpdateOpslagpost(this Opslagpost opslagpost, BOpslagpost blOpslagpost)
    {
        opslagpost.AlternatieveCode = blOpslagpost._AltCde;
        opslagpost.BewakingsCodeArbeid = blOpslagpost._BwcArb;
        opslagpost.BewakingsCodeMateriaal = blOpslagpost._BwcMta;
        opslagpost.BewakingsCodeMaterieel = blOpslagpost._BwcMte;
        opslagpost.BewakingsCodeOnderaanneming = blOpslagpost._BwcOda;
        opslagpost.LocatieCode = blOpslagpost._LocCde;
        opslagpost.Multipliciteit = Convert.ToDecimal(blOpslagpost._Multipliciteit);
        opslagpost.PlanCode = blOpslagpost._PlnCde;
        opslagpost.Status = (ERegelStatus)blOpslagpost._Stt;
        opslagpost.Omschrijving = blOpslagpost._Omschrijving;
        opslagpost.CalculatieCode = blOpslagpost._CclCde;
        opslagpost.UurloonCode = blOpslagpost._UlnCde;
        // Always written as 0; no algemene-kosten amount is read from the business-layer line
        // here.
        opslagpost.BedragAlgemeneKosten = 0;
        // Amounts come per cost kind from GeefBdrKst. Only the four kinds are read, matching the
        // four slots ConvertToBdrKst writes back.
        opslagpost.BedragArbeid = Convert.ToDecimal(blOpslagpost.GeefBdrKst(EKst.Arbeid).Waarde);
        opslagpost.BedragMaterieel = Convert.ToDecimal(blOpslagpost.GeefBdrKst(EKst.Materieel).Waarde);
        opslagpost.BedragMateriaal = Convert.ToDecimal(blOpslagpost.GeefBdrKst(EKst.Materiaal).Waarde);
        opslagpost.BedragOnderaanneming = Convert.ToDecimal(blOpslagpost.GeefBdrKst(EKst.Onderaanneming).Waarde);
        // Percentages cross unchanged. _PctAks lands in PercentageAlgemeneKosten, which
        // ConvertToDblKst puts back into the EKst.Totaal slot.
        opslagpost.PercentageArbeid = Convert.ToDecimal(blOpslagpost._PctArb);
        opslagpost.PercentageMaterieel = Convert.ToDecimal(blOpslagpost._PctMte);
        opslagpost.PercentageMateriaal = Convert.ToDecimal(blOpslagpost._PctMta);
        opslagpost.PercentageOnderaanneming = Convert.ToDecimal(blOpslagpost._PctOda);
        opslagpost.PercentageAlgemeneKosten = Convert.ToDecimal(blOpslagpost._PctAks);
        opslagpost.LeverancierBrutoMateriaal = Convert.ToDecimal(blOpslagpost._LevBrutoMateriaal);
    }

    /// <summary>
    /// Rebuilds a BOpslagpost from the row. Percentages go in a BDblKst, amounts in a BBdrKst in
    /// the begroting's valuta _VltId, and decimals become doubles.
    /// </summary>
    private static IBegrotingsRegel ConvertToBegrotingsRegel(this Opslagpost op, IBegroting begroting)
    {
        var blOpslagpost = new BOpslagpost(
            op.Id,
            op.ConvertToDblKst(),
            op.ConvertToBdrKst(begroting._VltId),
            op.Omschrijving,
            op.CalculatieCode,
            (int)op.Status,
            op.BewakingsCodeArbeid,
            op.BewakingsCodeMateriaal,
            op.BewakingsCodeMaterieel,
            op.BewakingsCodeOnderaanneming,
            op.AlternatieveCode,
            op.UurloonCode,
            op.PlanCode,
            op.LocatieCode,
            Convert.ToDouble(op.Multipliciteit),
            Convert.ToDouble(op.LeverancierBrutoMateriaal));
        // Every converter in this file copies begroting._Gezant into _BgrGezant of the new
        // business-layer line.
        blOpslagpost._BgrGezant = begroting._Gezant;

        return blOpslagpost;
    }

    /// <summary>
    /// Fills a BBdrKst in valuta valutaId with the four cost-kind amounts of the row; no Totaal
    /// slot is written.
    /// </summary>
    private static BBdrKst ConvertToBdrKst(this Opslagpost opslagpost, int valutaId)
    {
        var blBdrKst = new BBdrKst(valutaId);

        // One BBedrag object is set up once and then assigned to each slot after its Waarde
        // changes.
        var bedrag = new BBedrag(valutaId) { Waarde = Convert.ToDouble(opslagpost.BedragArbeid) };
        blBdrKst[EKst.Arbeid] = bedrag;

        bedrag.Waarde = Convert.ToDouble(opslagpost.BedragMateriaal);
        blBdrKst[EKst.Materiaal] = bedrag;

        bedrag.Waarde = Convert.ToDouble(opslagpost.BedragMaterieel);
        blBdrKst[EKst.Materieel] = bedrag;

        bedrag.Waarde = Convert.ToDouble(opslagpost.BedragOnderaanneming);
        blBdrKst[EKst.Onderaanneming] = bedrag;

        return blBdrKst;
    }

    /// <summary>
    /// The Totaal slot carries PercentageAlgemeneKosten, mirroring how UpdateOpslagpost stores
    /// _PctAks.
    /// </summary>
    private static BDblKst ConvertToDblKst(this Opslagpost opslagpost)
    {
        return new BDblKst
        {
            [EKst.Arbeid] = Convert.ToDouble(opslagpost.PercentageArbeid),
            [EKst.Materiaal] = Convert.ToDouble(opslagpost.PercentageMateriaal),
            [EKst.Materieel] = Convert.ToDouble(opslagpost.PercentageMaterieel),
            [EKst.Onderaanneming] = Convert.ToDouble(opslagpost.PercentageOnderaanneming),
            [EKst.Totaal] = Convert.ToDouble(opslagpost.PercentageAlgemeneKosten)
        };
    }

    /// <summary>
    /// Copies BKostenpost values into a Kostenpost, including amounts, codes, the middel id and the
    /// optional Meting.
    /// </summary>
    internal static void UpdateKostenpost(this Kostenpost kostenpost, BKostenpost blKostenpost)
    {
        kostenpost.AlternatieveCode = blKostenpost._AltCde;
        kostenpost.BewakingsCodeArbeid = blKostenpost._BwcArb;
        kostenpost.BewakingsCodeMateriaal = blKostenpost._BwcMta;
        kostenpost.BewakingsCodeMaterieel = blKostenpost._BwcMte;
        kostenpost.BewakingsCodeOnderaanneming = blKostenpost._BwcOda;
        kostenpost.BrutoArbeid = Convert.ToDecimal(blKostenpost.GeefDouble(BBegrotingsRegel.EGegeven.BrutoArbeid, out _));
        kostenpost.BrutoMateriaal = Convert.ToDecimal(blKostenpost.GeefDouble(BBegrotingsRegel.EGegeven.BrutoMateriaal, out _));
        kostenpost.BrutoMaterieel = Convert.ToDecimal(blKostenpost.GeefDouble(BBegrotingsRegel.EGegeven.BrutoMaterieel, out _));
        kostenpost.BrutoOnderaanneming = Convert.ToDecimal(blKostenpost.GeefDouble(BBegrotingsRegel.EGegeven.BrutoOnderaanneming, out _));
        kostenpost.BrutoTotaal = Convert.ToDecimal(blKostenpost.GeefDouble(BBegrotingsRegel.EGegeven.BrutoTotaal, out _));
        kostenpost.NettoArbeid = Convert.ToDecimal(blKostenpost.GeefDouble(BBegrotingsRegel.EGegeven.NettoArbeid, out _));
        kostenpost.NettoMateriaal = Convert.ToDecimal(blKostenpost.GeefDouble(BBegrotingsRegel.EGegeven.NettoMateriaal, out _));
        kostenpost.NettoMaterieel = Convert.ToDecimal(blKostenpost.GeefDouble(BBegrotingsRegel.EGegeven.NettoMaterieel, out _));
        kostenpost.NettoOnderaanneming = Convert.ToDecimal(blKostenpost.GeefDouble(BBegrotingsRegel.EGegeven.NettoOnderaanneming, out _));
        kostenpost.NettoTotaal = Convert.ToDecimal(blKostenpost.GeefDouble(BBegrotingsRegel.EGegeven.NettoTotaal, out _));
        // The doorreken indicator is stored as a string through DriAlsString.
        // ConvertToBegrotingsRegel turns it back with MaakEDri.
        kostenpost.DoorrekenIndicatie = BegrotingDb.DriAlsString(blKostenpost._Dri);
        kostenpost.Eenheidsprijs = Convert.ToDecimal(blKostenpost._EnhPrs);
        kostenpost.Hoeveelheid = Convert.ToDecimal(blKostenpost._Hvh);
        kostenpost.LocatieCode = blKostenpost._LocCde;
        kostenpost.MetingGuid = blKostenpost._MtnGuid;
        kostenpost.Multipliciteit = Convert.ToDecimal(blKostenpost._Multipliciteit);
        kostenpost.PlanCode = blKostenpost._PlnCde;
        kostenpost.Onderhoudscode = blKostenpost._OndCde;
        kostenpost.Postaard = blKostenpost._Postaard;
        kostenpost.Scenario = blKostenpost._Scenario;
        kostenpost.Status = (ERegelStatus)blKostenpost._Stt;
        // Same sign rule as for Element: _Oid decides first, then _MstKid, else 0.
        kostenpost.MeetstaatWaardeOverschreven = DetermineMeetstaatWaardeOverschreven(blKostenpost._Oid, blKostenpost._MstKid);
        kostenpost.BestelCode = blKostenpost._BstCde;
        kostenpost.BtwArbeid = blKostenpost._BtwArbeid;
        kostenpost.BtwMateriaal = blKostenpost._BtwMateriaal;
        kostenpost.BtwMaterieel = blKostenpost._BtwMaterieel;
        kostenpost.BtwOnderaanneming = blKostenpost._BtwOnderaann;
        kostenpost.FactorHoeveelheid = Convert.ToDecimal(blKostenpost._FacHvh);
        kostenpost.LangeTekst = blKostenpost._LngTxt;
        // A missing _Middel is stored as MiddelId 0.
        kostenpost.MiddelId = blKostenpost._Middel?._Id ?? 0;
        kostenpost.OfferteNaam = blKostenpost._OfferteNaam;
        kostenpost.ProductieFactor = Convert.ToDecimal(blKostenpost._ProdFactor);
        kostenpost.Tijdsduur = Convert.ToDecimal(blKostenpost._Tijdsduur);
        kostenpost.Uren = Convert.ToDecimal(blKostenpost._Uur);
        kostenpost.VerzamelpostId = blKostenpost._VzpId;

        // As for Element, a Meting exists only for a non-zero _Oid and is freshly built; otherwise
        // it is cleared.
        if (blKostenpost._Oid != 0)
        {
            kostenpost.Meting = new Meting();
            kostenpost.Meting.UpdateMeting(blKostenpost._Meting);
        }
        else
        {
            kostenpost.Meting = null;
        }
    }

    /// <summary>
    /// Rebuilds a BKostenpost from the row. The stored signs for the meetstaat values are turned
    /// back into signed ids.
    /// </summary>
    private static IBegrotingsRegel ConvertToBegrotingsRegel(this Kostenpost kostenpost, IBegroting begroting)
    {
        // The sign is multiplied by the koppeling id before ?? applies. A sign of -1 with
        // koppeling id 42 passes -42; a null MeetstaatKoppeling makes the product null and passes
        // 0. The MetingId argument follows the same pattern.
        return new BKostenpost(
            kostenpost.Id,
            kostenpost.Middel.ConvertToMiddel(begroting),
            kostenpost.VerzamelpostId,
            BegrotingDb.MaakEDri(kostenpost.DoorrekenIndicatie),
            Convert.ToDouble(kostenpost.Hoeveelheid),
            kostenpost.MeetstaatWaardeOverschreven * kostenpost.MeetstaatKoppeling?.MeetstaatKoppelingId ?? 0,
            Convert.ToDouble(kostenpost.FactorHoeveelheid),
            Convert.ToDouble(kostenpost.Multipliciteit),
            Convert.ToDouble(kostenpost.Uren),
            kostenpost.ConvertToXtoKst(begroting._VltId, begroting._BasisValuta._ValutaVzl),
            Convert.ToDouble(kostenpost.Eenheidsprijs),
            kostenpost.MetingId * kostenpost.MeetstaatWaardeOverschreven ?? 0,
            kostenpost.LangeTekst,
            Convert.ToDouble(kostenpost.Tijdsduur),
            kostenpost.BestelCode,
            kostenpost.ConvertToStrKst(),
            kostenpost.AlternatieveCode,
            (int)kostenpost.Status,
            kostenpost.PlanCode,
            kostenpost.LocatieCode,
            kostenpost.Onderhoudscode,
            kostenpost.OfferteNaam,
            kostenpost.BtwArbeid,
            kostenpost.BtwMateriaal,
            kostenpost.BtwMaterieel,
            kostenpost.BtwOnderaanneming,
            kostenpost.Meting?.ConvertToMeting(),
            Convert.ToDouble(kostenpost.ProductieFactor),
            kostenpost.Postaard,
            kostenpost.Scenario,
            kostenpost.MetingGuid)
        {
            // _BgrGezant is set in the object initializer, after the constructor has run.
            _BgrGezant = begroting._Gezant
        };
    }

    /// <summary>
    /// Fills a BXtoKst in the begroting's valuta with the Netto and Bruto amounts of the row, five
    /// cost kinds each, ten slots in all.
    /// </summary>
    private static BXtoKst ConvertToXtoKst(this Kostenpost kostenpost, int begrotingValutaId, IList<BValutaDeco> valutaVzl)
    {
        // The valuta list comes from the caller, which passes begroting._BasisValuta._ValutaVzl.
        var xtoKst = new BXtoKst(begrotingValutaId, valutaVzl);
        var bedrag = new BBedrag {Valuta = begrotingValutaId, Waarde = Convert.ToDouble(kostenpost.NettoArbeid)};
        xtoKst[EXto.Netto, EKst.Arbeid] = bedrag;

        bedrag.Waarde = Convert.ToDouble(kostenpost.NettoMateriaal);
        xtoKst[EXto.Netto, EKst.Materiaal] = bedrag;

        bedrag.Waarde = Convert.ToDouble(kostenpost.NettoMaterieel);
        xtoKst[EXto.Netto, EKst.Materieel] = bedrag;

        bedrag.Waarde = Convert.ToDouble(kostenpost.NettoOnderaanneming);
        xtoKst[EXto.Netto, EKst.Onderaanneming] = bedrag;

        bedrag.Waarde = Convert.ToDouble(kostenpost.NettoTotaal);
        xtoKst[EXto.Netto, EKst.Totaal] = bedrag;

        bedrag.Waarde = Convert.ToDouble(kostenpost.BrutoArbeid);
        xtoKst[EXto.Bruto, EKst.Arbeid] = bedrag;

        bedrag.Waarde = Convert.ToDouble(kostenpost.BrutoMateriaal);
        xtoKst[EXto.Bruto, EKst.Materiaal] = bedrag;

        bedrag.Waarde = Convert.ToDouble(kostenpost.BrutoMaterieel);
        xtoKst[EXto.Bruto, EKst.Materieel] = bedrag;

        bedrag.Waarde = Convert.ToDouble(kostenpost.BrutoOnderaanneming);
        xtoKst[EXto.Bruto, EKst.Onderaanneming] = bedrag;

        bedrag.Waarde = Convert.ToDouble(kostenpost.BrutoTotaal);
        xtoKst[EXto.Bruto, EKst.Totaal] = bedrag;

        return xtoKst;
    }

    /// <summary>
    /// Maps the four bewakingscodes to their cost kinds; no Totaal slot is set.
    /// </summary>
    private static BStrKst ConvertToStrKst(this Kostenpost kostenpost)
    {
        return new BStrKst
        {
            [EKst.Arbeid] = kostenpost.BewakingsCodeArbeid,
            [EKst.Materiaal] = kostenpost.BewakingsCodeMateriaal,
            [EKst.Materieel] = kostenpost.BewakingsCodeMaterieel,
            [EKst.Onderaanneming] = kostenpost.BewakingsCodeOnderaanneming
        };
    }

    /// <summary>
    /// Copies a BCommentaar into a Commentaar; UpdateBegrotingsRegel writes the common fields
    /// afterwards.
    /// </summary>
    internal static void UpdateCommentaar(this Commentaar dbCommentaar, BCommentaar commentaarRegel)
    {
        dbCommentaar.CalculatieCode = commentaarRegel._CclCde;
        dbCommentaar.LocatieCode = commentaarRegel._LocCde;
        dbCommentaar.PlanCode = commentaarRegel._PlnCde;
        // The raw _Stt goes into RegelStatus without a cast, while UpdateBegrotingsRegel also
        // writes the cast value into Status. The conversion back reads RegelStatus.
        dbCommentaar.RegelStatus = commentaarRegel._Stt;
        dbCommentaar.Text = commentaarRegel._Txt;
    }

    /// <summary>
    /// Rebuilds a BCommentaar from the row's codes, text and RegelStatus.
    /// </summary>
    private static IBegrotingsRegel ConvertToBegrotingsRegel(this Commentaar commentaar, IBegroting begroting)
    {
        var blCommentaar = new BCommentaar(
            commentaar.Id,
            commentaar.CalculatieCode,
            commentaar.Text,
            commentaar.RegelStatus,
            commentaar.PlanCode,
            commentaar.LocatieCode);
        blCommentaar._BgrGezant = begroting._Gezant;

        return blCommentaar;

    }

    /// <summary>
    /// Rebuilds a BElement from the row. Amounts and quantities are converted to double, and the
    /// meetstaat signs are turned back into ids as for Kostenpost.
    /// </summary>
    private static BBegrotingsRegel ConvertToBegrotingsRegel(this Element element, IBegroting begroting)
    {
        var blElement = new BElement(
            element.Id,
            element.DoorrekenIndicatie,
            Convert.ToDouble(element.Hoeveelheid),
            Convert.ToDouble(element.Multipliciteit),
            element.Eenheid,
            Convert.ToDouble(element.TotaalUur),
            element.ConvertToXtoKst(begroting),
            Convert.ToDouble(element.Eenheidsprijs),
            element.MeetstaatWaardeOverschreven * element.MeetstaatKoppeling?.MeetstaatKoppelingId ?? 0,
            element.CalculatieCode,
            element.Omschrijving,
            element.LangTekst,
            element.MetingId * element.MeetstaatWaardeOverschreven ?? 0,
            element.BestekCode,
            element.ConvertToStrKst(),
            element.AlternatieveCode,
            element.EanArtikelCode,
            element.Foto,
            (int)element.Status,
            element.PlanCode,
            element.LocatieCode,
            element.Onderhoudscode,
            element.Meting?.ConvertToMeting(),
            element.Postaard,
            Convert.ToDouble(element.Productiefactor),
            element.Scenario,
            element.MetingGuid,
            Convert.ToDouble(element.BrutoHoeveelheid));
        blElement._BgrGezant = begroting._Gezant;

        // Verzamelposten are converted and materialized with ToList, then added one by one to _Vzp
        // after construction.
        element.Verzamelposten.ConvertToVerzamelposten(begroting).ToList().ForEach(vp => blElement._Vzp.ToevoegenVerzamelpost(vp));

        return blElement;
    }

    /// <summary>
    /// Same ten Netto and Bruto slots as the Kostenpost overload, with the valuta and valuta list
    /// taken straight from begroting.
    /// </summary>
    private static BXtoKst ConvertToXtoKst(this Element element, IBegroting begroting)
    {
        var xtoKst = new BXtoKst(begroting._VltId, begroting._BasisValuta._ValutaVzl);
        var bedrag = new BBedrag(begroting._VltId);

        bedrag.Waarde = Convert.ToDouble(element.NettoArbeid);
        xtoKst[EXto.Netto, EKst.Arbeid] = bedrag;

        bedrag.Waarde = Convert.ToDouble(element.NettoMateriaal);
        xtoKst[EXto.Netto, EKst.Materiaal] = bedrag;

        bedrag.Waarde = Convert.ToDouble(element.NettoMaterieel);
        xtoKst[EXto.Netto, EKst.Materieel] = bedrag;

        bedrag.Waarde = Convert.ToDouble(element.NettoOnderaanneming);
        xtoKst[EXto.Netto, EKst.Onderaanneming] = bedrag;

        bedrag.Waarde = Convert.ToDouble(element.NettoTotaal);
        xtoKst[EXto.Netto, EKst.Totaal] = bedrag;

        bedrag.Waarde = Convert.ToDouble(element.BrutoArbeid);
        xtoKst[EXto.Bruto, EKst.Arbeid] = bedrag;

        bedrag.Waarde = Convert.ToDouble(element.BrutoMateriaal);
        xtoKst[EXto.Bruto, EKst.Materiaal] = bedrag;

        bedrag.Waarde = Convert.ToDouble(element.BrutoMaterieel);
        xtoKst[EXto.Bruto, EKst.Materieel] = bedrag;

        bedrag.Waarde = Convert.ToDouble(element.BrutoOnderaanneming);
        xtoKst[EXto.Bruto, EKst.Onderaanneming] = bedrag;

        bedrag.Waarde = Convert.ToDouble(element.BrutoTotaal);
        xtoKst[EXto.Bruto, EKst.Totaal] = bedrag;

        return xtoKst;
    }

    /// <summary>
    /// Same four bewakingscode slots as the Kostenpost overload.
    /// </summary>
    private static BStrKst ConvertToStrKst(this Element element)
    {
        return new BStrKst
        {
            [EKst.Arbeid] = element.BewakingsCodeArbeid,
            [EKst.Materiaal] = element.BewakingsCodeMateriaal,
            [EKst.Materieel] = element.BewakingsCodeMaterieel,
            [EKst.Onderaanneming] = element.BewakingsCodeOnderaanneming
        };
    }

    /// <summary>
    /// Reduces the ids to a sign. The object id wins when it is non-zero: (5, -3) gives 1, (0, -3)
    /// gives -1, and (0, 0) gives 0.
    /// </summary>
    private static int DetermineMeetstaatWaardeOverschreven(int objectId, int meetstaatKoppelingId)
    {
        if (objectId != 0)
        {
            // Zero is excluded by the check above, so >= 0 here means strictly positive.
            return objectId >= 0 ? 1 : -1;
        }

        if (meetstaatKoppelingId != 0)
        {
            return meetstaatKoppelingId >= 0 ? 1 : -1;
        }

        // Neither id is set, so no meetstaat value is marked; the conversions back then pass 0 for
        // both ids.
        return 0;
    }
}
