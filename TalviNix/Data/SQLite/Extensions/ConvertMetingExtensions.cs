/*
 * Copies measurement data between business-layer BMeting objects and the SQLite Meting rows, in
 * both directions. UpdateMeting fills one stored row from a BMeting. UpdateMetingen rebuilds a row
 * collection from the measurements attached to budget lines. ConvertToMeting builds a new BMeting
 * from a stored row.
 */
using TalviNix.BL.Brink;
using TalviNix.Data.SQLite.Models;
using System.Collections.Generic;
using System.Linq;

namespace TalviNix.Data.SQLite.Extensions
{
    internal static class ConvertMetingExtensions
    {
        #region Omzetten

        /// <summary>
        /// Update het meesturen object.
        /// </summary>
        internal static void UpdateMeting(this Meting meting, BMeting blMeting)
        {
            // A null BMeting leaves the row as it is; the row is not cleared.
            if (blMeting == null)
            {
                return;
            }

            meting.MetingGuid = blMeting._MtnGuid;
            meting.MetingXml = blMeting.SchrijvenCpt();
            // The provider is stored as text. BISAR and any value not listed here are written as
            // "DGT", so once stored they read back the same as DGT.
            meting.Provider = blMeting._MetingProvider switch
            {
                EMetingProvider.DGT => "DGT",
                EMetingProvider.BISAR => "DGT",
                EMetingProvider.BIM => "BIM",
                EMetingProvider.M2D => "M2D",
                EMetingProvider.M3D => "M3D",
                _ => "DGT"
            };
            meting.SchaalX = blMeting._MetingSchaalX;
            meting.SchaalY = blMeting._MetingSchaalY;
        }

        internal static void UpdateMetingen(this ICollection<Meting> metingen, ICollection<BegrotingsRegel> begrotingsRegels)
        {
            // The collection is emptied and then refilled, so a measurement no longer attached to
            // any line drops out. Kostenposten are added before elements, and lines without a
            // Meting are skipped.
            metingen.Clear();

            // Loop de kostenposten
            begrotingsRegels
                .OfType<Kostenpost>()
                .Where(kp => kp.Meting != null)
                .ToList()
                .ForEach(kp => metingen.Add(kp.Meting));

            // Loop de elementen
            begrotingsRegels
                .OfType<Element>()
                .Where(kp => kp.Meting != null)
                .ToList()
                .ForEach(kp => metingen.Add(kp.Meting));
        }

        #endregion

        #region Converteren

        internal static BMeting ConvertToMeting(this Meting meting)
            => new BMeting(meting.MetingGuid, meting.MetingId, meting.Provider, meting.SchaalX, meting.SchaalY);

        #endregion
    }
}
