/*
 * Reads, writes and deletes measurements (metingen) of one begroting in SQL Server through stored
 * procedures, and the links between those measurements and rows. Every call is scoped to that
 * begroting with SelecteerBegroting. Reads either fill the inherited m_Metingen collection or
 * build a BMeting, first from its header row and then from its XML content. Each write and delete
 * runs inside a BrinkTransactionScope that is completed only after the procedure call returns.
 * Column ordinals for the link reader are cached in fields on first use and reused by later reads
 * on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TalviNix.BL.Brink;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;

namespace TalviNix.Data.MSSQL
{
    public class MetingMSSQLServer : MetingDb
    {
        private readonly BegrotingMSSQLServer _begrotingMSSQLServer;
        private readonly ILogger<MetingMSSQLServer> _logger = IoC.ResolveLogger<MetingMSSQLServer>();
        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
        /// <summary>
        /// Column ordinals of the leesMgr result. LeesOrdinalsMgr fills them once, and they are
        /// reused for every row and every later LeesKoppelingen call on this instance.
        /// </summary>
        private int m_MgoId;
        private int m_MstId;
        private int m_RglId;
        private int m_KlmId;
        private int m_MgrRglSoort;

        /// <summary>
        /// Set once the ordinals are read and never reset, so the cached ordinals rely on leesMgr
        /// keeping the same column layout.
        /// </summary>
        private bool m_OrdinalsMgrGelezen;

        public MetingMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
        {
            _begrotingMSSQLServer = begrotingMSSQLServer;
        }

        /// <summary>
        /// These three overrides are empty; the read methods open and dispose their own connection
        /// on each call.
        /// </summary>
        public override void Aanmaken()
        {
        }

        public override void OpenTabellen()
        {
        }

        public override void SluitTabellen()
        {
        }

        private void LeesOrdinalsMgr(SqlDataReader sqlDataReader)
        {
            m_MgoId = sqlDataReader.GetOrdinal("mgoid");
            m_MstId = sqlDataReader.GetOrdinal("mstid");
            m_RglId = sqlDataReader.GetOrdinal("rglid");
            m_MgrRglSoort = sqlDataReader.GetOrdinal("rglsoort");
            m_KlmId = sqlDataReader.GetOrdinal("klmid");
            m_OrdinalsMgrGelezen = true;
        }

        /// <summary>
        /// Appends one BMetingKoppeling per leesMgr row to m_Metingen.Koppelingen without clearing
        /// it first, so calling it twice adds each link twice. The rglsoort integer is cast
        /// directly to EMetingRegelSoort.
        /// </summary>
        public override void LeesKoppelingen()
        {
            using var cn = _sqlHelper.MaakConnectie();
            cn.Open();
            using var cmd = SqlCommandBuilder.StoredProcedure("leesMgr").SelecteerBegroting(_begrotingMSSQLServer)
                .MetConnectie(cn)
                .Build();
            using var dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // Ordinals are looked up only on the first row ever read; a query that returns no
                // rows leaves them unread.
                if (!m_OrdinalsMgrGelezen) LeesOrdinalsMgr(dr);
                var mgoId = dr.GetInt32(m_MgoId);
                var mstId = dr.GetInt32(m_MstId);
                var regelsoort = dr.GetInt32(m_MgrRglSoort);
                var regelId = dr.GetInt32(m_RglId);
                var kolomId = dr.GetInt32(m_KlmId);
                var koppeling = new BMetingKoppeling((EMetingRegelSoort)regelsoort, mstId, mgoId, regelId, kolomId);
                m_Metingen.Koppelingen.Add(koppeling);
            }

            dr.Close();
        }

        /// <summary>
        /// Replaces all stored links of the begroting: verwijderMgr removes them, then the
        /// in-memory list is written back, both inside one transaction scope that is completed at
        /// the end.
        /// </summary>
        public override void SchrijfKoppelingen()
        {
            using var tsc = new BrinkTransactionScope();
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderMgr")
                .SelecteerBegroting(_begrotingMSSQLServer)
                .Build());
            //verwijder dubbele uit de lijst!
            var verwijderdeKoppelingenMgr = new List<BMetingKoppeling>();
            // Keeps the first link for each combination of _MgoId, _MstId and _RegelId. _KolomId
            // is not compared, so of links (1,2,3, kolom 4) and (1,2,3, kolom 5) only the first is
            // written. The check scans the kept list again for every link.
            foreach (var mk in m_Metingen.Koppelingen)
                if (!verwijderdeKoppelingenMgr.Where(item =>
                            item._MgoId == mk._MgoId && item._MstId == mk._MstId && item._RegelId == mk._RegelId).Any())
                {
                    verwijderdeKoppelingenMgr.Add(mk);
                }

            foreach (var mg in verwijderdeKoppelingenMgr)
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("schrijfMgr")
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetParameter("mgoid", SqlDbType.Int, 0, mg._MgoId)
                    .MetParameter("@mstid", SqlDbType.Int, 0, mg._MstId)
                    .MetParameter("@rglsoort", SqlDbType.Int, 0, mg._RegelSoort)
                    .MetParameter("@rglid", SqlDbType.Int, 0, mg._RegelId)
                    .MetParameter("@klmid", SqlDbType.Int, 0, mg._KolomId)
                    .Build()
                );
            tsc.Complete();
        }

        /// <summary>
        /// Removes the stored links of one meting object id (mgoId) in its own transaction scope.
        /// </summary>
        public void VerwijderKoppeling(int mgoId)
        {
            using var tsc = new BrinkTransactionScope();
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderMgrMeting")
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("mgoid", SqlDbType.Int, mgoId)
                .Build());
            tsc.Complete();
        }

        /// <summary>
        /// Looks up the header by the absolute value of objId, so -7 and 7 both read meting 7 and
        /// the returned BMeting carries 7. Returns null without a second query when zoekMtnId
        /// returns no row.
        /// </summary>
        public override BMeting? LeesMeting(int objId)
        {
            BMeting? result = null;
            double schaalX;
            double schaalY;
            string? provider;
            using var cn = _sqlHelper.MaakConnectie();
            cn.Open();
            using var cmd = SqlCommandBuilder.StoredProcedure("zoekMtnId").SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("mtnid", SqlDbType.Int, 0, Math.Abs(objId))
                .MetConnectie(cn)
                .Build();
            using var dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                var schaalxOrdinal = dr.GetOrdinal("schaalx");
                var schaalyOrdinal = dr.GetOrdinal("schaaly");
                var providerOrdinal = dr.GetOrdinal("provider");
                var guidordinal = dr.GetOrdinal("mtnguid");
                provider = dr.GetString(providerOrdinal);
                // GetSqlGuid(...).Value and GetDecimal throw on a database NULL, so these columns
                // must be filled; the decimals are converted to double for BMeting.
                var mtnGuid = dr.GetSqlGuid(guidordinal).Value;
                schaalX = (double)(decimal)dr.GetDecimal(schaalxOrdinal);
                schaalY = (double)(decimal)dr.GetDecimal(schaalyOrdinal);
                result = new BMeting(mtnGuid, Math.Abs(objId), provider, schaalX, schaalY);
            }

            // Sluit eerste dataReader om blokkades te voorkomen
            if (dr.IsClosed == false) dr.Close();
            // Loads the XML content over a second connection, after the first reader has been
            // closed.
            if (result != null) LeesMeting(result);
            return result;
        }

        /// <summary>
        /// Reads the first column of the first leesMtnX row and passes it to LeesXmlCpt. A missing
        /// row, a null or an empty string leaves the meting unchanged. Parse exceptions are logged
        /// and swallowed, so the call returns normally either way.
        /// </summary>
        public override void LeesMeting(BMeting meting)
        {
            string? xml = null;
            using var cn = _sqlHelper.MaakConnectie();
            cn.Open();
            using var cmd = SqlCommandBuilder.StoredProcedure("leesMtnX").SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("mtnid", SqlDbType.Int, 0, meting._MetingId)
                .MetConnectie(cn)
                .Build();
            using var dr = cmd.ExecuteReader();
            if (dr.Read()) xml = dr.GetString(0);
            dr.Close();
            if (!string.IsNullOrEmpty(xml))
            {
                try
                {
                    meting.LeesXmlCpt(xml);
                }
                catch (Exception mess)
                {
                    _logger.LogExceptionWithMessage(mess);
                }
            }
        }

        /// <summary>
        /// Always returns false without touching the database.
        /// </summary>
        public override bool OpschonenCoordinaten(string bgrnaam, bool verwijderen)
        {
            return false;
        }

        /// <summary>
        /// Writes the header, the XML and the guid through schrijfMtn; alleenWijzigingen is not
        /// used. _NietBewaard is cleared before the write. If anything throws, it is set back to
        /// true and the mutation status captured at entry is restored before rethrowing.
        /// </summary>
        public override void SchrijfMeting(BMeting meting, bool alleenWijzigingen)
        {
            var status = meting._MutatieStatus;
            try
            {
                meting._NietBewaard = false;
                using var tsc = new BrinkTransactionScope();
                var providerString = "DGT";
                // Maps the provider enum to its three-letter code; any value outside the four
                // cases keeps the default DGT.
                switch (meting._MetingProvider)
                {
                    case EMetingProvider.DGT:
                        providerString = "DGT";
                        break;
                    case EMetingProvider.BIM:
                        providerString = "BIM";
                        break;
                    case EMetingProvider.M2D:
                        providerString = "M2D";
                        break;
                    case EMetingProvider.M3D:
                        providerString = "M3D";
                        break;
                }

                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("schrijfMtn")
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetParameter("mtnid", SqlDbType.Int, 0, meting._MetingId)
                    .MetParameter("@schaalx", SqlDbType.Decimal, 0, meting._MetingSchaalX)
                    .MetParameter("@schaaly", SqlDbType.Decimal, 0, meting._MetingSchaalY)
                    .MetParameter("@provider", SqlDbType.NVarChar, 3, providerString)
                    .MetParameter("@mtnxml", SqlDbType.NVarChar, -1, meting.SchrijvenCpt())
                    .MetParameter("@mtnguid", SqlDbType.UniqueIdentifier, 0, meting._MtnGuid)
                    .Build()
                );

                tsc.Complete();
            }
            catch
            {
                // Reinstate the status in case of an exception - so the changes are still recognized
                meting._NietBewaard = true;
                meting.ZetMutatieStatus(status);
                throw;
            }
        }

        /// <summary>
        /// Same write as SchrijfMeting, but through herschrijfMtn and without the guid parameter.
        /// It also lacks the status and _NietBewaard restore on failure.
        /// </summary>
        public override void SchrijfMetingGO(BMeting meting, bool alleenWijzigingen)
        {
            using var tsc = new BrinkTransactionScope();
            var providerString = "DGT";
            switch (meting._MetingProvider)
            {
                case EMetingProvider.DGT:
                    providerString = "DGT";
                    break;
                case EMetingProvider.BIM:
                    providerString = "BIM";
                    break;
                case EMetingProvider.M2D:
                    providerString = "M2D";
                    break;
                case EMetingProvider.M3D:
                    providerString = "M3D";
                    break;
            }

            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("herschrijfMtn")
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("mtnid", SqlDbType.Int, 0, meting._MetingId)
                .MetParameter("@schaalx", SqlDbType.Decimal, 0, meting._MetingSchaalX)
                .MetParameter("@schaaly", SqlDbType.Decimal, 0, meting._MetingSchaalY)
                .MetParameter("@provider", SqlDbType.NVarChar, 3, providerString)
                .MetParameter("@mtnxml", SqlDbType.NVarChar, -1, meting.SchrijvenCpt())
                .Build()
            );

            tsc.Complete();
        }

        /// <summary>
        /// Deletes every pending removed meting, then every removed link whose _MgoId is zero or
        /// more; a link with _MgoId -1 is skipped. Both lists are cleared only after all deletes
        /// succeed, so an exception leaves them filled.
        /// </summary>
        public override void VerwerkVerwijderdeMetingen()
        {
            foreach (var meting in m_Metingen.VerwijderdeMetingen) VerwijderMeting(meting._MetingId);
            foreach (var mgr in m_Metingen.VerwijderdeKoppelingen)
                if (mgr._MgoId >= 0)
                    VerwijderKoppeling(mgr._MgoId);
            m_Metingen.VerwijderdeKoppelingen.Clear();
            m_Metingen.VerwijderdeMetingen.Clear();
        }

        /// <summary>
        /// Deletes a meting's rows through verwijderMtnRegel in its own transaction scope.
        /// </summary>
        public override void VerwijderMeting(int metingId)
        {
            using var tsc = new BrinkTransactionScope();
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderMtnRegel")
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("mtnid", SqlDbType.Int, metingId)
                .Build());
            tsc.Complete();
        }
    }
}
