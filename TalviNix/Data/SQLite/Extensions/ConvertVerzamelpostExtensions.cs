/*
 * Saves collection items (verzamelposten) to stored records and reads them back. On update, stored
 * records whose id is gone from the business list are deleted. Each remaining business item then
 * reuses or creates a record keyed by its id, and gets its 20 amounts, net value, total hours and
 * id copied in. On read, a lazy Select builds one business item per record, with an amount grid
 * filled from the 20 columns and tied to the estimate's currency. The estimate is needed only when
 * reading; the update path reads nothing from it.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.SQLite.Models;
using static TalviNix.Data.SQLite.Models.Element;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalviNix.Data.SQLite.Extensions
{
    /// <summary>
    /// Copies collection items with their low-VAT base, high-VAT base, gross and net amounts for
    /// each cost type and the total.
    /// </summary>
    internal static class ConvertVerzamelpostExtensions
    {
        #region Omzetten

        /// <summary>
        /// Duplicate ids in the business list map to the same record: the first creates it, later
        /// ones find it through TryGetValue, and the last item's values win.
        /// </summary>
        internal static void UpdateVerzamelposten(this VerzamelpostCollection verzamelposten, IList<BVerzamelpost> blVerzamelposten)
        {
            // Stale items are removed before the update, so a business list with none left clears
            // the stored collection.
            verzamelposten.FindMissingKeys(blVerzamelposten,
                bl => bl._Id,
                ef => ef.VerzamelpostId)
                .ForEach(key => verzamelposten.Remove(key));

            // Loop de gegeven verzamelposten
            foreach (var vpBl in blVerzamelposten)
            {
                // Haal de database verzamelpost uit de lijst of maak een nieuwe aan
                if (!verzamelposten.TryGetValue(vpBl._Id, out var vpEf))
                {
                    // Only the key is set here because UpdateVerzamelpost below overwrites every
                    // column, both on new records and on reused ones.
                    vpEf = new Verzamelpost
                    {
                        VerzamelpostId = vpBl._Id
                    };
                    verzamelposten.Add(vpEf);
                }

                // Zet de gegevens in de database verzamelpost
                vpEf.UpdateVerzamelpost(vpBl);
            }
        }

        /// <summary>
        /// Update het verzamelpost-object.
        /// </summary>
        private static void UpdateVerzamelpost(this Verzamelpost verzamelpost, BVerzamelpost blVerzamelpost)
        {
            // Each column holds one pair of amount kind and cost type: 4 kinds times 5 cost types
            // gives the 20 assignments below.
            verzamelpost.BtwGrondslagLaagArbeid = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Arbeid).Waarde);
            // Convert.ToDecimal throws an OverflowException for NaN, infinity or a double beyond
            // decimal range. Columns assigned before the failing one keep their new values, so the
            // record is left partly updated.
            verzamelpost.BtwGrondslagLaagMateriaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materiaal).Waarde);
            verzamelpost.BtwGrondslagLaagMaterieel = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materieel).Waarde);
            verzamelpost.BtwGrondslagLaagOnderaanneming = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Onderaanneming).Waarde);
            // The total is taken from the business grid as it is, not summed from the four cost
            // types here. A total that differs from their sum is therefore saved unchanged.
            verzamelpost.BtwGrondslagLaagTotaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Totaal).Waarde);
            verzamelpost.BtwGrondslagHoogArbeid = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Arbeid).Waarde);
            verzamelpost.BtwGrondslagHoogMateriaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materiaal).Waarde);
            verzamelpost.BtwGrondslagHoogMaterieel = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materieel).Waarde);
            verzamelpost.BtwGrondslagHoogOnderaanneming = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Onderaanneming).Waarde);
            verzamelpost.BtwGrondslagHoogTotaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Totaal).Waarde);
            // Gross and net amounts follow the same pattern as the two VAT bases: four cost types,
            // then the total.
            verzamelpost.BrutoArbeid = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde);
            verzamelpost.BrutoMateriaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde);
            verzamelpost.BrutoMaterieel = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde);
            verzamelpost.BrutoOnderaanneming = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde);
            verzamelpost.BrutoTotaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde);
            verzamelpost.NettoArbeid = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde);
            verzamelpost.NettoMateriaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde);
            verzamelpost.NettoMaterieel = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde);
            verzamelpost.NettoOnderaanneming = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde);
            verzamelpost.NettoTotaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde);
            // Netto is a separate flag or value from the net amounts above and is copied as is.
            verzamelpost.Netto = blVerzamelpost._Nto;
            // Total hours is a single value on the item, outside the grid of amount kinds and cost
            // types.
            verzamelpost.TotaalUren = Convert.ToDecimal(blVerzamelpost._TotUur);
            // The id is written again with the same key the record was looked up by, so this line
            // never changes which record the item maps to.
            verzamelpost.VerzamelpostId = blVerzamelpost._Id;
        }

        #endregion

        #region Converteren

        /// <summary>
        /// Lazy: each enumeration builds new business objects, so enumerating twice gives separate
        /// instances.
        /// </summary>
        internal static IEnumerable<BVerzamelpost> ConvertToVerzamelposten(this ICollection<Verzamelpost> verzamelposten, IBegroting begroting)
            => verzamelposten.Select(vp => new BVerzamelpost(
                vp.VerzamelpostId,
                vp.Netto,
                Convert.ToDouble(vp.TotaalUren),
                vp.ConvertToXtoKst(begroting)));

        /// <summary>
        /// All amounts get the estimate's currency id; the stored records keep no currency per
        /// amount.
        /// </summary>
        private static BXtoKst ConvertToXtoKst(this Verzamelpost verzamelpost, IBegroting begroting)
        {
            // The grid is built with the estimate's currency id and the base currency's
            // _ValutaVzl. Reading therefore needs the estimate's currency data to be set.
            var xtoKst = new BXtoKst(begroting._VltId, begroting._BasisValuta._ValutaVzl);
            // One BBedrag is reused for all 20 cells; this only works if the indexer copies the
            // value, otherwise every cell ends up with the last net total.
            var bedrag = new BBedrag(begroting._VltId, 0.0);

            // Each cell is filled in two steps: the shared amount gets one column's value, then it
            // is assigned to one pair of amount kind and cost type. For example, a stored 125.50m
            // becomes the double 125.5.
            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagLaagArbeid);
            xtoKst[EXto.BtwGrondslagLaag, EKst.Arbeid] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagLaagMateriaal);
            xtoKst[EXto.BtwGrondslagLaag, EKst.Materiaal] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagLaagMaterieel);
            xtoKst[EXto.BtwGrondslagLaag, EKst.Materieel] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagLaagOnderaanneming);
            xtoKst[EXto.BtwGrondslagLaag, EKst.Onderaanneming] = bedrag;

            // The stored low-VAT total goes straight into the Totaal cell, with no recomputation
            // from the four cost types.
            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagLaagTotaal);
            xtoKst[EXto.BtwGrondslagLaag, EKst.Totaal] = bedrag;

            // The high-VAT base follows, in the same cost-type order as the low base: labour,
            // material, equipment, subcontracting, total.
            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagHoogArbeid);
            xtoKst[EXto.BtwGrondslagHoog, EKst.Arbeid] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagHoogMateriaal);
            xtoKst[EXto.BtwGrondslagHoog, EKst.Materiaal] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagHoogMaterieel);
            xtoKst[EXto.BtwGrondslagHoog, EKst.Materieel] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagHoogOnderaanneming);
            xtoKst[EXto.BtwGrondslagHoog, EKst.Onderaanneming] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagHoogTotaal);
            xtoKst[EXto.BtwGrondslagHoog, EKst.Totaal] = bedrag;

            // Gross amounts come next, mapped column by column to the Bruto row of the grid.
            bedrag.Waarde = Convert.ToDouble(verzamelpost.BrutoArbeid);
            xtoKst[EXto.Bruto, EKst.Arbeid] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BrutoMateriaal);
            xtoKst[EXto.Bruto, EKst.Materiaal] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BrutoMaterieel);
            xtoKst[EXto.Bruto, EKst.Materieel] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BrutoOnderaanneming);
            xtoKst[EXto.Bruto, EKst.Onderaanneming] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BrutoTotaal);
            xtoKst[EXto.Bruto, EKst.Totaal] = bedrag;

            // Net amounts fill the last row. The separate Netto value of the record is not part of
            // this grid; ConvertToVerzamelposten passes it to the item directly.
            bedrag.Waarde = Convert.ToDouble(verzamelpost.NettoArbeid);
            xtoKst[EXto.Netto, EKst.Arbeid] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.NettoMateriaal);
            xtoKst[EXto.Netto, EKst.Materiaal] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.NettoMaterieel);
            xtoKst[EXto.Netto, EKst.Materieel] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.NettoOnderaanneming);
            xtoKst[EXto.Netto, EKst.Onderaanneming] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.NettoTotaal);
            xtoKst[EXto.Netto, EKst.Totaal] = bedrag;

            // All 20 pairs have been written at this point. Each call builds a fresh grid, so
            // items made from the same record do not share one.
            return xtoKst;
        }

        #endregion
    }
}
