using System;

namespace TalviNix.Data.MSSQL.Interfaces
{
    /// <summary>
    /// Interface op een datareader.
    /// </summary>
    public interface IBegrotingDataReader : IDisposable
    {
        /// <summary>
        /// Sluit deze dataader.
        /// </summary>
        void Close();

        /// <summary>
        /// Inlezen van het volgende record (rij).
        /// </summary>
        /// <returns>
        /// De waarde true als er een record is ingelezen en anders false.
        /// </returns>
        bool Read();

        /// <summary>
        /// Geef het kolomindex terug dat bij een kolomnaam hoort.
        /// </summary>
        /// <param name="name">
        /// De kolomnaam waarvan het index nodig is.
        /// </param>
        /// <returns>
        /// Het kolomindex.
        /// </returns>
        int GetOrdinal(string name);

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        bool GetBoolean(int i);

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        float GetFloat(int i);

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        double GetDouble(int i);

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        decimal GetDecimal(int i);

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        int GetInt32(int i);

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        string GetString(int i);

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        byte[] GetBytes(int i);

        /// <summary>
        /// Geef aan of de waarde besloten in de kolomwaarde aangegeven bij deze
        /// kolomindex dezelfde is als de Database Null-Value.
        /// </summary>
        /// <param name="ordinal">
        /// De kolomindex waarvoor de controle uit te voeren is.
        /// </param>
        /// <returns>
        /// De kolomwaarde is leeg.
        /// </returns>
        bool IsDBNull(int ordinal);

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        Guid GetGuid(int i);
    }
}
