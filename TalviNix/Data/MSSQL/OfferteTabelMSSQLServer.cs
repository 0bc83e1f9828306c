/*
 * Loads and saves the quotes of one project. Loading goes through the TalviNixContext: it takes
 * the Ond rows of the project, joins them to Oft rows on Ondid and appends each quote to the
 * shared overview list. Saving walks that list and inserts, updates or deletes each quote by its
 * mutation status with stored procedures inside one transaction scope. Insert and update share the
 * parameter set built in VoegGeneriekeParametersToe.
 */
using System.Linq;
using System.Transactions;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL
{
    internal class OfferteTabelMSSQLServer : IOfferteTabel
    {
        private readonly IOfferteOverzicht _offerteOverzicht = IoC.Resolve<IOfferteOverzicht>();
        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
        
        public BOfferte LeesOfferte(int oftid)
        {
            return null;
        }

        /// <summary>
        /// The query is deferred and runs when the foreach enumerates it; a project with no Ond
        /// rows adds nothing.
        /// </summary>
        public void LeesOffertePrj()
        {
            int projectId = _offerteOverzicht._PrjId;
            var context = IoC.Resolve<TalviNixContext>();
            var data = context.Ond
                .Where(ond => ond.Prjid == projectId)
                .Join(context.Oft, ond => ond.Ondid, oft => oft.Ondid, (ond,oft) => oft);

            foreach (var offerte in data)
            {
                // Appends to the list without clearing it first.
                _offerteOverzicht._OfferteVzl.Toevoegen(offerte.AsBOfferte());
            }
        }

        public void SchrijfOffertes()
        {
            using var scope = new BrinkTransactionScope();
            for (var i = 0; i < _offerteOverzicht._OfferteVzl._Aantal; i++)
            {
                var offerte = _offerteOverzicht._OfferteVzl[i];

                // Quotes with any other status are not written.
                switch (offerte._MutatieStatus)
                {
                    case BewaarItemMutatieStatus.Nieuw:
                        // Kept so that a rollback can give the quote back the id it had before the
                        // insert.
                        var oftid = offerte._Oftid;
                        SchrijfOfferte(offerte);
                        // A rollback of the save (a later write failing) undoes the insert: the
                        // quote is new again with its own id, so the next save inserts it.
                        Transaction.Current.TransactionCompleted += (_, e) =>
                        {
                            if (e.Transaction.TransactionInformation.Status != TransactionStatus.Committed)
                            {
                                offerte._Oftid = oftid;
                                offerte.ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
                            }
                        };
                        break;
                    case BewaarItemMutatieStatus.Gewijzigd:
                        HerSchrijfOfferte(offerte);
                        break;
                    case BewaarItemMutatieStatus.Verwijderd:
                        VerwijderOfferte(offerte._Oftid);
                        break;
                }
            }

            scope.Complete();
        }
        
        public void SchrijfOfferte(BOfferte offerte)
        {
            // The new id comes back through the @oftid output parameter as the int result.
            var builder = SqlCommandBuilder.StoredProcedure("schrijfOft")
                .MetOutputParameter("@oftid", System.Data.SqlDbType.Int);
            VoegGeneriekeParametersToe(builder, offerte);
            offerte._Oftid = _sqlHelper.UitvoerenNonQuery<int>(builder.Build());
            offerte.ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
            // This call runs after the insert because it needs the new id, and it passes the
            // quote's Ondid with that id to herschrijfOndOft; only this insert path makes the
            // call.
            if (offerte._Laagste)
            {
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("herschrijfOndOft")
                    .MetParameter("@ondid", System.Data.SqlDbType.Int, 0, offerte._Ondid)
                    .MetParameter("@oftind", System.Data.SqlDbType.Int, 0, offerte._Oftid)
                    .Build());
            }
        }
        
        private static void VoegGeneriekeParametersToe(SqlCommandBuilder builder, BOfferte offerte)
        {
            // A null or empty date string is sent as DBNull; any other string is passed as is for
            // the DateTime parameter, leaving the conversion to the provider.
            if (string.IsNullOrEmpty(offerte._Datum))
            {
                builder.MetParameter("@datum", System.Data.SqlDbType.DateTime, 0, System.DBNull.Value);
            }
            else
            {
                builder.MetParameter("@datum", System.Data.SqlDbType.DateTime, 0, offerte._Datum);
            }
            // _Laagste is sent as an Int parameter.
            builder.MetParameter("@oind", System.Data.SqlDbType.Int, 0, offerte._Laagste)
                .MetParameter("@ondid", System.Data.SqlDbType.Int, 0, offerte._Ondid)
                .MetNullParameter("@naam", System.Data.SqlDbType.NVarChar, 50, offerte._Naam)
                .MetNullParameter("@opm", System.Data.SqlDbType.NVarChar, 254, offerte._Opmerking)
                .MetParameter("@totaal", System.Data.SqlDbType.Decimal, 21, offerte._Totaal);
        }

        /// <summary>
        /// Updates the quote with this id, leaves the mutation status unchanged and does not call
        /// herschrijfOndOft.
        /// </summary>
        public void HerSchrijfOfferte(BOfferte offerte)
        {
            var builder = SqlCommandBuilder.StoredProcedure("herschrijfOft")
                .MetParameter("@oftid", System.Data.SqlDbType.Int, 0, offerte._Oftid);
            VoegGeneriekeParametersToe(builder, offerte);
            _sqlHelper.UitvoerenNonQuery(builder.Build());
        }

        public void VerwijderOfferte(int oftid)
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderOft")
                .MetParameter("@oftid", System.Data.SqlDbType.Int, 0, oftid).Build());
        }
    }
}
