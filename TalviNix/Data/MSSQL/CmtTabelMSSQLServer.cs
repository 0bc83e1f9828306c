/*
 * Handles the comment rows of one budget through stored procedures scoped by SelecteerBegroting.
 * Single reads go through an in-memory list that is filled lazily, once, with leesCmtBgr and then
 * searched. SchrijfCommentaar and VerwijderCommentaar keep that list in step with the database,
 * but only after it has been loaded. The bulk methods send rows as table-valued parameters, in
 * chunks sized by the Sql_Blokgrootte_Opslaan setting, each chunk in its own transaction scope,
 * and they leave the list untouched.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Exceptions;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Interfaces.Extensions;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using System.Data;
using System.Data.Common;
using System.Linq;
using IoC = TalviNix.DependencyConfiguration.IoC;

namespace TalviNix.Data.MSSQL
{
    internal class CmtTabelMSSQLServer : ICmtTabel
    {
        #region Fields (5)

        private readonly ILogger<CmtTabelMSSQLServer> _logger = IoC.ResolveLogger<CmtTabelMSSQLServer>();
        private readonly BegrotingMSSQLServer _begrotingMSSQLServer;
        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
        /// <summary>
        /// Supplies Sql_Blokgrootte_Opslaan for the bulk methods. When that setting is missing, the
        /// chunk size falls back to 4000.
        /// </summary>
        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();

        /// <summary>
        /// Null until the first successful read; it is never reloaded afterwards, so
        /// changes made by others after loading are not seen.
        /// </summary>
        private List<BCommentaar>? m_CmtVzl;

        #endregion

        #region Constructors

        public CmtTabelMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
			: base()
		{
			_begrotingMSSQLServer = begrotingMSSQLServer;
        }

		#endregion

		#region Methods

        /// <summary>
        /// Loads the cache if needed, then searches it linearly and returns the first entry with a
        /// matching id. Any exception, including one from the load, is logged and turned into null.
        /// A caller therefore cannot tell a failed read from an id that does not exist.
        /// </summary>
        public BCommentaar? LeesCommentaar(int cmtidVergelijk, IBegroting begroting)
        {
            try
            {
                LeesCommentaar();                
                foreach (BCommentaar bc in m_CmtVzl!)
                {
                    if (cmtidVergelijk == bc._Id)
                        return bc;
                }

                return null;
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                return null;
            }
        }

        private void LeesCommentaar()
        {
            // Loads successfully at most once per instance: any non-null list, even an empty one,
            // counts as loaded.
            if (m_CmtVzl != null)
                return;

            // The list is assigned only after the whole read, so if the read throws, the cache
            // stays null and a later call tries again.
            List<BCommentaar> lijst = [];

            using SqlConnection connection = _sqlHelper.MaakConnectie();
            connection.Open();
            using SqlCommand cmd = SqlCommandBuilder
                .StoredProcedure("leesCmtBgr")
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetConnectie(connection)
                .Build();
            using SqlDataReader reader = cmd.ExecuteReader();
            // Only cclcde is checked for DBNull. A NULL in any other column makes its Get call
            // throw, which leaves the cache null.
            while (reader.Read())
            {
                int cmtid = reader.GetInt32("cmtid");
                string cclcde = reader.IsDBNull("cclcde") ? string.Empty : reader.GetString("cclcde");
                string txt = reader.GetString("txt");
                int stt = reader.GetInt32("stt");
                string plncde = reader.GetString("plncde");
                string loccde = reader.GetString("loccde");
                BCommentaar tbg = new BCommentaar(cmtid, cclcde, txt, stt, plncde, loccde);
                lijst.Add(tbg);
            }
            reader.Close();
            m_CmtVzl = lijst;
        }

        public void SchrijfCommentaar(BCommentaar commentaar, bool alleenWijzigingen)
        {
            string storedProcedureNaam;
            // Every status other than Nieuw, Origineel included, is sent to herschrijfCmt.
            if (commentaar.GeefMutatieStatus(alleenWijzigingen) == BewaarItemMutatieStatus.Nieuw)
            {
                storedProcedureNaam = "schrijfCmt";
                // If nothing was loaded yet, the cache stays null, and LeesCommentaar will later
                // load the stored rows including this one.
                if (m_CmtVzl != null)
                    m_CmtVzl.Add(commentaar);
            }
            else
            {
                storedProcedureNaam = "herschrijfCmt";
                // The cached copy, if there is one, is updated field by field rather than
                // replaced, so other references to that object see the new values.
                BCommentaar? tbg = m_CmtVzl?.FirstOrDefault(c => c._Id == commentaar._Id);
                if (tbg is not null)
                {
                    tbg._CclCde = commentaar._CclCde;
                    tbg._Txt = commentaar._Txt;
                    tbg._PlnCde = commentaar._PlnCde;
                    tbg.StatusHerstellen(commentaar._Stt);
                    tbg._LocCde = commentaar._LocCde;
                }
            }
            // Both cache updates above happen before this call. If the stored procedure throws,
            // the cache already shows the new or changed row.
            using (BrinkTransactionScope scope = new BrinkTransactionScope())
            {
                // @txt is the only text parameter passed without a size.
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                    .StoredProcedure(storedProcedureNaam)
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetParameter("@cmtid", SqlDbType.Int, commentaar._Id)
                    .MetParameter("@cclcde", SqlDbType.NVarChar, 50, commentaar._CclCde)
                    .MetParameter("@txt", SqlDbType.NVarChar, commentaar._Txt)
                    .MetParameter("@stt", SqlDbType.Int, commentaar._Stt)
                    .MetParameter("@plncde", SqlDbType.NVarChar, 50, commentaar._PlnCde)
                    .MetParameter("@loccde", SqlDbType.NVarChar, 50, commentaar._LocCde)
                    .Build());
                scope.Complete();
            }
        }

        /// <summary>
        /// Removal from the cache comes after scope.Complete. If the procedure throws, the cached
        /// entry stays.
        /// </summary>
        public void VerwijderCommentaar(int id)
        {
            using (BrinkTransactionScope scope = new BrinkTransactionScope())
            {
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                    .StoredProcedure("verwijderCmt")
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetParameter("@cmtid", SqlDbType.Int, id)
                    .Build());
                scope.Complete();

                BCommentaar? bc = m_CmtVzl?.FirstOrDefault(c => c._Id == id);
                if (bc is null)
                    return;

                m_CmtVzl?.Remove(bc);
            }
        }
	    
		public void SchrijfCommentaarRegels(IEnumerable<BCommentaar> commentaarRegels, bool alleenWijzigingen)
		{
			// Example: with 9000 new rows and a chunk size of 4000, Chunk yields 4000, 4000 and
			// 1000 rows, so UdtNieuwCommentaar runs three times. An empty input yields no chunks
			// and no calls. A size of zero or less makes Chunk throw ArgumentOutOfRangeException.
			int aantal = _lanraVan.Sql_Blokgrootte_Opslaan?.Value ?? 4000;
            IEnumerable<BCommentaar[]> nieuweRegelsPerAantal = commentaarRegels.GeefNieuweLijst(alleenWijzigingen).Chunk(aantal);
            // Each chunk gets its own BrinkTransactionScope and its own Complete call.
            foreach (BCommentaar[] commentaarRegelsArray in nieuweRegelsPerAantal)
			{
                // A fresh table is built for each chunk, so rows from one chunk are never sent
                // again with the next.
                TradData.cmtDataTable cmtDataTable = new TradData.cmtDataTable();
                cmtDataTable.ZetKolomMapping(MappingType.Attribute);
                cmtDataTable.VoegCommentaarRegelsToe(commentaarRegelsArray, _begrotingMSSQLServer);

				using (BrinkTransactionScope scope = new BrinkTransactionScope(10))
				{
					_sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                        .StoredProcedure("UdtNieuwCommentaar")
                        .MetCommandTimeout(60)
						.SelecteerBegroting(_begrotingMSSQLServer)
						.MetParameter("@UDTCmt", SqlDbType.Structured, -1, cmtDataTable)
                        .Build());
					scope.Complete();
				}
			}

            // Changed rows are sent only after all new rows, in separate chunks, through
            // UdtWijzigCommentaar. Neither bulk pass updates m_CmtVzl, so a loaded cache does not
            // show these rows.
            IEnumerable<BCommentaar[]> gewijzigdeRegelsPerAantal = commentaarRegels.GeefGewijzigdeLijst(alleenWijzigingen).Chunk(aantal);
            foreach (BCommentaar[] commentaarRegelsArray in gewijzigdeRegelsPerAantal)
            {
                TradData.cmtDataTable cmtDataTable = new TradData.cmtDataTable();
                cmtDataTable.ZetKolomMapping(MappingType.Attribute);
                cmtDataTable.VoegCommentaarRegelsToe(commentaarRegelsArray, _begrotingMSSQLServer);

                using (BrinkTransactionScope scope = new BrinkTransactionScope(10))
                {
                    _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                        .StoredProcedure("UdtWijzigCommentaar")
                        .MetCommandTimeout(60)
                        .SelecteerBegroting(_begrotingMSSQLServer)
                        .MetParameter("@UDTCmt", SqlDbType.Structured, -1, cmtDataTable)
                        .Build());
                    scope.Complete();
                }
            }
        }

        /// <summary>
        /// Empty, so the cached list is not cleared here.
        /// </summary>
        public void Sluiten()
        {
        }

        /// <summary>
        /// Deletes in chunks the same way SchrijfCommentaarRegels writes, through
        /// UdtVerwijderCommentaar. Ids are passed on as given, duplicates included, and m_CmtVzl is
        /// not updated.
        /// </summary>
        public void VerwijderCommentaren(IEnumerable<int> regelIds)
        {
            int aantal = _lanraVan.Sql_Blokgrootte_Opslaan?.Value ?? 4000;
            IEnumerable<int[]> idsPerAantal = regelIds.Chunk(aantal);
            foreach (int[] regelIdsArray in idsPerAantal)
            {
                TradData.VerwijderCmtDataTable dataTable = new TradData.VerwijderCmtDataTable();
                dataTable.ZetKolomMapping(MappingType.Attribute);
                dataTable.VoegIdsToe(regelIdsArray);

                using (BrinkTransactionScope scope = new BrinkTransactionScope(10))
                {
                    _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                        .StoredProcedure("UdtVerwijderCommentaar")
                        .MetCommandTimeout(60)
                        .SelecteerBegroting(_begrotingMSSQLServer)
                        .MetParameter("@UDTCmtVw", SqlDbType.Structured, -1, dataTable)
                        .Build());
                    scope.Complete();
                }
            }
        }
        #endregion
    }
}
