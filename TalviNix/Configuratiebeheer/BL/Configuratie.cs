/*
 * Keeps an XML configuration document in memory and edits it by application and module. The
 * document is loaded from a fixed file name under the given folder, or created empty when there is
 * no file. RootElement holds application elements, and each of those holds module elements that
 * list Server and Database entries. The add methods create a missing application or module element
 * on the way down, while the remove methods do nothing when a level is absent. Database connection
 * strings are encrypted through an IAesEncryptie, fetched lazily from the service provider, before
 * they are stored or compared. Edits stay in memory until ConfiguratieBestandOpslaan writes the
 * whole document back to the same path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TalviNix.Configuratie;
using TalviNix.Configuratiebeheer.Enumeraties;
using TalviNix.DependencyConfiguration;
using System.Xml.Linq;

namespace TalviNix.Configuratiebeheer.BL
{
    public class Configuratie
    {
        /// <summary>
        /// Folder that holds the configuration file; the constructor loads from it and
        /// ConfiguratieBestandOpslaan saves to it.
        /// </summary>
        private readonly string _pad;
        /// <summary>
        /// This is the document that gets saved, and RootElement points at its root, so edits made
        /// through RootElement reach the file only while RootElement is still _xDoc.Root.
        /// </summary>
        private XDocument _xDoc;
        /// <summary>
        /// Filled on first need by OphalenAesEncryptie and reused after that.
        /// </summary>
        private IAesEncryptie AesEncryptie;

        /// <summary>
        /// The file name is fixed; only the folder differs per instance.
        /// </summary>
        private const string c_configBestand = "IxtavoConfiguratieBeheer.config.xml";

        /// <summary>
        /// Loads or creates the document at once, so RootElement is set before any other member is
        /// used.
        /// </summary>
        public Configuratie(string pad)
        {
            _pad = pad;
            ConfiguratieBestandLezen();
        }

        public XElement RootElement { get; set; }

        /// <summary>
        /// Creates the folder when needed; save failures are passed on to the caller.
        /// </summary>
        public void ConfiguratieBestandOpslaan()
        {
            string configLocatie = Path.Combine(_pad, c_configBestand);

            try
            {
                if (!Directory.Exists(_pad))
                {
                    Directory.CreateDirectory(_pad);
                }

                _xDoc.Save(configLocatie);
            }
            catch
            {
                throw;
            }
        }

        public XElement OphalenSqlServers(ApplicationType applicatie, ApplicationModuleType module)
        {
            // Element names are the enum member names as given by ToString, which match what the
            // add methods create.
            XElement applicatieElement = this.RootElement.Element(applicatie.ToString());
            if (applicatieElement != null)
            {
                XElement sqlServer = applicatieElement.Element(module.ToString());
                if (sqlServer != null)
                {
                    return sqlServer;
                }
            }
            // Null when either the application or the module element is missing, so callers must
            // check it before reading Server children.
            return null;
        }

        public void SqlServerToevoegen(ApplicationType applicatie, ApplicationModuleType module, string naam, bool verbinden, string sqlConnectieString)
        {
            XElement applicatieElement = RootElement.Element(applicatie.ToString());
            if (applicatieElement == null)
            {
                // A new application element is created with its module already inside, so the
                // module lookup below finds it at once.
                RootElement.Add(new XElement(applicatie.ToString(),
                                            new XElement(module.ToString())));
                applicatieElement = RootElement.Element(applicatie.ToString());
            }

            XElement sqlServerElement = applicatieElement.Element(module.ToString());
            if (sqlServerElement == null)
            {
                applicatieElement.Add(new XElement(module.ToString()));
                sqlServerElement = applicatieElement.Element(module.ToString());
            }

            // Names are compared ignoring case, and a Server without a Naam child casts to null
            // and never matches a non-null name. For example, with SQL01 stored, adding sql01
            // finds it and leaves the existing entry, including its Verbinden and ConnectieString,
            // unchanged.
            var serverElementen =
                            from field in sqlServerElement.Elements("Server")
                            where string.Compare((string)field.Element("Naam"), naam, true) == 0
                            select field;

            if (!serverElementen.Any())
            {
                // Verbinden is stored as the bool.ToString text, True or False, and the connection
                // string is stored as given, unlike in Database entries.
                sqlServerElement.Add(new XElement("Server",
                                        new XElement("Naam", naam),
                                        new XElement("Verbinden", verbinden.ToString()),
                                        new XElement("ConnectieString", sqlConnectieString)));
            }
        }

        public void SqlServerVerwijderen(ApplicationType applicatie, ApplicationModuleType module, string naam)
        {
            XElement applicatieElement = RootElement.Element(applicatie.ToString());
            if (applicatieElement != null)
            {
                XElement applicatieModuleElement = applicatieElement.Element(module.ToString());
                if (applicatieModuleElement != null)
                {

                    var serverElementen =
                                    from field in applicatieModuleElement.Elements("Server")
                                    where string.Compare((string)field.Element("Naam"), naam, true) == 0
                                    select field;

                    // The Any check makes sure that one of the module's direct Server children
                    // matches before the removal search runs.
                    if (serverElementen.Any())
                    {
                        // At most one Server is removed per call, the first matching one in
                        // document order.
                        XElement server = applicatieModuleElement.Descendants().FirstOrDefault(s => s.Name.LocalName.Equals("Server") && string.Compare(s.Element("Naam").Value, naam, true) == 0);
                        server?.Remove();
                    }
                }
            }
        }

        public void DatabaseToevoegen(ApplicationType applicatie, ApplicationModuleType module, string databaseNaam, string sqlConnectieString)
        {
            XElement applicatieElement = RootElement.Element(applicatie.ToString());
            if (applicatieElement == null)
            {
                RootElement.Add(new XElement(applicatie.ToString(),
                                            new XElement(module.ToString())));

                applicatieElement = RootElement.Element(applicatie.ToString());
            }

            XElement sqlDatabaseElement = applicatieElement.Element(module.ToString());
            if (sqlDatabaseElement == null)
            {
                applicatieElement.Add(new XElement(module.ToString()));

                sqlDatabaseElement = applicatieElement.Element(module.ToString());
            }

            // Because the string is encrypted before the comparison, stored values are compared as
            // encrypted text, and an existing entry is found only when EncryptString returns the
            // same text for the same input. If no IAesEncryptie service is registered, the
            // null-conditional call leaves the value null.
            OphalenAesEncryptie();
            var encryptedConnectionString = AesEncryptie?.EncryptString(sqlConnectieString);
           
            var databaseElementen =
                                from field in sqlDatabaseElement.Elements("Database")
                                where string.Compare((string)field.Element("ConnectieString"), encryptedConnectionString, true) == 0
                                select field;

            // Duplicates are detected by connection string and not by databaseNaam, so the same
            // name can appear twice with different strings.
            if (!databaseElementen.Any())
            {
                sqlDatabaseElement.Add(new XElement("Database",
                                        new XElement("Naam", databaseNaam),
                                        new XElement("ConnectieString", encryptedConnectionString)));
            }
        }
        
        public void DatabaseVerwijderen(ApplicationType applicatie, ApplicationModuleType module, string sqlConnectieString)
        {
            XElement applicatieElement = RootElement.Element(applicatie.ToString());
            if (applicatieElement != null)
            {
                // The plain connection string is encrypted here so that it can be compared with
                // the stored encrypted values.
                OphalenAesEncryptie();
                var encryptedConnectionString = AesEncryptie?.EncryptString(sqlConnectieString);

                XElement applicatieModuleElement = applicatieElement.Element(module.ToString());
                if (applicatieModuleElement != null)
                {
                    var databaseElementen =
                                    from field in applicatieModuleElement.Elements("Database")
                                    where string.Compare((string)field.Element("ConnectieString"), encryptedConnectionString, true) == 0
                                    select field;

                    if (databaseElementen.Any())
                    {
                        // At most one Database entry is removed per call, the first one in
                        // document order whose encrypted string matches.
                        XElement database = applicatieModuleElement.Descendants().FirstOrDefault(s => s.Name.LocalName.Equals("Database") && string.Compare(s.Element("ConnectieString").Value, encryptedConnectionString, true) == 0);
                        database?.Remove();
                    }
                }
            }
        }


        /// <summary>
        /// With no path or no file present, a new document with an empty IxtavoConfiguratiebeheer
        /// root is created.
        /// </summary>
        private void ConfiguratieBestandLezen()
        {
            string configLocatie = Path.Combine(_pad, c_configBestand);

            // A file that exists but is not valid XML makes XDocument.Load throw out of the
            // constructor.
            if (!string.IsNullOrEmpty(_pad) && File.Exists(configLocatie))
            {
                _xDoc = XDocument.Load(configLocatie);
            }
            else
            {
                _xDoc = new XDocument();
                _xDoc.Add(new XElement("IxtavoConfiguratiebeheer"));
            }
            RootElement = _xDoc.Root;
        }

        private void OphalenAesEncryptie()
        {
            // The ??= lookup runs only while the field is null, so a registered service is fetched
            // once per instance; the as cast yields null when the service is absent or of another
            // type.
            AesEncryptie ??= ServiceProviderRegister.ServiceProvider.GetService(typeof(IAesEncryptie)) as IAesEncryptie;
        }
    }
}
