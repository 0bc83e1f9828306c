/*
 * Reads and writes the currency rows of one budget document. Reads go through the Entity Framework
 * context and are filtered on the document id held by the BegrotingMSSQLServer passed to the
 * constructor. Writes and deletes go through stored procedures built with SqlCommandBuilder, each
 * run in its own BrinkTransactionScope and tied to the same budget by SelecteerBegroting. The
 * instance keeps no rows of its own between calls.
 */
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using System.Data;
using System.Data.Common;
using System.Linq;
using IoC = TalviNix.DependencyConfiguration.IoC;

namespace TalviNix.Data.MSSQL
{
    internal class BvaTabelMSSQLServer : IBvaTabel
    {
        #region Fields (2)

        /// <summary>
        /// Shared budget context: it supplies _DocId for reads and is handed to SelecteerBegroting
        /// on every command.
        /// </summary>
        private readonly BegrotingMSSQLServer _begrotingMSSQLServer;
        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

        #endregion

        #region Constructors

        public BvaTabelMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
        {
            _begrotingMSSQLServer = begrotingMSSQLServer;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Passes each stored row to BDocValuta.MaakValuta together with the caller's list. The
        /// return value is always null, so the caller gets the rows only through what MaakValuta
        /// does with that list.
        /// </summary>
        public BDocValuta LeesBgrValuta(IList<BValutaDeco> bva)
        {
            TalviNixContext dbContext = IoC.Resolve<TalviNixContext>();
            // AsNoTracking is used because the rows are only read and copied. The query runs when
            // ToList is called in the loop below.
            System.Collections.Generic.IEnumerable<Bva> bevaRegelBvas = dbContext.Bva.AsNoTracking()
                .Where(bva => bva.Docid == _begrotingMSSQLServer._DocId);
            foreach (Bva bevaRegelBva in bevaRegelBvas.ToList())
            {
                // Koers is cast to double here, so a decimal rate with more digits than a double
                // can hold gets rounded.
                BDocValuta.MaakValuta(bva, bevaRegelBva.Bvaid,
                    bevaRegelBva.Vlt,
                    (double)bevaRegelBva.Koers,
                    bevaRegelBva.Oms,
                    bevaRegelBva.Teken,
                    bevaRegelBva.Datum);
            }

            return null;
        }

        public void SchrijfBgrValutaDeco(BValutaDeco bgrVal, bool alleenWijzigingen)
		{
			// Origineel means there is nothing to save. Nieuw maps to schrijfBva and Gewijzigd to
			// herschrijfBva. Any other status also returns without touching the database.
			BewaarItemMutatieStatus mutatieStatus = bgrVal.GeefMutatieStatus(alleenWijzigingen);
			if (mutatieStatus == BewaarItemMutatieStatus.Origineel)
                return;

            string storedProcedureNaam;
            if (mutatieStatus == BewaarItemMutatieStatus.Nieuw)
                storedProcedureNaam = "schrijfBva";
            else if (mutatieStatus == BewaarItemMutatieStatus.Gewijzigd)
                storedProcedureNaam = "herschrijfBva";
            else
                return;

            // scope.Complete is reached only if the procedure call did not throw.
            using (BrinkTransactionScope scope = new BrinkTransactionScope())
            {
                // The numbers 5, 8 and 50 are the declared sizes of the NVarChar parameters,
                // matching the same calls in SchrijfBgrValuta.
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                    .StoredProcedure(storedProcedureNaam)
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetParameter("@bvaid", SqlDbType.Int, bgrVal._VltId)
                    .MetParameter("@vlt", SqlDbType.NVarChar, 5, bgrVal._Aanduiding)
                    .MetParameter("@datum", SqlDbType.NVarChar, 8, bgrVal._Datum)
                    .MetParameter("@koers", SqlDbType.Decimal, bgrVal._Koers)
                    .MetParameter("@oms", SqlDbType.NVarChar, 50, bgrVal._Omschrijving)
                    .MetParameter("@teken", SqlDbType.NVarChar, 5, bgrVal._Teken)
                    .Build());
                scope.Complete();
            }
		}

        /// <summary>
        /// Always calls schrijfBva, with no mutation-status check, unlike SchrijfBgrValutaDeco.
        /// </summary>
        public void SchrijfBgrValuta(BDocValuta bgrVal, bool alleenWijzigingen)
        {
            using (BrinkTransactionScope scope = new BrinkTransactionScope())
            {
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                    .StoredProcedure("schrijfBva")
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetParameter("@bvaid", SqlDbType.Int, bgrVal._VltId)
                    .MetParameter("@vlt", SqlDbType.NVarChar, 5, bgrVal._Aanduiding)
                    .MetParameter("@datum", SqlDbType.NVarChar, 8, bgrVal._Datum)
                    .MetParameter("@koers", SqlDbType.Decimal, bgrVal._Koers)
                    .MetParameter("@oms", SqlDbType.NVarChar, 50, bgrVal._Omschrijving)
                    .MetParameter("@teken", SqlDbType.NVarChar, 5, bgrVal._Teken)
                    .Build());
                scope.Complete();
            }
        }

        /// <summary>
        /// Deletes the row with this bvaid within the budget chosen by SelecteerBegroting.
        /// </summary>
        public void VerwijderBgrValuta(int id)
        {
            using (BrinkTransactionScope scope = new BrinkTransactionScope())
            {
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                    .StoredProcedure("verwijderBva")
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetParameter("@bvaid", SqlDbType.Int, id)
                    .Build());
                scope.Complete();
            }
        }
		
       /// <summary>
       /// Empty, because the instance holds no open connection, context or reader between calls.
       /// </summary>
       public void Sluiten()
        {
        }

        #endregion
    }
}
