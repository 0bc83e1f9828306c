/*
 * Presents the SQL Server database behind the file-style `BrinkDatabase` contract and gives it a
 * small stored-procedure runner. Existence, open and read checks are answered with fixed values,
 * and opening, closing and read-only marking do nothing. File operations work on plain files:
 * lookups copy from the `ILanraVan` location into the application temp folder. For stored
 * procedures, callers first clear and fill the shared parameter list and then call `UitvoerenSP`
 * or `LezenSP`. `MaakCommand` attaches that list to each command, which opens on a new connection
 * from `_ConnectionString`.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using Microsoft.Data.SqlClient;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.Data.MSSQL
{
    public sealed class BrinkDatabaseMSSQLServer : BrinkDatabase, IBrinkDatabase, Interfaces.IBrinkDatabaseMSSQLServer
    {
        #region Properties (1) 

        public override BrinkDatabaseType _DatabaseType => BrinkDatabaseType.MicrosoftSqlServer;

        #endregion Properties 

        #region Fields (2) 

        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
        private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
        /// <summary>
        /// Kept across calls and not cleared by running a procedure. Before a new call, clear it
        /// with `ParametersWissen` or `ParameterToevoegen(true, …)`, or the previous parameters are
        /// sent again.
        /// </summary>
        private readonly List<SqlParameter> m_Parameters = new();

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
        /// A null `GetLocation` gives a path relative to the working directory, since
        /// `Path.Combine(string.Empty, name)` is `name`. A file found there overwrites any copy
        /// with that name in `TempLocation`.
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
        /// Copies nothing; it only reports whether the given file exists.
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
        /// Looks under `_Locatie`, not the `ILanraVan` location. It returns true even when no file
        /// was there to delete.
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

        /// <summary>
        /// Every open request is allowed; `readCache` and the table name are not consulted.
        /// </summary>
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
            #region Stored procedures

        /// <summary>
        /// Read anew from `ILanraVan` on each access, so each connection uses the current setting.
        /// </summary>
        public string _ConnectionString => _lanraVan.GeefConnectionString();

        /// <summary>
        /// The name under which <see cref="BrinkDatabaseMSSQLProvider"/> keeps this instance.
        /// </summary>
        public void SetNaam(string naam)
        {
            DatabaseName = naam;
        }

        public void ParametersWissen()
        {
            m_Parameters.Clear();
        }

        public SqlParameter ParameterToevoegen(string parameterName, SqlDbType sqlDbType, int length, object value)
        {
            // A null value is stored as `DBNull.Value`, which the client sends as SQL NULL.
            var parameter = new SqlParameter(parameterName, sqlDbType, length) { Value = value ?? DBNull.Value };
            m_Parameters.Add(parameter);
            return parameter;
        }

        public void ParameterToevoegen(bool eerstWissen, SqlParameter sqlParameter)
        {
            if (eerstWissen)
            {
                ParametersWissen();
            }
            m_Parameters.Add(sqlParameter);
        }

        /// <summary>
        /// A null or empty value is passed as a database NULL.
        /// </summary>
        public SqlParameter NullParameterToevoegen(string naam, SqlDbType dbType, int size, string waarde)
        {
            // Unlike the general overload, an empty string also becomes NULL: `""` and `null` both
            // reach the procedure as NULL.
            return ParameterToevoegen(naam, dbType, size, string.IsNullOrEmpty(waarde) ? DBNull.Value : waarde);
        }

        public int UitvoerenSP(string storedProcedureName, string databaseName)
        {
            // Delegates with timeout 0, which is passed unchanged to `MaakCommand`.
            return UitvoerenSP(storedProcedureName, 0, databaseName);
        }

        public void UitvoerenSP(string storedProcedureName, out int atlRecords, string databaseName)
        {
            using SqlConnection connection = new(_ConnectionString);
            connection.Open();
            using SqlCommand command = MaakCommand(storedProcedureName, connection, 0);
            // The out value is the count `ExecuteNonQuery` reports.
            atlRecords = command.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs the procedure on a connection of its own and gives its return value; the
        /// database is the one the connection string names.
        /// </summary>
        public int UitvoerenSP(string text, int timeout, string database)
        {
            using SqlConnection connection = new(_ConnectionString);
            connection.Open();
            using SqlCommand command = MaakCommand(text, connection, timeout);
            // Added to the built command, not to `m_Parameters`, so it does not carry over to
            // later calls.
            SqlParameter retValue = command.Parameters.Add(new SqlParameter("@RETURN_VALUE", SqlDbType.Int) { Direction = ParameterDirection.ReturnValue });
            command.ExecuteNonQuery();
            // A return value that is not an `int`, such as `DBNull`, gives 0.
            return retValue.Value is int waarde ? waarde : 0;
        }

        /// <summary>
        /// The reader closes its connection when it is closed.
        /// </summary>
        public SqlDataReader LezenSP(string storedProcedureName, string databaseName)
        {
            // Neither the connection nor the command is disposed here. The caller must close or
            // dispose the reader to release the connection.
            SqlConnection connection = new(_ConnectionString);
            connection.Open();
            SqlCommand command = MaakCommand(storedProcedureName, connection, 0);
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        private SqlCommand MaakCommand(string storedProcedureName, SqlConnection connection, int timeout)
        {
            return SqlCommandBuilder.StoredProcedure(storedProcedureName).MetParameters(m_Parameters).MetConnectie(connection).MetCommandTimeout(timeout).Build();
        }

        #endregion Stored procedures
    }
}
