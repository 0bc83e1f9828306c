using TalviNix.BL;
using TalviNix.BL.Exceptions;
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TalviNix.Data.MSSQL
{
    internal class BgvTabelMSSQLServer : IBgvTabel
    {
        // ***************** Member Variables (Private) *****************

        /// <summary>
        /// De begrotingsdatabase.
        /// </summary>
        private readonly BegrotingMSSQLServer m_Database;

        private List<BBegrotingsGegeven> _begrotingsGegevens;

        // ***************** Constructors *****************

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="database">
        /// De database.
        /// </param>
        public BgvTabelMSSQLServer(BegrotingMSSQLServer database)
        {
            m_Database = database;
        }

        // ***************** Methodes (Pulic) *****************

        /// <summary>
        /// Geef aan of de tabel leeg is.
        /// </summary>
        /// <returns>
        /// De waarde true als dit zo is.
        /// </returns>
        internal bool IsLeeg()
        {
            return AantalRecords() == 0;
        }

        /// <summary>
        /// Maak de tabel leeg.
        /// </summary>
        public void Legen()
        {
            try
            {
                // Complete is reached only if the procedure succeeds; an exception leaves the
                // scope incomplete so the deletion is not committed.
                using (var scope = new BrinkTransactionScope())
                {
                    using (m_Database._MSSQLServerDatabase.OpenDatabase(false))
                    {
                        // The estimate must be selected before the procedure runs, since the
                        // procedure works on the selected estimate.
                        m_Database.SelecteerBegroting();
                        m_Database.UitvoerenSP("verwijderAlg", BrinkDatabase.s_StdDatabase);
                    }
                    scope.Complete();
                }
            }
            catch (SqlException exc)
            {
                // Error 1205 is a SQL Server deadlock victim; it is mapped to the record-lock
                // exception so callers can retry.
                if (exc.Number == 1205)
                {
                    throw new RecordlockBijSchrijvenNaarSqlServerException(exc.Message, exc);
                }

                // Any other SqlException is rethrown unchanged, keeping its number and stack for
                // the caller.
                if (exc.Number == -2)
                {
                    // -2 is the Timeout exception.
                    throw new TimeoutVerlopenBijSchrijvenNaarSqlServerException(exc.Message, exc);
                }

                throw;
            }
            catch (BlException)
            {
                throw;
            }
            catch (Exception exc)
            {
                throw new FoutBijSchrijvenNaarSqlServerException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Geef het aantal records terug in deze tabel.
        /// </summary>
        /// <returns>
        /// Het aantal records in deze tabel.
        /// </returns>
        public int AantalRecords()
        {
            // ReSharper disable once StringLiteralTypo
            try
            {
                int atlRecords = 0;
                using (var scope = new BrinkTransactionScope())
                {
                    using (m_Database._MSSQLServerDatabase.OpenDatabase(false))
                    {
                        m_Database.SelecteerBegroting();

                        // The procedure writes the count into this output parameter; it is read
                        // only after UitvoerenSP returns.
                        var parameter = new SqlParameter("@atl", SqlDbType.Int)
                        {
                            Direction = ParameterDirection.Output
                        };
                        m_Database.ParameterToevoegen(parameter, null);
                        m_Database.UitvoerenSP(@"aantalAlg", BrinkDatabase.s_StdDatabase);
                        // A NULL or absent output value leaves the count at 0, so an empty table
                        // and a missing value look the same.
                        if (parameter.Value != null && parameter.Value != DBNull.Value)
                        {
                            atlRecords = (int)parameter.Value;
                        }

                    }
                    scope.Complete();
                    return atlRecords;
                }
            }
            catch (Exception exc)
            {
                throw new FoutBijSchrijvenNaarSqlServerException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Lees alle begrotingsgegevens
        /// </summary>
        private void LeesBegrotingsGegevens()
        {
            // The rows are loaded only once; later calls use the cached list until it runs empty.
            if (_begrotingsGegevens != null)
            {
                return;
            }
            // Reads through Entity Framework without tracking, outside the transaction scope,
            // filtered to the current document id.
            var db = IoC.Resolve<TalviNixContext>();
            _begrotingsGegevens = db.Alg
                .Where(alg => alg.Docid == m_Database._DocId)
                .AsNoTracking()
                .Select(alg => alg.AsBegrotingsGegeven())
                .ToList();
        }

        /// <summary>
        /// Lees het begrotingsgegeven.
        /// </summary>
        /// <returns>
        /// Het begrotingsgegeven.
        /// </returns>
        public BBegrotingsGegeven LeesBegrotingsGegeven()
        {
            // Works as a cursor: each call returns the first cached row and removes it, so rows
            // come back in list order.
            LeesBegrotingsGegevens();

            if (_begrotingsGegevens == null)
            {
                return null;
            }

            // At the end the cache is cleared and null returned, so the next call queries the
            // database again.
            if (_begrotingsGegevens.Count == 0)
            {
                _begrotingsGegevens = null;
                return null;
            }

            var result = _begrotingsGegevens[0];
            // RemoveAt(0) shifts the whole list, so draining n rows costs on the order of n
            // squared moves.
            _begrotingsGegevens.RemoveAt(0);
            return result;
        }

        /// <summary>
        /// Schrijf het gebruikersgegeven.
        /// </summary>
        /// <param name="ggv">
        /// Het te schrijven gebruikersgegeven.
        /// </param>
        public void SchrijfGebruikersGegeven(BGebruikersGegeven ggv)
        {
            try
            {
                using (var scope = new BrinkTransactionScope())
                {
                    using (m_Database._MSSQLServerDatabase.OpenDatabase(false))
                    {
                        m_Database.SelecteerBegroting();

                        // @nme         nvarchar(80)                // Naam van het gegeven.
                        m_Database.ParameterToevoegen(new SqlParameter("@nme", SqlDbType.NVarChar, 80),
                                                  ggv._Nme.Trim());

                        // @cat         nvarchar(20)                // Categorie waarin het gegeven valt.
                        m_Database.ParameterToevoegen(new SqlParameter("@cat", SqlDbType.NVarChar, 20),
                                                  ggv._Cat);

                        // '@tpe        nvarchar(3)                // Gegevenstype B, N, T, G.
                        m_Database.ParameterToevoegen(new SqlParameter("@tpe", SqlDbType.NVarChar, 3),
                                                  BBegrotingsGegeven.GegevenstypeAlsString(ggv._Tpe));

                        // ReSharper disable once StringLiteralTypo
                        // @oms         nvarchar(80)                // Omschrijving van het gegeven in het gekozen tweede taal.
                        m_Database.ParameterToevoegen(new SqlParameter("@oms", SqlDbType.NVarChar, 80),
                                                  ggv._Oms);

                        // Object values get a 4096-character parameter; other types are limited to
                        // 1024, like the estimate data path.
                        if (ggv._Tpe == EGgvTpe.Langtekst)
                        {
                            // @wde         nvarchar(4096)              // Inhoud van het gegeven.
                            m_Database.ParameterToevoegen(new SqlParameter("@wde", SqlDbType.NVarChar, 4096),
                                                      ggv._Wde);
                        }
                        else
                        {
                            // @wde         nvarchar(1024)              // Inhoud van het gegeven.
                            m_Database.ParameterToevoegen(new SqlParameter("@wde", SqlDbType.NVarChar, 1024),
                                                      ggv._Wde);
                        }

                        // '@rglnr      int                         // Volgnummer van het record.
                        m_Database.ParameterToevoegen(new SqlParameter("@rglnr", SqlDbType.Int),
                                                  ggv._Rglnr);

                        // ReSharper disable once StringLiteralTypo
                        // '@mstkid     int                         // IMeetstaat-Id van de van toepassing zijnde IMeetstaat.
                        m_Database.ParameterToevoegen(new SqlParameter("@mstkid", SqlDbType.Int),
                                                  ggv._Mstkid);

                        // Uitvoeren
                        // ReSharper disable once StringLiteralTypo
                        m_Database.UitvoerenSP("schrijfAlg", BrinkDatabase.s_StdDatabase);
                    }
                    scope.Complete();
                }
            }
            catch (SqlException exc)
            {
                if (exc.Number == 1205)
                {
                    throw new RecordlockBijSchrijvenNaarSqlServerException(exc.Message, exc);
                }

                if (exc.Number == -2)
                {
                    // -2 is the Timeout exception.
                    throw new TimeoutVerlopenBijSchrijvenNaarSqlServerException(exc.Message, exc);
                }

                throw;
            }
            catch (BlException)
            {
                throw;
            }
            catch (Exception exc)
            {
                throw new FoutBijSchrijvenNaarSqlServerException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Schrijf het begrotingsgegeven.
        /// </summary>
        /// <param name="bgv">
        /// Het te schrijven begrotingsgegeven.
        /// </param>
        public void SchrijfBegrotingsGegeven(BBegrotingsGegeven bgv)
        {
            // ReSharper disable once StringLiteralTypo
            try
            {
                using (var scope = new BrinkTransactionScope())
                {
                    using (m_Database._MSSQLServerDatabase.OpenDatabase(false))
                    {
                        // Uses the same procedure as user data, but the category is always an
                        // empty string here.
                        m_Database.SelecteerBegroting();

                        // @nme         nvarchar(80)                // Naam van het gegeven.
                        m_Database.ParameterToevoegen(new SqlParameter("@nme", SqlDbType.NVarChar, 80),
                                                  bgv._Nme.Trim());

                        // @cat         nvarchar(20)                // Categorie waarin het gegeven valt.
                        m_Database.ParameterToevoegen(new SqlParameter("@cat", SqlDbType.NVarChar, 20),
                                                  string.Empty);

                        // '@tpe        nvarchar(3)                // Gegevenstype B, N, T, G.
                        m_Database.ParameterToevoegen(new SqlParameter("@tpe", SqlDbType.NVarChar, 3),
                                                  BBegrotingsGegeven.GegevenstypeAlsString(bgv._Tpe));

                        // ReSharper disable once StringLiteralTypo
                        // @oms         nvarchar(80)                // Omschrijving van het gegeven in het gekozen tweede taal.
                        m_Database.ParameterToevoegen(new SqlParameter("@oms", SqlDbType.NVarChar, 80),
                                                  bgv._Oms);

                        // '@wde        nvarchar(1024)              // Inhoud van het gegeven.
                        m_Database.ParameterToevoegen(new SqlParameter("@wde", SqlDbType.NVarChar, 1024),
                                                  bgv._Wde);

                        // '@rglnr      int                         // Volgnummer van het record.
                        m_Database.ParameterToevoegen(new SqlParameter("@rglnr", SqlDbType.Int),
                                                  bgv._Rglnr);

                        // ReSharper disable once StringLiteralTypo
                        // '@mstkid     int                         // IMeetstaat-Id van de van toepassing zijnde IMeetstaat.
                        m_Database.ParameterToevoegen(new SqlParameter("@mstkid", SqlDbType.Int),
                                                  bgv._Mstkid);

                        // Uitvoeren
                        // ReSharper disable once StringLiteralTypo
                        m_Database.UitvoerenSP("schrijfAlg", BrinkDatabase.s_StdDatabase);
                    }
                    scope.Complete();
                }
            }
            catch (SqlException exc)
            {
                if (exc.Number == 1205)
                {
                    throw new RecordlockBijSchrijvenNaarSqlServerException(exc.Message, exc);
                }

                if (exc.Number == -2)
                {
                    // -2 is the Timeout exception.
                    throw new TimeoutVerlopenBijSchrijvenNaarSqlServerException(exc.Message, exc);
                }

                throw;
            }
            catch (BlException)
            {
                throw;
            }
            catch (Exception exc)
            {
                throw new FoutBijSchrijvenNaarSqlServerException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Maak deze tabel klaar om gebruikt te kunnen worden. Te gebruiken na het vullen van deze tabel.
        /// </summary>
        public void Sluiten()
        {
        }
    }
}
