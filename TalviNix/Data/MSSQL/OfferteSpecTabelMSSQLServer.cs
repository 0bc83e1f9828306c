/*
 * Loads and saves the quote price rows of one project through stored procedures, using the project
 * id and the shared in-memory list of the overview resolved from IoC. Loading appends one object
 * per row returned by leesOfsPrj to that list. Saving walks the same list and inserts, updates or
 * deletes each item by its mutation status inside one transaction scope. Column ordinals are
 * cached in fields on the first row of a read, and the cache flag is cleared when the rows are
 * done, so each read that returns rows looks them up again.
 */
using System.Transactions;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data.MSSQL
{
    internal class OfferteSpecTabelMSSQLServer : IOfferteSpecTabel
    {
        private readonly IOfferteOverzicht _offerteOverzicht = IoC.Resolve<IOfferteOverzicht>();
        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
        
        /// <summary>
        /// True only from the reading of the ordinals on the first row until the end of that read
        /// loop; while it is false, the next read that returns rows looks the ordinals up again.
        /// </summary>
        private bool m_OrdinalsGelezen;
        private int m_Ofsid;
        private int m_Prijs;
        private int m_Ingind;
        private int m_Incind;
        private int m_Opm;
        private int m_Onsid;
        private int m_Oftid;
        
        /// <summary>
        /// Caches each column's index by name so the rows are read by index; GetOrdinal throws if
        /// the result set lacks one of these columns.
        /// </summary>
        public void LeesOrdinals(Microsoft.Data.SqlClient.SqlDataReader reader)
        {
            m_Ofsid = reader.GetOrdinal("ofsid");
            m_Prijs = reader.GetOrdinal("prijs");
            m_Ingind = reader.GetOrdinal("ingind");
            m_Incind = reader.GetOrdinal("incind");
            m_Opm = reader.GetOrdinal("opm");
            m_Onsid = reader.GetOrdinal("onsid");
            m_Oftid = reader.GetOrdinal("oftid");
            
            m_OrdinalsGelezen = true;
        }

        public BOfferteSpec LeesOfferteSpec(int ofsid)
        {
            return null;
        }

        public void SchrijfOfferteSpecs()
        {
            // Every insert, update and delete below runs in this scope, and it is completed only
            // after the loop, so an exception from any write leaves it uncompleted.
            using var scope = new BrinkTransactionScope();
            for (var i = 0; i < _offerteOverzicht._OfferteSpecVzl._Aantal; i++)
            {
                var offerteSpec = _offerteOverzicht._OfferteSpecVzl[i];

                // Items with any other status, such as Origineel, are skipped, so nothing is sent
                // for unchanged rows.
                switch (offerteSpec._MutatieStatus)
                {
                    case BewaarItemMutatieStatus.Nieuw:
                        // The id from before the insert is kept so the handler below can put it
                        // back.
                        var ofsid = offerteSpec._Ofsid;
                        SchrijfOfferteSpec(offerteSpec);
                        // A rollback of the save (a later write failing) undoes the insert: the
                        // price is new again with its own id, so the next save inserts it.
                        Transaction.Current.TransactionCompleted += (_, e) =>
                        {
                            if (e.Transaction.TransactionInformation.Status != TransactionStatus.Committed)
                            {
                                offerteSpec._Ofsid = ofsid;
                                offerteSpec.ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
                            }
                        };
                        break;
                    case BewaarItemMutatieStatus.Gewijzigd:
                        HerSchrijfOfferteSpec(offerteSpec);
                        break;
                    case BewaarItemMutatieStatus.Verwijderd:
                        VerwijderOfferteSpec(offerteSpec._Ofsid);
                        break;
                }
            }

            scope.Complete();
        }
        
        /// <summary>
        /// Adds the four columns that insert and update share; opm, the only one read back with a
        /// null check, goes through MetNullParameter.
        /// </summary>
        private static void VoegGeneriekeParametersToe(SqlCommandBuilder builder, BOfferteSpec offerteSpec)
        {
            builder
                .MetParameter("@prijs", System.Data.SqlDbType.Decimal, 21, offerteSpec._Prijs)
                .MetParameter("@ingind", System.Data.SqlDbType.Int, 0, offerteSpec._Ingevoerd)
                .MetParameter("@incind", System.Data.SqlDbType.Int, 0, offerteSpec._Inclusief)
                .MetNullParameter("@opm", System.Data.SqlDbType.NVarChar, 254, offerteSpec._Opmerking);
        }

        public void SchrijfOfferteSpec(BOfferteSpec offerteSpec)
        {
            // @ofsid is an output parameter: the database assigns the new id, and the int that
            // UitvoerenNonQuery<int> returns is stored as the item's id.
            var builder = SqlCommandBuilder.StoredProcedure("schrijfOfs")
                .MetOutputParameter("@ofsid", System.Data.SqlDbType.Int)
                .MetParameter("@onsid", System.Data.SqlDbType.Int, 0, offerteSpec._Onsid)
                .MetParameter("@oftid", System.Data.SqlDbType.Int, 0, offerteSpec._Oftid);
            
            VoegGeneriekeParametersToe(builder, offerteSpec);
            
            offerteSpec._Ofsid = _sqlHelper.UitvoerenNonQuery<int>(builder.Build());
            // Marking the item Origineel keeps a second save from inserting it again; the rollback
            // handler in SchrijfOfferteSpecs sets it back to Nieuw.
            offerteSpec.ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
        }

        public void LeesOfferteSpecPrj()
        {
            // The read opens its own connection here, and the using declarations dispose the
            // command, the reader and the connection when the method ends.
            using var connection = _sqlHelper.MaakConnectie();

            connection.Open();
            using var command = SqlCommandBuilder.StoredProcedure("leesOfsPrj")
                .MetParameter("@id", System.Data.SqlDbType.Int, 0, _offerteOverzicht._PrjId)
                .MetConnectie(connection)
                .Build();
            using var reader = command.ExecuteReader();
            
            // With no rows, the ordinals are not read and the list is left untouched.
            if (reader.Read())
            {
                if (!m_OrdinalsGelezen)
                {
                    LeesOrdinals(reader);
                    m_OrdinalsGelezen = true;
                }
                
                do
                {
                    var opmerking = string.Empty;
                    
                    var ofsid = reader.GetInt32(m_Ofsid);
                    // The decimal column is converted to double, so values beyond double precision
                    // are rounded.
                    var prijs = (double)reader.GetDecimal(m_Prijs);
                    var ingevoerd = false;
                    // Only the value 1 means true; 0 or any other number, such as 2, gives false.
                    if ((1 == reader.GetInt32(m_Ingind)))
                    {
                        ingevoerd = true;
                    }

                    var inclusief = false;
                    if ((1 == reader.GetInt32(m_Incind)))
                    {
                        inclusief = true;
                    }

                    // A null remark becomes the empty string set above, never null.
                    if (!reader.IsDBNull(m_Opm))
                    {
                        opmerking = reader.GetString(m_Opm);
                    }
                    
                    var onsid = reader.GetInt32(m_Onsid);
                    var oftid = reader.GetInt32(m_Oftid);
                    
                    var offerteSpec = new BOfferteSpec(ofsid, onsid, oftid, prijs, ingevoerd, inclusief, opmerking);
                    // Rows are appended, not replaced; LeesOfferteOverzicht clears the overview
                    // before it calls this.
                    _offerteOverzicht._OfferteSpecVzl.Toevoegen(offerteSpec);
                } while (reader.Read());

                // Clearing the flag makes the next call read the ordinals again from its own
                // result set.
                m_OrdinalsGelezen = false;
            }

            reader.Close();
        }
        
        /// <summary>
        /// Updates the row with this id, including its onsid and oftid links, and leaves the
        /// mutation status as it is, unlike the insert.
        /// </summary>
        public void HerSchrijfOfferteSpec(BOfferteSpec offerteSpec)
        {
            var builder = SqlCommandBuilder.StoredProcedure("herschrijfofs")
                .MetParameter("@ofsid", System.Data.SqlDbType.Int, 0, offerteSpec._Ofsid)
                .MetParameter("@oftid", System.Data.SqlDbType.Int, 0, offerteSpec._Oftid)
                .MetParameter("@onsid", System.Data.SqlDbType.Int, 0, offerteSpec._Onsid);
            
            VoegGeneriekeParametersToe(builder, offerteSpec);
            
            _sqlHelper.UitvoerenNonQuery(builder.Build());
        }

        public void VerwijderOfferteSpec(int ofsid)
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderofs")
                .MetParameter("@ofsid", System.Data.SqlDbType.Int, 0, ofsid).Build());
        }
    }
}
