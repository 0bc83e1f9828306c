/*
 * Sets up the ibiscalculatie package database and its linked IXTAVO database. DatabaseAanmaken and
 * DataBaseBijwerken take a script folder from MaakSetupScripts, run dbsetup.vbs through cscript
 * twice (package scripts, then IXTAVO scripts) and delete the folder afterwards. DatabaseVullen
 * instead stores the connection string in ConnectieString and runs a fixed, ordered list of
 * embedded SQL scripts batch by batch after filling in placeholders. SqlExceptions from a few
 * database-option statements are logged instead of thrown. LogFolder is shared state: each entry
 * point sets it before its setup runs, and SchrijfLogging writes nothing while it is empty.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Microsoft.Data.SqlClient;
using System;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace TalviNix.Configuratiebeheer.BL.SqlDb
{
    /// <summary>
    /// Database manager for the ibiscalculatie application that creates, upgrades and fills the
    /// package database together with its linked IXTAVO database.
    /// </summary>
    internal class clsSqlManagerIxtavoTrad : clsSqlManagerBase
    {
        /// <summary>
        /// Shared by the three entry methods and SchrijfLogging. It stays null until
        /// DatabaseAanmaken, DataBaseBijwerken or DatabaseVullen assigns it. Each of them
        /// overwrites it with a new MaakLogFolder result, so an instance used for several runs logs
        /// into the folder of the latest call.
        /// </summary>
        private string LogFolder;

        #region Constructors

        /// <summary>
        /// Only hands the logger to clsSqlManagerBase; no state of this class is set up here, so
        /// LogFolder starts out null.
        /// </summary>
        internal clsSqlManagerIxtavoTrad(ILogger<clsSqlManagerBase> logger)
           : base(logger)
        {

        }

        #endregion Constructors

        #region Properties

        internal override string HuidigeDatabaseVersie { get { return c_HuidigeVersie; } }

        /// <summary>
        /// Exposes c_MinimaleVersie; nothing in this class reads it itself.
        /// </summary>
        internal override string MinimaleDatabaseVersie { get { return c_MinimaleVersie; } }

        #endregion Properties

        #region Subroutines

        /// <summary>
        /// Returns true only when both dbsetup.vbs runs exit with 0. Any failure, including a
        /// nonzero exit code, reaches the caller as an exception after the script folder has been
        /// removed, so this method never returns false.
        /// </summary>
        internal override bool DatabaseAanmaken(string serverNaam, string databaseNaam, string databaseVersie)
        {
            // Starts empty so the finally block can test it even when MaakSetupScripts throws:
            // Directory.Exists on an empty path returns false and nothing is deleted.
            string scriptFolder = string.Empty;

            try
            {
                // UitvoerenSqlSetup expects dbsetup.vbs and the TradDbSetup and IxtavoDbSetup
                // subfolders directly under the folder returned here.
                scriptFolder = MaakSetupScripts(Enumeraties.ApplicationType.ibiscalculatie);
                // Set before the setup runs because UitvoerenSqlSetup writes TradDb.log and
                // IxtavoDb.log into this folder.
                LogFolder = MaakLogFolder(Enumeraties.ApplicationType.ibiscalculatie);
                // The IXTAVO database name is always "IXTAVO-DB" here, while DataBaseBijwerken passes
                // it in from the caller.
                UitvoerenSqlSetup(scriptFolder, serverNaam, databaseNaam, c_HuidigeVersie, "IXTAVO-DB", c_HuidigeIxtavoVersie, LogFolder);

                return true;
            }
            finally {
                // Cleanup runs after success and failure alike; a deletion error is swallowed so
                // it can never replace the return value or the setup exception.
                try
                {
                    if (Directory.Exists(scriptFolder))
                    {
                        Directory.Delete(scriptFolder, true);
                    }
                }
                catch
                {
                    // just in case it was busy.
                }
            }
        }

        /// <summary>
        /// Appends one line to SqlLogging.txt in LogFolder. File.AppendText creates the file on
        /// first use, and the using block closes it after each line, so lines from earlier runs in
        /// the same folder are kept. When LogFolder is null or empty, as on a new instance, the
        /// text is dropped without an error.
        /// </summary>
        private void SchrijfLogging(string tekst)
        {
            if (string.IsNullOrEmpty(LogFolder))
            {
                return;
            }
            using (StreamWriter w = File.AppendText(Path.Combine(LogFolder, "SqlLogging.txt")))
            {
                w.WriteLine(tekst);
            }
        }

        /// <summary>
        /// Fills the database reached through connectionString by executing embedded scripts
        /// directly, without cscript. Returns true when every batch has run. Any exception, such as
        /// a SqlException from a required batch, is logged and turned into false. Batches that ran
        /// before the failure are not undone here.
        /// </summary>
        internal override bool DatabaseVullen(string serverNaam, string connectionString)
        {
            try
            {
                // Set first so every later SchrijfLogging call, including the one in the catch,
                // has a target. If MaakLogFolder itself throws, LogFolder keeps what an earlier
                // call left, so the error goes to that older folder or, on a new instance,
                // nowhere.
                LogFolder = MaakLogFolder(Enumeraties.ApplicationType.ibiscalculatie);
                // DateTime.Now.ToString() uses the current culture's format, so the timestamp
                // layout depends on machine settings.
                SchrijfLogging("Database vullen " + DateTime.Now.ToString());
                // Calls the connection-string overload: [VERSIE] becomes c_HuidigeVersie and
                // [IBISDB] becomes IXTAVO-DB in every script.
                UitvoerenSqlSetup(connectionString, c_HuidigeVersie, "IXTAVO-DB");
                SchrijfLogging("Database vullen is voltooid");
                return true;
            }
            catch (Exception e)
            {
                // Only the message is logged, not the exception type or stack trace.
                SchrijfLogging($"Exception: {e.Message}");
            }
            return false;
        }

        /// <summary>
        /// Werkt de database van TraDBV bij naar de huidige versie
        /// </summary>
        /// <param name="serverNaam">De naam van de server waarop TraDBV actief is</param>
        /// <param name="databaseNaam">De naam van de database waarop TraDBV actief is</param>
        /// <param name="databaseVersie">De versie van de TraDBV database voordat de bijwerking start</param>
        internal override bool DataBaseBijwerken(string serverNaam, string databaseNaam, string databaseVersie, string ixtavoDatabaseNaam, string ixtavoDatabaseVersie)
        {
            // Starts empty for the same reason as in DatabaseAanmaken: the finally cleanup does
            // nothing if MaakSetupScripts throws.
            string scriptFolder = string.Empty;

            try
            {
                scriptFolder = MaakSetupScripts(Enumeraties.ApplicationType.ibiscalculatie);
                LogFolder = MaakLogFolder(Enumeraties.ApplicationType.ibiscalculatie);
                // The versions handed to dbsetup.vbs are the constants c_HuidigeVersie and
                // c_HuidigeIxtavoVersie, so the upgrade always aims at the current versions.
                UitvoerenSqlSetup(scriptFolder, serverNaam, databaseNaam, c_HuidigeVersie, ixtavoDatabaseNaam, c_HuidigeIxtavoVersie, LogFolder);

                return true;
            }
            catch
            {
                // throw; rethrows the exception unchanged with its original stack trace, and the
                // finally block still deletes the scripts.
                throw;
            }
            finally
            {
                try
                {
                    if (Directory.Exists(scriptFolder))
                    {
                        Directory.Delete(scriptFolder, true);
                    }
                }
                catch
                {
                    // just in case it was busy.
                }
            }
        }


        /// <summary>
        /// Runs dbsetup.vbs through cscript twice: first for the package database from TradDbSetup,
        /// then for the IXTAVO scripts from IxtavoDbSetup. Both runs target the package database (/d)
        /// and differ in /ufnVrsTpe (1 or 0) and /ver; only the first run also gets /di. Output
        /// goes to TradDb.log and IxtavoDb.log in logFolder.
        /// </summary>
        private static void UitvoerenSqlSetup(string scriptFolder, string serverNaam, string pakketDatabaseNaam, string pakketDatabaseVersie, string ixtavoDatabaseNaam, string ixtavoDatabaseVersie, string logFolder)
        {
            // Passed to cscript as a relative path, so dbsetup.vbs is looked up in the working
            // directory, scriptFolder.
            string exe = "dbsetup.vbs";
            string pakketScriptFolder = Path.Combine(scriptFolder, "TradDbSetup");
            // This is the /out target of the package run. It sits in logFolder rather than
            // scriptFolder, so it still exists after the caller deletes the scripts.
            string pakketInputFile = Path.Combine(logFolder, "TradDb.log");

            string ixtavoScriptFolder = Path.Combine(scriptFolder, "IxtavoDbSetup");
            string ixtavoInputFile = Path.Combine(logFolder, "IxtavoDb.log");

            // Both are a single space, which the argument strings wrap in quotes as /data:" " and
            // /tlog:" ".
            string data = " ";
            string tlog = " ";

            string pakketParameters = $"{exe} /d:{pakketDatabaseNaam} /ufnVrsTpe:1 /di:{ixtavoDatabaseNaam} /s:{serverNaam} /ver:{pakketDatabaseVersie} /dir:\"{pakketScriptFolder}\" /log:all /out:\"{pakketInputFile}\" /mode:default /verbose /data:\"{data}\" /tlog:\"{tlog}\"";
            string ixtavoParameters = $"{exe} /d:{pakketDatabaseNaam} /ufnVrsTpe:0 /s:{serverNaam} /ver:{ixtavoDatabaseVersie} /dir:\"{ixtavoScriptFolder}\" /log:all /out:\"{ixtavoInputFile}\" /mode:default /verbose /data:\"{data}\" /tlog:\"{tlog}\"";

            // No shell and no window are used, and console output is not captured by this code;
            // results of each run end up only in its /out log file.
            ProcessStartInfo setupInfo = new ProcessStartInfo()
            {
                FileName = "cscript",
                WorkingDirectory = scriptFolder,
                Arguments = pakketParameters,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = false
            };
            // Process.Start throws if cscript cannot be started, and that exception passes
            // straight to the caller before any script has run.
            var proc = Process.Start(setupInfo);
            // Waits with no timeout; the calling thread stays blocked until the script ends.
            proc.WaitForExit();
            // The exit code is read before Close, because Close releases the process handle, after
            // which ExitCode can no longer be read.
            int returnCode = proc.ExitCode;
            proc.Close();
            // A nonzero exit code from the package run skips the IXTAVO run and is reported to the
            // caller as an exception.
            if (returnCode != 0)
            {
                // ga niet verder maar start de database dan niet die avn daarna kan wel
                throw new InvalidOperationException($"{exe} voor {pakketDatabaseNaam} eindigde met code {returnCode}");
            }
            // The same start info is reused with only the arguments swapped. A nonzero exit code
            // of the second run is also reported as an exception.
            setupInfo.Arguments = ixtavoParameters;
            var proc2 = Process.Start(setupInfo);
            proc2.WaitForExit();
            int ixtavoReturnCode = proc2.ExitCode;
            proc2.Close();
            if (ixtavoReturnCode != 0)
            {
                throw new InvalidOperationException($"{exe} voor {ixtavoDatabaseNaam} eindigde met code {ixtavoReturnCode}");
            }
            return;
        }



        /// <summary>
        /// Runs the embedded scripts in the order given by OphalenSqlScriptResourceNamen, one
        /// GO-separated batch at a time. Unlike the static overload it needs the instance, because
        /// it sets ConnectieString, calls ExecuteScalar and logs through SchrijfLogging. A
        /// SqlException from a required batch stops the loop and propagates, while optional batches
        /// only log theirs.
        /// </summary>
        private void UitvoerenSqlSetup(string connectionString, string pakketDatabaseVersie, string ixtavoDatabaseNaam)
        {


            // Stores the connection string in the inherited ConnectieString before any script
            // runs. The ExecuteScalar calls below pass only string.Empty and the statement, not a
            // connection string of their own.
            ConnectieString = connectionString;

            // The name BepaalDatabaseNaam derives from the connection string; it replaces every
            // [DATABASENAAM] in the scripts.
            string databaseNaam = BepaalDatabaseNaam(connectionString);

            // Scripts run in array order, which lists types before tables and tables before views,
            // indexes and constraints, so reordering the list can break dependencies between
            // scripts.
            foreach (string resourceNaam in OphalenSqlScriptResourceNamen())
            {
                string sql = clsScripts.GetEmbeddedFile(resourceNaam);

                // A null or empty resource is skipped without a log line or an error.
                if (!string.IsNullOrEmpty(sql))
                {
                    // Logged before the script's batches run, so after a failure the last name in
                    // SqlLogging.txt shows which script was being processed.
                    SchrijfLogging(resourceNaam);
                    if (resourceNaam.Contains("Functions.Functions.sql"))
                    {
                        SchrijfLogging(resourceNaam);
                    }
                    // Replace is ordinal and case-sensitive, so placeholders must appear in the
                    // scripts exactly as written here. [ROOTFOLDER] becomes / and [WSUSER] becomes
                    // *. The ON [FG1] and ON [FG2] filegroup clauses are removed, so the
                    // statements no longer name those filegroups.
                    IEnumerable<string> sqlInstructies = sql
                        .Replace("[DATABASENAAM]", databaseNaam)
                        .Replace("[IBISDB]", ixtavoDatabaseNaam)
                        .Replace("[VERSIE]", pakketDatabaseVersie)
                        .Replace("[ROOTFOLDER]", "/")
                        .Replace("[WSUSER]", "*")
                        .Replace("ON [FG1]", string.Empty)
                        .Replace("ON [FG2]", string.Empty)
                        .Split("\nGO")
                        .Where(tekst => !string.IsNullOrWhiteSpace(tekst));

                    // Example: text "CREATE TABLE a (x int)\r\nGO\r\nCREATE VIEW v AS SELECT
                    // 1\r\nGO\r\n" splits into "CREATE TABLE a (x int)\r", "\r\nCREATE VIEW v AS
                    // SELECT 1\r" and "\r\n". The last piece is all whitespace and is filtered
                    // out, so two batches run. Only an uppercase GO at the start of a line
                    // separates batches.
                    foreach (string sqlInstructie in sqlInstructies)
                    {
                        // Required batches go straight to ExecuteScalar, so their SqlException
                        // ends the whole run. Batches containing one of the OphalenNietVereisteSql
                        // fragments may fail and are only logged.
                        if (IsSqlStatementVereist(sqlInstructie))
                        {
                            ExecuteScalar(string.Empty, sqlInstructie);
                        }
                        else
                        {
                            ExecuteScalarNietVereist(sqlInstructie);
                        }
                    }
                }
            }

            // True unless the batch contains, ignoring case, any fragment from
            // OphalenNietVereisteSql. Example: ALTER DATABASE [X] SET RECOVERY SIMPLE contains set
            // recovery and is optional, while CREATE TABLE t (x int) matches nothing and is
            // required. Because this is a substring test, a batch that merely mentions
            // sysdatabases anywhere becomes optional as a whole.
            bool IsSqlStatementVereist(string sqlStatement)
            {
                return !OphalenNietVereisteSql().Any(sql => sqlStatement.Contains(sql, StringComparison.OrdinalIgnoreCase));
            }

            // Catches only SqlException and logs its message together with the full statement. Any
            // other exception type still escapes to DatabaseVullen.
            void ExecuteScalarNietVereist(string statement)
            {
                try
                {
                    ExecuteScalar(string.Empty, statement);
                }
                catch (SqlException e)
                {
                    SchrijfLogging("Exception: " + e.Message + " bij uitvoeren van " + statement);
                }
            }
        }

        /// <summary>
        /// Fragments that mark a batch as optional: calls to sp_dbcmptlevel or
        /// sp_fulltext_database, database SET options such as set recovery, and references to
        /// sysdatabases. A new array is built on every call, which means once per batch checked.
        /// </summary>
        static IEnumerable<string> OphalenNietVereisteSql()
        {
            return new[] {
                "sp_dbcmptlevel"
                , "sp_fulltext_database"
                , "set auto_close"
                , "set cursor_default"
                , "set enable_broker"
                , "set trustworthy"
                , "set recovery"
                , "set page_verify"
                , "set db_chaining"
                , "sysdatabases"
            };
        }

        /// <summary>
        /// Embedded resource names read by clsScripts.GetEmbeddedFile, in execution order.
        /// TradDbSetup and IxtavoDbSetup scripts are interleaved, so a new script must be placed
        /// after everything it depends on.
        /// </summary>
        static IEnumerable<string> OphalenSqlScriptResourceNamen()
        {
            return new[] {
                "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.First.First.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Types.UDTCmt.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Types.UDTElt.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Types.UDTKtp.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Types.UDTMid.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Types.UDTStu.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Types.UDTUlb.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Types.UDTUlc.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Types.UDTVzp.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Roles.ixtavo.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Users.ibisdbuser.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.App.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.Autobjrol.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.Cache.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.Cds.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.Functie.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.Fungroep.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.Funrol.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.Rapport.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.Rol.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.Rptrol.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.Sjb.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.User.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.Usrrol.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Tables.Valuta.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.alg.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.bbd.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.bgr.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.bva.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.cmt.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.elt.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.ktp.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.map.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.mdl.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.mgr.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.mid.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.mmk.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.mmv.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.msk.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.mst.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.mtn.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.ofs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.oft.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.ond.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.ons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.osp.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.prj.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.stu.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.ulb.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.ulc.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Tables.vzp.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Common.Functions.ufnGeefNiveau.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Views.KengetallenViews.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Views.CdsView.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Indexes.stu.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Indexes.ktp.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Indexes.FunctieIndx.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Indexes.RapportIndx.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.algCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.bbdCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.bgrCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.bvaCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.cmtCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.eltCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.ktpCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.mapCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.mdlCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.mgrCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.midCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.mmkCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.mmvCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.mskCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.mstCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.mtnCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.ofsCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.oftCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.ondCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.onsCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.ospCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.prjCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.stuCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.ulbCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.ulcCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Constraints.vzpCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Constraints.AutobjrolCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Constraints.CacheCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Constraints.FunctieCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Constraints.FunrolCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Constraints.RolCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Constraints.RptrolCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Constraints.SjbCons.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Constraints.Usrrol.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Data.Map.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Data.Modellen.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Data.Mmk.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.AppProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Create.Data.Apps.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.FungroepProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Data.Functiegroepen.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.FunctieProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Data.Functies.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.RolProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Data.Rollen.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.SjbProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.EgsProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Data.OpmakenTrad.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Data.CodeTabel.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Create.Data.Valuta.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Common.Functions.Functions.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Common.Functions.ufnGeefNiveau.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Common.Functions.XmlFunctions.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Common.Procedures.Procedures.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Common.Procedures.UdtProcedures.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.AppProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.FungroepProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.FunctieProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.RolProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.RapportProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.RptrolProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.RapportenbijrolProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.UserProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.UsrrolProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.UsersbijrolProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.FunrolProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.FunctiesbijrolProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.FunctiesbijfunctiegroepProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.AutobjrolProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.lees_functies_van_usr.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.SjbProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.EgsProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.verwijderOpmaak.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.CdsProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.ValutaProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.KVBProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.OnderHoud.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.CacheProcs.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.IxtavoDbVersieProc.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.leesMstXml.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.schrijfXmlMeetstaatOpmaken.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.Machtigingen.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Common.Procedures.MachtigingenTrad.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.TradDbSetup.Common.Procedures.Machtigingen.sql"
                , "Ixtavo.Configuratiebeheer.Sql.ibiscalculatie.IxtavoDbSetup.Upgrade._2._00._00._00.PasFunctiesAan.sql"
            };
        }
        #endregion Subroutines

        #region Constants

        /// <summary>
        /// Passed as /ver for the IXTAVO run of dbsetup.vbs.
        /// </summary>
        private const string c_HuidigeIxtavoVersie = "2.00.00.01";



        /// <summary>
        /// Package version used by both setup paths and reported by HuidigeDatabaseVersie. It is
        /// passed as /ver in the first dbsetup.vbs run and replaces [VERSIE] in the embedded
        /// scripts.
        /// </summary>
        private const string c_HuidigeVersie = "2.00.09.00";

        private const string c_MinimaleVersie = "1.00.05.00";

        #endregion Constants
    }
}
