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
            verzamelpost.BtwGrondslagLaagArbeid = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBTWGrondslagL, EKst.EArbeid).Waarde);
            verzamelpost.BtwGrondslagLaagMateriaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBTWGrondslagL, EKst.EMateriaal).Waarde);
            verzamelpost.BtwGrondslagLaagMaterieel = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBTWGrondslagL, EKst.EMaterieel).Waarde);
            verzamelpost.BtwGrondslagLaagOnderaanneming = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBTWGrondslagL, EKst.EOnderaanneming).Waarde);
            verzamelpost.BtwGrondslagLaagTotaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBTWGrondslagL, EKst.ETotaal).Waarde);
            verzamelpost.BtwGrondslagHoogArbeid = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBTWGrondslagH, EKst.EArbeid).Waarde);
            verzamelpost.BtwGrondslagHoogMateriaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBTWGrondslagH, EKst.EMateriaal).Waarde);
            verzamelpost.BtwGrondslagHoogMaterieel = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBTWGrondslagH, EKst.EMaterieel).Waarde);
            verzamelpost.BtwGrondslagHoogOnderaanneming = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBTWGrondslagH, EKst.EOnderaanneming).Waarde);
            verzamelpost.BtwGrondslagHoogTotaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBTWGrondslagH, EKst.ETotaal).Waarde);
            verzamelpost.BrutoArbeid = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBruto, EKst.EArbeid).Waarde);
            verzamelpost.BrutoMateriaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBruto, EKst.EMateriaal).Waarde);
            verzamelpost.BrutoMaterieel = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBruto, EKst.EMaterieel).Waarde);
            verzamelpost.BrutoOnderaanneming = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBruto, EKst.EOnderaanneming).Waarde);
            verzamelpost.BrutoTotaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.EBruto, EKst.ETotaal).Waarde);
            verzamelpost.NettoArbeid = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.ENetto, EKst.EArbeid).Waarde);
            verzamelpost.NettoMateriaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.ENetto, EKst.EMateriaal).Waarde);
            verzamelpost.NettoMaterieel = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.ENetto, EKst.EMaterieel).Waarde);
            verzamelpost.NettoOnderaanneming = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.ENetto, EKst.EOnderaanneming).Waarde);
            verzamelpost.NettoTotaal = Convert.ToDecimal(blVerzamelpost.GeefXtoKst(EXto.ENetto, EKst.ETotaal).Waarde);
            // Netto is a separate flag or value from the net amounts above and is copied as is.
            verzamelpost.Netto = blVerzamelpost._Nto;
            verzamelpost.TotaalUren = Convert.ToDecimal(blVerzamelpost._TotUur);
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
            var xtoKst = new BXtoKst(begroting._VltId, begroting._BasisValuta._ValutaVzl);
            // One BBedrag is reused for all 20 cells; this only works if the indexer copies the
            // value, otherwise every cell ends up with the last net total.
            var bedrag = new BBedrag(begroting._VltId, 0.0);

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagLaagArbeid);
            xtoKst[EXto.EBTWGrondslagL, EKst.EArbeid] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagLaagMateriaal);
            xtoKst[EXto.EBTWGrondslagL, EKst.EMateriaal] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagLaagMaterieel);
            xtoKst[EXto.EBTWGrondslagL, EKst.EMaterieel] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagLaagOnderaanneming);
            xtoKst[EXto.EBTWGrondslagL, EKst.EOnderaanneming] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagLaagTotaal);
            xtoKst[EXto.EBTWGrondslagL, EKst.ETotaal] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagHoogArbeid);
            xtoKst[EXto.EBTWGrondslagH, EKst.EArbeid] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagHoogMateriaal);
            xtoKst[EXto.EBTWGrondslagH, EKst.EMateriaal] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagHoogMaterieel);
            xtoKst[EXto.EBTWGrondslagH, EKst.EMaterieel] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagHoogOnderaanneming);
            xtoKst[EXto.EBTWGrondslagH, EKst.EOnderaanneming] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BtwGrondslagHoogTotaal);
            xtoKst[EXto.EBTWGrondslagH, EKst.ETotaal] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BrutoArbeid);
            xtoKst[EXto.EBruto, EKst.EArbeid] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BrutoMateriaal);
            xtoKst[EXto.EBruto, EKst.EMateriaal] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BrutoMaterieel);
            xtoKst[EXto.EBruto, EKst.EMaterieel] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BrutoOnderaanneming);
            xtoKst[EXto.EBruto, EKst.EOnderaanneming] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.BrutoTotaal);
            xtoKst[EXto.EBruto, EKst.ETotaal] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.NettoArbeid);
            xtoKst[EXto.ENetto, EKst.EArbeid] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.NettoMateriaal);
            xtoKst[EXto.ENetto, EKst.EMateriaal] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.NettoMaterieel);
            xtoKst[EXto.ENetto, EKst.EMaterieel] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.NettoOnderaanneming);
            xtoKst[EXto.ENetto, EKst.EOnderaanneming] = bedrag;

            bedrag.Waarde = Convert.ToDouble(verzamelpost.NettoTotaal);
            xtoKst[EXto.ENetto, EKst.ETotaal] = bedrag;

            return xtoKst;
        }

        #endregion
    }
}
