/*
 * Keeps a budget's stored hourly-wage amounts and hourly-wage cumulatives in step with the
 * business-layer lists, and converts stored amounts back. Each update method first removes the
 * keys that FindMissingKeys reports for the BL list, then adds or updates one row per wage code.
 * ConvertToUurloonBedragen goes the other way and builds BUurloonB objects lazily.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.SQLite.Models;
using static TalviNix.Data.SQLite.Models.Begroting;
using static TalviNix.Data.SQLite.Models.Element;
using System;
using System.Collections.Generic;

namespace TalviNix.Data.SQLite.Extensions
{
    internal static class ConvertUurloonBedragExtensions
    {
        #region Omzetten

        internal static void UpdateUurloonBedragen(this UurloonBedragCollection uurloonBedragen, ICollection<BUurloonB> blUurloonBedragen)
        {
            
            // Removal runs before the loop and matches _UlnCde against UurloonCode, so it only
            // compares against rows that existed before this call.
            uurloonBedragen.FindMissingKeys(blUurloonBedragen,
                bl => bl._UlnCde, 
                ef => ef.UurloonCode)
                .ForEach(key => uurloonBedragen.Remove(key));

            // Loop de BL bedragen
            foreach (var ubBl in blUurloonBedragen)
            {
                // The wage code is the key. A new row gets only its code here, and the rest of the
                // loop body fills the other columns.
                if (!uurloonBedragen.TryGetValue(ubBl._UlnCde, out var ubEf))
                {
                    ubEf = new UurloonBedrag
                    {
                        UurloonCode = ubBl._UlnCde
                    };
                    uurloonBedragen.Add(ubEf);
                }
                ubEf.Omschrijving = ubBl._Oms;
                ubEf.UurloonCode = ubBl._UlnCde;
                ubEf.TotaalUren = Convert.ToDecimal(ubBl._TotUur);
                // Only the numeric Waarde of the BBedrag is stored, not its currency.
                ubEf.Bedrag = Convert.ToDecimal(ubBl._Bdr.Waarde);
            }
        }

        internal static void UpdateUurloonCumulatieven(this UurloonCumulatiefCollection uurloonCumulatieven, IList<BUurloonC> blUurloonCumulatieven)
        {
            uurloonCumulatieven.FindMissingKeys(blUurloonCumulatieven,
                bl => bl._UlnCde,
                ef => ef.Code)
                .ForEach(key => uurloonCumulatieven.Remove(key));

            // Loop de gegeven uurloon cumulatieven
            foreach (var ucBl in blUurloonCumulatieven)
            {
                // Haal het database uurloon cumulatief uit de lijst of maak een nieuwe aan
                if (!uurloonCumulatieven.TryGetValue(ucBl._UlnCde, out var ucEf))
                {
                    ucEf = new UurloonCumulatief
                    {
                        Code = ucBl._UlnCde
                    };
                    uurloonCumulatieven.Add(ucEf);
                }

                // Zet de gegevens in het database uurloon cumulatief
                ucEf.Code = ucBl._UlnCde;
                ucEf.TotaalUren = Convert.ToDecimal(ucBl._TotUur);
            }
        }

        #endregion

        #region Converteren

        /// <summary>
        /// Uses yield, so nothing is converted until the result is enumerated. Every amount takes
        /// the budget's _VltId as its currency, and a null Omschrijving becomes an empty string.
        /// </summary>
        internal static IEnumerable<BUurloonB> ConvertToUurloonBedragen(this ICollection<UurloonBedrag> uurloonBedragen, IBegroting begroting)
        {
            // Loop de dal bedragen
            foreach (var ubEf in uurloonBedragen)
            {
                var bedrag = new BBedrag(begroting._VltId, Convert.ToDouble(ubEf.Bedrag));
                yield return new BUurloonB(ubEf.UurloonCode, bedrag, Convert.ToDouble(ubEf.TotaalUren)) { _Oms = ubEf.Omschrijving ?? string.Empty };
            }
        }

        #endregion
    }
}
