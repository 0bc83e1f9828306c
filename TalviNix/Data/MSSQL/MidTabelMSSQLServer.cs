/*
 * Reads, writes and deletes middelen of one begroting, selected by its _DocId. Lookups by id go
 * through a list loaded once per instance with Entity Framework Core and kept for the instance's
 * lifetime. Lookups by code query the context on each call. Writes and deletes send rows in chunks
 * as table-valued parameters to stored procedures, each chunk in its own BrinkTransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace TalviNix.Data.MSSQL
{
    public class MidTabelMSSQLServer : IMidTabel
    {
        private readonly BegrotingMSSQLServer _begrotingMSSQLServer;
        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
        private readonly ILogger<MidTabelMSSQLServer> _logger = IoC.ResolveLogger<MidTabelMSSQLServer>();
        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

        /// <summary>
        /// Cache filled by LeesMiddelen, where null means not yet loaded. Nothing here refreshes it
        /// after writes, so id lookups see the state at the first load.
        /// </summary>
        private List<BMiddel>? m_MidVzl;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="begrotingMSSQLServer"></param>
        public MidTabelMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
        {
            _begrotingMSSQLServer = begrotingMSSQLServer;
        }

        /// <summary>
        /// Lees alle middelen uit database (Deze worden ook gecached)
        /// </summary>
        [MemberNotNull(nameof(m_MidVzl))]
        private void LeesMiddelen()
        {
            // Loads only on the first call. AsNoTracking returns entities the context does not
            // track, and each one is mapped to BMiddel before it is stored.
            if (m_MidVzl != null) return;
            var context = IoC.Resolve<TalviNixContext>();
            m_MidVzl = new List<BMiddel>
            (
                context.Mid.AsNoTracking()
                    .Where(mid => mid.Docid == _begrotingMSSQLServer._DocId)
                    .Select(m => m.AsBMiddel())
            );
        }

        /// <summary>
        /// Lees een middel van database
        /// </summary>
        /// <param name="midIdVergelijk"></param>
        /// <returns></returns>
        public BMiddel? LeesMiddel(int midIdVergelijk)
        {
            // Linear search over the cache. Returns null both when no middel has the id and when
            // loading fails; a loading failure is logged.
            try
            {
                LeesMiddelen();
                foreach (var middel in m_MidVzl)
                    if (midIdVergelijk == middel._Id)
                        return middel;
                return null;
            }
            catch (Exception mess)
            {
                _logger.LogExceptionWithMessage(mess);
                return null;
            }
        }

        /// <summary>
        /// Lees een middel van database (uit sql, omdat daar het middelId's tust beheerd worden)
        /// </summary>
        /// <param name="midCde"></param>
        /// <returns></returns>
        public BMiddel? LeesMiddel(string midCde)
        {
            // Queries the context directly instead of the cache, so middelen written after the
            // cache was filled are still found. FirstOrDefault yields null when no row matches
            // both docid and code.
            var context = IoC.Resolve<TalviNixContext>();
            var result = context.Mid.FirstOrDefault(mid => mid.Docid == _begrotingMSSQLServer._DocId && mid.Midcde == midCde)?.AsBMiddel();
            return result == null ? null : result;
        }

        public void SchrijfMiddel(BMiddel middel, bool alleenWijzigingen)
        {
            // Sends a single middel through the chunked batch path as a one-element array.
            SchrijfMiddelen(new[] { middel }, alleenWijzigingen);
        }

        public void VerwijderMiddel(int midId)
        {
            // Deletes one middel by id in its own transaction scope.
            using var tsc = new BrinkTransactionScope();
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderMid")
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@midid", SqlDbType.Int, midId)
                .Build());
            tsc.Complete();
        }

        /// <summary>
        /// Only middelen whose status is Nieuw or Gewijzigd are written; any other status is
        /// skipped. New ones go to UdtNieuwMiddelen first with a 60-second timeout, then changed
        /// ones go to UdtWijzigMiddelen with a 300-second timeout.
        /// </summary>
        public void SchrijfMiddelen(IEnumerable<BMiddel> middelen, bool alleenWijzigingen)
        {
            // Split de middellen op in twee lijsten: Nieuw en Wijziging
            var nieuweMiddelen = from m in middelen where m.GeefMutatieStatus(alleenWijzigingen) == BewaarItemMutatieStatus.Nieuw select m;
            var gewijzigdeMiddelen = from m in middelen
                where m.GeefMutatieStatus(alleenWijzigingen) == BewaarItemMutatieStatus.Gewijzigd
                select m;
            // Schrijf de middelen-lijst in blokjes weg, ivm max. aantal parameters in ADO.NET (2100 denk ik?)
            const int defaultValue = 4000;
            // Chunk size comes from configuration, else 4000. With 9000 new middelen this gives
            // chunks of 4000, 4000 and 1000, one procedure call each. Enumerable.Chunk throws for
            // a size below 1.
            var limiet = _lanraVan.Sql_Blokgrootte_Opslaan?.Value ?? defaultValue;
            // The LINQ queries are deferred: ToList evaluates the filter here, and middelen is
            // enumerated once for each query.
            var listNieuweMiddelen = nieuweMiddelen.ToList();

            foreach (var p in listNieuweMiddelen.Chunk(limiet))
            {
                var mds = new TradData.midDataTable();
                mds.ZetKolomMapping<TradData.midRow>(MappingType.Attribute);
                mds.VoegMiddelenToe(p, _begrotingMSSQLServer);
                // Each chunk gets its own scope, constructed with 10, which is completed after
                // that chunk's procedure call returns.
                using var tsc = new BrinkTransactionScope(10);
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("UdtNieuwMiddelen")
                    .MetCommandTimeout(60)
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetParameter("@UDTMid", SqlDbType.Structured, -1, mds)
                    .Build());
                tsc.Complete();
            }

            var listGewijzigdeMiddelen = gewijzigdeMiddelen.ToList();
            foreach (var p in listGewijzigdeMiddelen.Chunk(limiet))
            {
                var mds = new TradData.midDataTable();
                mds.ZetKolomMapping<TradData.midRow>(MappingType.Attribute);
                mds.VoegMiddelenToe(p, _begrotingMSSQLServer);

                using var tsc = new BrinkTransactionScope(10);
                // 23/06/2022 Servertime-out verhoogd van 30 naar 300 s. Vaak duurt het opslaan van een gemeente meer dan 30s en krijg je dus
                // Een time-out met mogelijk data- en bestandsbeschadiging.
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("UdtWijzigMiddelen")
                    .MetCommandTimeout(300)
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetParameter("@UDTMid", SqlDbType.Structured, -1, mds)
                    .Build());
                tsc.Complete();
            }
        }

        /// <summary>
        /// Deletes in chunks of the same configured size through UdtVerwijderMiddelen, using the
        /// separate VerwijderMid table layout. Unlike SchrijfMiddelen, it does not filter on
        /// mutation status.
        /// </summary>
        public void VerwijderMiddelen(IEnumerable<BMiddel> middelen)
        {
            // Schrijf de middelen-lijst in blokjes weg, ivm max. aantal parameters in ADO.NET (2100 denk ik?)
            const int defaultValue = 4000;
            var limiet = _lanraVan.Sql_Blokgrootte_Opslaan?.Value ?? defaultValue;
            foreach (var p in middelen.Chunk(limiet))
            {
                var mds = new TradData.VerwijderMidDataTable();
                mds.ZetKolomMapping<TradData.VerwijderMidRow>(MappingType.Attribute);
                mds.VoegMiddelenToe(p);
                using var tsc = new BrinkTransactionScope(10);
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("UdtVerwijderMiddelen")
                    .MetCommandTimeout(60)
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetParameter("@UDTMidVw", SqlDbType.Structured, -1, mds)
                    .Build());
                tsc.Complete();
            }
        }

        /// <summary>
        /// Does nothing; in particular, the middelen cache is not cleared here.
        /// </summary>
        public void Sluiten()
        {
        }
    }
}
