/*
 * Stores and loads the BBegrotingBladSectie rows of one begroting through the stored procedures
 * verwijderBbd, aantalBbd, leesBbd and schrijfBbd, each scoped by SelecteerBegroting to the
 * injected BegrotingMSSQLServer. Reading opens one connection and walks a single data reader.
 * LeesBegrotingBladSecties groups rows by sie, and LeesBegrotingBladFunctie with its Vbd, Top and
 * Oop helpers consumes one or more rows per vlgnr. All of them share the m_Eof flag that
 * LeesRecord sets. Writing goes the other way, turning each function of a section into rows laid
 * out as the reader expects them.
 */
using TalviNix.BL;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.DependencyConfiguration;
using System;
using System.Collections.Generic;
using System.Data;

namespace TalviNix.Data.MSSQL
{
    public class BbdTabelMSSQLServer : IBbdTabel
    {
        private readonly BegrotingMSSQLServer _begrotingMSSQLServer;

        /// <summary>
        /// Loop index in SchrijfBegrotingBladFunctie at which the _UrenOpslag value is written
        /// under kst "UUR"; indices below it are cast directly to EKst values 0 to 5.
        /// </summary>
        private const Int32 c_KstUrenOpslag = 6;
        /// <summary>
        /// Loop index for the _Uurloon row written under kst "URL"; it is the last index and is
        /// reached only when the function reports _KanUrenOpslag.
        /// </summary>
        private const Int32 c_KstUurloon = 7;
        /// <summary>
        /// Both helpers are resolved from the IoC container by field initializers when the instance
        /// is created, not passed in through the constructor.
        /// </summary>
        private readonly ITradDatabase _tradDatabase = IoC.Resolve<ITradDatabase>();
        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
        /// <summary>
        /// Set by LeesRecord once the reader has no more rows and reset only at the start of
        /// LeesBegrotingBladSecties; every read helper tests it before touching the current row, so
        /// one instance must not run two reads at once.
        /// </summary>
        private Boolean m_Eof;

        public BbdTabelMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
        {
            _begrotingMSSQLServer = begrotingMSSQLServer;
        }

        public void Legen()
        {
            // The delete runs inside a BrinkTransactionScope that is completed only after the call
            // returns, so an exception leaves the scope uncompleted.
            using (BrinkTransactionScope scope = new BrinkTransactionScope())
            {
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                    .StoredProcedure("verwijderBbd")
                    .SelecteerBegroting(_begrotingMSSQLServer
                    ).Build());
                scope.Complete();
            }
        }

        public Int32 AantalRecords()
        {
            using (BrinkTransactionScope scope = new BrinkTransactionScope())
            {
                // The count handed back is whatever UitvoerenNonQuery yields for aantalBbd with
                // the @atl output parameter declared as Int.
                Int32 aantal = _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                    .StoredProcedure("aantalBbd")
                    .SelecteerBegroting(_begrotingMSSQLServer
                    ).MetOutputParameter("@atl", SqlDbType.Int
                    ).Build());

                scope.Complete();
                return aantal;
            }
        }

        /// <summary>
        /// Advances the reader one row; m_Eof is only ever set to true here, never back to false.
        /// </summary>
        private void LeesRecord(Microsoft.Data.SqlClient.SqlDataReader reader)
        {
            if (!reader.Read())
            {
                m_Eof = true;
            }
        }

        /// <summary>
        /// Sections are built by grouping consecutive rows with the same sie, so leesBbd must
        /// return rows ordered by sie and then vlgnr; a sie that reappears after another one
        /// becomes a second section.
        /// </summary>
        public IReadOnlyCollection<BBegrotingBladSectie> LeesBegrotingBladSecties()
        {
            List<BBegrotingBladSectie> list = new List<BBegrotingBladSectie>();

            // Reset because a previous read on this instance leaves m_Eof true.
            m_Eof = false;
            using (Microsoft.Data.SqlClient.SqlConnection connection = _sqlHelper.MaakConnectie())
            {
                connection.Open();
                using (Microsoft.Data.SqlClient.SqlCommand command = SqlCommandBuilder
                    .StoredProcedure("leesBbd"
                    ).SelecteerBegroting(_begrotingMSSQLServer
                    ).MetConnectie(connection
                    ).Build())
                {
                    using (Microsoft.Data.SqlClient.SqlDataReader dataReader = command.ExecuteReader())
                    {
                        // Positions on the first row; with no rows m_Eof is set at once and an
                        // empty list is returned.
                        LeesRecord(dataReader);
                        while (!m_Eof)
                        {
                            Int32 sie = dataReader.GetInt32("sie");
                            BBegrotingBladSectie bblSectie = new BBegrotingBladSectie(sie);
                            // Each LeesBegrotingBladFunctie call consumes at least one row, which
                            // is what lets this loop end; the !m_Eof test comes first so the sie
                            // column is not read after the last row.
                            do
                            {
                                Int32 vlgnr = dataReader.GetInt32("vlgnr");
                                BBegrotingBladFunctie bblFunctie = this.LeesBegrotingBladFunctie(dataReader, sie, vlgnr);
                                // The function is placed at the vlgnr read from the row, not at
                                // its position in this loop.
                                bblSectie.ToevoegenOpVolgnummer(vlgnr, bblFunctie);
                            } while (!m_Eof && sie == dataReader.GetInt32("sie"));
                            list.Add(bblSectie);
                        }
                        return list;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the common columns from the current row, picks the subtype from srt, and leaves
        /// the reader on the first row of the next function.
        /// </summary>
        private BBegrotingBladFunctie LeesBegrotingBladFunctie(Microsoft.Data.SqlClient.SqlDataReader dataReader,
                                                               Int32 sie, Int32 vlgnr)
        {
            String oms = dataReader.GetString("oms");
            String cclcde = dataReader.GetString("cclcde");
            Int32 afd = dataReader.GetInt32("afd");
            Int32 mstkid = dataReader.GetInt32("mstkid");
            // Single-row kinds advance the reader at the end; the Vbd, Top and Oop readers loop
            // over all rows of this sie and vlgnr themselves and already stop on the next
            // function's row, so they clear this flag to avoid skipping a row.
            Boolean leesVolgendeRecord = true;
            String szSrt = dataReader.GetString("srt");
            BBegrotingBladFunctie.EFunctieSoort soort = this._tradDatabase.MaakBgrBladFieSoort(szSrt);
            BBegrotingBladFunctie bgrBldf;

            switch (soort)
            {
                case BBegrotingBladFunctie.EFunctieSoort.Commentaar:
                    bgrBldf = new BBgrBldFieCmt();
                    break;
                // Only the Ehp kind takes mstkid from the row; its bdrpcthvh is converted from
                // decimal to Double.
                case BBegrotingBladFunctie.EFunctieSoort.Ehp:
                    bgrBldf = new BBgrBldFieEhp((Double)dataReader.GetDecimal("bdrpcthvh"))
                    {
                        _MstKid = mstkid
                    };
                    break;
                case BBegrotingBladFunctie.EFunctieSoort.Vbd:
                    bgrBldf = this.LeesBgrBldFieVbd(dataReader, sie, vlgnr);
                    leesVolgendeRecord = false;
                    break;
                case BBegrotingBladFunctie.EFunctieSoort.Top:
                case BBegrotingBladFunctie.EFunctieSoort.TopRaw:
                    bgrBldf = this.LeesBgrBldFieTop(dataReader, sie, vlgnr);
                    leesVolgendeRecord = false;
                    break;
                case BBegrotingBladFunctie.EFunctieSoort.Oop:
                    bgrBldf = this.LeesBgrBldFieOop(dataReader, sie, vlgnr);
                    leesVolgendeRecord = false;
                    break;
                case BBegrotingBladFunctie.EFunctieSoort.SomCategorie:
                    bgrBldf = new BBgrBldFieSct();
                    break;
                case BBegrotingBladFunctie.EFunctieSoort.TotaalCategorie:
                    bgrBldf = new BBgrBldFieTtl();
                    break;
                case BBegrotingBladFunctie.EFunctieSoort.TotaalLijn:
                    bgrBldf = new BBgrBldFieTot();
                    break;
                case BBegrotingBladFunctie.EFunctieSoort.Vzp:
                    bgrBldf = new BBgrBldFieVzp(dataReader.GetString("vzpid"));
                    break;
                case BBegrotingBladFunctie.EFunctieSoort.GrondslagBtwGeen:
                    bgrBldf = new BBgrBldFieGrondslagBtwGeen();
                    break;
                case BBegrotingBladFunctie.EFunctieSoort.GrondslagBtwHoog:
                    bgrBldf = new BBgrBldFieGrondslagBtwHoog();
                    break;
                case BBegrotingBladFunctie.EFunctieSoort.GrondslagBtwLaag:
                    bgrBldf = new BBgrBldFieGrondslagBtwLaag();
                    break;
                case BBegrotingBladFunctie.EFunctieSoort.OpslagBtwHoog:
                    bgrBldf = new BBgrBldFieOpslagBtwHoog(this._begrotingMSSQLServer._Begroting._BtwHoog);
                    break;
                case BBegrotingBladFunctie.EFunctieSoort.OpslagBtwLaag:
                    bgrBldf = new BBgrBldFieOpslagBtwLaag(this._begrotingMSSQLServer._Begroting._BtwLaag);
                    break;
                case BBegrotingBladFunctie.EFunctieSoort.TotaalBtw:
                    bgrBldf = new BBgrBldFieTotaalBtw();
                    break;
                // An srt kind not handled above is read as a comment line.
                default:
                    bgrBldf = new BBgrBldFieCmt();
                    break;
            }

            // oms and cclcde come from the first row of the function, even when a helper reads
            // several rows.
            bgrBldf._Oms = oms;
            bgrBldf._CclCde = cclcde;
            // afd packs two values: the low two bits are the ERegelStatus and bit value 4 is the
            // new-page flag. For afd 6, 6 & 3 gives status 2 and 6 & 4 is non-zero, so
            // _NieuwePagina is true.
            bgrBldf._Regelstatus = (ERegelStatus)(afd & 3);
            bgrBldf._NieuwePagina = ((afd & 4) != 0);

            if (leesVolgendeRecord)
            {
                this.LeesRecord(dataReader);
            }
            return bgrBldf;
        }

        /// <summary>
        /// Maps the kst column of the current row to EKst through BBgrBladFunctieRegel.MaakEKst.
        /// </summary>
        private EKst LeesKostensoort(Microsoft.Data.SqlClient.SqlDataReader dataReader)
        {
            String kst = dataReader.GetString("kst");
            return BBgrBladFunctieRegel.MaakEKst(kst);
        }

        /// <summary>
        /// Collects every row with the same sie and vlgnr into one Oop function; the loop body runs
        /// at least once, starting from the row the caller stands on.
        /// </summary>
        private BBgrBldFieOop LeesBgrBldFieOop(Microsoft.Data.SqlClient.SqlDataReader dataReader, Int32 sie, Int32 vlgnr)
        {
            BDblKst dblKst = new BDblKst();
            Double hvhUrenOpslag = 0.0;
            Double hvhUurloon = 0.0;

            do
            {
                String kst = dataReader.GetString("kst");
                Double hvh = (Double)dataReader.GetDecimal("bdrpcthvh");

                // UUR and URL rows carry the _UrenOpslag and _Uurloon values rather than a
                // kostensoort, and any other kst is stored in dblKst. A kst that repeats keeps the
                // value of its last row, and a missing UUR or URL row leaves that value at 0.0.
                switch (kst)
                {
                    case "UUR":
                        hvhUrenOpslag = hvh;
                        break;
                    case "URL":
                        hvhUurloon = hvh;
                        break;
                    default:
                        EKst kstSoort = BBgrBladFunctieRegel.MaakEKst(kst);
                        dblKst[kstSoort] = hvh;
                        break;
                }
                LeesRecord(dataReader);
            } while (!m_Eof && sie == dataReader.GetInt32("sie") && vlgnr == dataReader.GetInt32("vlgnr"));
            BBgrBldFieOop bgrBldFo = new BBgrBldFieOop(dblKst);
            bgrBldFo._UrenOpslag = hvhUrenOpslag;
            bgrBldFo._Uurloon = hvhUurloon;
            return bgrBldFo;
        }

        /// <summary>
        /// Reads rows like LeesBgrBldFieOop but also keeps cclcde, which after the loop holds the
        /// value from the last row of the group.
        /// </summary>
        private BBgrBldFieTop LeesBgrBldFieTop(Microsoft.Data.SqlClient.SqlDataReader dataReader, Int32 sie, Int32 vlgnr)
        {
            BDblKst dblKst = new BDblKst();
            Double hvhUrenOpslag = 0.0;
            Double hvhUurloon = 0.0;
            String cclcde;

            do
            {
                String kst = dataReader.GetString("kst");
                Double hvh = (Double)dataReader.GetDecimal("bdrpcthvh");

                switch (kst)
                {
                    case "UUR":
                        hvhUrenOpslag = hvh;
                        break;
                    case "URL":
                        hvhUurloon = hvh;
                        break;
                    default:
                        EKst kstSoort = BBgrBladFunctieRegel.MaakEKst(kst);
                        dblKst[kstSoort] = hvh;
                        break;
                }
                cclcde = dataReader.GetString("cclcde");
                LeesRecord(dataReader);
            } while (!m_Eof && sie == dataReader.GetInt32("sie") && vlgnr == dataReader.GetInt32("vlgnr"));

            BRawInfo rawInfo = _begrotingMSSQLServer._Begroting._RawInfo;
            BRawInfo.EType type = BRawInfo.GeefRawOpslagType(cclcde);
            BBgrBldFieTop bgrBldFo;
            // With a raw begroting and a cclcde that GeefRawOpslagType maps to a type other than
            // None, a BBgrBldFieTopRaw is built from the raw info and the collected dblKst values
            // are not passed on; otherwise a plain BBgrBldFieTop gets dblKst.
            if (rawInfo._RawBegroting && type != BRawInfo.EType.None)
            {
                bgrBldFo = new BBgrBldFieTopRaw(rawInfo, type);
            }
            else
            {
                bgrBldFo = new BBgrBldFieTop(dblKst);
            }
            // Both kinds receive the UUR and URL values read from the rows.
            bgrBldFo._UrenOpslag = hvhUrenOpslag;
            bgrBldFo._Uurloon = hvhUurloon;
            return bgrBldFo;
        }

        /// <summary>
        /// Builds a Vbd function from all rows of this sie and vlgnr, storing amounts by EKst index
        /// in a BBdrKst set to the begroting's _VltId.
        /// </summary>
        private BBgrBldFieVbd LeesBgrBldFieVbd(Microsoft.Data.SqlClient.SqlDataReader dataReader, Int32 sie, Int32 vlgnr)
        {
            BBdrKst bdrKst = new BBdrKst();
            bdrKst.WijzigValuta(_begrotingMSSQLServer._Begroting._VltId, null);

            // The srt of the first row is kept, passed to ControleerBtwSoort together with each
            // row's own srt, and then given to the constructor.
            String szSrtInit = dataReader.GetString("srt");
            do
            {
                String szSrt = dataReader.GetString("srt");
                BBgrBldFieVbd.ControleerBtwSoort(szSrtInit, szSrt);
                EKst kst = this.LeesKostensoort(dataReader);
                // Unlike the Top and Oop readers there is no UUR or URL case here; every kst goes
                // through MaakEKst.
                bdrKst[(Int32)kst] = (Double)dataReader.GetDecimal("bdrpcthvh");
                LeesRecord(dataReader);
            } while (!m_Eof && sie == dataReader.GetInt32("sie") && vlgnr == dataReader.GetInt32("vlgnr"));
            BBgrBldFieVbd bgrBldFv = new BBgrBldFieVbd(bdrKst, szSrtInit);
            return bgrBldFv;
        }

        #region SchrijfBegrotingBladSectie

        /// <summary>
        /// Writes functions at vlgnr 0, 1, 2 and so on until GeefFunctie returns null, so the
        /// stored vlgnr is the index asked for and the first null index ends the section.
        /// </summary>
        public void SchrijfBegrotingBladSectie(BBegrotingBladSectie sectie)
        {
            Int32 vlgnr = 0;
            BBegrotingBladFunctie bbf = sectie.GeefFunctie(vlgnr);
            while (bbf != null)
            {
                SchrijfBegrotingBladFunctie(sectie._SectieId, vlgnr, bbf);
                bbf = sectie.GeefFunctie(++vlgnr);
            }
        }

        /// <summary>
        /// Writes one function as schrijfBbd rows sharing sie and vlgnr: one row per kost index for
        /// Vbd, Oop, Top and TopRaw, and a single row for the comment, Ehp, total, Vzp and BTW
        /// kinds.
        /// </summary>
        private void SchrijfBegrotingBladFunctie(Int32 sie, Int32 vlgnr, BBegrotingBladFunctie bbf)
        {
            Boolean eersteRecordGeschreven = false;
            // Cleared by the kinds that hold no per-kost amounts; such a kind writes one row on
            // the first pass and the loop then breaks.
            Boolean schrijfInst = true;

            Double bedrag = 0.0;

            // Inverse of the afd decoding in LeesBegrotingBladFunctie: with status 1 and a new
            // page, afd is 1 + 4 = 5.
            Int32 afd = ((Int32)bbf._Regelstatus) + (bbf._NieuwePagina ? 4 : 0);
            Boolean nul;
            String kst = String.Empty;
            String vzpId = String.Empty;

            string srt = this._tradDatabase.BegrotingBladFunctieSoortAlsString(bbf);

            // With _KanUrenOpslag the loop covers indices 0 to 7, adding the UUR and URL rows;
            // without it, only 0 to 5.
            Int32 maxKstIndex = bbf._KanUrenOpslag ? c_KstUurloon : c_KstUrenOpslag - 1;

            for (Int32 kstIndex = 0; kstIndex <= maxKstIndex; kstIndex++)
            {
                EKst kstSoort = (EKst)kstIndex;
                nul = false;

                switch (bbf._FunctieSoort)
                {
                    case BBegrotingBladFunctie.EFunctieSoort.Commentaar:
                        schrijfInst = false;
                        break;

                    // The Ehp amount goes out in bdrpcthvh with an empty kst, in the single row
                    // the reader turns back into an Ehp.
                    case BBegrotingBladFunctie.EFunctieSoort.Ehp:
                        bedrag = ((BBgrBldFieEhp)bbf)._Hvh;
                        schrijfInst = false;
                        break;

                    case BBegrotingBladFunctie.EFunctieSoort.Vbd:
                        kst = BBgrBladFunctieRegel.KstAlsString(kstSoort);
                        // For Vbd every index, including 6 and 7 when _KanUrenOpslag is set, is
                        // taken from GeefKst, which sets nul; a true nul skips that row unless the
                        // last-index rule below applies.
                        bedrag = ((BBgrBldFieVbd)bbf).GeefKst(kstSoort, out nul);
                        break;

                    case BBegrotingBladFunctie.EFunctieSoort.Oop:
                    case BBegrotingBladFunctie.EFunctieSoort.Top:
                    case BBegrotingBladFunctie.EFunctieSoort.TopRaw:
                        // Indices 0 to 5 are kostensoorten; 6 and 7 become the UUR and URL rows
                        // that LeesBgrBldFieOop and LeesBgrBldFieTop read back into _UrenOpslag
                        // and _Uurloon.
                        if (kstIndex <= c_KstUrenOpslag - 1)
                        {
                            kst = BBgrBladFunctieRegel.KstAlsString(kstSoort);
                            bedrag = bbf.GeefKst(kstSoort, out nul);
                        }
                        else
                        {
                            if (kstIndex == c_KstUrenOpslag)
                            {
                                kst = "UUR";
                                bedrag = bbf._UrenOpslag;
                            }
                            else if (kstIndex == c_KstUurloon)
                            {
                                kst = "URL";
                                bedrag = bbf._Uurloon;
                            }
                            // An hours value closer to zero than 0.00005 counts as empty, so
                            // 0.00004 is skipped while 0.0001 is written.
                            if (Math.Abs(bedrag) < 0.00005)
                            {
                                nul = true;
                            }
                        }
                        break;

                    case BBegrotingBladFunctie.EFunctieSoort.TotaalLijn:
                        schrijfInst = false;
                        break;

                    case BBegrotingBladFunctie.EFunctieSoort.TotaalCategorie:
                        schrijfInst = false;
                        break;

                    case BBegrotingBladFunctie.EFunctieSoort.SomCategorie:
                        schrijfInst = false;
                        break;

                    case BBegrotingBladFunctie.EFunctieSoort.Vzp:
                        // The trimmed id goes into @vzpid, which is declared two characters long.
                        vzpId = ((BBgrBldFieVzp)bbf)._VzpId.Trim();
                        schrijfInst = false;
                        break;

                    case BBegrotingBladFunctie.EFunctieSoort.GrondslagBtwGeen:
                    case BBegrotingBladFunctie.EFunctieSoort.GrondslagBtwHoog:
                    case BBegrotingBladFunctie.EFunctieSoort.GrondslagBtwLaag:
                    case BBegrotingBladFunctie.EFunctieSoort.OpslagBtwHoog:
                    case BBegrotingBladFunctie.EFunctieSoort.OpslagBtwLaag:
                    case BBegrotingBladFunctie.EFunctieSoort.TotaalBtw:
                        schrijfInst = false;
                        break;
                }

                // A row is written when its amount is not empty, when the kind has no per-kost
                // amounts, or at the last index if nothing was written yet. The last case keeps at
                // least one row per function so the reader can find it. For example, a Top without
                // _KanUrenOpslag and with all amounts empty skips indices 0 to 4 and writes one
                // row at index 5 with that index's kst and amount.
                if (!nul || !schrijfInst || (kstIndex >= maxKstIndex && !eersteRecordGeschreven))
                {
                    // Each row is written in its own BrinkTransactionScope, completed after the
                    // call returns.
                    using (BrinkTransactionScope scope = new BrinkTransactionScope())
                    {
                        // Schrijf naar database
                        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                            .StoredProcedure("schrijfBbd")
                            .SelecteerBegroting(_begrotingMSSQLServer
                            ).MetParameter("@sie", SqlDbType.Int, sie
                            ).MetParameter("@vlgnr", SqlDbType.Int, vlgnr
                            ).MetParameter("@cclcde", SqlDbType.NVarChar, 50, bbf._CclCde
                            ).MetParameter("@oms", SqlDbType.NVarChar, bbf._Oms
                            ).MetParameter("@srt", SqlDbType.NVarChar, 3, srt
                            ).MetParameter("@afd", SqlDbType.Int, afd
                            ).MetParameter("@mstkid", SqlDbType.Int, bbf._MstKid
                            ).MetParameter("@bdrpcthvh", SqlDbType.Decimal, bedrag
                            ).MetParameter("@kst", SqlDbType.NVarChar, 3, kst
                            ).MetParameter("@vzpid", SqlDbType.NVarChar, 2, vzpId
                            ).Build());

                        eersteRecordGeschreven = true;
                        scope.Complete();
                    }
                    // Kinds without per-kost amounts stop after their first row.
                    if (!schrijfInst)
                    {
                        break;
                    }
                }
            }
        }

        #endregion //SchrijfBegrotingBladSectie

        /// <summary>
        /// Left empty; the read opens and disposes its own connection inside
        /// LeesBegrotingBladSecties.
        /// </summary>
        public void Sluiten() { }
    }
}
