/*
 * Loads the part-specification lines of the current project from SQL Server into the shared offer
 * overview, and writes that list's changes back. The read path runs the leesOnsPrj procedure,
 * resolves the column ordinals once per result set and turns each row into a BOnderdeelSpec that
 * is appended to the overview's specification list. The write path walks that same list inside one
 * transaction scope and, per line, inserts, updates or deletes according to its mutation status.
 * Insert and update share one parameter builder, so both procedures receive the same column set.
 * Before any write, a cost-price reference that the aantalKtp procedure cannot find is cleared.
 */
using System;
using System.Data;
using System.Transactions;
using TalviNix.Data.MSSQL.Interfaces;
using Microsoft.Data.SqlClient;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;

using TalviNix.DependencyConfiguration;

namespace TalviNix.Data.MSSQL
{
    /// <summary>
    /// Table gateway for part-specification lines; every read and write goes through the offer
    /// overview resolved at construction, so the project id and the list it works on are the
    /// overview's current ones.
    /// </summary>
    internal class OnderdeelSpecTabelMSSQLServer : IOnderdeelSpecTabel
    {
        #region ordinal fields
        /// <summary>
        /// Set once the ordinals below hold the positions of the current reader's columns; reset
        /// after a full read so the next result set resolves them again.
        /// </summary>
        private bool m_OrdinalsGelezen;
        /// <summary>
        /// Column positions in the leesOnsPrj result, looked up by name once so each row can be
        /// read by index instead of by name.
        /// </summary>
        private int m_Onsid;
        private int m_Cd;
        private int m_Rglnr;
        private int m_Stk;
        private int m_Enh;
        private int m_Oms;
        private int m_Hvh;
        private int m_Prijs;
        private int m_Ondid;
        private int m_Docid;
        private int m_KtpId;
        private int m_MamoInd;
        private int m_EanArtCde;
        private int m_Bstcde;
        private int m_BwcArb;
        private int m_BwcMta;
        private int m_BwcMte;
        private int m_BwcOda;
        private int m_AltCde;
        private int m_PlnCde;
        private int m_LocCde;
        private int m_OndCde;
        #endregion

        #region fields
        /// <summary>
        /// Shared offer state: supplies the project id for reads and holds the specification list
        /// that reads fill and writes walk.
        /// </summary>
        private readonly IOfferteOverzicht _offerteOverzicht = IoC.Resolve<IOfferteOverzicht>();
        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();    
        #endregion

        #region methods
        /// <summary>
        /// Looks up every column the row mapping needs by name; GetOrdinal throws if the result set
        /// lacks one of them, so the procedure must return all of these columns.
        /// </summary>
        public void LeesOrdinals(SqlDataReader reader)
        {
            m_Onsid = reader.GetOrdinal("onsid");
            m_Cd = reader.GetOrdinal("cd");
            m_Rglnr = reader.GetOrdinal("rglnr");
            m_Stk = reader.GetOrdinal("stk");
            m_Enh = reader.GetOrdinal("enh");
            m_Oms = reader.GetOrdinal("oms");
            m_Hvh = reader.GetOrdinal("hvh");
            m_Prijs = reader.GetOrdinal("prijs");
            m_Ondid = reader.GetOrdinal("ondid");
            m_Docid = reader.GetOrdinal("docid");
            m_KtpId = reader.GetOrdinal("ktpid");
            m_MamoInd = reader.GetOrdinal("mamoind");
            m_EanArtCde = reader.GetOrdinal("eanartcde");
            m_Bstcde = reader.GetOrdinal("bstcde");
            m_BwcArb = reader.GetOrdinal("bwcarb");
            m_BwcMta = reader.GetOrdinal("bwcmta");
            m_BwcMte = reader.GetOrdinal("bwcmte");
            m_BwcOda = reader.GetOrdinal("bwcoda");
            m_AltCde = reader.GetOrdinal("altcde");
            m_PlnCde = reader.GetOrdinal("plncde");
            m_LocCde = reader.GetOrdinal("loccde");
            m_OndCde = reader.GetOrdinal("ondcde");
            m_OrdinalsGelezen = true;
        }

        public BOnderdeelSpec LeesOnderdeelSpec(int onsid)
        {
            return null;
        }

        /// <summary>
        /// Reads all specification lines of the overview's current project and appends them to its
        /// list; the list is not cleared first, so calling this twice adds the rows twice.
        /// </summary>
        public void LeesOnderdeelSpecPrj()
        {
            using (SqlConnection connection = _sqlHelper.MaakConnectie())
            {
                connection.Open();
                using (SqlCommand command = SqlCommandBuilder
                    .StoredProcedure("leesOnsPrj")
                    .MetParameter("@id", SqlDbType.Int, 0, _offerteOverzicht._PrjId)
                    .MetConnectie(connection)
                    .Build())
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // An empty result skips the block, leaving the ordinals unread and the
                        // list unchanged.
                        if (reader.Read())
                        {
                            // Ordinals need a reader, so they are resolved here, on the first row,
                            // rather than before the loop.
                            if (!m_OrdinalsGelezen)
                            {
                                LeesOrdinals(reader);
                                m_OrdinalsGelezen = true;
                            }

                            // A do-while because the first row has already been read by the check
                            // above; a plain while would skip it.
                            do
                            {
                                int onsId = reader.GetInt32(m_Onsid);
                                // Nullable text columns become empty strings, so the spec never
                                // holds null text.
                                string cd = reader.IsDBNull(m_Cd) ? string.Empty : reader.GetString(m_Cd);
                                int rgl_Nr = reader.GetInt32(m_Rglnr);
                                // Only the first character of the stk column is kept; unlike the
                                // columns around it there is no null check here.
                                char stk = reader.GetString(m_Stk).ToCharArray()[0];
                                string oms = reader.IsDBNull(m_Oms) ? string.Empty : reader.GetString(m_Oms);
                                string enh = reader.IsDBNull(m_Enh) ? string.Empty : reader.GetString(m_Enh);
                                // Decimal columns are narrowed to double because the
                                // BOnderdeelSpec constructor takes doubles.
                                double hvh = (double)reader.GetDecimal(m_Hvh);
                                double prijs = (double)reader.GetDecimal(m_Prijs);
                                int ondId = reader.GetInt32(m_Ondid);
                                // A NULL reference id becomes 0, which the write path treats as
                                // "no reference" and sends back as NULL.
                                int docId = reader.IsDBNull(m_Docid) ? 0 : reader.GetInt32(m_Docid);
                                int ktpId = reader.IsDBNull(m_KtpId) ? 0 : reader.GetInt32(m_KtpId);
                                int mamoInd = reader.IsDBNull(m_MamoInd) ? 0 : reader.GetInt32(m_MamoInd);
                                string gtinCde = reader.IsDBNull(m_EanArtCde) ? string.Empty : reader.GetString(m_EanArtCde);
                                string bestekCde = reader.IsDBNull(m_Bstcde) ? string.Empty : reader.GetString(m_Bstcde);
                                string arbeidCde = reader.IsDBNull(m_BwcArb) ? string.Empty : reader.GetString(m_BwcArb);
                                string materiaalCde = reader.IsDBNull(m_BwcMta) ? string.Empty : reader.GetString(m_BwcMta);
                                string materieelCde = reader.IsDBNull(m_BwcMte) ? string.Empty : reader.GetString(m_BwcMte);
                                string onderaannemingCde = reader.IsDBNull(m_BwcOda) ? string.Empty : reader.GetString(m_BwcOda);
                                string alternatiefCde = reader.IsDBNull(m_AltCde) ? string.Empty : reader.GetString(m_AltCde);
                                string planCde = reader.IsDBNull(m_PlnCde) ? string.Empty : reader.GetString(m_PlnCde);
                                string locatieCde = reader.IsDBNull(m_LocCde) ? string.Empty : reader.GetString(m_LocCde);
                                string onderhoudsCde = reader.IsDBNull(m_OndCde) ? string.Empty : reader.GetString(m_OndCde);



                                BOnderdeelSpec onderdeelSpec = new BOnderdeelSpec(onsId, ondId, cd, rgl_Nr, hvh, enh, prijs, stk, oms, docId, ktpId, mamoInd, alternatiefCde, locatieCde, planCde, arbeidCde, materiaalCde, materieelCde, onderaannemingCde, gtinCde, bestekCde, onderhoudsCde);
                                // Rows are appended in the order the procedure returns them.
                                _offerteOverzicht._OnderdeelSpecVzl.Toevoegen(onderdeelSpec);
                            } while (reader.Read());
                            // Cleared only after rows were read, so the next call resolves the
                            // ordinals against its own reader.
                            m_OrdinalsGelezen = false;
                        }

                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the count the helper yields for the aantalKtp procedure, given the spec's
        /// document id and cost-price id; a count of 0 means the referenced cost price was not
        /// found.
        /// </summary>
        private int AantalRecords(BOnderdeelSpec onderdeelSpec)
        {
            return _sqlHelper.UitvoerenNonQuery<int>(
                SqlCommandBuilder.StoredProcedure("aantalKtp")
                .MetOutputParameter("@atl", SqlDbType.Int)
                .MetParameter("@docid", SqlDbType.Int, onderdeelSpec._DocId)
                .MetParameter("@ktpid", SqlDbType.Int, onderdeelSpec._KtpId)
                .Build());
        }
        /// <summary>
        /// Writes every pending change of the specification list in one transaction scope, so a
        /// failure on any line rolls back the writes of the lines before it.
        /// </summary>
        public void SchrijfOnderdeelSpecs()
        {
            using BrinkTransactionScope scope = new();
            
            for (int i = 0; i < _offerteOverzicht._OnderdeelSpecVzl._Aantal; i++)
            {
                BOnderdeelSpec onderdeelSpec = _offerteOverzicht._OnderdeelSpecVzl[i];

                // bij m.i. bij software fout in ZIS waarbij wel een ktp verwijzing
                // nodig wordt geacht maar niet ingevuld is, opvangen door ktp verwijzing
                // te verwijderen indien de kostprijs niet gevonden wordt

                if (onderdeelSpec._KtpId != 0)
                {
                    // Example: a line with KtpId 7 whose cost price is not found gets DocId, KtpId
                    // and MamoInd set to 0; VoegGeneriekeParametersToe then sends NULL for docid
                    // and ktpid. This check runs before the switch, so the cleared values are the
                    // ones written.
                    if (AantalRecords(onderdeelSpec) == 0)
                    {
                        onderdeelSpec._DocId = 0;
                        onderdeelSpec._KtpId = 0;
                        onderdeelSpec._MamoInd = 0;
                    }
                }

                // Lines with any other status are left untouched, and no database call is made for
                // them.
                switch (onderdeelSpec._MutatieStatus)
                {
                    case BewaarItemMutatieStatus.Nieuw:
                        {
                            // The id is taken before the insert replaces it with the
                            // database-generated one, so the rollback handler can put it back.
                            int onsid = onderdeelSpec._Onsid;
                            SchrijfOnderdeelSpec(onderdeelSpec);
                            // A rollback of the save (a later write failing) undoes the insert:
                            // the line is new again with its own id, so the next save inserts it.
                            Transaction.Current.TransactionCompleted += (_, e) =>
                            {
                                if (e.Transaction.TransactionInformation.Status != TransactionStatus.Committed)
                                {
                                    onderdeelSpec._Onsid = onsid;
                                    onderdeelSpec.ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
                                }
                            };
                            break;
                        }
                    case BewaarItemMutatieStatus.Gewijzigd:
                    {
                        HerSchrijfOnderdeelSpec(onderdeelSpec);
                        break;
                    }
                    case BewaarItemMutatieStatus.Verwijderd:
                        VerwijderOnderdeelSpec(onderdeelSpec._Onsid);
                        break;
                }
            }
            // Without this call the scope is disposed uncompleted and every write in the loop is
            // rolled back.
            scope.Complete();
        }

        /// <summary>
        /// Inserts one line through schrijfOns, stores the id the helper returns for the call as
        /// the line's new id and marks the line as original, so a later save does not insert it
        /// again.
        /// </summary>
        public void SchrijfOnderdeelSpec(BOnderdeelSpec onderdeelSpec)
        {

            SqlCommandBuilder builder = SqlCommandBuilder
                .StoredProcedure("schrijfOns")
                .MetOutputParameter("@onsid", SqlDbType.Int);

            VoegGeneriekeParametersToe(builder, onderdeelSpec);

            onderdeelSpec._Onsid = _sqlHelper.UitvoerenNonQuery<int>(builder.Build());
            onderdeelSpec.ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
        }

        /// <summary>
        /// Updates the row identified by the line's existing id through herschrijfOns with the same
        /// column set as the insert; the mutation status is left as it is.
        /// </summary>
        public void HerSchrijfOnderdeelSpec(BOnderdeelSpec onderdeelSpec)
        {
            SqlCommandBuilder builder = SqlCommandBuilder
                .StoredProcedure("herschrijfOns")
                .MetParameter("@onsid", SqlDbType.Int, onderdeelSpec._Onsid);

            VoegGeneriekeParametersToe(builder, onderdeelSpec);
            
            _sqlHelper.UitvoerenNonQuery(builder.Build());
        }

        /// <summary>
        /// Adds the columns shared by insert and update; the Null variants are used for the
        /// optional text columns, and the cost-price reference is added last as a pair.
        /// </summary>
        private static void VoegGeneriekeParametersToe(SqlCommandBuilder builder, BOnderdeelSpec onderdeelSpec)
        {
            builder
                .MetParameter("@ondid", SqlDbType.Int, onderdeelSpec._Ondid)
                .MetNullParameter("@cd", SqlDbType.NVarChar, 50, onderdeelSpec._Code)
                .MetParameter("@rglnr", SqlDbType.Int, onderdeelSpec._Rglnr)
                .MetNullParameter("@stk", SqlDbType.NChar, 1, onderdeelSpec._Stuurcode.ToString())
                .MetNullParameter("@oms", SqlDbType.NVarChar, 254, onderdeelSpec._Omschrijving)
                .MetNullParameter("@enh", SqlDbType.NVarChar, 4, onderdeelSpec._Eenheid)
                .MetParameter("@hvh", SqlDbType.Decimal, 21, onderdeelSpec._Hvh)
                .MetParameter("@prijs", SqlDbType.Decimal, 21, onderdeelSpec._Prijs)
                .MetNullParameter("@eanartcde", SqlDbType.NVarChar, 50, onderdeelSpec._GtinCde)
                .MetNullParameter("@bstcde", SqlDbType.NVarChar, 50, onderdeelSpec._BestekCde)
                .MetNullParameter("@bwcarb", SqlDbType.NVarChar, 50, onderdeelSpec._ArbeidCde)
                .MetNullParameter("@bwcmta", SqlDbType.NVarChar, 50, onderdeelSpec._MateriaalCde)
                .MetNullParameter("@bwcmte", SqlDbType.NVarChar, 50, onderdeelSpec._MaterieelCde)
                .MetNullParameter("@bwcoda", SqlDbType.NVarChar, 50, onderdeelSpec._OnderaannemingCde)
                .MetNullParameter("@altcde", SqlDbType.NVarChar, 50, onderdeelSpec._AlternatieveCde)
                .MetNullParameter("@plncde", SqlDbType.NVarChar, 50, onderdeelSpec._PlanCde)
                .MetNullParameter("@loccde", SqlDbType.NVarChar, 50, onderdeelSpec._LocatieCde)
                .MetNullParameter("@ondcde", SqlDbType.NVarChar, 50, onderdeelSpec._OnderhoudsCde)
                .MetParameter("@mamoind", SqlDbType.Int, 0, onderdeelSpec._MamoInd);
            
            // zonder volledige ktp verwijzing de dbvelden docId en ktpId op NULL zetten

            if (onderdeelSpec._DocId != 0 && onderdeelSpec._KtpId != 0)
            {
                // Both ids are sent only when both are non-zero: DocId 12 with KtpId 0 sends NULL
                // for both, as does DocId 0 with KtpId 5.
                builder
                    .MetParameter("@docid", SqlDbType.Int, 0, onderdeelSpec._DocId)
                    .MetParameter("@ktpid", SqlDbType.Int, 0, onderdeelSpec._KtpId);
            }
            else
            {
                builder
                    .MetParameter("@docid", SqlDbType.Int, 0, DBNull.Value)
                    .MetParameter("@ktpid",SqlDbType.Int, 0, DBNull.Value);
            }    
        }
      

        /// <summary>
        /// Deletes one line by id through verwijderOns; the in-memory list is not changed here.
        /// </summary>
        public void VerwijderOnderdeelSpec(int onsid)
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                    .StoredProcedure("verwijderOns")
                    .MetParameter("@onsid", SqlDbType.Int, onsid)
                    .Build());
        }
        #endregion
    }
}
