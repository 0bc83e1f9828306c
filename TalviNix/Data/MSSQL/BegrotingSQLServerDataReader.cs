using System;
using System.Data;
using System.Data.Common;
using TalviNix.Data.MSSQL.Interfaces;
using Microsoft.Data.SqlClient;

namespace TalviNix.Data.MSSQL
{
    // ReSharper disable once InconsistentNaming
    /// <summary>
    /// SQLServer datareader wrapper class.
    /// </summary>
    internal class BegrotingSQLServerDataReader : IBegrotingDataReader
    {
        // ***************** Member Variables (Private) *****************

        /// <summary>
        /// De SQL-server datareader.
        /// </summary>
        private readonly SqlDataReader m_SqlDataReader;

        /// <summary>
        /// Bijhoudt of dit object reeds gedispose is.
        /// </summary>
        private bool _isDisposed;

        // ***************** Constructors *****************

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sqlDataReader">
        /// De SQLServer ADO.Net datareader die omzuwikkeld moet worden.
        /// </param>
        internal BegrotingSQLServerDataReader(SqlDataReader sqlDataReader)
        {
            m_SqlDataReader = sqlDataReader;
        }

        // ***************** Methodes (Pulic) *****************

        /// <summary>
        /// Sluit deze dataader.
        /// </summary>
        public void Close()
        {
            m_SqlDataReader.Close();
        }

        /// <summary>
        /// Inlezen van het volgende record (rij).
        /// </summary>
        /// <returns>
        /// De waarde true als er een record is ingelezen en anders false.
        /// </returns>
        public bool Read()
        {
            return m_SqlDataReader.Read();
        }

        /// <summary>
        /// Geef het kolomindex terug dat bij een kolomnaam hoort.
        /// </summary>
        /// <param name="name">
        /// De kolomnaam waarvan het index nodig is.
        /// </param>
        /// <returns>
        /// Het kolomindex.
        /// </returns>
        public int GetOrdinal(string name)
        {
            return m_SqlDataReader.GetOrdinal(name);
        }

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        public bool GetBoolean(int i)
        {
            return m_SqlDataReader.GetBoolean(i);
        }

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        public double GetDouble(int i)
        {
            return m_SqlDataReader.GetDouble(i);
        }

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        public decimal GetDecimal(int i)
        {
            return m_SqlDataReader.GetDecimal(i);
        }

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        public float GetFloat(int i)
        {
            return m_SqlDataReader.GetFloat(i);
        }

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        public int GetInt32(int i)
        {
            return m_SqlDataReader.GetInt32(i);
        }

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        public string GetString(int i)
        {
            return m_SqlDataReader.GetString(i);
        }

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        public byte[] GetBytes(int i)
        {
            // A NULL column yields an empty array, never null, so callers cannot tell NULL from a
            // zero-length value.
            if (m_SqlDataReader.IsDBNull(i))
            {
                return Array.Empty<byte>();
            }

            long size;
            long bytes = 0;
            byte[] buffer;

            // Passing a null buffer makes SqlDataReader return the total field length instead of
            // copying, which sizes the buffer exactly.
            size = m_SqlDataReader.GetBytes(i, 0, null, 0, 0);
            buffer = new byte[size];
            int index = 0;

            // Copies in 16384-byte chunks; the last call returns fewer bytes, e.g. 40000 bytes
            // take reads of 16384, 16384 and 7232, ending when the running total reaches the size.
            while (bytes < size)
            {
                // The field offset and buffer offset advance together, so each chunk lands at the
                // same position it had in the column.
                bytes += m_SqlDataReader.GetBytes(i, index, buffer, index, 16384);
                index += 16384;
            }
            return buffer;
        }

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
        public bool IsDBNull(int ordinal)
        {
            return m_SqlDataReader.IsDBNull(ordinal);
        }

        /// <summary>
        /// Geef de waarde voor een kolomindex terug.
        /// </summary>
        /// <param name="i">
        /// Het kolomindex.
        /// </param>
        /// <returns>
        /// De waarde besloten in dat kolomindex.
        /// </returns>
        public Guid GetGuid(int i)
        {
            // Reading through SqlGuid and then Value throws on a NULL column rather than returning
            // an empty Guid.
            var sqlGuid = m_SqlDataReader.GetSqlGuid(i);
            return sqlGuid.Value;
        }

        /// <summary>
        /// Dispose van dit object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Dispose.
        /// </summary>
        /// <param name="disposing">
        /// Geeft aan dat we in de Dispose methode zitten.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls are ignored, and the disposing flag false does nothing
            // because only the managed reader is released.
            if (!disposing || _isDisposed)
            {
                return;
            }

            // Closes first so a reader still open is ended before it is disposed.
            if (!m_SqlDataReader.IsClosed)
            {
                m_SqlDataReader.Close();
            }

            m_SqlDataReader.Dispose();
            _isDisposed = true;
        }
    }
}
