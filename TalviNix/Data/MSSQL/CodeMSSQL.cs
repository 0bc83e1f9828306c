/*
 * Reads and changes code lists in SQL Server by calling stored procedures on the database object
 * passed in at construction. Each call clears the parameters, adds its own, then runs a procedure
 * against the standard database. Write operations wrap this in a BrinkTransactionScope and reach
 * Complete only after the procedure returns without an exception. They log any exception and
 * return 0 instead of rethrowing, while the read methods let exceptions propagate. Initialize runs
 * the base initialisation and then loads the code kinds.
 */
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Interfaces;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace TalviNix.Data.MSSQL
{
    public class CodeMSSQL : CodeDb, ICodeLijstMSSQL, ICodeLijstDb
    {
        private readonly IBrinkDatabaseMSSQLServer m_MSSQLDatabase;
        private readonly ILogger<CodeMSSQL> Logger;

        /// <summary>
        /// These column ordinals are shared between LeesOrdinalsCodelijst and the row loop in
        /// LeesCodeLijst. They hold meaningful values only after the first row has been read.
        /// </summary>
        int m_Srt = 0;
        int m_Cat = 0;
        int m_Oms = 0;
        int m_Cde = 0;
        int m_Id = 0;
        // Constructor
        public CodeMSSQL(IBrinkDatabaseMSSQLServer database, ILogger<CodeMSSQL> logger) : base(database)
        {
            m_MSSQLDatabase = database;
            Logger = logger;
        }

        public override int HernoemCodeSoort(string soortOud, string SoortNieuw)
        {
            try
            {
                using (var scope = new BrinkTransactionScope())
                {
                    using (m_MSSQLDatabase.OpenDatabase(false))
                    {
                        // Parameters are kept on the shared database object, so each method clears
                        // them before adding its own.
                        m_MSSQLDatabase.ParametersWissen();
                        m_MSSQLDatabase.ParameterToevoegen("@srtOud", SqlDbType.NVarChar, 10, soortOud);
                        m_MSSQLDatabase.ParameterToevoegen("@srtNiuew", SqlDbType.NVarChar, 10, SoortNieuw);

                        m_MSSQLDatabase.UitvoerenSP("hernoemCSrt", BrinkDatabase.s_StdDatabase);
                    }
                    // Complete is reached only when the procedure ran without throwing; an
                    // exception skips it and falls to the catch, which returns 0.
                    scope.Complete();
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, "HernoemCodeSoort fails");
                return 0;
            }
            // 1 signals success and 0 failure, the same convention as the other write methods
            // except ToevoegenCode.
            return 1;
        }

        public override int VerwijderCodeSoort(string soort)
        {
            try
            {
                using (var scope = new BrinkTransactionScope())
                {
                    using (m_MSSQLDatabase.OpenDatabase(false))
                    {
                        m_MSSQLDatabase.ParametersWissen();
                        m_MSSQLDatabase.ParameterToevoegen("@srt", SqlDbType.NVarChar, 10, soort);

                        m_MSSQLDatabase.UitvoerenSP("verwijderSoortCSrt", BrinkDatabase.s_StdDatabase);
                    }
                    scope.Complete();
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, "VerwijderCodeSoort fails");
                return 0;
            }
            return 1;
        }

        public void Initialize(string? location = null)
        {
            base.Initialize(location);
            LeesCodeSoorten();
        }

        public BrinkDatabaseType Type => BrinkDatabaseType.MicrosoftSqlServer;

        public override BCodeLijst LeesCodeLijst(string codeSoort)
        {
            BCodeLijst lijst = new BCodeLijst(codeSoort);

            using (m_MSSQLDatabase.OpenDatabase(true))
            {
                m_MSSQLDatabase.ParametersWissen();
                m_MSSQLDatabase.ParameterToevoegen("@srt", SqlDbType.NVarChar, 10, codeSoort);

                var reader = m_MSSQLDatabase.LezenSP("leesCde", BrinkDatabase.s_StdDatabase);
                while (reader.Read())
                {
                    // Ordinals are looked up again for every row and stored in the shared fields
                    // before the columns are read.
                    LeesOrdinalsCodelijst(reader);
                    string cde = reader.GetString(m_Cde);
                    string oms = reader.GetString(m_Oms);
                    string cat = reader.GetString(m_Cat);
                    int id = reader.GetInt32(m_Id);
                    // codeSoort is overwritten with each row's kind, trimmed of trailing spaces
                    // for the code, while the list itself keeps the kind the caller passed in.
                    codeSoort = reader.GetString(m_Srt);
                    lijst.Toevoegen(new BCode(cde, oms, cat, codeSoort.TrimEnd(), id), true);
                }
                reader.Close();
            }
            return lijst;
        }

        public override int ToevoegenCode(string Srt, string Cat, string Oms, string Cde)
        {
            int id = -1;
            try
            {
                using (var scope = new BrinkTransactionScope())
                {
                    using (m_MSSQLDatabase.OpenDatabase(false))
                    {
                        m_MSSQLDatabase.ParametersWissen();
                        // @id is added with size 0 and a null value. Its value is read back
                        // through GeefInt after the procedure runs and becomes the return value.
                        SqlParameter parid = m_MSSQLDatabase.ParameterToevoegen("@id", SqlDbType.Int, 0, null);
                        m_MSSQLDatabase.ParameterToevoegen("@srt", SqlDbType.NVarChar, 10, Srt);
                        m_MSSQLDatabase.ParameterToevoegen("@cat", SqlDbType.NVarChar, 10, Cat);
                        m_MSSQLDatabase.ParameterToevoegen("@oms", SqlDbType.NVarChar, 50, Oms);
                        m_MSSQLDatabase.ParameterToevoegen("@cde", SqlDbType.NVarChar, 50, Cde);

                        m_MSSQLDatabase.UitvoerenSP("schrijfCSrt", BrinkDatabase.s_StdDatabase);
                        id = BrinkDatabaseMSSQLServer.GeefInt(parid);
                    }
                    scope.Complete();
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, "ToevoegenCode fails");
                // On failure 0 is returned. On success the result is whatever GeefInt read from
                // @id, which replaces the initial -1.
                return 0;
            }
            return id;
        }

        public override int VerwijderCode(int id, string soort)
        {
            try
            {
                using (var scope = new BrinkTransactionScope())
                {
                    using (m_MSSQLDatabase.OpenDatabase(false))
                    {
                        m_MSSQLDatabase.ParametersWissen();
                        m_MSSQLDatabase.ParameterToevoegen("@id", SqlDbType.Int, 10, id);

                        m_MSSQLDatabase.UitvoerenSP("verwijderCSrt", BrinkDatabase.s_StdDatabase);
                    }
                    scope.Complete();
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, "VerwijderCode fails");
                return 0;
            }
            return 1;
        }

        public override int HerschrijfCode(BCode code)
        {
            try
            {
                using (var scope = new BrinkTransactionScope())
                {
                    using (m_MSSQLDatabase.OpenDatabase(false))
                    {
                        m_MSSQLDatabase.ParametersWissen();
                        // Every field of the given code is sent, with its identifier as @id and
                        // string sizes matching those used by ToevoegenCode.
                        m_MSSQLDatabase.ParameterToevoegen("@id", SqlDbType.Int, 0, code._Id);
                        m_MSSQLDatabase.ParameterToevoegen("@srt", SqlDbType.NVarChar, 10, code._Soort);
                        m_MSSQLDatabase.ParameterToevoegen("@cat", SqlDbType.NVarChar, 10, code._Categorie);
                        m_MSSQLDatabase.ParameterToevoegen("@oms", SqlDbType.NVarChar, 50, code._Omschrijving);
                        m_MSSQLDatabase.ParameterToevoegen("@cde", SqlDbType.NVarChar, 50, code._Code);

                        m_MSSQLDatabase.UitvoerenSP("herschrijfCSrt", BrinkDatabase.s_StdDatabase);
                    }
                    scope.Complete();
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, "HerschrijfCode fails");
                return 0;
            }
            return 1;
        }

        public override string[] LeesCodeSoorten()
        {
            ArrayList soorten = new ArrayList();

            // Without a database object an empty array is returned, since the list is still empty
            // at this point.
            if (m_MSSQLDatabase == null)
                return new string[soorten.Count];

            using (m_MSSQLDatabase.OpenDatabase(true))
            {
                m_MSSQLDatabase.ParametersWissen();
                SqlDataReader reader = m_MSSQLDatabase.LezenSP("leesCSrt", BrinkDatabase.s_StdDatabase);
                while (reader.Read())
                {
                    // Trailing spaces are trimmed from each kind, and the kinds keep the order in
                    // which the procedure returns them.
                    string srt = reader.GetString(reader.GetOrdinal("srt"));
                    soorten.Add(srt.TrimEnd());
                }
                reader.Close();
                string[] sortLijst = new string[soorten.Count];
                soorten.CopyTo(sortLijst);
                return sortLijst;
            }
        }
        #region Private methods
        /// <summary>
        /// Maps column names to positions on the given reader. GetOrdinal throws if a column is
        /// missing, which ends the read in LeesCodeLijst.
        /// </summary>
        private void LeesOrdinalsCodelijst(SqlDataReader reader)
        {
            m_Srt = reader.GetOrdinal("srt");
            m_Cat = reader.GetOrdinal("cat");
            m_Oms = reader.GetOrdinal("oms");
            m_Cde = reader.GetOrdinal("cde");
            m_Id = reader.GetOrdinal("id");
        }
        #endregion
    }
}
