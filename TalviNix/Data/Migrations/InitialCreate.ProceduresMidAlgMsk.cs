/*
 * Builds the T-SQL text for stored procedures that insert, read, update, copy, delete and count
 * rows of the mid, alg, bva, mmv, msk and elt tables, each row scoped by a docid. Every method
 * only returns a script string and runs nothing itself, so executing the text is up to the caller.
 * Each script ends with a GO line. A few scripts also drop a procedure that a later method in this
 * class creates, so the scripts must run in the order they appear here. Some read procedures share
 * a column order so that results can be read by ordinal.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace TalviNix.Data.Migrations
{
    public partial class InitialCreate : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// Creates schrijfMid, which inserts one mid row with the given docid and midid plus every
        /// data column. The column list and the VALUES list are matched by position, so the two
        /// must stay in step. Strings longer than a parameter's declared size, such as a midcde
        /// over 50 characters, are cut to that size when bound to the parameter rather than raising
        /// an error.
        /// </summary>
        private static string SchrijfMidProcedure()
        {
            // A SET TRANSACTION ISOLATION LEVEL inside a procedure holds only while the procedure
            // runs, and SQL Server restores the caller's level on return. GO is not T-SQL but a
            // batch separator for whatever runs the script. CREATE PROCEDURE must be alone in its
            // batch, so without the GO any following statement would become part of the procedure
            // body.
            return @"
                CREATE PROCEDURE [dbo].[schrijfMid]
                   @docid int,
                   @midid int,
                   @midcde nvarchar(50),
                   @oms [nvarchar](MAX),
                   @enh nvarchar(20),
                   @uurnrm decimal(16, 5) ,
                   @enhprsmta decimal(16, 5) ,
                   @enhprsmte decimal(16, 5) ,
                   @enhprsoda decimal(16, 5) ,
                   @tijenh nvarchar(20),
                   @eanartcde nvarchar(50),
                   @fto [nvarchar](MAX),
                   @wzgdtm nvarchar(8),
                   @ulncde nvarchar(10),
                   @facarb decimal(16, 5),
                   @facmta decimal(16, 5),
                   @facmte decimal(16, 5),
                   @facoda decimal(16, 5),
                   @bgrvltid int,
                   @levgtincde nvarchar(50),
                   @levnaam nvarchar(50),
                   @levartcode nvarchar(50),
                   @levartprdt nvarchar(8),
                   @levbrmatpr decimal(16, 5),
                   @levkrtpct decimal(16, 5),
                   @untnrmbb decimal(16, 5),
                   @untnrmbl decimal(16, 5),
                   @untnrmne decimal(16, 5),
                   @untnrmnr decimal(16, 5),
                   @uurnrmtpe int,
                   @unttaakcde nvarchar(6),
                   @krtgrpcde nvarchar(50),
                   @kltkrtpct decimal(16, 5)
                AS
                   BEGIN
                      SET TRANSACTION ISOLATION LEVEL READ COMMITTED 
                      INSERT INTO mid (
                         docid, midid, midcde, oms, enh, uurnrm, enhprsmta, enhprsmte, enhprsoda, 
                         tijenh, eanartcde, fto, wzgdtm, ulncde, facarb, facmta, facmte, facoda, bgrvltid,
                         levgtincde, levnaam, levartcode, levartprdt, levbrmatpr, levkrtpct,
                         untnrmbb, untnrmbl, untnrmne, untnrmnr, uurnrmtpe, unttaakcde, krtgrpcde, kltkrtpct
                      )
                      VALUES (
                         @docid, @midid, @midcde, @oms, @enh, @uurnrm, @enhprsmta, @enhprsmte, @enhprsoda, 
                         @tijenh, @eanartcde, @fto, @wzgdtm, @ulncde, @facarb, @facmta, @facmte, @facoda, @bgrvltid,
                         @levgtincde, @levnaam, @levartcode,@levartprdt, @levbrmatpr, @levkrtpct,
                         @untnrmbb, @untnrmbl, @untnrmne, @untnrmnr, @uurnrmtpe, @unttaakcde, @krtgrpcde,
		                 @kltkrtpct
                      )
                   END
                GO       
            ";
        }
        
        /// <summary>
        /// Creates leesMidBgr, which returns every mid row for one docid, with midid first so each
        /// row identifies itself; an unknown docid yields zero rows. The READUNCOMMITTED hint reads
        /// without shared locks, so the result can include changes from transactions that have not
        /// committed and may still roll back.
        /// </summary>
        private static string LeesMidBgrProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[leesMidBgr]
                   @docid int
                AS
                   BEGIN
                   SELECT 
                      midid, midcde, oms, enh, uurnrm, enhprsmta, enhprsmte, enhprsoda, 
                      tijenh, eanartcde, fto, wzgdtm, ulncde, facarb, facmta, facmte, facoda, bgrvltid,
                      levgtincde, levnaam, levartcode, levartprdt, levbrmatpr, levkrtpct,
                      untnrmbb, untnrmbl, untnrmne, untnrmnr, uurnrmtpe, unttaakcde, krtgrpcde,
	                  kltkrtpct
                   FROM mid (READUNCOMMITTED)
                   WHERE mid.docid = @docid
                   END
                GO       
            ";
        }
        
        /// <summary>
        /// Creates leesIdMid, which returns the mid rows matching both docid and midid. The column
        /// order is the same as leesMidBgr's, so the same ordinals apply to both results. An empty
        /// result, not an error, means no row matched the pair.
        /// </summary>
        private static string LeesIdMidProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[leesIdMid]
                   @docid int,
                   @midid int
                AS
                   BEGIN
                   SELECT 
                   -- midid wordt hier ook geselecteerd zodat dezelfde ordinals als 
                   -- bij leesCdeMid kunnen worden gebruikt
                      midid, midcde, oms, enh, uurnrm, enhprsmta, enhprsmte, enhprsoda, 
                      tijenh, eanartcde, fto, wzgdtm, ulncde, facarb, facmta, facmte, facoda, bgrvltid,
                      levgtincde, levnaam, levartcode, levartprdt, levbrmatpr, levkrtpct,
                      untnrmbb, untnrmbl, untnrmne, untnrmnr, uurnrmtpe, unttaakcde, krtgrpcde,
	                  kltkrtpct
                   FROM mid (READUNCOMMITTED)
                   WHERE mid.docid = @docid AND mid.midid = @midid
                   END
                GO       
            ";
        }
        
        private static string KopieerMidProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[kopieerMid]
                   @docid_bron int,
                   @docid_doel int
                AS
                   BEGIN
                   INSERT mid (docid,midid,midcde,oms,enh,uurnrm,enhprsmta,enhprsmte,enhprsoda,tijenh,
                               eanartcde,fto,wzgdtm,ulncde,facarb,facmta,facmte,facoda,bgrvltid,
                               levgtincde, levnaam, levartcode, levartprdt, levbrmatpr, levkrtpct,
                               untnrmbb, untnrmbl, untnrmne, untnrmnr, uurnrmtpe, unttaakcde, krtgrpcde, kltkrtpct)
                   SELECT @docid_doel, midid, midcde, oms, enh, uurnrm, enhprsmta, enhprsmte, enhprsoda, 
                          tijenh, eanartcde, fto, wzgdtm, ulncde, facarb, facmta, facmte, facoda, bgrvltid,
                          levgtincde, levnaam, levartcode, levartprdt, levbrmatpr, levkrtpct,
                          untnrmbb, untnrmbl, untnrmne, untnrmnr, uurnrmtpe, unttaakcde, krtgrpcde, kltkrtpct
                   FROM mid 
                   WHERE mid.docid = @docid_bron
                   END
                GO       
            ";
        }
        
        /// <summary>
        /// Creates verwijderMid, which deletes the mid rows matching both docid and midid. A pair
        /// with no match deletes nothing and raises no error.
        /// </summary>
        private static string VerwijderMidProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[verwijderMid]
                   @docid int,
                   @midid int
                AS
                   BEGIN
                   DELETE FROM mid
                   WHERE mid.docid = @docid AND mid.midid = @midid
                   END
                GO       
            ";
        }

        /// <summary>
        /// Creates herschrijfMid, which overwrites every data column of the mid row keyed by docid
        /// and midid; the key columns themselves are never changed. Because every column is set, a
        /// caller changing one field must still pass the current values of the others, or those
        /// columns take whatever is passed, including NULL. If no row matches, the UPDATE affects
        /// zero rows and inserts nothing, so new rows need schrijfMid.
        /// </summary>
        private static string HerschrijfMidProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[herschrijfMid]
                   @docid int,
                   @midid int,
                   @midcde nvarchar(50),
                   @oms [nvarchar](MAX),
                   @enh nvarchar(20),
                   @uurnrm decimal(16, 5) ,
                   @enhprsmta decimal(16, 5) ,
                   @enhprsmte decimal(16, 5) ,
                   @enhprsoda decimal(16, 5) ,
                   @tijenh nvarchar(20),
                   @eanartcde nvarchar(50),
                   @fto [nvarchar](MAX),
                   @wzgdtm nvarchar(8),
                   @ulncde nvarchar(10),
                   @facarb decimal(16, 5),
                   @facmta decimal(16, 5),
                   @facmte decimal(16, 5),
                   @facoda decimal(16, 5),
                   @bgrvltid int,
                   @levgtincde nvarchar(50),
                   @levnaam nvarchar(50),
                   @levartcode nvarchar(50),
                   @levartprdt nvarchar(8),
                   @levbrmatpr decimal(16, 5),
                   @levkrtpct decimal(16, 5),
                   @untnrmbb decimal(16, 5),
                   @untnrmbl decimal(16, 5),
                   @untnrmne decimal(16, 5),
                   @untnrmnr decimal(16, 5),
                   @uurnrmtpe int,
                   @unttaakcde nvarchar(6),
                   @krtgrpcde nvarchar(50),
                   @kltkrtpct decimal(16, 5)
                AS
                   BEGIN
                      SET TRANSACTION ISOLATION LEVEL READ COMMITTED;
                      UPDATE mid
                      SET midcde = @midcde, oms = @oms, enh = @enh, uurnrm = @uurnrm, enhprsmta = @enhprsmta,
                         enhprsmte = @enhprsmte, enhprsoda = @enhprsoda, tijenh = @tijenh, eanartcde = @eanartcde,
                         fto = @fto, wzgdtm = @wzgdtm, ulncde = @ulncde, 
                         facarb = @facarb, facmta = @facmta, facmte = @facmte, facoda = @facoda, bgrvltid = @bgrvltid,
                         levgtincde = @levgtincde, levnaam = @levnaam, levartcode = @levartcode, levartprdt = @levartprdt, levbrmatpr = @levbrmatpr, levkrtpct = @levkrtpct,
                         untnrmbb = @untnrmbb, untnrmbl = @untnrmbl, untnrmne = @untnrmne, untnrmnr = @untnrmnr, uurnrmtpe = @uurnrmtpe, unttaakcde = @unttaakcde, krtgrpcde = @krtgrpcde,
	                     kltkrtpct = @kltkrtpct
                      WHERE mid.docid = @docid AND mid.midid = @midid;
                   END
                GO        
            ";
        }

        private static string AantalAlgProcedure()
        {
            // After its own GO, this script drops verwijderAlg if it exists.
            // VerwijderAlgProcedure's script creates that procedure with a plain CREATE, which
            // fails when the name already exists, so this drop must run first. Run afterwards, it
            // would remove the freshly created verwijderAlg.
            return @"
                CREATE PROCEDURE [dbo].[aantalAlg]
                @docid int,
                @atl int OUTPUT
                AS
                BEGIN
                SELECT @atl = COUNT(*) FROM alg
                WHERE alg.docid = @docid
                END
                GO
                IF OBJECT_ID ( 'dbo.verwijderAlg', 'P' ) IS NOT NULL DROP PROCEDURE dbo.verwijderAlg
                GO       
            ";
        }

        /// <summary>
        /// Creates verwijderAlg, which deletes all alg rows of one docid in a single statement; it
        /// takes no per-row key, so one alg entry alone cannot be removed through it.
        /// </summary>
        private static string VerwijderAlgProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[verwijderAlg] 
                @docid int
                AS
                BEGIN
                DELETE FROM alg
                WHERE alg.docid = @docid
                END
                GO       
            ";
        }

        private static string KopieerBvaProcedure()
        {
            // An INSERT without a column list fills the table's columns by position, so this
            // SELECT list must follow bva's physical column order, with the target docid placed
            // sixth, between oms and bvaid. Adding, removing or reordering a bva column makes this
            // copy fail or shifts values into other columns.
            return @"
                CREATE PROCEDURE [dbo].[kopieerBva]
                @docid_bron int,
                @docid_doel int
                AS
                BEGIN
                INSERT bva
                SELECT vlt,teken,koers,datum, oms,@docid_doel,bvaid
                FROM bva
                WHERE bva.docid = @docid_bron
                END
                GO       
            ";
        }

        /// <summary>
        /// Creates kopieerAlg, which duplicates the alg rows of one docid under another. Like
        /// kopieerBva, it inserts without a column list, so the SELECT list, with the new docid
        /// first, must follow alg's column order exactly.
        /// </summary>
        static string KopieerAlgProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[kopieerAlg]
                @docid_bron int,
                @docid_doel int
                AS
                BEGIN
                INSERT alg
                SELECT @docid_doel, nme, cat, tpe, oms, wde, rglnr, mstkid
                FROM alg
                WHERE alg.docid = @docid_bron
                END
                GO        
            ";
        }

        /// <summary>
        /// Creates leesAlg, which returns the alg rows of a docid without the docid column itself.
        /// There is no ORDER BY, so row order is not guaranteed. With READUNCOMMITTED, uncommitted
        /// rows can appear.
        /// </summary>
        static string LeesAlgProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[leesAlg]
                @docid int
                AS
                   BEGIN
                        SELECT nme, cat, tpe, oms, wde, rglnr, mstkid 
                        FROM   alg (READUNCOMMITTED)
                        WHERE  alg.docid = @docid
                   END
                GO        
            ";
        }

        /// <summary>
        /// Creates schrijfAlg, which inserts one alg row. The declared sizes cap what is stored:
        /// nme and oms at 80 characters, wde at 1024 and tpe at 3, and longer arguments are
        /// truncated on binding. It inserts unconditionally, so writing the same nme twice for a
        /// docid adds a second row unless a constraint on alg prevents it.
        /// </summary>
        static string SchrijfAlgProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[schrijfAlg] 
                @docid int,
                @nme nvarchar(80),
                @cat nvarchar(20),
                @tpe nvarchar(3),
                @oms nvarchar(80),
                @wde nvarchar(1024),
                @rglnr int,
                @mstkid int
                AS
                   BEGIN
                      INSERT INTO alg (docid, nme, cat, tpe, oms, wde, rglnr, mstkid)
                      VALUES (@docid, @nme, @cat, @tpe, @oms, @wde, @rglnr, @mstkid)
                   END
                GO       
            ";
        }

        /// <summary>
        /// Creates kopieerMmv, which copies the mmv rows of one docid to another by position, with
        /// the new docid first, so mmv's column order must match. After its GO it drops leesMmv if
        /// present, and LeesMmvProcedure's script then recreates it, so this script must run before
        /// that one.
        /// </summary>
        static string KopieerMmvProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[kopieerMmv]
                @docid_bron int,
                @docid_doel int
                AS
                BEGIN
                INSERT mmv
                SELECT @docid_doel, mid, nme, oms, wde
                FROM mmv
                WHERE mmv.docid = @docid_bron
                END
                GO
                IF OBJECT_ID ( 'dbo.leesMmv', 'P' ) IS NOT NULL DROP PROCEDURE dbo.leesMmv
                GO        
            ";
        }

        /// <summary>
        /// Creates leesMmv, which returns nme, oms and wde of the mmv rows whose docid and mid both
        /// match. The mid value is not returned, since the caller already supplied it.
        /// </summary>
        static string LeesMmvProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[leesMmv]
                @docid int,
                @mid int
                AS
                BEGIN
                SELECT nme,oms,wde 
                FROM mmv (READUNCOMMITTED)
                WHERE mmv.docid = @docid AND mmv.mid = @mid
                END
                GO        
            ";
        }

        /// <summary>
        /// Creates verwijderMmv, which removes every mmv row for one docid and mid pair in one
        /// statement, so all values stored under that mid go together. An unmatched pair deletes
        /// nothing.
        /// </summary>
        static string VerwijderMmvProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[verwijderMmv]
                @docid int,
                @mid int
                AS
                BEGIN
                DELETE FROM mmv
                WHERE mmv.docid = @docid AND mmv.mid = @mid
                END
                GO       
            ";
        }

        /// <summary>
        /// Creates schrijfMmv, which inserts one mmv row. Here wde is decimal(16,5), which holds up
        /// to 11 digits before the point and 5 after. A value with more fraction digits, such as
        /// 1.123456, is rounded to 1.12346, and one with more integer digits fails with an overflow
        /// error.
        /// </summary>
        static string SchrijfMmvProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[schrijfMmv]
                @docid int,
                @mid int,
                @nme nvarchar(38),
                @oms nvarchar(50),
                @wde decimal(16, 5) 
                AS
                BEGIN
                INSERT INTO mmv (docid, mid, nme, oms, wde)
                VALUES (@docid, @mid, @nme, @oms, @wde)
                END
                GO       
            ";
        }

        /// <summary>
        /// Creates schrijfMsk, which inserts a single msk row without first removing an existing
        /// row for the same mstid and kid. schrijfMskBlok is the form that deletes matching pairs
        /// before inserting.
        /// </summary>
        static string SchrijfMskProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[schrijfMsk]
                @docid int,
                @mstid int,
                @kid int,
                @klmid int,
                @rglid int,
                @docintid int
                AS
                BEGIN
                INSERT INTO msk (docid, mstid, kid, klmid, rglid, docintid) 
                VALUES (@docid, @mstid, @kid, @klmid, @rglid, @docintid)
                END
                GO        
            ";
        }

        /// <summary>
        /// Creates schrijfMskBlok, which writes up to ten msk entries in one call. Each slot n
        /// carries mstid, kid, klmid, rglid and drid, and drid is stored in the docintid column.
        /// The procedure first deletes this docid's rows matching any slot's (mstid, kid) pair. It
        /// then inserts slot 0 unconditionally and slots 1 to 9 only when their kid is above 0.
        /// Example: to write three entries, a caller fills slots 0 to 2 and passes kid 0 for slots
        /// 3 to 9, so only three inserts run.
        /// </summary>
        static string SchrijfMskBlokProcedure()
        {
            // AND binds tighter than OR in T-SQL, so each line of the parenthesised group is one
            // (mstid, kid) pair, and a row is deleted when it matches any pair. The parentheses
            // keep the docid test applied to all ten pairs; without them, it would cover only the
            // first. Deleting before inserting makes a repeated call with the same values replace
            // its rows rather than add another copy.
            return @"
                CREATE PROCEDURE [dbo].[schrijfMskBlok]
                @docid int,
                @mstid0 int, @kid0 int, @klmid0 int, @rglid0 int, @drid0 int,
                @mstid1 int, @kid1 int, @klmid1 int, @rglid1 int, @drid1 int,
                @mstid2 int, @kid2 int, @klmid2 int, @rglid2 int, @drid2 int,
                @mstid3 int, @kid3 int, @klmid3 int, @rglid3 int, @drid3 int,
                @mstid4 int, @kid4 int, @klmid4 int, @rglid4 int, @drid4 int,
                @mstid5 int, @kid5 int, @klmid5 int, @rglid5 int, @drid5 int,
                @mstid6 int, @kid6 int, @klmid6 int, @rglid6 int, @drid6 int,
                @mstid7 int, @kid7 int, @klmid7 int, @rglid7 int, @drid7 int,
                @mstid8 int, @kid8 int, @klmid8 int, @rglid8 int, @drid8 int,
                @mstid9 int, @kid9 int, @klmid9 int, @rglid9 int, @drid9 int
                AS
                BEGIN
                DELETE FROM msk WHERE docid = @docid AND
                (
                  mstid = @mstid0 AND kid = @kid0 OR
                  mstid = @mstid1 AND kid = @kid1 OR
                  mstid = @mstid2 AND kid = @kid2 OR
                  mstid = @mstid3 AND kid = @kid3 OR
                  mstid = @mstid4 AND kid = @kid4 OR
                  mstid = @mstid5 AND kid = @kid5 OR
                  mstid = @mstid6 AND kid = @kid6 OR
                  mstid = @mstid7 AND kid = @kid7 OR
                  mstid = @mstid8 AND kid = @kid8 OR
                  mstid = @mstid9 AND kid = @kid9
                )

                INSERT INTO msk (docid, mstid, kid, klmid, rglid, docintid) VALUES (@docid, @mstid0, @kid0, @klmid0, @rglid0, @drid0)
                IF @kid1 > 0 INSERT INTO msk (docid, mstid, kid, klmid, rglid, docintid) VALUES (@docid, @mstid1, @kid1, @klmid1, @rglid1, @drid1)
                IF @kid2 > 0 INSERT INTO msk (docid, mstid, kid, klmid, rglid, docintid) VALUES (@docid, @mstid2, @kid2, @klmid2, @rglid2, @drid2)
                IF @kid3 > 0 INSERT INTO msk (docid, mstid, kid, klmid, rglid, docintid) VALUES (@docid, @mstid3, @kid3, @klmid3, @rglid3, @drid3)
                IF @kid4 > 0 INSERT INTO msk (docid, mstid, kid, klmid, rglid, docintid) VALUES (@docid, @mstid4, @kid4, @klmid4, @rglid4, @drid4)
                IF @kid5 > 0 INSERT INTO msk (docid, mstid, kid, klmid, rglid, docintid) VALUES (@docid, @mstid5, @kid5, @klmid5, @rglid5, @drid5)
                IF @kid6 > 0 INSERT INTO msk (docid, mstid, kid, klmid, rglid, docintid) VALUES (@docid, @mstid6, @kid6, @klmid6, @rglid6, @drid6)
                IF @kid7 > 0 INSERT INTO msk (docid, mstid, kid, klmid, rglid, docintid) VALUES (@docid, @mstid7, @kid7, @klmid7, @rglid7, @drid7)
                IF @kid8 > 0 INSERT INTO msk (docid, mstid, kid, klmid, rglid, docintid) VALUES (@docid, @mstid8, @kid8, @klmid8, @rglid8, @drid8)
                IF @kid9 > 0 INSERT INTO msk (docid, mstid, kid, klmid, rglid, docintid) VALUES (@docid, @mstid9, @kid9, @klmid9, @rglid9, @drid9)
                END
                GO        
            ";
        }

        /// <summary>
        /// Creates verwijderMskBlok, which runs the same delete as schrijfMskBlok without the
        /// inserts, with the same AND-over-OR grouping. Every parameter lacks a default, so a
        /// caller with fewer than ten pairs must still pass all slots. Each extra slot deletes
        /// whatever rows match its pair.
        /// </summary>
        static string VerwijderMskBlokProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[verwijderMskBlok]
                @docid int,
                @mstid0 int, @kid0 int,
                @mstid1 int, @kid1 int,
                @mstid2 int, @kid2 int,
                @mstid3 int, @kid3 int,
                @mstid4 int, @kid4 int,
                @mstid5 int, @kid5 int,
                @mstid6 int, @kid6 int,
                @mstid7 int, @kid7 int,
                @mstid8 int, @kid8 int,
                @mstid9 int, @kid9 int
                AS
                BEGIN
                DELETE FROM msk WHERE docid = @docid AND
                (
                  mstid = @mstid0 AND kid = @kid0 OR
                  mstid = @mstid1 AND kid = @kid1 OR
                  mstid = @mstid2 AND kid = @kid2 OR
                  mstid = @mstid3 AND kid = @kid3 OR
                  mstid = @mstid4 AND kid = @kid4 OR
                  mstid = @mstid5 AND kid = @kid5 OR
                  mstid = @mstid6 AND kid = @kid6 OR
                  mstid = @mstid7 AND kid = @kid7 OR
                  mstid = @mstid8 AND kid = @kid8 OR
                  mstid = @mstid9 AND kid = @kid9
                )
                END
                GO        
            ";
        }

        /// <summary>
        /// Creates leesMsk, which returns every msk row of a docid, including the docintid value
        /// that schrijfMskBlok takes as drid. Rows are read without shared locks.
        /// </summary>
        static string LeesMskProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[leesMsk]
                @docid int
                AS
                BEGIN
                SELECT mstid, kid, klmid, rglid, docintid 
                FROM msk (READUNCOMMITTED)
                WHERE msk.docid = @docid
                END
                GO       
            ";
        }

        /// <summary>
        /// Creates verwijderMsk, which deletes every msk row of a docid; verwijderMskMst narrows
        /// this to one mstid. After its GO it drops verwijderMskMst if present, so this script must
        /// run before VerwijderMskMstProcedure's script creates that procedure.
        /// </summary>
        static string VerwijderMskProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[verwijderMsk]
                @docid int
                AS
                BEGIN
                DELETE FROM msk
                WHERE msk.docid = @docid
                END
                GO
                IF OBJECT_ID ( 'dbo.verwijderMskMst', 'P' ) IS NOT NULL DROP PROCEDURE dbo.verwijderMskMst
                GO        
            ";
        }

        /// <summary>
        /// Creates verwijderMskMst, which deletes the msk rows of one docid and one mstid across
        /// all kid values. Its parameters come as mstid then docid, which matters to callers
        /// binding parameters by position. Its trailing drop of kopieerMsk likewise has to run
        /// before KopieerMskProcedure's script.
        /// </summary>
        static string VerwijderMskMstProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[verwijderMskMst]
                @mstid int,
                @docid int
                AS
                BEGIN
                DELETE FROM msk
                WHERE msk.docid = @docid AND msk.mstid =@mstid
                END
                GO
                IF OBJECT_ID ( 'dbo.kopieerMsk', 'P' ) IS NOT NULL DROP PROCEDURE dbo.kopieerMsk
                GO       
            ";
        }

        /// <summary>
        /// Creates kopieerMsk, which copies every msk row of one docid to another by position, with
        /// the new docid first, since the INSERT has no column list. Rows already under the target
        /// are kept, so copying into a docid that has msk rows adds to them.
        /// </summary>
        static string KopieerMskProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[kopieerMsk]
                @docid_bron int,
                @docid_doel int
                AS
                BEGIN
                INSERT msk
                SELECT @docid_doel, mstid, kid, klmid, rglid, docintid
                FROM msk
                WHERE msk.docid = @docid_bron
                END
                GO        
            ";
        }

        static string KopieerEltProcedure()
        {
            // Without a column list, position alone decides which elt column each selected value
            // lands in, so this list must follow elt's physical column order. leesElt and
            // schrijfElt name their columns and may list them differently, for example in where
            // pstaard and prdfact fall.
            return @"
                CREATE PROCEDURE [dbo].[kopieerElt]
                  @docid_bron int,
                  @docid_doel int
                AS
                  BEGIN
                  INSERT elt
                    SELECT @docid_doel, eltid,
                      cclcde, oms, lngtxt, dri, hvh, mpt, mstkid, enh, oid, bstcde, bwcarb, bwcmta, bwcmte, bwcoda,
                      altcde, eanartcde, fto, totuur, ntoarb, ntomta, ntomte, ntooda, ntotot, btoarb, btomta, btomte, btooda, btotot,
                      enhprs, plncde, loccde, stt, prdfact, pstaard, ondcde,
                      bgharb, bghmta, bghmte, bghoda, bghtot, 
                      bglarb, bglmta, bglmte, bgloda, bgltot,
                      scenario, mtnguid, btohvh
                  FROM elt
                  WHERE elt.docid = @docid_bron
                  END
                GO       
            ";
        }

        /// <summary>
        /// Creates verwijderElt, which removes the elt rows keyed by docid and eltid. An unmatched
        /// pair deletes nothing.
        /// </summary>
        static string VerwijderEltProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[verwijderElt]
                @docid int,
                @eltid int
                AS
                BEGIN
                DELETE FROM elt
                WHERE docid=@docid AND eltid=@eltid
                END
                GO        
            ";
        }

        /// <summary>
        /// Creates leesElt, which returns one element's columns for a docid and eltid without eltid
        /// itself. Its ordinals therefore sit one lower than those of leesEltBgr. Example: cclcde
        /// is column 0 here and column 1 in leesEltBgr.
        /// </summary>
        static string LeesEltProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[leesElt]
                  @docid int,
                  @eltid int
                AS
                  BEGIN
                  SELECT 
                    cclcde, oms, lngtxt, dri, hvh, mpt, mstkid, enh, oid, bstcde, bwcarb, bwcmta, bwcmte, bwcoda,
                    altcde, eanartcde, fto, totuur, ntoarb, ntomta, ntomte, ntooda, ntotot, btoarb, btomta, btomte, btooda, btotot,
                    enhprs, plncde, loccde, stt,pstaard, prdfact, ondcde,
                    bgharb, bghmta, bghmte, bghoda, bghtot, 
                    bglarb, bglmta, bglmte, bgloda, bgltot,
                    scenario, mtnguid, btohvh
                  FROM elt (READUNCOMMITTED)
                  WHERE elt.docid = @docid AND elt.eltid = @eltid
                  END
                GO       
            ";
        }

        /// <summary>
        /// Creates leesEltBgr, which returns all elt rows of a docid with eltid prepended. Every
        /// later column keeps leesElt's order shifted by one, so code reading both results must
        /// offset ordinals by one.
        /// </summary>
        static string LeesEltBgrProcedure()
        {
            return @"
                CREATE PROCEDURE [dbo].[leesEltBgr]
                  @docid int
                AS
                  BEGIN
                  SELECT 
                    eltid,cclcde, oms, lngtxt, dri, hvh, mpt, mstkid, enh, oid, bstcde, bwcarb, bwcmta, bwcmte, bwcoda,
                    altcde, eanartcde, fto, totuur, ntoarb, ntomta, ntomte, ntooda, ntotot, btoarb, btomta, btomte, btooda, btotot,
                    enhprs, plncde, loccde, stt,pstaard, prdfact, ondcde,
                    bgharb, bghmta, bghmte, bghoda, bghtot, 
                    bglarb, bglmta, bglmte, bgloda, bgltot,
                    scenario, mtnguid, btohvh
                  FROM elt (READUNCOMMITTED)
                  WHERE elt.docid = @docid
                  END
                GO        
            ";
        }

        /// <summary>
        /// Creates schrijfElt, which inserts one elt row keyed by docid and eltid. VALUES is
        /// matched to the named column list by position, so its order must follow that list. The
        /// decimal(16,5) amounts are rounded to five decimals on binding. A mtnguid value that
        /// cannot convert to uniqueidentifier makes the call fail before the insert runs.
        /// </summary>
        static string SchrijfEltProcedure()
        {
            // No isolation level is set in this procedure, unlike schrijfMid, so the insert runs
            // at whatever level the caller's session uses.
            return @"
                CREATE PROCEDURE [dbo].[schrijfElt]
                  @docid int,
                  @eltid int,
                  @cclcde nvarchar(50),
                  @oms [nvarchar](MAX),
                  @lngtxt [nvarchar](MAX),
                  @dri nvarchar(3),
                  @hvh decimal(16, 5),
                  @mpt decimal(16, 5),
                  @mstkid int,
                  @enh nvarchar(20),
                  @oid int,
                  @bstcde nvarchar(50),
                  @bwcarb nvarchar(50),
                  @bwcmta nvarchar(50),
                  @bwcmte nvarchar(50),
                  @bwcoda nvarchar(50),
                  @altcde nvarchar(50),
                  @eanartcde nvarchar(50),
                  @fto [nvarchar](MAX),
                  @totuur decimal(16, 5),
                  @ntoarb decimal(16, 5),
                  @ntomta decimal(16, 5),
                  @ntomte decimal(16, 5),
                  @ntooda decimal(16, 5),
                  @ntotot decimal(16, 5),
                  @btoarb decimal(16, 5),
                  @btomta decimal(16, 5),
                  @btomte decimal(16, 5),
                  @btooda decimal(16, 5),
                  @btotot decimal(16, 5),
                  @enhprs decimal(16, 5),
                  @plncde nvarchar(50),
                  @loccde nvarchar(50),
                  @ondcde nvarchar(50),
                  @stt int,
                  @pstaard char(1),
                  @prdfact decimal(16,5),
                  @bgharb decimal(16, 5),
                  @bghmta decimal(16, 5),
                  @bghmte decimal(16, 5),
                  @bghoda decimal(16, 5),
                  @bghtot decimal(16, 5),
                  @bglarb decimal(16, 5),
                  @bglmta decimal(16, 5), 
                  @bglmte decimal(16, 5),
                  @bgloda decimal(16, 5),
                  @bgltot decimal(16, 5),
                  @scenario nvarchar(MAX),
                  @mtnguid uniqueidentifier,
                  @btohvh decimal(16, 5)
                AS
                   BEGIN
                      INSERT INTO elt 
                      (
                         docid, eltid,
                         cclcde, oms, lngtxt, dri, hvh, mpt, mstkid, enh, oid, bstcde, bwcarb, bwcmta, bwcmte, bwcoda,
                         altcde, eanartcde, fto, totuur, ntoarb, ntomta, ntomte, ntooda, ntotot, btoarb, btomta, btomte, btooda, btotot,
                         enhprs, plncde, loccde, stt, pstaard,prdfact,ondcde,
                         bgharb, bghmta, bghmte, bghoda, bghtot, 
                         bglarb, bglmta, bglmte, bgloda, bgltot,
                         scenario, mtnguid, btohvh
                      )
                      VALUES 
                      (
                         @docid, @eltid,
                         @cclcde, @oms, @lngtxt, @dri, @hvh, @mpt, @mstkid,
                         @enh, @oid, @bstcde, @bwcarb, @bwcmta, @bwcmte, @bwcoda,
                         @altcde, @eanartcde, @fto, @totuur, 
                         @ntoarb, @ntomta, @ntomte, @ntooda, @ntotot,
                         @btoarb, @btomta, @btomte, @btooda, @btotot,
                         @enhprs, @plncde, @loccde, @stt, @pstaard, @prdfact, @ondcde,
                         @bgharb, @bghmta, @bghmte, @bghoda, @bghtot, 
                         @bglarb, @bglmta, @bglmte, @bgloda, @bgltot,
                         @scenario, @mtnguid, @btohvh
                      )
                   END
                GO       
            ";
        }
        
    }
}
