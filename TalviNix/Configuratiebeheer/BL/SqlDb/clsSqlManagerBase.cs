/*
 * Lists, probes and labels the databases on a SQL Server instance for a configuration tool, and
 * leaves creating, filling and updating them to subclasses. Both listing paths read versions
 * through the stored-procedure helpers. OphalenDatabases adds one row per database in the server
 * schema. LeesAndereDatabases refreshes rows that already carry their own connection string. Each
 * query opens its own connection from the instance ConnectieString and first switches database
 * with a sanitized USE statement. Connection strings have their user and password masked before
 * they are shown in the list or written to the log.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;

using TalviNix.Configuratiebeheer.Enumeraties;

namespace TalviNix.Configuratiebeheer.BL.SqlDb
{
    /// <summary>
    /// Base for SQL managers; subclasses supply the version properties and the create, fill and
    /// update operations, while the listing and probing logic here is shared.
    /// </summary>
    internal abstract class clsSqlManagerBase : IDisposable
    {
        #region Consts

        private const string c_ResourcesAssembly = "IxtavoConfiguratiebeheer.dll";
        /// <summary>
        /// Sentinel returned by the version lookups when no version could be read; callers test for
        /// it with Equals, and it is also written as the application name.
        /// </summary>
        private const string c_Onbekend = "Onbekend";
        /// <summary>
        /// Written as the version when a database without a version has no tables and no
        /// procedures.
        /// </summary>
        private const string c_Leeg = "Leeg";
        private const string c_ApplicatieNaamIxtavoCalculatie = "Ixtavo Calculeren";
        private const string c_ApplicatieNaamIxtavo = "IXTAVO-DB";

        /// <summary>
        /// Folder name under the temp path for setup scripts, and the prefix of the "sqldbLogging"
        /// log folder.
        /// </summary>
        private const string c_ModuleSqlDb = "sqldb";

        #endregion

        #region Kolomnamen

        /// <summary>
        /// The table built by DatabaseLijstDefinitie and every method that writes rows address
        /// columns by these names, so a rename here changes the schema for all of them.
        /// </summary>
        private const string c_KolomDatabase = "Database";
        private const string c_KolomVersie = "Versie";
        private const string c_KolomApplicatie = "Applicatie";
        private const string c_KolomBedrijfsdatabase = "Bedrijfsdatabase";
        private const string c_KolomGemaakt = "Gemaakt";
        private const string c_KolomConnectionString = "ConnectionString";
        private const string c_KolomConnectionStringSafe = "ConnectionStringSafe";

        #endregion

        #region Private Fields

        /// <summary>
        /// Receives every logged failure; it is used without a null check.
        /// </summary>
        private readonly ILogger<clsSqlManagerBase> Logger;

        #endregion

        #region Properties

        internal abstract string HuidigeDatabaseVersie { get; }
        internal abstract string MinimaleDatabaseVersie { get; }

        /// <summary>
        /// Only flips once in Dispose(bool); the class holds no connection between calls.
        /// </summary>
        private bool disposed = false;

        #endregion

        #region Constructors

        internal clsSqlManagerBase(ILogger<clsSqlManagerBase> logger)
        {
            Logger = logger;
        }

        #endregion

        #region Database Creation Methods

        /// <summary>
        /// Returns a fresh, empty table on each call; OphalenDatabases fills it without setting the
        /// two connection-string columns.
        /// </summary>
        internal static DataTable DatabaseLijstDefinitie()
        {
            DataTable tabel = new("Databases")
            {
                Columns = { { c_KolomDatabase, typeof(string) },
                            { c_KolomVersie, typeof(string) },
                            { c_KolomApplicatie, typeof(string) },
                            { c_KolomBedrijfsdatabase, typeof(bool) },
                            { c_KolomGemaakt, typeof(DateTime) },
                            { c_KolomConnectionString, typeof(string) },
                            { c_KolomConnectionStringSafe, typeof(string) }}
            };

            return tabel;
        }

        internal abstract bool DatabaseAanmaken(string serverNaam,
                                                string databaseNaam,
                                                string databaseVersie);

        internal abstract bool DatabaseVullen(string serverNaam,
                                              string connectionString);

        internal abstract bool DataBaseBijwerken(string serverNaam,
                                                 string databaseNaam,
                                                 string databaseVersie,
                                                 string ixtavoDatabaseNaam,
                                                 string ixtavoDatabaseVersie);

        #endregion

        #region Properties

        public bool Verbinden { get; set; }

        /// <summary>
        /// Passed with each database name to the company-database check in OphalenDatabases.
        /// </summary>
        public string Servernaam { get; set; } = string.Empty;

        /// <summary>
        /// Shared state read by ExecuteScalar, ExecuteScalarSP and the version probes;
        /// LeesAndereDatabases temporarily replaces it for each row.
        /// </summary>
        public string ConnectieString { get; set; } = string.Empty;

        /// <summary>
        /// Not cached: every read pings the host and opens a new connection.
        /// </summary>
        internal bool IsServerConnectionOk
        {
            get
            {
                return CanConnectToMsSqlServer(ConnectieString);
            }
        }

        /// <summary>
        /// Dereferenced whenever a traditional version is found, so it must be set before listing
        /// databases.
        /// </summary>
        public TalviNix.Business.ConnectionStrings.IBeheerBedrijfsdatabase Bedrijfsdatabase { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Added a new row to the list of databases
        /// </summary>
        /// <param name="databases">The list of databases</param>
        /// <param name="databaseNaam">Name of database</param>
        /// <param name="databaseVersie">Version of database</param>
        /// <param name="applicatieNaam">Name of application</param>
        /// <param name="datum">Creation date of database</param>
        /// <param name="connectionString">Connect string to connect to database</param>
        internal static void ToevoegenDatabase(DataTable databases,
                                               string databaseNaam,
                                               string databaseVersie,
                                               string applicatieNaam,
                                               DateTime datum,
                                               string connectionString = null)
        {
            // New rows are never marked as the company database, and the visible connection string
            // is masked the same way as in LeesAndereDatabases.
            DataRow rij = databases.NewRow();
            rij[c_KolomDatabase] = databaseNaam;
            rij[c_KolomVersie] = databaseVersie;
            rij[c_KolomApplicatie] = applicatieNaam;
            rij[c_KolomBedrijfsdatabase] = false;
            rij[c_KolomGemaakt] = datum;
            rij[c_KolomConnectionString] = connectionString;
            rij[c_KolomConnectionStringSafe] = VerbergCredentials(connectionString);

            databases.Rows.Add(rij);
        }

        internal static string MaakSetupScripts(ApplicationType applicatieType)
        {
            // A new GUID folder per call keeps separate runs from sharing or overwriting script
            // folders.
            string pad = Path.Combine(Path.GetTempPath(), Ixtavo.Configuratiebeheer.Properties.Resources.Bedrijf, c_ModuleSqlDb,
                                      Guid.NewGuid().ToString());

            if (!Directory.Exists(pad))
            {
                // CreateDirectory also creates any missing parent folders such as the company and
                // sqldb levels.
                Directory.CreateDirectory(pad);
            }

            // The application type and the new folder are handed on, and the folder path is
            // returned to the caller.
            clsScripts.ScriptScripts(applicatieType, pad);

            return pad;
        }

        internal static string MaakLogFolder(ApplicationType applicatieType)
        {
            // Example:
            // <MyDocuments>\<Bedrijf>\IxtavoConfiguratiebeheer\sqldbLogging\<APPLICATIONTYPE>;
            // the assembly name is cut at its first dot.
            string pad = Path.Combine(TalviNix.BL.Brink.BApplicatie.Instance.MyDocuments,
                                      Ixtavo.Configuratiebeheer.Properties.Resources.Bedrijf,
                                      c_ResourcesAssembly.Split('.').First(),
                                      $"{c_ModuleSqlDb}Logging",
                                      applicatieType.ToString().ToUpper());

            if (!Directory.Exists(pad))
            {
                Directory.CreateDirectory(pad);
            }

            return pad;
        }

        /// <summary>
        /// Null or empty input comes back unchanged. Without a user and password, for example with
        /// integrated security, the original text is also returned as is. Otherwise the builder
        /// rewrites the string with "&lt;user&gt;" and "***", so key order and spelling may differ
        /// from the input. An unparsable string makes the builder throw ArgumentException.
        /// </summary>
        private static string VerbergCredentials(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                return connectionString;
            }

            SqlConnectionStringBuilder strcbSource = new(connectionString);
            if (string.IsNullOrEmpty(strcbSource.UserID) && string.IsNullOrEmpty(strcbSource.Password))
            { 
                return connectionString;
            }

            strcbSource.UserID = "<user>";
            strcbSource.Password = "***";

            return strcbSource.ToString();
        }

        /// <summary>
        /// Wraps the masking for log messages, so a connection string that cannot be parsed yields
        /// an empty string instead of an exception inside a catch block.
        /// </summary>
        private static string VeiligVoorLog(string connectionString)
        {
            try
            {
                return VerbergCredentials(connectionString);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Failures of Open or of the USE statement are not caught and reach the caller. Only a
        /// failing query is logged, and it returns null. The same command runs the USE first, so
        /// the query executes in that database. Example: databaseName "Talvi" sends "USE [Talvi]"
        /// first.
        /// </summary>
        internal object ExecuteScalar(string databaseName, string sql)
        {
            object waarde = null;

            using SqlConnection connection = new(ConnectieString);
            connection.Open();

            SqlCommand cmd = connection.CreateCommand();

            if (!string.IsNullOrWhiteSpace(databaseName))
            {
                cmd.CommandText = GetUseDatabaseStatement(databaseName);
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = sql;

            try
            {
                waarde = cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Statement {SQL} failed to be executed using connection string {Connectionstring} on database {Database}",
                                sql, VeiligVoorLog(ConnectieString), databaseName);
            }

            return waarde;
        }

        /// <summary>
        /// Unlike ExecuteScalar, a failing procedure yields "Onbekend" instead of null. A null
        /// result means the procedure returned no value, and callers map that to "Onbekend" as
        /// well.
        /// </summary>
        internal object ExecuteScalarSP(string databaseName, string sql)
        {
            object waarde = null;

            using SqlConnection connection = new(ConnectieString);
            connection.Open();

            SqlCommand cmd = connection.CreateCommand();

            if (!string.IsNullOrWhiteSpace(databaseName))
            {
                cmd.CommandText = GetUseDatabaseStatement(databaseName);
                cmd.ExecuteNonQuery();
            }

            // The command type is switched only after the USE statement, which must run as plain
            // text.
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = sql;

            try
            {
                waarde = cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                // A missing procedure is expected for databases of another application, so only
                // other errors are logged; the check matches the server's message text.
                if (ex is not SqlException sqlEx || !sqlEx.Message.Contains("Could not find stored procedure"))
                {
                    Logger.LogError(ex, "Statement failed to be executed stored procedure {StoredProcedure} using connection string {Connectionstring} on database {Database}",
                                    sql, VeiligVoorLog(ConnectieString), databaseName);
                }

                waarde = c_Onbekend;
            }

            return waarde;
        }

        /// <summary>
        /// A null table is ignored. Rows without a connection string, or whose string has no
        /// Initial Catalog, are left as they are. Only the traditional version procedure is tried
        /// here. When no version is found, the application becomes "Onbekend" and the version
        /// becomes "Leeg" for a database with no tables and no procedures.
        /// </summary>
        internal void LeesAndereDatabases(DataTable andereDatabases)
        {
            if (andereDatabases == null)
            {
                return;
            }

            string oorspronkelijkeConnectieString = ConnectieString;

            // Update version info for each known database
            foreach (DataRow row in andereDatabases.Rows)
            {
                // DBNull in the column becomes null through the as cast, so such rows are skipped.
                string connectionString = row[c_KolomConnectionString] as string;

                if (!string.IsNullOrEmpty(connectionString))
                {
                    row[c_KolomConnectionStringSafe] = VerbergCredentials(connectionString);
                    string databaseNaam = BepaalDatabaseNaam(connectionString);

                    if (!string.IsNullOrEmpty(databaseNaam))
                    {
                        row[c_KolomDatabase] = databaseNaam;

                        string applicatieNaam = c_ApplicatieNaamIxtavoCalculatie;
                        bool isBedrijfsdatabase = false;

                        // The instance connection string points to this row's server only while
                        // this row's version and emptiness are read, and is restored afterwards.
                        ConnectieString = connectionString;
                        // An empty name sends no USE, so the procedure runs in the database named
                        // by the row's own connection string.
                        string versie = DatabaseOphalenVersieTrad(string.Empty);

                        if (versie.Equals(c_Onbekend))
                        {
                            applicatieNaam = c_Onbekend;

                            if (IsLegeDatabase(databaseNaam))
                            {
                                versie = c_Leeg;
                            }

                            ConnectieString = oorspronkelijkeConnectieString;
                        }
                        else
                        {
                            // Restored before the company check, which receives the row's
                            // connection string as an argument instead.
                            ConnectieString = oorspronkelijkeConnectieString;
                            isBedrijfsdatabase = Bedrijfsdatabase.IsHuidigeBedrijfsdatabase(connectionString);
                        }

                        row[c_KolomVersie] = versie;
                        row[c_KolomApplicatie] = applicatieNaam;
                        row[c_KolomBedrijfsdatabase] = isBedrijfsdatabase;
                    }
                }
            }
        }

        /// <summary>
        /// Determine the name of the database part of a connectionstring
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static string BepaalDatabaseNaam(string connectionString)
        {
            try
            {
                return new SqlConnectionStringBuilder(connectionString).InitialCatalog;
            }
            catch (ArgumentException)
            { }

            return string.Empty;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The passed table is filled in place and returned as the same object. The schema is read
        /// with the connectionString argument, but every version probe runs through the instance
        /// ConnectieString.
        /// </summary>
        public DataTable OphalenDatabases(DataTable tabeldefinitie, string connectionString)
        {
            DataTable databases = tabeldefinitie;
            DataTable schemaDatabases = null;

            using (SqlConnection connection = new(connectionString))
            {
                connection.Open();
                // The "Databases" schema collection supplies the name and create_date read below.
                schemaDatabases = connection.GetSchema("Databases");

                connection.Close();
            }

            if (schemaDatabases != null)
            {
                foreach (DataRow row in schemaDatabases.Rows)
                {
                    string databaseNaam = (string)row["Database_name"];
                    string versie = DatabaseOphalenVersieTrad(databaseNaam);
                    string applicatieNaam = c_ApplicatieNaamIxtavoCalculatie;
                    bool isBedrijfsdatabase = false;

                    if (versie.Equals(c_Onbekend))
                    {
                        // Try the traditional version procedure first; only when that gives no
                        // version is the database checked as a IXTAVO-DB database.
                        versie = DatabaseOphalenVersieIxtavo(databaseNaam);
                        applicatieNaam = c_ApplicatieNaamIxtavo;
                    }
                    else
                    {
                        isBedrijfsdatabase = Bedrijfsdatabase.IsHuidigeBedrijfsdatabase(Servernaam, databaseNaam);
                    }

                    // Example: traditional "5.2" gives "Ixtavo Calculeren" plus the company check.
                    // Traditional unknown with IXTAVO "3.1" gives "IXTAVO-DB". Both unknown leaves
                    // the application "Onbekend".
                    if (versie.Equals(c_Onbekend))
                    {
                        applicatieNaam = versie;
                    }

                    // Add a new row in the list of databases
                    DataRow nieuw = databases.NewRow();
                    nieuw[c_KolomDatabase] = databaseNaam;
                    nieuw[c_KolomVersie] = versie;
                    nieuw[c_KolomApplicatie] = applicatieNaam;
                    nieuw[c_KolomBedrijfsdatabase] = isBedrijfsdatabase;
                    nieuw[c_KolomGemaakt] = (DateTime)row["create_date"];

                    databases.Rows.Add(nieuw);
                }
            }

            return databases;
        }

        /// <summary>
        /// ExecuteScalarSP already turns query failures into "Onbekend"; this catch handles
        /// connection and USE failures, which it lets through.
        /// </summary>
        private string DatabaseOphalenVersieTrad(string databaseNaam)
        {
            try
            {
                string sql = $"[dbo].leesTradDbVersie";

                object sqlresult = ExecuteScalarSP(databaseNaam, sql);

                if (sqlresult == null)
                {
                    return c_Onbekend;
                }
                else
                {
                    return Convert.ToString(sqlresult);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, "Failed to execute stored procedure [dbo].leesTradDbVersie using connection string {Connectionstring} on {Database}",
                                VeiligVoorLog(ConnectieString), databaseNaam);

                return c_Onbekend;
            }
        }

        /// <summary>
        /// Counts user tables plus procedures in the given database; only a total of 0 means empty.
        /// A null result or any failure gives false, so an unreadable database is never reported as
        /// empty.
        /// </summary>
        private bool IsLegeDatabase(string databaseNaam)
        {
            try
            {
                string sql = "SELECT (SELECT COUNT(*) FROM sys.tables) + (SELECT COUNT(*) FROM sys.procedures)";

                object sqlresult = ExecuteScalar(databaseNaam, sql);

                if (sqlresult == null)
                {
                    return false;
                }
                else
                {
                    return Convert.ToInt32(sqlresult) == 0;
                }
            }
            catch
            {
                // Breek af
                return false;
            }
        }

        /// <summary>
        /// Same flow as DatabaseOphalenVersieTrad, but connection failures are not logged.
        /// </summary>
        private string DatabaseOphalenVersieIxtavo(string databaseNaam)
        {
            try
            {
                string sql = $"[dbo].leesIxtavoDbVersie";

                object sqlresult = ExecuteScalarSP(databaseNaam, sql);

                if (sqlresult == null)
                {
                    return c_Onbekend;
                }
                else
                {
                    return Convert.ToString(sqlresult);
                }
            }
            catch
            {
                // Breek af
                return c_Onbekend;
            }
        }

        private string GetUseDatabaseStatement(string databaseName)
        {
            // The name is stripped before it is wrapped in brackets, so it cannot close the
            // bracket and add statements.
            string fixedDatabaseName = RemoveIllegalCharacters(databaseName);
            return $"USE [{fixedDatabaseName}]";
        }

        private string RemoveIllegalCharacters(string text)
        {
            // Keeps word characters, dots, @ and hyphens and drops everything else, for example
            // "Sales DB]" becomes "SalesDB".
            return Regex.Replace(text, @"[^\w\.@-]", "");
        }

        /// <summary>
        /// A blank string returns false without any network call. A connection is opened only after
        /// the ping step reports the host found, and an open failure is logged with the masked
        /// string.
        /// </summary>
        private bool CanConnectToMsSqlServer(string connectionString)
        {
            bool isServerConnectionOk = false;

            if (connectionString.Trim() != string.Empty)
            {
                // Drops the protocol prefix, instance part and port before pinging, e.g.
                // "tcp:srv\SQLEXPRESS,1433" gives "srv"; local aliases ping "localhost".
                string dataSource = Regex.Replace(new SqlConnectionStringBuilder(connectionString).DataSource,
                                                  @"^\s*(tcp|np|lpc|admin):", "", RegexOptions.IgnoreCase);
                // The leading backslashes are trimmed so a source such as "\\srv\inst" still
                // yields "srv" as its first part.
                string[] sourceParts = dataSource.TrimStart('\\').Split('\\');
                string host = sourceParts[0].Split(',')[0].Trim();

                if (host == "." || host.StartsWith("(local", StringComparison.OrdinalIgnoreCase))
                {
                    host = "localhost";
                }

                if (CanConnectToServer(host))
                {
                    using SqlConnection connection = new(connectionString);
                    try
                    {
                        connection.Open();
                        isServerConnectionOk = true;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError(ex, $"Connection couldn't be opened using connection string {{Connectionstring}}",
                                        VeiligVoorLog(connectionString));
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }

            return isServerConnectionOk;
        }

        /// <summary>
        /// Ping.Send with a 128 ms timeout returns a reply even on timeout, so only an exception,
        /// such as an unresolvable name, makes the server count as not found.
        /// </summary>
        private bool CanConnectToServer(string serverName)
        {
            bool isServerFound = false;

            System.Net.NetworkInformation.Ping ping = new();

            if (serverName.Trim() != string.Empty)
            {
                // try name
                try
                {
                    ping.Send(serverName, 128);
                    isServerFound = true;
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex, "No connection to server {Servername}", serverName);
                }
            }

            return isServerFound;
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Subclasses override this to release their own resources; the flag makes repeated Dispose
        /// calls do nothing after the first.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                disposed = true;
            }
        }

        #endregion
    }
}
