/*
 * Turns a stored BegrotingValuta row into a BDocValuta through BDocValuta.MaakValuta.
 */
using TalviNix.BL.Brink;
using TalviNix.Data.SQLite.Models;
using System;
using System.Collections.Generic;

namespace TalviNix.Data.SQLite.Extensions
{
    internal static class ConvertValutaExtensions
    {
        #region Converteren

        /// <summary>
        /// The decimal Koers is passed as a double, and the valutas list is handed to MaakValuta as
        /// given.
        /// </summary>
        internal static BDocValuta ConvertToValuta(this BegrotingValuta valuta, List<BValutaDeco> valutas)
            => BDocValuta.MaakValuta(
                valutas,
                valuta.BegrotingValutaId,
                valuta.Valuta,
                Convert.ToDouble(valuta.Koers),
                valuta.Omschrijving,
                valuta.Teken,
                valuta.Datum);

        #endregion
    }
}
