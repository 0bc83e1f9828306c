/*
 * Declares the operations a SQL manager offers, each keyed by server name: opening, connecting to
 * and removing a server, creating and upgrading a database at a version, reading current and
 * minimum database versions, listing databases and checking the connection.
 */
using System.Data;

namespace TalviNix.Configuratiebeheer.BL.SqlDb
{
    public interface clsISqlManager
    {
        void ServerOpenen(string serverNaam, bool verbinden, string connectieString);

        void ServerVerwijderen(string serverNaam);

        bool DatabaseAanmaken(string serverNaam, string databaseNaam, string databaseVersie);

        bool DataBaseBijwerken(string serverNaam, string databaseNaam, string databaseVersie, string ixtavoDatabaseNaam, string ixtavoDatabaseVersie);

        bool ServerVerbinden(string serverNaam);
        string OphalenHuidigeDatabaseVersie(string serverNaam);

        string OphalenMinimaleDatabaseVersie(string serverNaam);

        DataTable ServerOphalenDatabases(string serverNaam);

        bool IsServerConnectionOk(string serverNaam);
    }
}
