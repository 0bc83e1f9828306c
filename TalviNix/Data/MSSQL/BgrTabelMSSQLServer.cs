/*
 * Reads and writes the header row of one estimate, identified through the shared
 * BegrotingMSSQLServer by its _DocId. Reading loads the row without change tracking and turns it
 * into an IBegroting with AsBegroting, returning the stored version alongside. Writing first
 * checks whether the row exists: a new row goes to stored procedure schrijfBgr and an existing one
 * to herschrijfBgr. Both send the same fields: name, type, base currency, description, netto and
 * bruto totals per cost kind, user and the raw cover and bid texts. Each write runs inside a
 * BrinkTransactionScope. A static helper lists the estimate names in a folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using System.Data;

namespace TalviNix.Data.MSSQL
{
    /// <summary>
    /// Reads and writes the estimate header row and its totals for the estimate identified by
    /// _DocId.
    /// </summary>
    internal class BgrTabelMSSQLServer : IBgrTabel
    {
        #region Fields (2) 

        /// <summary>
        /// Supplies the _DocId, _MapId and user name used here, and is handed to SelecteerBegroting
        /// on every procedure call.
        /// </summary>
        private readonly BegrotingMSSQLServer _begrotingMSSQLServer;
        private readonly IBStatics _statics = IoC.Resolve<IBStatics>();

        /// <summary>
        /// Executes both stored procedures; reads go through the Entity Framework context instead.
        /// </summary>
        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

        #endregion Fields 

        #region Constructors (1) 

        public BgrTabelMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
        {
            _begrotingMSSQLServer = begrotingMSSQLServer;
        }

        #endregion Constructors 

        #region Public Methods (4) 

        /// <summary>
        /// An estimate counts as empty when no row exists for its _DocId.
        /// </summary>
        public bool IsLeeg()
        {
            // Queries the database on every call with nothing cached, so a row written since the
            // last call is seen.
            return !BegrotingMSSQLServer.BestaatBegroting(_begrotingMSSQLServer._DocId);
        }

        public IBegroting LeesBegroting(string naam, out int versie, IList<BValutaDeco> bva)
        {
            // BegrotingLezen returns null when no row exists, even though this method's return
            // type is not nullable, so callers should check the result.
            return BegrotingLezen(naam, out versie, bva);
        }

        /// <summary>
        /// The bgr argument is ignored; this overload reads exactly as the two-argument form does.
        /// </summary>
        public IBegroting LeesBegroting(string naam, IBegroting bgr, out int versie, IList<BValutaDeco> bva)
        {
            return LeesBegroting(naam, out versie, bva);
        }

        /// <summary>
        /// Writes the estimate row in the folder the estimate is in now.
        /// </summary>
        public void SchrijfBegroting(IBegroting begroting, bool verstoord)
        {
            // _MapId is read at call time; to write the row into another folder, call the
            // three-argument form with that folder's id.
            SchrijfBegroting(begroting, verstoord, _begrotingMSSQLServer._MapId);
        }

        /// <summary>
        /// Updates an existing row. A null _Oms is replaced by an empty string first, because the
        /// description is stored as it is here, unlike in SchrijfBegroting.
        /// </summary>
        public void HerSchrijfBegroting(IBegroting begroting, bool verstoord, int mapId)
        {
            // The ??= assignment changes the caller's object, so _Oms is an empty string after
            // this call, not null.
            begroting._Oms ??= string.Empty;

            // The scope is Required, so if a caller already has a transaction open, this update
            // joins it and commits only when the outer scope completes.
            using (BrinkTransactionScope scope = new())
            {
                // This parameter list matches the one for schrijfBgr except for @oms; when a
                // column is added, change both. The cast in @vlt throws InvalidCastException when
                // _BasisValuta is not a BValutaDeco.
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                    .StoredProcedure("herschrijfBgr")
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetParameter("@mapid", SqlDbType.Int, mapId)
                    .MetParameter("@bvaid", SqlDbType.Int, begroting._VltId)
                    .MetParameter("@nme", SqlDbType.NVarChar, 255, begroting._Naam)
                    .MetParameter("@vrs", SqlDbType.Int, verstoord ? -17 : 17)
                    .MetParameter("@dtm", SqlDbType.NVarChar, 29, _statics.GeefHuidigeTijd())
                    .MetParameter("@tpe", SqlDbType.NVarChar, 3, BegrotingDb.BegrotingstypeAlsString(begroting._Tpe))
                    .MetParameter("@vlt", SqlDbType.NVarChar, 5, ((BValutaDeco)begroting._BasisValuta)._Aanduiding)
                    .MetParameter("@oms", SqlDbType.NVarChar, begroting._Oms)
                    .MetParameter("@rko", SqlDbType.NVarChar, begroting._RKOrg)
                    .MetParameter("@totuur", SqlDbType.Decimal, (decimal)begroting._TotUur)
                    .MetParameter("@ntoarb", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde)
                    .MetParameter("@ntomta", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde)
                    .MetParameter("@ntomte", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde)
                    .MetParameter("@ntooda", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde)
                    .MetParameter("@ntostr", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Netto, EKst.Staart).Waarde)
                    .MetParameter("@ntotot", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde)
                    .MetParameter("@btoarb", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde)
                    .MetParameter("@btomta", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde)
                    .MetParameter("@btomte", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde)
                    .MetParameter("@btooda", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde)
                    .MetParameter("@btostr", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Bruto, EKst.Staart).Waarde)
                    .MetParameter("@btotot", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde)
                    .MetParameter("@usr", SqlDbType.NVarChar, 22, _begrotingMSSQLServer.GeefGebruiker())
                    .MetParameter("@vbld", SqlDbType.NVarChar, -1, begroting._RawVoorblad)
                    .MetParameter("@inbjt", SqlDbType.NVarChar, -1, begroting._RawInschrijfBiljet)
                    .Build());

                // When the procedure call throws, this line is skipped, and disposing the scope at
                // the end of the using block rolls the update back.
                scope.Complete();
            }
        }

        /// <summary>
        /// Inserts when no row exists yet and otherwise delegates to HerSchrijfBegroting. A null or
        /// empty description is stored as "Nieuwe Begroting".
        /// </summary>
        public void SchrijfBegroting(IBegroting begroting, bool verstoord, int mapId)
        {
            string oms;

            // The existence check runs before the scope below opens, so it is not part of that
            // transaction.
            if (BegrotingMSSQLServer.BestaatBegroting(_begrotingMSSQLServer._DocId))
            {
                HerSchrijfBegroting(begroting, verstoord, mapId);
                // Returning here means the insert below runs only when no row exists for _DocId.
                return;
            }

            // An empty string counts as missing only on insert: an _Oms of "" is inserted as
            // "Nieuwe Begroting", but herschrijfBgr stores it as "".
            if (!string.IsNullOrEmpty(begroting._Oms))
            {
                oms = begroting._Oms;
            }
            else
            {
                oms = "Nieuwe Begroting";
            }

            using (BrinkTransactionScope scope = new())
            {
                // @vrs records the verstoord flag as a sign: true sends -17, false sends 17.
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                    .StoredProcedure("schrijfBgr")
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetParameter("@mapid", SqlDbType.Int, mapId)
                    .MetParameter("@bvaid", SqlDbType.Int, begroting._VltId)
                    .MetParameter("@nme", SqlDbType.NVarChar, 255, begroting._Naam)
                    .MetParameter("@vrs", SqlDbType.Int, verstoord ? -17 : 17)
                    .MetParameter("@dtm", SqlDbType.NVarChar, 29, _statics.GeefHuidigeTijd())
                    .MetParameter("@tpe", SqlDbType.NVarChar, 3, BegrotingDb.BegrotingstypeAlsString(begroting._Tpe))
                    .MetParameter("@vlt", SqlDbType.NVarChar, 5, ((BValutaDeco)begroting._BasisValuta)._Aanduiding)
                    .MetParameter("@oms", SqlDbType.NVarChar, oms)
                    .MetParameter("@rko", SqlDbType.NVarChar, begroting._RKOrg)
                    .MetParameter("@totuur", SqlDbType.Decimal, (decimal)begroting._TotUur)
                    .MetParameter("@ntoarb", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde)
                    .MetParameter("@ntomta", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde)
                    .MetParameter("@ntomte", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde)
                    .MetParameter("@ntooda", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde)
                    .MetParameter("@ntostr", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Netto, EKst.Staart).Waarde)
                    .MetParameter("@ntotot", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde)
                    .MetParameter("@btoarb", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde)
                    .MetParameter("@btomta", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde)
                    .MetParameter("@btomte", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde)
                    .MetParameter("@btooda", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde)
                    .MetParameter("@btostr", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Bruto, EKst.Staart).Waarde)
                    .MetParameter("@btotot", SqlDbType.Decimal, (decimal)begroting.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde)
                    .MetParameter("@usr", SqlDbType.NVarChar, 22, _begrotingMSSQLServer.GeefGebruiker())
                    .MetParameter("@vbld", SqlDbType.NVarChar, -1, begroting._RawVoorblad)
                    .MetParameter("@inbjt", SqlDbType.NVarChar, -1, begroting._RawInschrijfBiljet)
                    .Build());

                // As in HerSchrijfBegroting, an exception skips this line and the insert rolls
                // back on dispose.
                scope.Complete();
            }
        }

        /// <summary>
        /// There is nothing to release, because each read resolves its own context and each write
        /// goes through ISqlHelper.
        /// </summary>
        public void Sluiten()
        {
        }

        #endregion Public Methods 

        #region Public Methods (1) 

        /// <summary>
        /// Returns the estimate names in one folder, sorted by name; a folder without estimates
        /// gives an empty list.
        /// </summary>
        public static List<string> GeefBegrotingen(int mapId)
        {
            // The method is static and needs no estimate instance; it resolves a context for each
            // call.
            TalviNixContext context = IoC.Resolve<TalviNixContext>();

            List<string> bgrNaam = new();
            // OrderBy is translated to SQL, so the sort order follows the database collation, not
            // .NET string comparison.
            bgrNaam.AddRange(
                context.Bgr
                .Where(bgr => bgr.Mapid == mapId)
                .OrderBy(bgr => bgr.Nme)
                .Select(bgr => bgr.Nme)
                );

            return bgrNaam;
        }

        /// <summary>
        /// When no row exists, versie falls back to 17 and null is returned; the bva list is passed
        /// to AsBegroting without a null check.
        /// </summary>
        private IBegroting? BegrotingLezen(string naam, out int versie, IList<BValutaDeco>? bva)
        {
            TalviNixContext context = IoC.Resolve<TalviNixContext>();
            // Only _DocId selects the row; naam plays no part in the lookup and is passed to
            // AsBegroting as is. With AsNoTracking, changes to the loaded entity are never saved
            // through this context.
            var doc = context.Bgr.AsNoTracking().FirstOrDefault(bgr => bgr.Docid == _begrotingMSSQLServer._DocId);

            // versie is the stored Vrs, for example -17 after a write with verstoord true; with no
            // row it is 17, the same value a write with verstoord false stores.
            versie = doc?.Vrs ?? 17;

            return doc?.AsBegroting(naam, bva!, _begrotingMSSQLServer);
        }

        #endregion Public Methods 
    }
}
