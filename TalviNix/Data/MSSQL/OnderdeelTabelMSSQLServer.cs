/*
 * Reads and writes the parts of the current project and manages which user holds a part. Reads go
 * through the Entity Framework context, loading the project's parts ordered by rule number into
 * the shared offer overview. Writes walk that list in one transaction scope and run insert, update
 * or delete procedures per part according to its mutation status, with insert and update sharing
 * one parameter builder. Reservation and release update the part's user column through the context
 * and wrap any failure in FoutBijSchrijvenNaarSqlServerException.
 */
using System;
using System.Data;
using System.Linq;
using System.Transactions;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

using TalviNix.DependencyConfiguration;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL
{
    /// <summary>
    /// Table gateway for parts; the project id and the part list it reads and writes come from the
    /// offer overview resolved at construction.
    /// </summary>
    internal class OnderdeelTabelMSSQLServer : IOnderdeelTabel
    {
        #region fields
        private readonly IOfferteOverzicht _offerteOverzicht = IoC.Resolve<IOfferteOverzicht>();
        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
        #endregion

        #region methods
        /// <summary>
        /// True when bestaatOndCode reports a count above zero for the given code within the
        /// overview's current project, passing the part's own id along with it.
        /// </summary>
        public bool CodeBestaat(string code, BOnderdeel onderdeel)
        {
            return _sqlHelper.UitvoerenNonQuery<int>(SqlCommandBuilder
                .StoredProcedure("bestaatOndCode")
                .MetOutputParameter("@aantal", SqlDbType.Int)
                .MetParameter("@prjid", SqlDbType.Int, 0, _offerteOverzicht._PrjId)
                .MetParameter("@ondid", SqlDbType.Int, 0, onderdeel._Ondid)
                .MetParameter("@cd", SqlDbType.NVarChar, 0, code)
                .Build()) > 0;
        }

        /// <summary>
        /// True when bestaatOnd reports a count above zero for the part's id.
        /// </summary>
        public bool OnderdeelBestaat(BOnderdeel onderdeel)
        {
            return _sqlHelper.UitvoerenNonQuery<int>(SqlCommandBuilder
                .StoredProcedure("bestaatOnd")
                .MetOutputParameter("@aantal", SqlDbType.Int)
                .MetParameter("@ondid", SqlDbType.Int, 0, onderdeel._Ondid)
                .Build()) > 0;
        }

        public void LeesOnderdeelPrj()
        {
            try
            {
                TalviNixContext talviNixContext = IoC.Resolve<TalviNixContext>();
                int projectId = _offerteOverzicht._PrjId;

                // Parts must match the project both by their own project id and through the loaded
                // project row; no-tracking since the entities are only mapped to business objects.
                var onderdelen = talviNixContext
                    .Ond
                    .Include(ond => ond.Prj)
                    .AsNoTracking()
                    .Where(ond => ond.Prjid == projectId && ond.Prj.Id == projectId)
                    .OrderBy(ond => ond.Rglnr)
                    .Select(ond => ond.AsBOnderdeel())
                    .ToList();

                // The result is appended in rule-number order; the list is not cleared first.
                _offerteOverzicht._OnderdeelVzl.Toevoegen(onderdelen);

            }
            catch (Exception ex)
            {
                // Any failure, including one from the query itself, is rethrown as this exception
                // with the original as inner exception.
                throw new FoutBijSchrijvenNaarSqlServerException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Writes all pending part changes in one transaction scope; statuses other than new,
        /// changed and deleted cause no database call, and the scope is completed only after the
        /// whole list succeeds.
        /// </summary>
        public void SchrijfOnderdelen()
        {
            using BrinkTransactionScope brinkTransactionScope = new();

            for (int i = 0; i < _offerteOverzicht._OnderdeelVzl._Aantal; i++)
            {
                BOnderdeel onderdeel = _offerteOverzicht._OnderdeelVzl[i];

                switch (onderdeel._MutatieStatus)
                {
                    case BewaarItemMutatieStatus.Nieuw:
                    {
                        // The id is kept before the insert overwrites it, so the rollback handler
                        // below can restore it.
                        int ondid = onderdeel._Ondid;
                        SchrijfOnderdeel(onderdeel);
                        // A rollback of the save (a later write failing) undoes the insert: the
                        // part is new again with its own id, so the next save inserts it.
                        Transaction.Current.TransactionCompleted += (_, e) =>
                        {
                            if (e.Transaction.TransactionInformation.Status != TransactionStatus.Committed)
                            {
                                onderdeel._Ondid = ondid;
                                onderdeel.ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
                            }
                        };
                        break;
                    }
                    case BewaarItemMutatieStatus.Gewijzigd:
                    {
                        HerSchrijfOnderdeel(onderdeel);
                        break;
                    }
                    case BewaarItemMutatieStatus.Verwijderd:
                        VerwijderOnderdeel(onderdeel._Ondid);
                        break;
                }


            }

            brinkTransactionScope.Complete();
        }

        public void SchrijfOnderdeel(BOnderdeel onderdeel)
        {
            // The project id is copied onto the part too, so the object matches the row that is
            // inserted.
            onderdeel._Prjid = _offerteOverzicht._PrjId;

            SqlCommandBuilder builder = SqlCommandBuilder
                .StoredProcedure("schrijfOnd")
                .MetOutputParameter("@ondid", SqlDbType.Int)
                .MetParameter("@prjid", SqlDbType.Int, 0, _offerteOverzicht._PrjId);

            VoegGeneriekeParametersToe(builder, onderdeel);

            // The id the helper returns for the call becomes the part's id, and the part is marked
            // original so the next save will not insert it again.
            onderdeel._Ondid = _sqlHelper.UitvoerenNonQuery<int>(builder.Build());

            onderdeel.ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
        }

        public void HerSchrijfOnderdeel(BOnderdeel onderdeel)
        {
            SqlCommandBuilder builder = SqlCommandBuilder
                .StoredProcedure("herschrijfOnd")
                .MetParameter("@ondid", SqlDbType.Int, 0, onderdeel._Ondid);

            VoegGeneriekeParametersToe(builder, onderdeel);

            _sqlHelper.UitvoerenNonQuery(builder.Build());
        }

        /// <summary>
        /// Columns shared by insert and update; only the description, unit and author name may go
        /// out as NULL.
        /// </summary>
        private static void VoegGeneriekeParametersToe(SqlCommandBuilder builder, BOnderdeel onderdeel)
        {
            builder
                .MetParameter("@cd", SqlDbType.NVarChar, 50, onderdeel._Code)
                .MetParameter("@rglnr", SqlDbType.Int, 0, onderdeel._Rglnr)
                .MetNullParameter("@oms", SqlDbType.NVarChar, 254, onderdeel._Omschrijving)
                .MetNullParameter("@enh", SqlDbType.NVarChar, 4, onderdeel._Eenheid)
                .MetParameter("@hvh", SqlDbType.Decimal, 21, onderdeel._Hvh)
                .MetNullParameter("@naam", SqlDbType.NVarChar, 50, onderdeel._OpstellerNaam)
                .MetParameter("@oftind", SqlDbType.Int, 0, onderdeel._LaagsteOfferteId)
                .MetParameter("@inkbedr", SqlDbType.Decimal, 21, onderdeel._InkTksBedrag)
                .MetParameter("@totaal", SqlDbType.Decimal, 21, onderdeel._CalculatieTotaal);
        }

        public void VerwijderOnderdeel(int ondid)
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                .StoredProcedure("verwijderOnd")
                .MetParameter("@ondid", SqlDbType.Int, 0, ondid)
                .Build());
        }

        /// <summary>
        /// Claims a part for a user and returns whoever holds it afterwards; the caller compares
        /// the result with the candidate to know whether the claim succeeded. Example: the holder
        /// is "A", the candidate is "B" and forceren is false, so "A" is returned unchanged.
        /// </summary>
        public string OnderdeelReserveren(BOnderdeel onderdeel, string kandidaatGebruiker, bool forceren)
        {
            // A new part has no database row yet, so the candidate gets it without any database
            // access.
            if (onderdeel._Nieuw)
            {
                return kandidaatGebruiker;
            }

            try
            {
                TalviNixContext talviNixContext = IoC.Resolve<TalviNixContext>();
                Ond ond = talviNixContext.Ond.First(ond => ond.Ondid == onderdeel._Ondid);
                // The claim is taken when nobody holds the part or when forcing; First throws if
                // the row is missing, which ends in the wrapping exception.
                if (string.IsNullOrEmpty(ond.Usr) | forceren)
                {
                    ond.Usr = kandidaatGebruiker;
                    talviNixContext.SaveChanges();
                }

                // After a change this is the candidate; otherwise it is the existing holder.
                return ond.Usr;
            }
            catch (Exception ex)
            {
                throw new FoutBijSchrijvenNaarSqlServerException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Releases a part only when the given user holds it; a new part has no row and is skipped.
        /// </summary>
        public void OnderdeelVrijgeven(BOnderdeel onderdeel, string gebruiker)
        {
            if (onderdeel._Nieuw)
                return;

            try
            {
                TalviNixContext talviNixContext = IoC.Resolve<TalviNixContext>();
                Ond ond = talviNixContext.Ond.First(ond => ond.Ondid == onderdeel._Ondid);
                // A part held by another user stays reserved; this call does not report that case.
                if (ond.Usr == gebruiker)
                {
                    ond.Usr = string.Empty;
                    talviNixContext.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw new FoutBijSchrijvenNaarSqlServerException(ex.Message, ex);
            }
        }
        #endregion
    }
}
