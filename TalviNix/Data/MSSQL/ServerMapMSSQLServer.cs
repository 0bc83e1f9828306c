/*
 * Keeps a tree of server folders stored in SQL Server and translates between folder ids and
 * separator-joined path strings. It also lists, moves and counts the projects and budgets held in
 * those folders. Path and id lookups work on an in-memory copy of the folder table. LeesMappen
 * reloads that copy when it is more than ten seconds old, or on demand after writes. Plain reads
 * use a freshly resolved EF context per call. Writes and filtered searches run stored procedures
 * through the SQL helper, some inside a BrinkTransactionScope, and folder writes finish with a
 * forced cache reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.Data.Properties;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using CommonStringExtensions = TalviNix.BL.Brink.Extensions.StringExtensions;

namespace TalviNix.Data.MSSQL;

public class ServerMapMSSQLServer : IServerMap
{
    /// <summary>
    /// Logger, message window and SQL helper are resolved from the container once, when the
    /// instance is created.
    /// </summary>
    private readonly ILogger<ServerMapMSSQLServer> _logger = IoC.ResolveLogger<ServerMapMSSQLServer>();
    private readonly IMeldingVenster _meldingVenster = IoC.Resolve<IMeldingVenster>();
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
    /// <summary>
    /// Maximum cache age in milliseconds, compared with the difference between two
    /// Environment.TickCount readings: 10000 ms is ten seconds.
    /// </summary>
    private const long c_VerversTijd = 10000L;
    /// <summary>
    /// Means "no folder": returned when a lookup fails, and used as the root's parent id.
    /// </summary>
    private const int c_GeenMapId = 0;
    /// <summary>
    /// The root folder is not read from the database; LeesMappen adds it to the cache as id 1 with
    /// parent 0 and an empty name.
    /// </summary>
    public const int c_RootMapId = 1;
    /// <summary>
    /// Cached folder rows, in the order LeesMappen produced them. The list is replaced only after a
    /// successful read, so a failed reload keeps the previous contents.
    /// </summary>
    private readonly List<ServerMap> m_ServerMappen = [];

    /// <summary>
    /// TickCount of the last successful reload; it stays unchanged on failure, so the next
    /// non-forced call tries again.
    /// </summary>
    private int m_LaatstGelezen;
    private string _MapSeparation => MapServer.sMapSeparation;

    /// <summary>
    /// Returns only the projects directly in the folder, not those in subfolders, read without
    /// change tracking.
    /// </summary>
    public IList<int> LeesProjectenIds(int mapId)
    {
        TalviNixContext context = IoC.Resolve<TalviNixContext>();

        var items = new List<int>();
        items.AddRange(context.Prj.AsNoTracking().Where(prj => prj.Mapid == mapId).Select(prj => prj.Id));

        return items;
    }

    public int LeesProjectId(int mapId, string cd)
    {
        return ProjectMSSQL.LeesProjectId(mapId, cd);
    }

    /// <summary>
    /// Loads the matching projects as tracked entities so that SaveChanges writes the new Mapid;
    /// when no project has that id, nothing is saved.
    /// </summary>
    public void VerplaatsProject(int mapidDoel, int prjid)
    {
        TalviNixContext context = IoC.Resolve<TalviNixContext>();

        foreach (Prj prj in context.Prj.Where(prj => prj.Id == prjid).ToList())
        {
            prj.Mapid = mapidDoel;
        }

        context.SaveChanges();
    }

    /// <summary>
    /// The budget is found by name in the source folder before the move. The reference collection
    /// entry for the file is removed only after the transaction scope has been completed and
    /// disposed, so an exception from the stored procedure leaves it in place.
    /// </summary>
    public void VerplaatsBegroting(int mapIdBron, int mapIdDoel, string bronBestand)
    {
        string begrotingNaam = BegrotingNaam(bronBestand);
        int docId = ZoekBegroting(mapIdBron, begrotingNaam);
        using (BrinkTransactionScope brinkTransactionScope = new BrinkTransactionScope())
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verplaatsBgr")
                .MetParameter("@docid", SqlDbType.Int, docId)
                .MetParameter("@mapid", SqlDbType.Int, mapIdDoel)
                .Build());
            brinkTransactionScope.Complete();
        }

        BegrotingFactory.VerwijderRefBgrUitRefBgrCollectie(bronBestand, false);
    }

    private static int ZoekBegroting(int mapId, string begrotingName)
    {
        // Resolves the factory registered for SQL Server so the lookup runs against the same
        // database type as this class.
        IBegrotingDbFactory db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.MicrosoftSqlServer);
        return db.ZoekBegroting(mapId, begrotingName);
    }

    /// <summary>
    /// Turns a file path into the stored budget name. "C:\\x\\Plan.xtb" and "Plan.XTBX" both give
    /// "Plan", because any extension starting with ".xtb" is stripped, ignoring case. "Plan.doc"
    /// keeps its extension, and null or empty input is returned unchanged.
    /// </summary>
    private static string BegrotingNaam(string bestandsnaam)
    {
        if (string.IsNullOrEmpty(bestandsnaam))
        {
            return bestandsnaam;
        }

        if (Path.GetExtension(bestandsnaam).StartsWith(".xtb", StringComparison.OrdinalIgnoreCase))
        {
            return Path.GetFileNameWithoutExtension(bestandsnaam);
        }

        return Path.GetFileName(bestandsnaam);
    }

    /// <summary>
    /// Counts budgets in the folder whose Usr column holds a non-empty value.
    /// </summary>
    public int DocumentenInGebruik(int mapid)
    {
        TalviNixContext context = IoC.Resolve<TalviNixContext>();

        return context.Bgr.Count(bgr => bgr.Mapid == mapid && !string.IsNullOrEmpty(bgr.Usr));
    }

    /// <summary>
    /// The reader is opened only to run the procedure and is closed at once. Complete is reached
    /// only if execution did not throw, so on an error the scope is disposed without completing.
    /// </summary>
    public void VerwijderMapInGebruikBijAutObjRol(int mapid)
    {
        using (BrinkTransactionScope brinkTransactionScope = new BrinkTransactionScope())
        {
            using (SqlConnection con = _sqlHelper.MaakConnectie())
            {
                con.Open();

                using (SqlCommand cmd = SqlCommandBuilder.StoredProcedure("VerwijderMapInGebruikBijAutObjRol")
                           .MetParameter("@objid", SqlDbType.Int, mapid)
                           .MetConnectie(con)
                           .Build())
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        reader.Close();
                        brinkTransactionScope.Complete();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reloads when forced or when the cache is older than c_VerversTijd. The unchecked subtraction
    /// keeps the difference meaningful when TickCount wraps past int.MaxValue; for example, last
    /// 1000 and now 12000 give 11000, so it reloads. Up to two attempts are made, and only a
    /// SqlException triggers the retry. After the second failure it logs and warns, and the old
    /// cache stays in use.
    /// </summary>
    private void LeesMappen(bool verversen)
    {
        if (verversen || Math.Abs(unchecked(Environment.TickCount - m_LaatstGelezen)) > c_VerversTijd)
        {
            // The root entry is placed first, and database rows follow sorted by name. That order
            // decides which entry wins when lookups meet duplicate names, and the order in which
            // children are listed.
            List<ServerMap> tempListServerMappen = [new ServerMap(c_RootMapId, c_GeenMapId, string.Empty)];
            for (int i = 1; i <= 2; i++)
            {
                try
                {
                    TalviNixContext context = IoC.Resolve<TalviNixContext>();

                    // ToList runs the query before AddRange, so a SqlException leaves the
                    // temporary list holding only the root when the retry starts.
                    tempListServerMappen.AddRange(context.Map.OrderBy(map => map.Nme).AsNoTracking().Select(map => map.AsServerMap()).ToList());
                    m_ServerMappen.Clear();
                    m_ServerMappen.AddRange(tempListServerMappen);
                    m_LaatstGelezen = Environment.TickCount;
                }
                catch (SqlException ex)
                {
                    if (i == 2)
                    {
                        _logger.LogExceptionWithMessage(ex);
                        ShowWarningMessage(string.Format(DataResources.ProbleemSqlServer, ex.Message));
                    }

                    continue;
                }

                break;
            }
        }
    }

    /// <summary>
    /// Text of the last warning shown, used to suppress the same warning when reloads keep failing.
    /// </summary>
    private string LastWarningMessage = string.Empty;
    /// <summary>
    /// Shows a warning only when it is non-empty and differs from the previous one, using a
    /// culture-sensitive comparison. Any exception from the message window is swallowed, and in
    /// that case the text is not recorded, so it can be shown again later.
    /// </summary>
    private void ShowWarningMessage(string message)
    {
        try
        {
            if (!string.IsNullOrEmpty(message) && string.Compare(message, LastWarningMessage) != 0)
            {
                _meldingVenster.ToonMelding(message, EMessageBoxIcon.Warning);
                LastWarningMessage = message;
            }
        }
        catch
        {
            // ignore
        }
    }

    /// <summary>
    /// Names of the budgets directly in the folder, in database order.
    /// </summary>
    public IList<string> GeefBegrotingen(int mapId)
    {
        TalviNixContext context = IoC.Resolve<TalviNixContext>();

        var items = new List<string>();
        items.AddRange(context.Bgr.Where(bgr => bgr.Mapid == mapId).AsNoTracking().Select(bgr => bgr.Nme));

        return items;
    }

    public IList<FilterBegroting> GeefFilterBegrotingen(int mapId, string filter, bool zoekInElementOmschrijvingen)
    {
        List<FilterBegroting> lijst = [];
        using (new BrinkTransactionScope())
        {
            using (SqlConnection con = _sqlHelper.MaakConnectie())
            {
                con.Open();

                using (SqlCommand cmd = SqlCommandBuilder.StoredProcedure("leesBgrFilter")
                           .MetParameter("@mapid", SqlDbType.Int, mapId)
                           .MetParameter("@filter", SqlDbType.NVarChar, 255, filter)
                           .MetParameter("@diepte", SqlDbType.NVarChar, 255, zoekInElementOmschrijvingen ? "elt" : "bgr")
                           .MetConnectie(con)
                           .Build())
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            int ordNaam = reader.GetOrdinal("nme");
                            int ordPad = reader.GetOrdinal("pad");
                            int ordAtl = reader.GetOrdinal("atl");
                            do
                            {
                                FilterBegroting filterBegroting = new FilterBegroting
                                {
                                    Naam = reader.GetString(ordNaam),
                                    Pad = reader.GetString(ordPad),
                                    Aantal = reader.GetInt32(ordAtl)
                                };
                                lijst.Add(filterBegroting);
                            } while (reader.Read());
                        }

                        reader.Close();
                        return lijst;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same pattern as the budget filter, but the project code column "cd" fills Naam, Aantal is
    /// left at its default, and no transaction scope is opened.
    /// </summary>
    public IList<FilterBegroting> GeefFilterProjecten(int mapId, string filter)
    {
        List<FilterBegroting> lijst = [];
        using (SqlConnection con = _sqlHelper.MaakConnectie())
        {
            con.Open();

            using (SqlCommand cmd = SqlCommandBuilder.StoredProcedure("leesPrjFilter")
                       .MetParameter("@mapid", SqlDbType.Int, mapId)
                       .MetParameter("@filter", SqlDbType.NVarChar, 255, filter)
                       .MetConnectie(con)
                       .Build())
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        int ordNaam = reader.GetOrdinal("cd");
                        int ordPad = reader.GetOrdinal("pad");
                        do
                        {
                            FilterBegroting filterBegroting = new FilterBegroting();
                            filterBegroting.Naam = reader.GetString(ordNaam);
                            filterBegroting.Pad = reader.GetString(ordPad);
                            lijst.Add(filterBegroting);
                        } while (reader.Read());
                    }

                    reader.Close();
                    return lijst;
                }
            }
        }
    }

    /// <summary>
    /// Collects the "id" column of each row returned by leesOnderliggendeMapPrj; no rows give an
    /// empty list.
    /// </summary>
    public IList<int> LeesOnderliggendeMapPrj(int mapId)
    {
        List<int> lijst = [];
        using (SqlConnection con = _sqlHelper.MaakConnectie())
        {
            con.Open();

            using (SqlCommand cmd = SqlCommandBuilder.StoredProcedure("leesOnderliggendeMapPrj")
                       .MetParameter("@mapid", SqlDbType.Int, mapId)
                       .MetConnectie(con)
                       .Build())
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        int ordId = reader.GetOrdinal("id");
                        do
                        {
                            lijst.Add(reader.GetInt32(ordId));
                        } while (reader.Read());
                    }

                    reader.Close();
                    return lijst;
                }
            }
        }
    }

    /// <summary>
    /// Collects the ids returned for the given project code; the NVarChar parameter is added
    /// without an explicit size.
    /// </summary>
    public IList<int> LeesDubbeleProjectCodes(string cd)
    {
        var lijst = new List<int>();
        using (SqlConnection con = _sqlHelper.MaakConnectie())
        {
            con.Open();

            using (SqlCommand cmd = SqlCommandBuilder.StoredProcedure("LeesDubbeleProjectCodes")
                       .MetParameter("@cd", SqlDbType.NVarChar, cd)
                       .MetConnectie(con)
                       .Build())
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        int ordId = reader.GetOrdinal("id");
                        do
                        {
                            lijst.Add(reader.GetInt32(ordId));
                        } while (reader.Read());
                    }

                    reader.Close();
                    return lijst;
                }
            }
        }
    }

    /// <summary>
    /// The scope is completed only after the procedure ran without throwing. The cache is then
    /// reloaded immediately so that path lookups reflect the folder's new parent.
    /// </summary>
    public void VerplaatsMap(int mapIdBron, int mapIdDoel)
    {
        using (BrinkTransactionScope bgrScope = new BrinkTransactionScope())
        {
            using (SqlConnection con = _sqlHelper.MaakConnectie())
            {
                con.Open();

                using (SqlCommand cmd = SqlCommandBuilder.StoredProcedure("verplaatsMap")
                           .MetParameter("@mapidBron", SqlDbType.Int, mapIdBron)
                           .MetParameter("@mapidDoel", SqlDbType.Int, mapIdDoel)
                           .MetConnectie(con)
                           .Build())
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        reader.Close();
                        bgrScope.Complete();
                        LeesMappen(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the "id" column of every row from LeesBovenliggendeMapPrj, or an empty list.
    /// </summary>
    public IList<int> ControleerBovenliggendeMapPrj(int mapId)
    {
        List<int> lijst = [];
        using (SqlConnection con = _sqlHelper.MaakConnectie())
        {
            con.Open();

            using (SqlCommand cmd = SqlCommandBuilder.StoredProcedure("LeesBovenliggendeMapPrj")
                       .MetParameter("@mapid", SqlDbType.Int, c_GeenMapId, mapId)
                       .MetConnectie(con)
                       .Build())
            {
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        int ordId = reader.GetOrdinal("id");
                        do
                        {
                            lijst.Add(reader.GetInt32(ordId));
                        } while (reader.Read());
                    }

                    reader.Close();
                    return lijst;
                }
            }
        }
    }

    /// <summary>
    /// Maps budget name to document id for one folder. Dictionary.Add throws when two budgets in
    /// the folder share a name exactly, because keys use default case-sensitive comparison.
    /// </summary>
    public IDictionary<string, int> GeefDocumentGegevens(int mapId)
    {
        TalviNixContext context = IoC.Resolve<TalviNixContext>();
        List<Bgr> lijst = context.Bgr.Where(bgr => bgr.Mapid == mapId).AsNoTracking().ToList();

        var hashtable = new Dictionary<string, int>();
        foreach (Bgr bgr in lijst)
        {
            hashtable.Add(bgr.Nme, bgr.Docid);
        }

        return hashtable;
    }

    /// <summary>
    /// An empty path means the root (1). Other paths are resolved from the cache, starting with the
    /// root's children, and give 0 when any segment is missing.
    /// </summary>
    public int GeefMapId(string locatie)
    {
        if (string.IsNullOrEmpty(locatie))
        {
            return c_RootMapId;
        }

        LeesMappen(verversen: false);
        return ZoekMap(locatie, c_RootMapId);
    }

    /// <summary>
    /// Like GeefMapId, except that an empty path yields 0 instead of the root.
    /// </summary>
    public int GeefMapIdGeenMapid(string locatie)
    {
        if (!string.IsNullOrEmpty(locatie))
        {
            LeesMappen(verversen: false);
            return ZoekMap(locatie, c_RootMapId);
        }

        return c_GeenMapId;
    }

    /// <summary>
    /// Resolves a path one segment at a time, recursing with the found folder as the new parent.
    /// With separator "\\", "A\\B" first finds "A" under parent 1 (say id 5), then "B" under 5. A
    /// trailing separator returns 0, and one leading separator character is dropped. Names match
    /// case-insensitively under the current culture, and the first cached match wins.
    /// </summary>
    private int ZoekMap(string locatie, int prtId)
    {
        if (string.IsNullOrEmpty(locatie) || locatie.EndsWith(_MapSeparation))
        {
            return c_GeenMapId;
        }

        if (locatie.StartsWith(_MapSeparation))
        {
            locatie = locatie.Substring(1);
        }

        string naam = locatie;
        int sepPos = locatie.IndexOf(_MapSeparation);
        if (sepPos >= 0)
        {
            naam = locatie.Substring(0, sepPos);
        }

        ServerMap? gevondenMap = m_ServerMappen.FirstOrDefault(m => m._PrtId == prtId && m._Nme.Equals(naam, StringComparison.CurrentCultureIgnoreCase));
        if (gevondenMap is null)
        {
            return c_GeenMapId;
        }

        if (sepPos >= 0)
        {
            locatie = CommonStringExtensions.SubstringSafe(locatie, sepPos + 1);
            if (locatie.Length != 0)
            {
                return ZoekMap(locatie, gevondenMap._MapId);
            }
        }

        return gevondenMap._MapId;
    }

    /// <summary>
    /// Looks only at direct children of prtId and compares names ordinally ignoring case, unlike
    /// ZoekMap, which uses the current culture.
    /// </summary>
    public int ZoekSubmap(string naam, int prtId)
    {
        LeesMappen(verversen: false);
        foreach (ServerMap serverMap in m_ServerMappen)
        {
            if (serverMap._PrtId == prtId && string.Compare(serverMap._Nme, naam, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return serverMap._MapId;
            }
        }

        return c_GeenMapId;
    }

    /// <summary>
    /// Builds the path by walking parent links upward and prepending each name. For id 7 "B" with
    /// parent 5 "A" with parent 1, the result is "A\\B". The root gives an empty string. An id
    /// missing from the cache ends the walk and returns what was collected so far.
    /// </summary>
    public string GeefLocatie(int mapId)
    {
        LeesMappen(verversen: false);
        string locatie = string.Empty;
        bool found = true;
        while (mapId != c_RootMapId & found)
        {
            found = false;
            foreach (ServerMap serverMap in m_ServerMappen)
            {
                if (serverMap._MapId == mapId)
                {
                    if (locatie.Length == 0)
                    {
                        locatie = serverMap._Nme;
                    }
                    else
                    {
                        // The backslash is written directly here rather than taken from
                        // _MapSeparation.
                        locatie = string.Format(CultureInfo.InvariantCulture, "{0}\\{1}", serverMap._Nme, locatie);
                    }

                    found = true;
                    mapId = serverMap._PrtId;
                    break;
                }
            }
        }

        return locatie;
    }

    /// <summary>
    /// Lists direct children in cache order. With volledigPad, each name is prefixed by the
    /// folder's path plus the separator, so for the root the prefix is the separator alone.
    /// </summary>
    public List<string> GeefSubmappen(int mapId, bool volledigPad)
    {
        var items = new List<string>();
        LeesMappen(verversen: false);
        string mappen = volledigPad ? GeefLocatie(mapId) + _MapSeparation : string.Empty;
        foreach (ServerMap serverMap in m_ServerMappen)
        {
            if (serverMap._PrtId == mapId)
            {
                items.Add(mappen + serverMap._Nme);
            }
        }

        return items;
    }

    /// <summary>
    /// Depth-first walk that adds each descendant with its parent id. Children whose id is already
    /// in the list are skipped, so a list passed in pre-filled is not duplicated.
    /// </summary>
    public IList<SMapNaamId> GeefSubmappenenIdsGenest(int mapId, IList<SMapNaamId>? lijst)
    {
        lijst ??= [];

        LeesMappen(verversen: false);
        foreach (ServerMap serverMap in m_ServerMappen)
        {
            if (serverMap._PrtId == mapId && lijst.All(m => m.mapIdChild != serverMap._MapId))
            {
                lijst.Add(new SMapNaamId(serverMap._Nme, mapId, serverMap._MapId));
                GeefSubmappenenIdsGenest(serverMap._MapId, lijst);
            }
        }

        return lijst;
    }

    /// <summary>
    /// Returns 0 for the root or for an id not in the cache.
    /// </summary>
    public int GeefParentMap(int mapId)
    {
        LeesMappen(verversen: false);
        return GeefParentMapId(mapId);
    }

    /// <summary>
    /// An unknown parent path resolves to 0, which the overload below then treats as the root.
    /// </summary>
    public void MaakSubmap(string naam, string prtLocatie)
    {
        int prtMapId = GeefMapId(prtLocatie);
        MaakSubmap(naam, prtMapId);
    }

    /// <summary>
    /// Does nothing if the parent already has a child with this name, compared ordinally ignoring
    /// case. A parent id missing from the cache sends the call to the root, so an id of 0 creates
    /// the folder at the top level.
    /// </summary>
    public void MaakSubmap(string naam, int prtMapId)
    {
        LeesMappen(verversen: false);
        bool found = false;
        foreach (ServerMap serverMap in m_ServerMappen)
        {
            if (serverMap._MapId == prtMapId)
            {
                found = true;
            }

            if (serverMap._PrtId == prtMapId && string.Compare(naam, serverMap._Nme, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return;
            }
        }

        // If the parent id is not in the cache, the folder is created under the root instead.
        if (!found)
        {
            MaakSubmap(naam, c_RootMapId);
            return;
        }

        // The new id is one above the stored maximum. If reading the maximum fails, the error is
        // logged and maxId stays 1, giving a new id of 2.
        int maxId = c_RootMapId;
        try
        {
            var item = _sqlHelper.UitvoerenNonQuery<int>(SqlCommandBuilder.StoredProcedure("maxidMap")
                .MetOutputParameter("@maxid", SqlDbType.Int)
                .Build());
            maxId = item;
        }
        catch (Exception e)
        {
            _logger.LogExceptionWithMessage(e);
        }

        int mapId = maxId + 1;
        // The name is trimmed before it is written, and the parameter holds up to 80 characters.
        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("schrijfMap")
            .MetParameter("@mapid", SqlDbType.Int, c_GeenMapId, mapId)
            .MetParameter("@prtid", SqlDbType.Int, c_GeenMapId, prtMapId)
            .MetParameter("@nme", SqlDbType.NVarChar, 80, naam.Trim())
            .Build());
        LeesMappen(verversen: true);
    }

    public bool VerwijderSubmap(int mapId, bool inclPrj)
    {
        bool item = false;
        if (mapId > c_RootMapId)
        {
            item = _sqlHelper.UitvoerenNonQuery<int>(SqlCommandBuilder.StoredProcedure("verwijderMap")
                                                         .MetOutputParameter("@verwijderd", SqlDbType.Int)
                                                         .MetParameter("@mapid", SqlDbType.Int, mapId)
                                                         .MetParameter("@inclprj", SqlDbType.Int, inclPrj ? 1 : 0)
                                                         .Build()) == 1;

            LeesMappen(verversen: true);
        }

        return item;
    }

    /// <summary>
    /// The current parent is read from the cache and passed unchanged, so only the name changes;
    /// the cache is reloaded afterwards.
    /// </summary>
    public void HernoemSubmap(int mapId, string naam)
    {
        if (mapId > c_RootMapId)
        {
            LeesMappen(verversen: false);
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("herschrijfMap")
                .MetParameter("@mapid", SqlDbType.Int, mapId)
                .MetParameter("@prtid", SqlDbType.Int, GeefParentMapId(mapId))
                .MetParameter("@nme", SqlDbType.NVarChar, 80, naam.Trim())
                .Build());
            LeesMappen(verversen: true);
        }
    }

    public string GeefEersteRootMap()
    {
        return _sqlHelper.UitvoerenNonQuery<string>(SqlCommandBuilder.StoredProcedure("LeesEersteRootMap")
            .MetOutputParameter("@mapnaam", SqlDbType.NVarChar, 80).Build());
    }

    /// <summary>
    /// Reads the cache without refreshing it, so callers run LeesMappen first.
    /// </summary>
    private int GeefParentMapId(int mapId)
    {
        if (mapId == c_RootMapId)
        {
            return c_GeenMapId;
        }

        foreach (ServerMap serverMap in m_ServerMappen)
        {
            if (serverMap._MapId == mapId)
            {
                return serverMap._PrtId;
            }
        }

        return c_GeenMapId;
    }

    /// <summary>
    /// Creates each missing segment of a backslash-separated path. For "A\\B\\C" where only A
    /// exists (id 5): "A" gives 5. "A\\B" gives 0, so B is created under 5 and its new id becomes
    /// the parent. C is then created under B. If the first segment is missing, it is created under
    /// the root. An empty path resolves to the root and creates nothing.
    /// </summary>
    public void MaakOntbrekendeMap(string locatie)
    {
        int prtMapId = 0;
        int prevMapId = 1;
        string[] mappen = locatie.Split('\\');
        string deelLocatie = string.Empty;
        StringBuilder sb = new StringBuilder(deelLocatie);
        for (int i = 0; i < mappen.Length; i++)
        {
            sb.Append(mappen[i]);
            deelLocatie = sb.ToString();
            int mapId = GeefMapId(deelLocatie);
            if (mapId == 0)
            {
                if (prtMapId == c_GeenMapId)
                {
                    prtMapId = prevMapId;
                }

                MaakSubmap(mappen[i], prtMapId);
                prtMapId = GeefMapId(deelLocatie);
            }

            prevMapId = mapId;
            sb.Append(_MapSeparation);
        }
    }

    /// <summary>
    /// Identifies this implementation as the SQL Server variant.
    /// </summary>
    public BrinkDatabaseType Type => BrinkDatabaseType.MicrosoftSqlServer;
}
