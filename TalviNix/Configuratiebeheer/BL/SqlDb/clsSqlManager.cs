/*
 * Keeps a pool of per-server SQL managers keyed by lower-cased server name and forwards each
 * server or database operation to the entry for the given name. ServerOpenen must run first for a
 * name: it builds a clsSqlManagerIxtavoTrad with the logger and database manager that the
 * constructor resolves from the service provider. Most other methods index the pool directly, so a
 * name that was never opened throws KeyNotFoundException. The name "AndereDatabases" counts as
 * connected without a test, and both version queries return an empty string for it and for
 * "SqlServers".
 */
using TalviNix.Business.ConnectionStrings;
using TalviNix.Configuratiebeheer.Enumeraties;

using TalviNix.DependencyConfiguration;
using Microsoft.Extensions.Logging;

using System;
using System.Collections.Concurrent;
using System.Data;

namespace TalviNix.Configuratiebeheer.BL.SqlDb {
    /// <summary>
    /// Omschrijving: Klasse welke alle codes bevat voor database management
    /// </summary>
    public class clsSqlManager : clsISqlManager, IDisposable
    {
        #region Eigenschappen


        private readonly IBeheerBedrijfsdatabase BedrijfsdatabaseBeheerder;
        private readonly ILogger<clsSqlManagerBase> SqlManagerBaseLogger;

        private const string c_SqlServerNode = "SqlServers";
        private const string c_AndereDatabases = "AndereDatabases";


        #endregion Eigenschappen

        /// <summary>
        /// Lower-casing makes lookups case-insensitive, so "SQL01" and "sql01" share one pool
        /// entry.
        /// </summary>
        private static string ServerpoolKey(string serverNaam) => serverNaam.ToLower();

        private readonly ConcurrentDictionary<string, clsSqlManagerBase> _serverPool = new();

        internal clsSqlManager()
        {
            // GetService returns null when nothing is registered, which leaves this field null and
            // hands null on to every server created later.
            BedrijfsdatabaseBeheerder = ServiceProviderRegister.ServiceProvider.GetService(
                    typeof(IBeheerBedrijfsdatabase)) as IBeheerBedrijfsdatabase;
            SqlManagerBaseLogger = ServiceProviderRegister.ServiceProvider.GetService(
                    typeof(ILogger<clsSqlManagerBase>)) as ILogger<clsSqlManagerBase>;
        }

        internal ApplicationType ApplicatieType { get; set; }

        #region Server

        public void ServerOpenen(string serverNaam, bool verbinden, string connectieString) {
            var serverKey = ServerpoolKey(serverNaam);
            // An existing entry is left as it is, so a repeat call with another connection string
            // or Verbinden value has no effect.
            if (!_serverPool.TryGetValue(serverKey, out clsSqlManagerBase _)) {
                clsSqlManagerIxtavoTrad server = new clsSqlManagerIxtavoTrad(SqlManagerBaseLogger) {
                    Servernaam = serverNaam,
                    Verbinden = verbinden,
                    ConnectieString = connectieString,
                    Bedrijfsdatabase = this.BedrijfsdatabaseBeheerder
                };
                // If another thread adds the same key between the check and this call, TryAdd
                // returns false and the newly built server is dropped.
                _serverPool.TryAdd(serverKey, server);
            }
        }

        public void ServerVerwijderen(string serverNaam) {
            try {
                string serverKey = ServerpoolKey(serverNaam);
                // Removing a name that is not in the pool does nothing and throws nothing.
                _serverPool.TryRemove(serverKey, out _);

            } catch {
            }
        }

        public bool ServerVerbinden(string serverNaam) {
            var serverKey = ServerpoolKey(serverNaam);
            // This comparison ignores case, while the Equals checks in the version and connection
            // methods are case-sensitive and match only the exact spelling "AndereDatabases".
            if (string.Compare(serverNaam , c_AndereDatabases, true) == 0 ) {
                _serverPool[serverKey].Verbinden = true;
            }
            else {
                // Runs the server's connection test and stores the result in Verbinden, which
                // IsServerConnectionOk later reads.
                _serverPool[serverKey].Verbinden = _serverPool[serverKey].IsServerConnectionOk;
            }
            return _serverPool[serverKey].Verbinden;
        }

        /// <summary>
        /// Geeft een datatable met de volgende kolommen terug :
        /// DBID, Naam, Tabellen, Views, StoredProcedures
        /// </summary>
        /// <param name="serverNaam"></param>
        /// <returns></returns>
        public DataTable ServerOphalenDatabases(string serverNaam) {
            var serverKey = ServerpoolKey(serverNaam);
            // Passes the column definition together with the connection string stored on the entry
            // when it was opened.
            return _serverPool[serverKey].OphalenDatabases(clsSqlManagerBase.DatabaseLijstDefinitie(), _serverPool[serverKey].ConnectieString);
        }

        internal void LeesAndereDatabases(DataTable andereDatabases) {
            // Needs an entry opened under the name "AndereDatabases".
            var serverKey = ServerpoolKey(c_AndereDatabases);
            _serverPool[serverKey].LeesAndereDatabases(andereDatabases);
        }

        public bool DatabaseAanmaken(string serverNaam, string databaseNaam, string databaseVersie) {
            var serverKey = ServerpoolKey(serverNaam);
            // Passes the lower-cased key as the server name, while DataBaseBijwerken and
            // DatabaseVullen pass the name as given.
            return _serverPool[serverKey].DatabaseAanmaken(serverKey, databaseNaam, databaseVersie);
        }

        public bool DataBaseBijwerken(string serverNaam
            , string databaseNaam, string databaseVersie, string ixtavoDatabaseNaam, string ixtavoDatabaseVersie) {
            var serverKey = ServerpoolKey(serverNaam);
            return _serverPool[serverKey]
                .DataBaseBijwerken(serverNaam, databaseNaam, databaseVersie, ixtavoDatabaseNaam, ixtavoDatabaseVersie);
        }

        public bool DatabaseVullen(string serverNaam, string connectionString) {
            var serverKey = ServerpoolKey(serverNaam);
            return _serverPool[serverKey].DatabaseVullen(serverNaam, connectionString);
        }

        public string OphalenHuidigeDatabaseVersie(string serverNaam) {
            if (!serverNaam.Equals(c_SqlServerNode) && !serverNaam.Equals(c_AndereDatabases)) {
                var serverKey = ServerpoolKey(serverNaam);
                return _serverPool[serverKey].HuidigeDatabaseVersie;
            }
            return string.Empty;
        }

        public string OphalenMinimaleDatabaseVersie(string serverNaam) {
            if (!serverNaam.Equals(c_SqlServerNode) && !serverNaam.Equals(c_AndereDatabases)) {
                var serverKey = ServerpoolKey(serverNaam);
                return _serverPool[serverKey].MinimaleDatabaseVersie;
            }
            return string.Empty;
        }

        public bool IsServerConnectionOk(string serverNaam) {
            var serverKey = ServerpoolKey(serverNaam);
            // When Verbinden is false, this returns false without a test, so ServerVerbinden, or
            // ServerOpenen with verbinden true, must come first.
            if (_serverPool[serverKey].Verbinden) {
                if (serverNaam.Equals(c_AndereDatabases)) {
                    return true;
                }
                else {
                    return _serverPool[serverKey].IsServerConnectionOk;
                }
            }
            return false;
        }



        #endregion

        #region IDisposable Members

        private bool disposed = false;
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the flag; no pooled server is disposed or removed.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!this.disposed) {
                this.disposed = true;
            }
        }
        #endregion
    }
}
