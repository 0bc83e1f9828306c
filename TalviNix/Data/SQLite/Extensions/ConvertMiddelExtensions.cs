/*
 * Keeps the SQLite Middel rows of a budget in step with the business-layer BMiddel list, and turns
 * stored rows back into BMiddel objects. UpdateMiddelen adds or updates rows keyed by _Id.
 * RemoveMiddelen drops the keys that FindMissingKeys reports when it matches BL _Id against stored
 * MiddelId. These are two separate calls, so a full sync needs both of them. On the way back,
 * ConvertToMiddel reuses a BMiddel that is already in the budget's list; otherwise it builds a new
 * one and registers it there.
 */
using TalviNix.BL;
using static TalviNix.Data.SQLite.Models.Begroting;
using TalviNix.Data.SQLite.Extensions;
using Mid = TalviNix.Data.SQLite.Models.Middel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalviNix.Data.SQLite.Extensions
{
    internal static class ConvertMiddelExtensions
    {
        #region Publieke methodes

        #region Middelen ophalen uit BL

        /// <summary>
        /// Werk de middelen bij met de gegeven middelen.
        /// </summary>
        internal static void UpdateMiddelen(this MiddelCollection middelen, IList<BMiddel> blMiddelen)
        {
            // Loop de BL-middelen
            foreach (BMiddel blMiddel in blMiddelen)
            {
                // The lookup is by id. An existing row is updated in place. A missing row is
                // created with only its key set and added to the collection, and then UpdateMiddel
                // fills every other column.
                if (!middelen.TryGetValue(blMiddel._Id, out var middelInDal))
                {
                    middelInDal = new Mid
                    {
                        MiddelId = blMiddel._Id
                    };
                    middelen.Add(middelInDal);
                }
                middelInDal.UpdateMiddel(blMiddel);
            }
        }

        /// <summary>
        /// Removes each key that FindMissingKeys yields for the BL list. The BL side is keyed by
        /// BMiddel._Id and the stored side by MiddelId, so both must use the same id values.
        /// </summary>
        internal static void RemoveMiddelen(this MiddelCollection middelen, IList<BMiddel> blMiddelen)
        {
            middelen
                .FindMissingKeys(blMiddelen,
                    bl => bl._Id,
                    ef => ef.MiddelId)
                .ForEach(key => middelen.Remove(key));
        }

        #endregion

        #region Converteren

        /// <summary>
        /// Update het middel object.
        /// </summary>
        private static void UpdateMiddel(this Mid middel, BMiddel blMiddel)
        {
            // Doubles are converted with Convert.ToDecimal, which throws OverflowException for
            // NaN, infinity or values outside decimal's range. A single such value therefore stops
            // the whole update partway through.
            middel.MiddelId = blMiddel._Id;
            middel.BegrotingValutaId = blMiddel._VltId;
            middel.EanArtikelCode = blMiddel._GtinArtCde;
            middel.Eenheid = blMiddel._Enh;
            middel.EenheidsprijsMateriaal = Convert.ToDecimal(blMiddel._PrsMta);
            middel.EenheidsprijsMaterieel = Convert.ToDecimal(blMiddel._PrsMte);
            middel.EenheidsprijsOnderaanneming = Convert.ToDecimal(blMiddel._PrsOda);
            middel.FactorArbeid = Convert.ToDecimal(blMiddel._FacArb);
            middel.FactorMateriaal = Convert.ToDecimal(blMiddel._FacMta);
            middel.FactorMaterieel = Convert.ToDecimal(blMiddel._FacMte);
            middel.FactorOnderaanneming = Convert.ToDecimal(blMiddel._FacOda);
            middel.Foto = blMiddel._Url;
            middel.MiddelCode = blMiddel._MidCde;
            middel.Omschrijving = blMiddel._Oms;
            middel.Eenheidstijd = blMiddel._TijdsduurEnh;
            middel.UurloonCode = blMiddel._UlnCde;
            middel.NormUren = Convert.ToDecimal(blMiddel._UurNrm);
            middel.WijzigDatum = blMiddel._WzgDtm;
            middel.LeverancierGLNCode = blMiddel._LevGlnCode;
            middel.LeverancierNaam = blMiddel._LevNaam;
            middel.LeverancierArtikelCode = blMiddel._LevArtCode;
            // The supplier price date is stored as a string through BMiddel's own conversion.
            // ConvertToMiddel reads it back with the matching
            // ConvertLeverancierArtikelPrijsToDateTime.
            middel.LeverancierArtikelDatum = BMiddel.ConvertLeverancierArtikelPrijsDateToString(blMiddel._LevArtPrijsDatum);
            middel.LeverancierBrutoMateriaalPrijs = Convert.ToDecimal(blMiddel._LevBrutoMateriaalPrijs);
            middel.LeverancierKortingPercentage = Convert.ToDecimal(blMiddel._LevKortingPercentage);
            middel.UnetoTijdnormBestaandBewoond = Convert.ToDecimal(blMiddel._Untnrmbb);
            middel.UnetoTijdnormBestaandLeegstaand = Convert.ToDecimal(blMiddel._Untnrmbl);
            middel.UnetoTijdnormNieuwEenmalig = Convert.ToDecimal(blMiddel._Untnrmne);
            middel.UnetoTijdnormNieuwRepeterend = Convert.ToDecimal(blMiddel._Untnrmnr);
            middel.UurNormType = blMiddel._Uurnrmtpe;
            // A null task code or discount-group code is stored as an empty string, so it comes
            // back as an empty string rather than null.
            middel.UnetoTaakcode = blMiddel._Unttaakcde ?? string.Empty;
            middel.KortingGroepscode = blMiddel._Krtgrpcde ?? string.Empty;
            middel.KlantMateriaalprijsKortingspercentage = Convert.ToDecimal(blMiddel._KltKortingPercentage);
            middel.IBCode = blMiddel._IBCode;
            middel.BlokkeerStatus = blMiddel._BlokkeerStatus;
            middel.BeschikbaarheidsStatus = blMiddel._BeschikbaarheidsStatus;
        }

        // Middelen waren vroeger cumulerend voor 2 verschillende begrotingen!!!
        // Dat is niet meer zo want ze zijn links gekoppeld aan de begroting.
        // Daarom moeten begroting en middel hier gepassed worden.
        internal static BMiddel ConvertToMiddel(this Mid middel, IBegroting begroting)
        {
            // Looks for a BMiddel with the same id in the budget's list first. Converting the same
            // row twice, or a row whose middel is already loaded, therefore returns the existing
            // instance instead of adding a duplicate.
            var blMiddel = begroting._Mid._Lijst.FirstOrDefault(m => m._Id == middel.MiddelId);
            if (blMiddel != null)
            {
                return blMiddel;
            }

            // A row with no currency id gets 0. The four factor columns are packed into one
            // BDblKst by ConvertToDblKst, and the decimal columns go back to double.
            blMiddel = new BMiddel
                (middel.MiddelId,
                    middel.MiddelCode,
                    middel.Omschrijving,
                    middel.Eenheid,
                    Convert.ToDouble(middel.NormUren),
                    middel.BegrotingValutaId ?? 0,
                    Convert.ToDouble(middel.EenheidsprijsMateriaal),
                    Convert.ToDouble(middel.EenheidsprijsMaterieel),
                    Convert.ToDouble(middel.EenheidsprijsOnderaanneming),
                    middel.Eenheidstijd,
                    middel.EanArtikelCode,
                    middel.Foto,
                    middel.WijzigDatum,
                    ConvertToDblKst(middel),
                    middel.UurloonCode,
                    middel.LeverancierGLNCode,
                    middel.LeverancierNaam,
                    middel.LeverancierArtikelCode,
                    BMiddel.ConvertLeverancierArtikelPrijsToDateTime(middel.LeverancierArtikelDatum),
                    Convert.ToDouble(middel.LeverancierBrutoMateriaalPrijs),
                    Convert.ToDouble(middel.LeverancierKortingPercentage),
                    Convert.ToDouble(middel.UnetoTijdnormBestaandBewoond),
                    Convert.ToDouble(middel.UnetoTijdnormBestaandLeegstaand),
                    Convert.ToDouble(middel.UnetoTijdnormNieuwEenmalig),
                    Convert.ToDouble(middel.UnetoTijdnormNieuwRepeterend),
                    middel.UurNormType,
                    middel.KortingGroepscode,
                    middel.UnetoTaakcode,
                    Convert.ToDouble(middel.KlantMateriaalprijsKortingspercentage),
                    middel.IBCode,
                    middel.BlokkeerStatus,
                    middel.BeschikbaarheidsStatus);

            // Middel wat al bekend is bij de middelenlijsten moet opnieuw in de begroting worden opgenomen.
            blMiddel.MiddelGewijzigdFunctie(new MiddelGewijzigdDlgte(begroting.MiddelGewijzigd));

            // Only a newly built middel is wired to the budget's MiddelGewijzigd handler and
            // appended, so each call adds at most one entry to the list.
            begroting._Mid._Lijst.Add(blMiddel);

            return blMiddel;
        }

        /// <summary>
        /// Maps each factor column to its cost type. For example, a FactorArbeid of 1.25 becomes
        /// the Arbeid entry 1.25 as a double.
        /// </summary>
        private static BDblKst ConvertToDblKst(this Mid middel)
            => new BDblKst
            {
                [EKst.Arbeid] = Convert.ToDouble(middel.FactorArbeid),
                [EKst.Materiaal] = Convert.ToDouble(middel.FactorMateriaal),
                [EKst.Materieel] = Convert.ToDouble(middel.FactorMaterieel),
                [EKst.Onderaanneming] = Convert.ToDouble(middel.FactorOnderaanneming)
            };

        #endregion

        #endregion
    }
}
