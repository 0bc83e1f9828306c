using System.IO;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.Data.MSSQL
{
    /// <summary>
    /// SQL Server backend for the database abstraction: existence, open and close checks always
    /// succeed, because the connection is handled per call through the context and ISqlHelper.
    /// </summary>
    public sealed class BrinkDatabaseMSSQLServer : BrinkDatabase, IBrinkDatabase
    {
        #region Properties (1) 

        public override BrinkDatabaseType _DatabaseType => BrinkDatabaseType.MicrosoftSqlServer;

        #endregion Properties 

        #region Fields (2) 

        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
        private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();

        #endregion Fields 

        #region Constructors (1) 

        public BrinkDatabaseMSSQLServer()
        {
            _DbOrg = EDbOrganisatie.SQLServer;
        }

        #endregion Constructors 

        #region Public Methods (2) 

        public override bool KentLosseBestanden()
        {
            return true;
        }

        /// <summary>
        /// Copies a file from the configured location into the application's temp folder,
        /// overwriting an existing copy. With no configured location, the name is resolved against
        /// the working directory.
        /// </summary>
        public override bool BestandOpzoeken(string bestandNaam)
        {
            if (Bestaat())
            {
                string pad = Path.Combine(_lanraVan.GetLocation() ?? string.Empty, bestandNaam);

                if (File.Exists(pad))
                {
                    string doelPad = Path.Combine(_applicatie.TempLocation, bestandNaam);

                    File.Copy(pad, doelPad, true);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only checks that the file exists; nothing is copied or stored.
        /// </summary>
        public override bool BestandToevoegen(string bestand)
        {
            if (Bestaat() && File.Exists(bestand))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true even when the file was not there, so the result does not tell whether
        /// anything was deleted.
        /// </summary>
        public override bool BestandVerwijderen(string bestandNaam)
        {
            if (Bestaat())
            {
                string pad = Path.Combine(_Locatie, bestandNaam);

                if (File.Exists(pad))
                {
                    File.Delete(pad);
                }

                return true;
            }
            return false;
        }

        public override void MarkeerAlsAlleenLezen(bool waarde)
        {
        }

        public override bool Bestaat()
        {
            return true;
        }

        public override bool Bestaat(string tabelNaam, string database)
        {
            return true;
        }

        public override bool Bestaat(string tabelNaam)
        {
            return true;
        }

        public override BestandOpenenWelNietMogelijk KanOpenen(bool readCache)
        {
            return new BestandOpenenWelNietMogelijk { KanOpenen = true };
        }

        public override BestandOpenenWelNietMogelijk KanOpenen(bool readCache, string tabelNaam)
        {
            return KanOpenen(readCache);
        }

        public override bool IsOpen()
        {
            return true;
        }

        public override void Openen()
        {
        }

        public override void Sluiten()
        {
        }

        #endregion Public Methods 
    }
}
