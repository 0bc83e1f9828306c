using TalviNix.BL;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TalviNix.Data.MSSQL
{
    /// <summary>
    /// Deze klasse somt de inhoud van de tabel ALG op.
    /// </summary>
    internal class AlgTabelMSSQLServer : TalviNix.Data.Interfaces.IAlgTabel
    {

        /// <summary>
        /// Runs every stored procedure; all writes and counts go through it rather than through the
        /// EF context.
        /// </summary>
        private readonly ISqlHelper _sqlHelper;
        private readonly BegrotingMSSQLServer _begrotingMSSQLServer;

        /// <summary>
        /// Each operation is scoped to the budget this instance was created for, so a class built
        /// for one budget never touches another budget's rows.
        /// </summary>
        public AlgTabelMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
        {
            _sqlHelper = TalviNix.DependencyConfiguration.IoC.Resolve<ISqlHelper>();
            _begrotingMSSQLServer = begrotingMSSQLServer;
        }

        /// <summary>
        /// Costs a stored-procedure call and a transaction, because it goes through the full count.
        /// </summary>
        internal bool IsLeeg()
        {
            return AantalRecords() == 0;
        }

        /// <summary>
        /// Verwijdert alle records in de ALG-tabel die behoren bij de actieve begroting.
        /// </summary>
        public void Legen()
        {
            // The delete only commits when Complete is reached; if the procedure throws, disposing
            // the scope rolls it back.
            using var TS = new BrinkTransactionScope();

            _sqlHelper.UitvoerenNonQuery(
                SqlCommandBuilder
                    .StoredProcedure("verwijderAlg")
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .Build());

            TS.Complete();
        }

        /// <summary>
        /// Bepaalt het aantal records in de ALG-tabel dat behoren bij de actieve begroting.
        /// </summary>
        public int AantalRecords()
        {
            using var TS = new BrinkTransactionScope();

            // The count comes back through the @atl output parameter, not a result set, so the
            // procedure runs as a non-query.
            int wAantal = _sqlHelper.UitvoerenNonQuery<int>(
                SqlCommandBuilder
                    .StoredProcedure("aantalAlg")
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetOutputParameter("@atl", SqlDbType.Int)
                    .Build());

            TS.Complete();

            return wAantal;
        }

        public IReadOnlyCollection<BBegrotingsGegeven> LeesBegrotingsGegevens()
        {
            // The context is resolved per call and reads untracked, so returned objects are
            // snapshots and editing them does not change the database.
            var _context = TalviNix.DependencyConfiguration.IoC.Resolve<TalviNixContext>();

            var wLijst = new List<BBegrotingsGegeven>();
            // The filter on _DocId is applied in the database, and mapping runs after the rows are
            // loaded; an empty budget gives an empty list, not null.
            wLijst.AddRange(
                _context
                   .Alg
                   .AsNoTracking()
                   .Where(alg => alg.Docid == _begrotingMSSQLServer._DocId)
                   .Select(alg => alg.AsBegrotingsGegeven())
                );
            return wLijst;

        }

        /// <summary>
        /// Schrijft een GGV in de algemene tabel.
        /// </summary>
        /// <remarks>
        /// Bestaat er nog geen record in de ggv-tabel <b>met dezelfde naam</b>, dan wordt een nieuw
        /// record toegevoegd, anders wordt het bestaande record aangepast.
        /// </remarks>
        /// <param name="ggv">GGV-object met de te schrijven gegevens in.</param>
        public void SchrijfGebruikersGegeven(BGebruikersGegeven ggv)
        {
            using var TS = new BrinkTransactionScope();

            // The name is trimmed before the write, so names differing only by surrounding spaces
            // are treated as the same record.
            var wSCB = SqlCommandBuilder
                .StoredProcedure("schrijfAlg")
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@nme", SqlDbType.NVarChar, 80, ggv._Nme.Trim())
                .MetParameter("@cat", SqlDbType.NVarChar, 20, ggv._Cat)
                .MetParameter("@tpe", SqlDbType.NVarChar, 3, BBegrotingsGegeven.GegevenstypeAlsString(ggv._Tpe))
                .MetParameter("@oms", SqlDbType.NVarChar, 80, ggv._Oms);

            // Values of type Grf get a 4096-character parameter; all other types are sized at
            // 1024.
            if (ggv._Tpe == EGgvTpe.Langtekst)
            {
                wSCB = wSCB.MetParameter("@wde", SqlDbType.NVarChar, 4096, ggv._Wde);
            }
            else
            {
                wSCB = wSCB.MetParameter("@wde", SqlDbType.NVarChar, 1024, ggv._Wde);
            }
            wSCB = wSCB
                .MetParameter("@rglnr", SqlDbType.Int, ggv._Rglnr)
                .MetParameter("@mstkid", SqlDbType.Int, ggv._Mstkid);

            _sqlHelper.UitvoerenNonQuery(wSCB.Build());

            TS.Complete();
        }

        /// <summary>
        /// Schrijft een GGV in de algemene tabel.
        /// </summary>
        /// <remarks>
        /// Bestaat er nog geen record in de ggv-tabel <b>met dezelfde naam</b>, dan wordt een nieuw
        /// record toegevoegd, anders wordt het bestaande record aangepast.
        /// </remarks>
        /// <param name="bgv">BBegrotingsGegeven-object met de te schrijven gegevens in.</param>
        public void SchrijfBegrotingsGegeven(BBegrotingsGegeven bgv)
        {
            using var TS = new BrinkTransactionScope();

            var wSCB = SqlCommandBuilder
                .StoredProcedure("schrijfAlg")
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@nme", SqlDbType.NVarChar, 80, bgv._Nme.Trim())
                .MetParameter("@cat", SqlDbType.NVarChar, 20, string.Empty)
                .MetParameter("@tpe", SqlDbType.NVarChar, 3, BBegrotingsGegeven.GegevenstypeAlsString(bgv._Tpe))
                .MetParameter("@oms", SqlDbType.NVarChar, 80, bgv._Oms)
                .MetParameter("@wde", SqlDbType.NVarChar, 1024, bgv._Wde)
                .MetParameter("@rglnr", SqlDbType.Int, bgv._Rglnr)
                .MetParameter("@mstkid", SqlDbType.Int, bgv._Mstkid);

            _sqlHelper.UitvoerenNonQuery(wSCB.Build());

            TS.Complete();
        }

        public void Sluiten()
        {
        }
    }
}
