/*
 * Loads and stores projects in SQL Server, split into a factory that reads projects and a
 * ProjectMSSQL that saves, renames and deletes one project. The factory calls stored procedures
 * through plain ADO.NET readers and turns each row into a BProject via LeesProjectGegevens, which
 * relies on column ordinals cached in static fields by LeesOrdinals. ProjectMSSQL.Opslaan inserts
 * or updates the project row depending on whether the id is still -1, then optionally links
 * budgets to the project. That linking runs after the project's transaction scope has completed,
 * through HerschrijfPrjIdInBgr and HerschrijfBgrPrjGegInBgr.
 */
using System.Data;
using TalviNix.BL;
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace TalviNix.Data.MSSQL;

/// <summary>
/// Registered with the IoC container under the project factory id.
/// </summary>
[IocObjectType(EIocObjectTypeId.IocProjectFactory)]

public class ProjectFactoryMSSQLServer : IProjectFactory
{

    /// <summary>
    /// Resolves folder names to folder ids for the overloads that take a name.
    /// </summary>
    private readonly IServerMap _serverMap = IoC.Resolve<IServerMap>();
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

    public IProjectDb MaakProject(BProject projectBl)
    {
        return new ProjectMSSQL(projectBl);
    }

    /// <summary>
    /// Returns the project codes of one folder, sorted with the default string comparer, or an
    /// empty list when the procedure returns no rows.
    /// </summary>
    public IList<string> LeesProjectNamen(int mapId)
    {
        List<string> projectCodes = new List<string>();

        using SqlConnection con = _sqlHelper.MaakConnectie();
        con.Open();

        using (SqlCommand cmd = SqlCommandBuilder.StoredProcedure("leesProjectNamen")
            .MetParameter("@mapid", SqlDbType.Int, 0, mapId)
            .MetConnectie(con).Build())
        using (SqlDataReader dr = cmd.ExecuteReader())
        {
            // The ordinal is looked up only once a first row exists, so an empty result never asks
            // for the column.
            if (dr.Read())
            {
                int cdOrd = dr.GetOrdinal("cd");
                do
                {
                    string cd = dr.GetString(cdOrd);
                    projectCodes.Add(cd);
                } while (dr.Read());
                projectCodes.Sort();
            }

            dr.Close();
            return projectCodes;
        }
    }

    /// <summary>
    /// Translates the folder name to an id and delegates, so both overloads return the same project
    /// list.
    /// </summary>
    public ProjectDbVzl LeesProjecten(string mapNaam)
    {
        int mapId = _serverMap.GeefMapId(mapNaam);

        return LeesProjecten(mapId);
    }

    public ProjectDbVzl LeesProjecten(int mapId)
    {
        ProjectDbVzl projecten = new();

        using SqlConnection con = _sqlHelper.MaakConnectie();
        con.Open();
        using (SqlCommand cmd = SqlCommandBuilder.StoredProcedure("leesProjecten")
            .MetParameter("@mapid", SqlDbType.Int, 0, mapId)
            .MetConnectie(con).Build())
        using (SqlDataReader sqlDataReader = cmd.ExecuteReader())
        {
            // Ordinals are read only when at least one row exists; LeesOrdinals stores them for
            // all later calls.
            if (sqlDataReader.Read())
            {
                LeesOrdinals(sqlDataReader);

                do
                {
                    var project = new ProjectMSSQL(LeesProjectGegevens(sqlDataReader));
                    projecten.Toevoegen(project);
                }
                while (sqlDataReader.Read());
            }

            sqlDataReader.Close();
            return projecten;
        }
    }

    /// <summary>
    /// Returns null when no row matches; when several rows come back only the first is used.
    /// </summary>
    public ProjectDb LeesProject(int projectId)
    {
        ProjectDb project = null;
        using (var ts = new BrinkTransactionScope())
        using (SqlConnection con = _sqlHelper.MaakConnectie())
        {
            con.Open();
            using (SqlCommand cmd = SqlCommandBuilder.StoredProcedure("leesPrj")
                .MetParameter("@id", SqlDbType.Int, 0, projectId)
                .MetConnectie(con).Build())
            using (SqlDataReader sqlDataReader = cmd.ExecuteReader())
            {
                if (sqlDataReader.Read())
                {
                    LeesOrdinals(sqlDataReader);
                    project = new ProjectMSSQL(LeesProjectGegevens(sqlDataReader));
                }

                sqlDataReader.Close();
                // The scope completes even when no project was found, because the not-found case
                // is returned as null rather than treated as an error.
                ts.Complete();

                return project;
            }
        }
    }

    /// <summary>
    /// Looks a project up by folder name and project code instead of id; the result and its null
    /// case match LeesProject(int).
    /// </summary>
    public ProjectDb LeesProject(string mapnaam, string cd)
    {
        int mapId = _serverMap.GeefMapId(mapnaam);
        ProjectDb project = null;

        using (var ts = new BrinkTransactionScope())
        using (SqlConnection con = _sqlHelper.MaakConnectie())
        {
            con.Open();
            using (SqlCommand cmd = SqlCommandBuilder.StoredProcedure("leesPrjInpNaam")
                .MetParameter("@mapid", SqlDbType.Int, 0, mapId)
                .MetParameter("@cd", SqlDbType.NVarChar, 0, cd)
                .MetConnectie(con).Build())
            using (SqlDataReader sqlDataReader = cmd.ExecuteReader())
            {
                if (sqlDataReader.Read())
                {
                    LeesOrdinals(sqlDataReader);
                    project = new ProjectMSSQL(LeesProjectGegevens(sqlDataReader));
                }

                sqlDataReader.Close();
                ts.Complete();

                return project;
            }
        }
    }

    /// <summary>
    /// Cached column positions, set once by LeesOrdinals and shared by every reader that goes
    /// through LeesProjectGegevens.
    /// </summary>
    private static int s_OrdMapId = -1;
    private static int s_OrdId = -1;
    private static int s_OrdCde = -1;
    private static int s_OrdOms = -1;
    private static int s_OrdBgrMapId = -1;
    private static int s_OrdPad = -1;
    private static int s_OrdprjDatum = -1;
    private static int s_OrdVlt = -1;
    private static int s_OrdOffVrs = -1;
    private static int s_OrdOffDatum = -1;
    private static int s_OrdTtoBgrId = -1;

    /// <summary>
    /// Once true, this flag stays true for the life of the process, so ordinals are never looked up
    /// again.
    /// </summary>
    private static bool s_OrdinalsGelezen;

    /// <summary>
    /// Because the positions are cached after the first call, leesProjecten, leesPrj and
    /// leesPrjInpNaam must all return these columns at the same positions for later reads to pick
    /// the right values.
    /// </summary>
    private static void LeesOrdinals(SqlDataReader sqlDataReader)
    {
        if (!s_OrdinalsGelezen)
        {
            s_OrdMapId = sqlDataReader.GetOrdinal("mapid");
            s_OrdId = sqlDataReader.GetOrdinal("id");
            s_OrdCde = sqlDataReader.GetOrdinal("cd");
            s_OrdOms = sqlDataReader.GetOrdinal("oms");
            s_OrdBgrMapId = sqlDataReader.GetOrdinal("bgrmapid");
            s_OrdPad = sqlDataReader.GetOrdinal("pad");
            s_OrdprjDatum = sqlDataReader.GetOrdinal("prjdatum");
            s_OrdVlt = sqlDataReader.GetOrdinal("vlt");
            s_OrdOffVrs = sqlDataReader.GetOrdinal("offvrs");
            s_OrdOffDatum = sqlDataReader.GetOrdinal("offdatum");
            s_OrdTtoBgrId = sqlDataReader.GetOrdinal("totbgrid");
            s_OrdinalsGelezen = true;
        }
    }

    /// <summary>
    /// Reads the current row using the cached ordinals, so LeesOrdinals must have run on a reader
    /// with the same column layout first.
    /// </summary>
    private static BProject LeesProjectGegevens(SqlDataReader sqlDataReader)
    {
        var mapId = sqlDataReader.GetInt32(s_OrdMapId);
        var projectId = sqlDataReader.GetInt32(s_OrdId);
        var cde = sqlDataReader.GetString(s_OrdCde);
        var oms = sqlDataReader.GetString(s_OrdOms);
        // Nullable columns become 0 or the empty string, and the code treats those as the "nothing
        // set" values.
        var bgrMapId = sqlDataReader.IsDBNull(s_OrdBgrMapId) ? 0 : sqlDataReader.GetInt32(s_OrdBgrMapId);
        var bgrPad = sqlDataReader.IsDBNull(s_OrdPad) ? string.Empty : sqlDataReader.GetString(s_OrdPad);
        // The date is kept as text in the "yyyy-MM-dd HH:mm:ss" format, which is how BProject
        // receives it.
        var dtm = sqlDataReader.GetDateTime(s_OrdprjDatum).ToString("yyyy-MM-dd HH:mm:ss");
        var vlt = sqlDataReader.GetString(s_OrdVlt);
        var offvrs = sqlDataReader.IsDBNull(s_OrdOffVrs) ? string.Empty : sqlDataReader.GetString(s_OrdOffVrs);
        var offDatum = sqlDataReader.IsDBNull(s_OrdOffDatum) ? string.Empty : sqlDataReader.GetDateTime(s_OrdOffDatum).ToString("yyyy-MM-dd HH:mm:ss");
        // A NULL in the database and a stored 0 both end up here as 0, for example a NULL column
        // gives 0 and then null on the next line.
        int? totBgrId = sqlDataReader.IsDBNull(s_OrdTtoBgrId) ? 0 : sqlDataReader.GetInt32(s_OrdTtoBgrId);

        const int cNulAlsNiets=0;
        // 0 is turned into null, so the project sees "no total budget" whether the column held
        // NULL or 0.
        totBgrId = totBgrId == cNulAlsNiets ? null : totBgrId;
        // When no offer date is stored, the current local time in the same text format is used
        // instead.
        return new BProject(projectId, cde, dtm, vlt)
        {
            _Oms = oms,
            _OfferteVersie = offvrs,
            _OfferteDatum = string.IsNullOrEmpty(offDatum) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : offDatum,
            _TotaalBegrotingId = totBgrId,
            _MapId = mapId,
            _BgrMapId = bgrMapId,
            _BgrPad = bgrPad,
            _BgrPadIngelezen = bgrPad
        };
    }
}

/// <summary>
/// Database side of one project; the BProject passed in is held by the base class and is available
/// as _Project.
/// </summary>
public class ProjectMSSQL : ProjectDb
{
    private readonly IFileUtilities _fileUtilities = IoC.Resolve<IFileUtilities>();
    private readonly IBegrotingFactory _begrotingFactory = IoC.Resolve<IBegrotingFactory>();
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

    public ProjectMSSQL(BProject project) : base(project)
    {
    }

    /// <summary>
    /// Returns the project's id after saving; an id of -1 means the project has not been stored yet
    /// and leads to an insert.
    /// </summary>
    public override int Opslaan(BProject project, bool prjGewijzigd, bool prjBgrTabelGewijzigd)
    {
        int prjId = -1;
        using (var ts = new BrinkTransactionScope())
        {
            // geen expliciete kennis van de indeling in mappen mag in project bekend zijn
            // mapId wordt te gelegenertijd bepaaald
            if (-1 == project._Id)
            {
                // The folder id is derived from the project's target directory only when a new
                // project is inserted.
                project._MapId = _serverMap.GeefMapId(project._DoelDir);

                SqlCommandBuilder sqlCmdBuilder = SqlCommandBuilder.StoredProcedure("schrijfPrj")
                    .MetParameter("@mapid", SqlDbType.Int, project._MapId)
                    .MetOutputParameter("@id", SqlDbType.Int)
                    .MetParameter("@cd", SqlDbType.NVarChar, 12, project._Code)
                    .MetParameter("@oms", SqlDbType.NVarChar, 254, project._Oms);
                // A budget folder counts as set only when both the folder id is non-zero and the
                // path is not empty; otherwise NULL is sent.
                if (project._BgrMapId == 0 || project._BgrPad == string.Empty)
                {
                    sqlCmdBuilder.MetParameter("@bgrmapid", SqlDbType.Int, DBNull.Value);
                }
                else
                {
                    sqlCmdBuilder.MetParameter("@bgrmapid", SqlDbType.Int, project._BgrMapId);
                }
                if (project._Dtm == null)
                {
                    sqlCmdBuilder.MetParameter("@prjdatum", SqlDbType.DateTime, 0, DBNull.Value);
                }
                else
                {
                    sqlCmdBuilder.MetParameter("@prjdatum", SqlDbType.DateTime, 0, project._Dtm);
                }
                sqlCmdBuilder.MetParameter("@vlt", SqlDbType.NVarChar, 5, project._Vlt)
                   .MetParameter("@offvrs", SqlDbType.NVarChar, 12, DBNull.Value);
                if (project._OfferteDatum == null)
                {
                    sqlCmdBuilder.MetParameter("@offdatum", SqlDbType.DateTime, 0, DBNull.Value);
                }
                else
                {
                    sqlCmdBuilder.MetParameter("@offdatum", SqlDbType.DateTime, 0, project._OfferteDatum);
                }
                if (!project._TotaalBegrotingId.HasValue)
                {
                    sqlCmdBuilder.MetParameter("@totbgrid", SqlDbType.Int, 0, DBNull.Value);
                }
                else
                {
                    sqlCmdBuilder.MetParameter("@totbgrid", SqlDbType.Int, 0, project._TotaalBegrotingId);
                }
                // The int returned by the helper is stored as the project's id, so a later Opslaan
                // on the same project takes the update branch.
                project._Id = _sqlHelper.UitvoerenNonQuery<int>(sqlCmdBuilder.Build());

                // Records the path just saved as the path last read, so later comparisons between
                // the two start out equal.
                project._BgrPadIngelezen = project._BgrPad;
            }
            else
            {
                SqlCommandBuilder sqlCmdBuilder = SqlCommandBuilder.StoredProcedure("herschrijfPrj");
                // An update sends NULL for the folder when the project has none.
                if (project._MapId is null)
                {
                    sqlCmdBuilder.MetParameter("@mapid", SqlDbType.Int, 0, DBNull.Value);
                }
                else
                {
                    sqlCmdBuilder.MetParameter("@mapid", SqlDbType.Int, 0, project._MapId);
                }
                sqlCmdBuilder.MetParameter("@id", SqlDbType.Int, 0, project._Id)
                   .MetParameter("@cd", SqlDbType.NVarChar, 0, project._Code)
                   .MetParameter("@oms", SqlDbType.NVarChar, 0, project._Oms);

                if (project._BgrMapId == 0 || project._BgrPad == string.Empty)
                {
                    sqlCmdBuilder.MetParameter("@bgrmapid", SqlDbType.Int, 0, DBNull.Value);
                }
                else
                {
                    sqlCmdBuilder.MetParameter("@bgrmapid", SqlDbType.Int, 0, project._BgrMapId);
                }
                // Empty as well as null date strings are sent as NULL on update.
                if (string.IsNullOrEmpty(project._Dtm))
                {
                    sqlCmdBuilder.MetParameter("@prjdatum", SqlDbType.DateTime, 0, DBNull.Value);
                }
                else
                {
                    sqlCmdBuilder.MetParameter("@prjdatum", SqlDbType.DateTime, 0, project._Dtm);
                }
                sqlCmdBuilder.MetParameter("@vlt", SqlDbType.NVarChar, 5, project._Vlt);
                if (project._OfferteVersie == null)
                {
                    sqlCmdBuilder.MetParameter("@offvrs", SqlDbType.NVarChar, 12, DBNull.Value);
                }
                else
                {
                    sqlCmdBuilder.MetParameter("@offvrs", SqlDbType.NVarChar, 12, project._OfferteVersie);
                }
                if (string.IsNullOrEmpty(project._OfferteDatum))
                {
                    sqlCmdBuilder.MetParameter("@offdatum", SqlDbType.DateTime, 0, DBNull.Value);
                }
                else
                {
                    sqlCmdBuilder.MetParameter("@offdatum", SqlDbType.DateTime, 0, project._OfferteDatum);
                }
                if (!project._TotaalBegrotingId.HasValue)
                {
                    sqlCmdBuilder.MetParameter("@totbgrid", SqlDbType.Int, 0, DBNull.Value);
                }
                else
                {
                    sqlCmdBuilder.MetParameter("@totbgrid", SqlDbType.Int, 0, project._TotaalBegrotingId);
                }

                _sqlHelper.UitvoerenNonQuery<int>(sqlCmdBuilder.Build());

                project._BgrPadIngelezen = project._BgrPad;
            }

            ts.Complete();
        }
        // Read after the scope has ended, so the value is the id from the insert or the existing
        // id from the update.
        prjId = project._Id;

        // Budget linking happens after the project scope has completed, so a failure here does not
        // undo the project row already written.
        if (prjGewijzigd)
        {
            HerschrijfPrjIdInBgr(project._BgrMapId);
        }

        if (prjBgrTabelGewijzigd)
        {
            HerschrijfBgrPrjGegInBgr(prjId, project);
        }

        return prjId;
    }

    /// <summary>
    /// Links budgets in the given folder and in every nested subfolder to this project's id, using
    /// the project held by this instance rather than a parameter.
    /// </summary>
    public void HerschrijfPrjIdInBgr(int mapid)
    {
        // A folder id of 0 or below means no budget folder, which matches the 0 stored when none
        // is set, so nothing is linked.
        if (mapid <= 0) { return; }
        using (var ts = new BrinkTransactionScope())
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("herschrijfPrjIdInBgr")
               .MetParameter("@id", SqlDbType.Int, 0, _Project._Id)
               .MetParameter("@mapid", SqlDbType.Int, 0, mapid).Build());

            ts.Complete();
        }

        // Subfolders are fetched nested, and each one is updated in its own transaction scope, so
        // earlier folders stay linked if a later call throws.
        IList<SMapNaamId> smapNaamIdl = _serverMap.GeefSubmappenenIdsGenest(mapid);

        foreach (SMapNaamId mnid in smapNaamIdl)
        {

            using (var ts = new BrinkTransactionScope())
            {
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("herschrijfPrjIdInBgr")
                   .MetParameter("@id", SqlDbType.Int, 0, _Project._Id)
                   .MetParameter("@mapid", SqlDbType.Int, 0, mnid.mapIdChild).Build());

                ts.Complete();
            }
        }
    }

    /// <summary>
    /// Only a BBegroting has a location in the project's budget table; any other budget type, or a
    /// missing location, gives the empty string.
    /// </summary>
    private static string GeefLocatie(IBegroting begrotingI, BProject project)
    {
        /* Alleen van toepassing voor begroting <BBegroting> */
        if (begrotingI is not BBegroting begroting)
        {
            return string.Empty;
        }
        return project._ProjectBegrotingTabel.GeefLocatie(begroting, false) ?? string.Empty;
    }

    /// <summary>
    /// For each budget of the project, resolves its folder, finds the stored budget by folder and
    /// name, and copies the project id and three indicators onto that row.
    /// </summary>
    public void HerschrijfBgrPrjGegInBgr(int prjId, BProject project)
    {
        // A null budget list is treated as empty, so the loop simply does nothing.
        foreach (IBegroting begrotingI in project._ProjectBegrotingTabel.GeefProjectBegrotingen() ?? new List<IBegroting>())
        {
            string mapnaam = GeefLocatie(begrotingI, project);

            // The location is turned into a folder name in the form used for SQL Server storage
            // before its id is looked up.
            mapnaam = _fileUtilities.GeefMapNaam(mapnaam, ConfiguratieHelper.IsSqlServerDatabase);
            var mapid = _serverMap.GeefMapId(mapnaam);
            var bgrId = _begrotingFactory.ZoekBegroting(mapid, begrotingI._Naam);
            // Budgets that are not found, with an id of 0 or below, are skipped rather than
            // created.
            if (bgrId > 0)
            {
                var ixtavoContext = IoC.Resolve<TalviNixContext>();
                var bgr = ixtavoContext.Bgr.Find(bgrId);
                if (bgr != null)
                {
                    bgr.Prjid = prjId;
                    bgr.Freq = begrotingI._Frequentie;
                    bgr.Invind = begrotingI._InvoegIndicatie;
                    bgr.Aclind = begrotingI._ActualisatieIndicatie;
                    // Changes are saved once per budget, so each found budget is written as soon
                    // as it is updated.
                    ixtavoContext.SaveChanges();
                }
            }
        }
    }

    /// <summary>
    /// Writes only the code and description of the held project to its existing row.
    /// </summary>
    public override void Hernoemen()
    {
        using (var ts = new BrinkTransactionScope())
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("hernoemPrj")
               .MetParameter("@id", SqlDbType.Int, 0, _Project._Id)
               .MetParameter("@cd", SqlDbType.NVarChar, 12, _Project._Code)
               .MetParameter("@oms", SqlDbType.NVarChar, 254, _Project._Oms)
               .Build());

            ts.Complete();
        }
    }

    /// <summary>
    /// Deletes the held project's row by id through the verwijderPrj procedure.
    /// </summary>
    public override void Verwijderen()
    {
        using (var ts = new BrinkTransactionScope())
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderPrj")
               .MetParameter("@id", SqlDbType.Int, 0, _Project._Id).Build());

            ts.Complete();
        }
    }

    /// <summary>
    /// Returns 0 when no project in the folder has this code, so callers must treat 0 as "not
    /// found".
    /// </summary>
    public static int LeesProjectId(int mapid, string cd)
    {
        var prjId = 0;
        var ixtavoContext = IoC.Resolve<TalviNixContext>();
        var prj = ixtavoContext.Prj.AsNoTracking().FirstOrDefault(prj => prj.Mapid == mapid && prj.Cd == cd);

        if (prj != null)
        {
            prjId = prj.Id;
        }
        return prjId;
    }
}
