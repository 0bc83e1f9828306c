using System.Data;
using TalviNix.Data.Interfaces;
using Microsoft.Data.SqlClient;

namespace TalviNix.Data.MSSQL.Interfaces
{
    /// <summary>
    /// Database() object. Dit object kent de database waarmee gewerkt kan worden.
    /// dit object is tevens de object factory van alle database objecten die hier
    /// gebruikt worden (zoals: commands, connections enz.).
    /// Dit object is (en moet!) niet veranderd worden om het in een transactie
    /// te gebruiken, dit object wordt ingekapseld in een databasecommandobject dat, evt met
    /// een commit achteraf, wel aan of uit kan worden gezet.
    /// </summary>
    public interface IBrinkDatabaseMSSQLServer : IBrinkDatabase 
    {
        /// <summary>
        /// Geef de gebruikte connectionstring.
        /// </summary>
        string _ConnectionString { get; }

        /// <summary>
        /// Maak interne parameters leeg.
        /// </summary>
        void ParametersWissen();

        /// <summary>
        /// Standaard, maar mogelijk generieke wijze om records naar de database te sturen.
        /// </summary>
        /// <param name="parameterName">
        /// De naam van de parameter die toegevoegd moet worden.
        /// </param>
        /// <param name="sqlDbType">
        /// Het type van de parameter.
        /// </param>
        /// <param name="length">
        /// De lengte van de parameter.
        /// </param>
        /// <param name="value">
        /// De value voor deze parameter.
        /// </param>
        /// <returns>
        /// De aan deze lijst toegevoegde parameter.
        /// </returns>
        SqlParameter ParameterToevoegen(string parameterName, SqlDbType sqlDbType, int length, object value);

        /// <summary>
        /// Voeg een bepaalde parameter toe aan de lijst met SQLParameters.
        /// </summary>
        /// <param name="eerstWissen">
        /// Geeft aan of alle aanwezige parameters eerst gewist moeten worden, of niet.
        /// </param>
        /// <param name="sqlParameter">
        /// De toe te voegen SQLParameter.
        /// </param>
        void ParameterToevoegen(bool eerstWissen, SqlParameter sqlParameter);

        /// <summary>
        /// Standaard, maar mogelijk generieke wijze om stored procedures uit te voeren.
        /// </summary>
        /// <param name="storedProcedureName">
        /// De naam van de stored procedure.
        /// </param>
        /// <param name="databaseName">
        /// De naam van de te gebruiken database.
        /// </param>
        /// <returns>
        /// De waarde RetValue van de stored procedure.
        /// </returns>
        int UitvoerenSP(string storedProcedureName, string databaseName);

        /// <summary>
        /// Standaard, maar mogelijk generieke wijze om stored procedures uit te voeren.
        /// </summary>
        /// <param name="storedProcedureName">
        /// De naam van de stored procedure.
        /// </param>
        /// <param name="atlRecords">
        /// Het aantal records.
        /// </param>
        /// <param name="databaseName">
        /// De naam van de te gebruiken database.
        /// </param>
        void UitvoerenSP(string storedProcedureName, out int atlRecords, string databaseName);

        /// <summary>
        /// Voer stored procedure uit.
        /// </summary>
        /// <param name="text">
        /// De naam van de stored procedure.
        /// </param>
        /// <param name="timeout">
        /// De tijdsduur.
        /// </param>
        /// <param name="database">
        /// De database waarop de uit te voeren stored procedure van toepassing is.
        /// </param>
        /// <returns>
        /// Het resultaat.
        /// </returns>
        int UitvoerenSP(string text, int timeout, string database);

        /// <summary>
        /// Voer een stored procedure uit die informatie teruggeeft aan het programma.
        /// </summary>
        /// <param name="storedProcedureName">
        /// De naam van de stored procedure.
        /// </param>
        /// <param name="databaseName">
        /// De naam van de te gebruiken database.
        /// </param>
        /// <returns>
        /// Een SQL-Server data reader object.
        /// </returns>
        SqlDataReader LezenSP(string storedProcedureName, string databaseName);

        /// <summary>
        /// Voeg een null parameter toe aan de parameter verzameling en geef deze een waarde.
        /// </summary>
        /// <param name="naam">
        /// De naam van een te gebruiken parameter in een stored procedure.
        /// </param>
        /// <param name="dbType">
        /// Het SqlDbType van de parameter.
        /// </param>
        /// <param name="size">
        /// De grootte van de te gebruiken parameter.
        /// </param>
        /// <param name="waarde">
        /// De waarde toe te kennen aan de parameter.
        /// </param>
        /// <returns>
        /// De toegevoegde parameter.
        /// </returns>
        SqlParameter NullParameterToevoegen(string naam, SqlDbType dbType, int size, string waarde);

        /// <summary>
        /// Geef de database de naam waaronder de provider haar bewaart.
        /// </summary>
        void SetNaam(string naam);
    }
}
