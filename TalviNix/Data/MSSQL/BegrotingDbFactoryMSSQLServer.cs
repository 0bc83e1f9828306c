/*
 * Builds begroting objects of type BegrotingMSSQLServer from a location and name, a document id, a
 * business object or stored Bgr rows, and answers lookups against SQL Server. Folder paths are
 * turned into map ids through IServerMap before any Bgr row is queried or created. The methods
 * that read Bgr rows each resolve their own TalviNixContext from IoC. The two code-check methods
 * call stored procedures over a pooled SqlConnection and write one ILogboek entry per returned
 * row. Their boolean result tells whether any row came back.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.Data.Properties;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using LanraVan;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace TalviNix.Data.MSSQL
{
    public class BegrotingDbFactoryMSSQLServer : IBegrotingDbFactory
    {
        /// <summary>
        /// These services are resolved from the IoC container once per factory instance, when the
        /// instance is constructed, so the registrations must exist before a factory is created.
        /// </summary>
        private readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
        private readonly IServerMap _serverMap = IoC.Resolve<IServerMap>();
        private readonly ILogger<BegrotingDbFactoryMSSQLServer> _logger = IoC.ResolveLogger<BegrotingDbFactoryMSSQLServer>();
        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

        public bool _sSQLAutoOpslaan { get; set; }

        #region Interface version

        /// <summary>
        /// The new object loads itself from location and name. A null _Begroting is treated as not
        /// found and turned into a null result, so callers must check for null. The read-only flag
        /// is only set on a found object.
        /// </summary>
        public IBegrotingDb MaakBegroting(
            IBrinkDatabase tradDatabase,
            string locatie,
            string bgrnaam,
            bool alleenlezen)
        {  
            IBegrotingDb begrotingDb = new BegrotingMSSQLServer(locatie, bgrnaam);

            if (begrotingDb._Begroting == null)
                begrotingDb = null;
            else
                begrotingDb._AlleenLezen = alleenlezen;

            return begrotingDb;
        }

        /// <summary>
        /// Same null-on-not-found rule as the location overload, but the lookup key is the document
        /// id.
        /// </summary>
        public IBegrotingDb MaakBegroting(
            IBrinkDatabase tradDatabase,
            int docid,
            bool alleenlezen)
        {
            IBegrotingDbMsSql begrotingDb = new BegrotingMSSQLServer(docid);

            if (begrotingDb._Begroting == null)
                begrotingDb = null;
            else
                begrotingDb._AlleenLezen = alleenlezen;

            return begrotingDb;
        }
        #endregion

        #region BegrotingDbFactoryMSSQLServer Members

        /// <summary>
        /// Creates a SQL Server brink database through the factory registered for
        /// BrinkDatabaseType.MicrosoftSqlServer. It points that database at parentDir, then
        /// delegates to the overload below so the map id comes from that location.
        /// </summary>
        public IBegrotingDb MaakBegroting(IBegroting begrotingBl, string parentDir)
        {
            var brinkDatabase = IoC.Resolve<IBrinkDatabaseFactory>(BrinkDatabaseType.MicrosoftSqlServer).CreateBrinkDatabase(null, true);
            brinkDatabase?.ZetLocatie(parentDir);
            return MaakBegroting(brinkDatabase, begrotingBl);
        }

        /// <summary>
        /// The location is resolved to a map id first. The begroting object is then built from the
        /// business object with 0 as its second argument and that map id. Exceptions from either
        /// step reach the caller.
        /// </summary>
        public IBegrotingDb MaakBegroting(IBrinkDatabase brinkDatabase, IBegroting begrotingBl)
        {
            var mapId = _serverMap.GeefMapId(brinkDatabase._Locatie);
            return new BegrotingMSSQLServer(begrotingBl, 0, mapId);
        }

        /// <summary>
        /// Same steps as MaakBegroting(IBrinkDatabase, IBegroting), but any exception is logged and
        /// null is returned instead.
        /// </summary>
        public IBegrotingDb MaakBegrotingNoException(IBrinkDatabase brinkDatabase, IBegroting begrotingBl)
        {
            try
            {
                var mapId = _serverMap.GeefMapId(brinkDatabase._Locatie);
                return new BegrotingMSSQLServer(begrotingBl, 0, mapId);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
            }
            return null;
        }

        public bool BestaatBegroting(IBrinkDatabase brinkDatabase, string mapnaam, string bgrNaam)
        { 
            // ZoekBegroting returns the Docid, or 0 when no row matches, so any positive id counts
            // as existing.
            var id = _serverMap.GeefMapId(mapnaam);
            return ZoekBegroting(id, bgrNaam) > 0;
        }

        public List<IBegrotingDb> LeesProjectBegrotingen(IBrinkDatabase brinkDatabase, string directory)
        {
            
            //Put current project directory in list
            var mapId = _serverMap.GeefMapId(directory);
            // The context is tracked here because Entry(...).Reference(...).Load() further down
            // works on entities the context tracks.
            var context = IoC.Resolve<TalviNixContext>();

            //Search for sub directories
            var mapIds = new List<int> { mapId };

            // The map ids are gathered level by level. Each pass selects the Map rows whose Prtid
            // is among the ids found in the previous pass, and the loop stops when a level is
            // empty. Example: if map 5 has children 7 and 8, and 7 has child 9, the list becomes
            // [5, 7, 8, 9].
            var submapsQueryable = context.Map.Where(m => m.Prtid == mapId);
            while (submapsQueryable.Any())
            {
                // submapIds is still a query. AddRange runs it, and the next level's Where nests
                // it as a subquery.
                var submapIds = submapsQueryable.Select(m => m.Mapid);
                mapIds.AddRange(submapIds);
                submapsQueryable = context.Map.Where(m => submapIds.Contains(m.Prtid));
            }

            //search Bgr
            var bgrs = new List<Bgr>();
            foreach (var id in mapIds)
            {
                // The rows are sorted by Nme in memory after ToList. The result is ordered by map
                // in discovery order, then by name within each map.
                var queryableMapping = context.Bgr.Where(b => b.Mapid == id);
                var nmeMapping = queryableMapping.ToList().OrderBy(b => b.Nme);
                bgrs.AddRange(nmeMapping);
            }

            //Init result
            var history = new List<IBegrotingDb>();

            foreach (var bgr in bgrs)
            {
                //Get the Bva (child) object
                context.Entry(bgr).Reference(x => x.Bva).Load();

                var oldMapId = bgr.Mapid;
                var version = bgr.Vrs;

                // create IBegrotingDb object
                var db = new BegrotingMSSQLServer(bgr, oldMapId, false);
                db.WijzigVersie(version);
                history.Add(db);
            }

            return history;
        }

        public bool ProjectBegrotingenMetLegeElementCodes(IBrinkDatabase brinkDatabase, int prjId, BBegrotingsRegel.EGegeven codeKolom)
        {

            //Init result
            var result = false;
                    
            //Fill velden (fields)
            int velden= 0;

            // The selected code column becomes a single bit in velden, from CclCde = 1 up to
            // OndCde = 1024. For example, BwcMta gives 32. A value not listed leaves velden at 0.
            switch (codeKolom)
            {
                case BBegrotingsRegel.EGegeven.CclCde:
                    velden |= 1;
                    break;

                case BBegrotingsRegel.EGegeven.AltCde:
                    velden |= 2;
                    break;

                case BBegrotingsRegel.EGegeven.BSTCde:
                    velden |= 4;
                    break;

                case BBegrotingsRegel.EGegeven.EAPCde:
                    velden |= 8;
                    break;

                case BBegrotingsRegel.EGegeven.BwcArb:
                    velden |= 16;
                    break;

                case BBegrotingsRegel.EGegeven.BwcMta:
                    velden |= 32;
                    break;

                case BBegrotingsRegel.EGegeven.BwcMte:
                    velden |= 64;
                    break;

                case BBegrotingsRegel.EGegeven.BwcOda:
                    velden |= 128;
                    break;

                case BBegrotingsRegel.EGegeven.PlnCde:
                    velden |= 256;
                    break;

                case BBegrotingsRegel.EGegeven.LocCde:
                    velden |= 512;
                    break;

                case BBegrotingsRegel.EGegeven.OndCde:
                    velden |= 1024;
                    break;

            }
            // The using blocks dispose the connection, command and reader, also on the early
            // return inside them.
            using (SqlConnection connection = this._sqlHelper.MaakConnectie())
            {
                connection.Open();

                using (var cmd = SqlCommandBuilder.StoredProcedure("leesElementRegelsZonderCodesVanProjectBegrotingen")
                                .MetParameter("@prjid", SqlDbType.Int, prjId)
                                .MetParameter("@velden", SqlDbType.Int, velden)
                                .MetConnectie(connection)
                                .Build())
               
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // The first Read decides the result: true as soon as the procedure returns
                        // at least one row. The column ordinals are looked up once and reused for
                        // every row.
                        if (reader.Read())
                        {
                            
                            //Fill columns
                            int docid = reader.GetOrdinal("docid");
                            int nme = reader.GetOrdinal("nme");
                            int oms = reader.GetOrdinal("oms");
                            int rglnr = reader.GetOrdinal("rglnr");
                            int cclcde = reader.GetOrdinal("cclcde");
                                                        

                            //Init rglnr
                            int rglnr_val = -1;

                            //Set result
                            result = true;

                            do
                            {
                                reader.GetInt32(docid);
                                var nme_val = reader.GetString(nme);
                                var oms_val = reader.GetString(oms);

                                //Fill rglnr
                                if (!reader.IsDBNull(rglnr)) rglnr_val = reader.GetInt32(rglnr);

                                var msg = reader.GetString(cclcde);

                                // One log entry is added per returned row, with the name, the rule
                                // number and a fixed message text.
                                _logboek.Toevoegen(nme_val, rglnr_val, "Ontbrekende elementcode");

                            } while (reader.Read());
                        }
                        //Close reader
                        reader.Close();

                        return result;
                    }

                }
            }
        }

        public bool ProjectBegrotingenMetDubbeleElementCodes(IBrinkDatabase brinkDatabase, int prjId, BBegrotingsRegel.EGegeven codeKolom)
        {

            //Init result
            var result = false;

            //Fill velden (fields)
            int velden = 0;

            // The bit mapping is the same as in ProjectBegrotingenMetLegeElementCodes, so both
            // procedures receive the same @velden value for the same column.
            switch (codeKolom)
            {
                case BBegrotingsRegel.EGegeven.CclCde:
                    velden |= 1;
                    break;

                case BBegrotingsRegel.EGegeven.AltCde:
                    velden |= 2;
                    break;

                case BBegrotingsRegel.EGegeven.BSTCde:
                    velden |= 4;
                    break;

                case BBegrotingsRegel.EGegeven.EAPCde:
                    velden |= 8;
                    break;

                case BBegrotingsRegel.EGegeven.BwcArb:
                    velden |= 16;
                    break;

                case BBegrotingsRegel.EGegeven.BwcMta:
                    velden |= 32;
                    break;

                case BBegrotingsRegel.EGegeven.BwcMte:
                    velden |= 64;
                    break;

                case BBegrotingsRegel.EGegeven.BwcOda:
                    velden |= 128;
                    break;

                case BBegrotingsRegel.EGegeven.PlnCde:
                    velden |= 256;
                    break;

                case BBegrotingsRegel.EGegeven.LocCde:
                    velden |= 512;
                    break;

                case BBegrotingsRegel.EGegeven.OndCde:
                    velden |= 1024;
                    break;

            }
            using (SqlConnection connection = this._sqlHelper.MaakConnectie())
            {
                connection.Open();

                using (var cmd = SqlCommandBuilder.StoredProcedure("leesElementRegelsMetDubbeleCodesVanProjectBegrotingen")
                           .MetParameter("@prjid", SqlDbType.Int, prjId)
                           .MetParameter("@velden", SqlDbType.Int, velden)
                           .MetConnectie(connection)
                           .Build())

                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {

                        // As in the missing-code check, the result is true only if the procedure
                        // returns at least one row.
                        if (reader.Read())
                        {


                            //Fill columns
                            int docid = reader.GetOrdinal("docid");
                            int niveau = reader.GetOrdinal("niveau");
                            int item = reader.GetOrdinal("item");
                            int aantal = reader.GetOrdinal("aantal");
                            int nme = reader.GetOrdinal("nme");

                            //Set result
                            result = true;
                            do
                            {
                                var nme_val = reader.GetString(nme);
                                var docid_val = reader.GetInt32(docid);
                                // The stored niveau is reduced by one before logging. For example,
                                // a stored 3 is reported as 2.
                                var niveau_val = reader.GetInt32(niveau) - 1;
                                var item_val = reader.GetString(item);
                                var aantal_val = reader.GetInt32(aantal);

                                // niveau, aantal and item are passed in that order as format
                                // arguments to the resource text, and one entry is logged per row
                                // under the begroting name.
                                _logboek.Toevoegen(nme_val, $"{string.Format(DataResources.A0024146, niveau_val, aantal_val, item_val)}");
                            } while (reader.Read());
                        }
                        //Close reader
                        reader.Close();

                        return result;
                    }

                }
            }
        }

        public int ZoekBegroting(int mapId, string bgrNaam)
        {
            var context = IoC.Resolve<TalviNixContext>();
            // This is a read-only lookup, so change tracking is switched off. The name comparison
            // runs in SQL Server and follows the database collation.
            var query = context.Bgr.AsNoTracking();

            var bgrObj = query.FirstOrDefault(bgr => bgr.Mapid == mapId && bgr.Nme == bgrNaam);
            // No matching row gives 0, which BestaatBegroting relies on as "not found".
            return bgrObj?.Docid ?? 0;
        }

        public IList<IBegrotingDb> LeesBegrotingen(IBrinkDatabase brinkDatabase, string directory)
        {
            var lijst = new List<IBegrotingDb>();
            var oldMapId = _serverMap.GeefMapId(directory);

            var context = IoC.Resolve<TalviNixContext>();
            // Only rows directly in this folder are read, without subfolders and without sorting.
            // Bva is loaded eagerly through Include, so no per-row load is needed on the untracked
            // entities.
            var query = context.Bgr.Where(x => x.Mapid == oldMapId).Include(x => x.Bva).AsNoTracking();
            var bgrs = query.ToList();
            foreach (var bgr in bgrs)
            {
                // Unlike LeesProjectBegrotingen, true is passed as the third argument.
                var db = new BegrotingMSSQLServer(bgr, oldMapId, true);
                db.WijzigVersie(bgr.Vrs);
                lijst.Add(db);
            }
            
            return lijst;
        }

        public IList<string> GeefBegrotingen(int mapId)
        {
            return BgrTabelMSSQLServer.GeefBegrotingen(mapId);
        }

        public IList<IBegrotingDb> GeefBegrotingen(string directory, string a)
        {
            // A new SQL Server brink database is created, and the factory registered for its
            // database type is resolved and asked to read the begrotingen in the directory.
            var brinkDatabase = IoC.Resolve<IBrinkDatabaseFactory>(BrinkDatabaseType.MicrosoftSqlServer).CreateBrinkDatabase(null, true);
            var begrotingDbFactory = IoC.Resolve<IBegrotingDbFactory>(brinkDatabase._DatabaseType);
            return begrotingDbFactory.LeesBegrotingen(brinkDatabase, directory);
        }
        #endregion
    }
}
