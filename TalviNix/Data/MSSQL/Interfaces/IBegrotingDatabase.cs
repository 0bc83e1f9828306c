using System.Data;

namespace TalviNix.Data.MSSQL.Interfaces
{
    /// <summary>
    /// Het interface op de Begrotingdatabase.
    /// </summary>
    public interface IBegrotingDatabase
    {
        /// <summary>
        /// Selecteer te gebruiken begroting.
        /// </summary>
        void SelecteerBegroting();

        /// <summary>
        /// Voeg een parameter toe aan deze verzameling en geef deze ook een waarde.
        /// </summary>
        /// <param name="parameter">
        /// De toe te voegen parameter.
        /// </param>
        /// <param name="waarde">
        /// De te gebruiken waarde.
        /// </param>
        void ParameterToevoegen(IDbDataParameter parameter, object waarde);

        /// <summary>
        /// Voer stored procedure uit.
        /// </summary>
        /// <param name="tekst">
        /// De uit te voeren tekst.
        /// </param>
        /// <param name="database">
        /// De database waarop de uit te voeren stored procedure van toepassing is.
        /// </param>
        void UitvoerenSP(string tekst, string database);

        /// <summary>
        /// Voer stored procedure uit.
        /// </summary>
        /// <param name="tekst">
        /// De uit te voeren tekst.
        /// </param>
        /// <param name="resultaat">
        /// De variabele waarin evt. het resultaat wordt opgenomen.
        /// </param>
        void UitvoerenSP(string tekst, out int resultaat);

        /// <summary>
        /// Voer stored procedure uit.
        /// </summary>
        /// <param name="tekst">
        /// De naam van de stored procedure.
        /// </param>
        /// <returns>
        /// Het resultaat.
        /// </returns>
        IBegrotingDataReader LezenSP(string tekst);
    }
}
