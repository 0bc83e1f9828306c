/*
 * Builds, as part of the InitialCreate migration, the T-SQL text of stored procedures that insert,
 * update, upsert, read, count, delete and copy rows in the elt, osp, ulc, cmt, mgr, mtn, bbd, ulb
 * and mst tables, plus one that reads a value from dbo.ufnGeefVersie. Each static method returns
 * one verbatim string holding a single CREATE PROCEDURE and does nothing else. The methods share
 * no state and can be called in any order, and nothing reaches the database until a caller runs
 * the returned text. Rows are always selected by docid, often together with a second id or code,
 * and the copy procedures duplicate every row of one docid under another.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.Migrations
{
   public partial class InitialCreate : Migration
   {
      /// <summary>
      /// Returns the definition of schrijfEltOnd, which inserts one elt row from 50 parameters, one
      /// for each listed column, including the docid and eltid key pair.
      /// </summary>
      private static string SchrijfEltOndProcedure()
      {
         // The column list and the VALUES list pair columns with parameters by position, and their
         // order differs from the parameter declarations (ondcde is declared before stt but listed
         // after prdfact), so a new column must go at the same spot in both lists. The decimal(16,
         // 5) parameters hold at most 11 digits before the point and 5 after: 1.234567 is rounded
         // to 1.23457, while 123456789012 raises an arithmetic overflow error.
         return @"
                CREATE PROCEDURE [dbo].[schrijfEltOnd]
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
                  @fto nvarchar(MAX),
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
                  @prdfact decimal (16,5),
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
                         enhprs, plncde, loccde, stt,pstaard, prdfact, ondcde,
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

      /// <summary>
      /// Returns the definition of herschrijfElt. It is internal rather than private, so other
      /// types in the assembly can also obtain this text.
      /// </summary>
      internal static string HerschrijfEltProcedure()
      {
         // All 48 non-key columns are overwritten, so a caller that means to change one field must
         // still pass the current values of the others; a NULL argument writes NULL. An isolation
         // level set inside a procedure reverts when the procedure returns, so it does not leak
         // into the caller's session. If no row matches docid and eltid, the UPDATE affects zero
         // rows without an error.
         return @"
                CREATE PROCEDURE [dbo].[herschrijfElt]
                  @docid int,
                  @eltid int,
                  @cclcde nvarchar(50),
                  @oms nvarchar(MAX),
                  @lngtxt nvarchar(MAX),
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
                  @fto nvarchar(MAX),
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
                      SET TRANSACTION ISOLATION LEVEL READ COMMITTED;
                      UPDATE elt
                      SET 
                         cclcde = @cclcde, oms = @oms, lngtxt = @lngtxt, dri = @dri, hvh = @hvh, mpt = @mpt, mstkid = @mstkid,
                         enh = @enh, oid = @oid, bstcde = @bstcde, bwcarb = @bwcarb, bwcmta = @bwcmta, bwcmte = @bwcmte, bwcoda = @bwcoda,
                         altcde = @altcde, eanartcde = @eanartcde, fto = @fto, totuur = @totuur, 
                         ntoarb = @ntoarb, ntomta = @ntomta, ntomte = @ntomte, ntooda = @ntooda, ntotot = @ntotot,
                         btoarb = @btoarb, btomta = @btomta, btomte = @btomte, btooda = @btooda, btotot = @btotot,
                         enhprs = @enhprs, plncde = @plncde, loccde = @loccde, ondcde = @ondcde, stt = @stt, pstaard=@pstaard, prdfact= @prdfact,
                         bgharb = @bgharb, bghmta = @bghmta, bghmte = @bghmte, bghoda = @bghoda, bghtot = @bghtot, 
                         bglarb = @bglarb, bglmta = @bglmta, bglmte = @bglmte, bgloda = @bgloda, bgltot = @bgltot,
                         scenario = @scenario, mtnguid = @mtnguid, btohvh = @btohvh
                      WHERE docid = @docid AND eltid = @eltid;
                   END
                GO       
            ";
      }

      /// <summary>
      /// Returns the definition of kopieerOsp, which duplicates every osp row of one docid under
      /// another docid.
      /// </summary>
      private static string KopieerOspProcedure()
      {
         // Each copy keeps its ospid and all other values, and only docid is replaced. For
         // example, source docid 4 with ospid 1, 2 and 3 yields rows 1, 2 and 3 under docid 7, and
         // docid 4 stays unchanged. A source docid without rows inserts nothing, and calling the
         // procedure twice inserts the same rows again.
         return @"
                CREATE PROCEDURE [dbo].[kopieerOsp]
                @docid_bron int,
                @docid_doel int
                AS
                BEGIN
                INSERT osp
                (
                  docid, ospid, cclcde, oms,
                  pctarb, pctmta, pctmte, pctoda, pctaks, 
                  bdrarb, bdrmta, bdrmte, bdroda, bdraks,
                  bwcarb, bwcmta, bwcmte, bwcoda, altcde,
                  stt, ulncde, plncde, loccde, mpt, levbtomta
                )
                SELECT 
                  @docid_doel, ospid, cclcde, oms, 
                  pctarb, pctmta, pctmte, pctoda, pctaks, 
                  bdrarb, bdrmta, bdrmte, bdroda, bdraks,
                  bwcarb, bwcmta, bwcmte, bwcoda, altcde,
                  stt, ulncde, plncde, loccde, mpt, levbtomta
                FROM osp
                WHERE osp.docid = @docid_bron
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of leesOsp, which reads the osp row for one docid and ospid pair.
      /// </summary>
      private static string LeesOspProcedure()
      {
         // The SELECT lists levbtomta before plncde, loccde and mpt, unlike the insert order in
         // schrijfOsp, so a reader that reads by column index must follow this order. When no row
         // matches, the result set is empty.
         return @"
                CREATE PROCEDURE [dbo].[leesOsp]
                @docid int,
                @ospid int
                AS
                BEGIN
                SELECT docid, ospid, cclcde, oms, 
                pctarb, pctmta, pctmte, pctoda, pctaks, 
                bdrarb, bdrmta, bdrmte, bdroda, bdraks,
                bwcarb, bwcmta, bwcmte, bwcoda, altcde,
                stt, ulncde, levbtomta, plncde, loccde, mpt 
                FROM osp
                WHERE osp.docid = @docid AND osp.ospid = @ospid
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of schrijfOsp, which inserts one osp row from 25 parameters.
      /// </summary>
      private static string SchrijfOspProcedure()
      {
         // The insert names every column explicitly, so it does not depend on the table's column
         // order. ulncde is declared as nvarchar(10), and a longer argument is cut to its first 10
         // characters without an error when it is bound to the parameter. For example, a
         // 12-character code is stored as its first 10 characters.
         return @"
                CREATE PROCEDURE [dbo].[schrijfOsp]
                @docid int,
                @ospid int,
                @cclcde nvarchar(50),
                @oms [nvarchar](MAX),
                @pctarb decimal(16, 5),
                @pctmta decimal(16, 5),
                @pctmte decimal(16, 5),
                @pctoda decimal(16, 5),
                @pctaks decimal(16, 5),
                @bdrarb decimal(16, 5),
                @bdrmta decimal(16, 5),
                @bdrmte decimal(16, 5),
                @bdroda decimal(16, 5),
                @bdraks decimal(16, 5),
                @bwcarb nvarchar(50), 
                @bwcmta nvarchar(50), 
                @bwcmte nvarchar(50), 
                @bwcoda nvarchar(50), 
                @altcde nvarchar(50),
                @stt int,
                @ulncde nvarchar(10), 
                @levbtomta decimal(16, 5),
                @plncde nvarchar(50),
                @loccde nvarchar(50),
                @mpt decimal(16, 5) 
                AS
                BEGIN
                INSERT INTO osp
                (
                  docid, ospid, cclcde, oms, 
                  pctarb, pctmta, pctmte, pctoda, pctaks, 
                  bdrarb, bdrmta, bdrmte, bdroda, bdraks,
                  stt, 
                  bwcarb, bwcmta, bwcmte, bwcoda, altcde, ulncde, levbtomta,
                  plncde, loccde, mpt
                ) 
                VALUES 
                (
                  @docid, @ospid, @cclcde, @oms, 
                  @pctarb, @pctmta, @pctmte, @pctoda, @pctaks, 
                  @bdrarb, @bdrmta, @bdrmte, @bdroda, @bdraks,
                  @stt, 
                  @bwcarb, @bwcmta, @bwcmte, @bwcoda, @altcde, @ulncde, @levbtomta,
                  @plncde, @loccde, @mpt
                )
                END
                GO       
            ";
      }

      /// <summary>
      /// Returns the definition of herschrijfOsp, which replaces all non-key columns of one osp
      /// row.
      /// </summary>
      private static string HerschrijfOspProcedure()
      {
         // The SET TRANSACTION and the UPDATE are two separate statements even though they share a
         // line. All 23 non-key columns receive the passed values, so any value the caller omits
         // from its own state is overwritten. A docid and ospid pair with no row updates nothing.
         return @"
                CREATE PROCEDURE [dbo].[herschrijfOsp]
                @docid int,
                @ospid int,
                @cclcde nvarchar(50),
                @oms [nvarchar](MAX),
                @pctarb decimal(16, 5),
                @pctmta decimal(16, 5),
                @pctmte decimal(16, 5),
                @pctoda decimal(16, 5),
                @pctaks decimal(16, 5),
                @bdrarb decimal(16, 5),
                @bdrmta decimal(16, 5),
                @bdrmte decimal(16, 5),
                @bdroda decimal(16, 5),
                @bdraks decimal(16, 5),
                @stt int,
                @bwcarb nvarchar(50), 
                @bwcmta nvarchar(50), 
                @bwcmte nvarchar(50), 
                @bwcoda nvarchar(50), 
                @altcde nvarchar(50),
                @ulncde nvarchar(10), 
                @levbtomta decimal(16, 5),
                @plncde nvarchar(50),
                @loccde nvarchar(50),
                @mpt decimal(16, 5) 
                AS
                BEGIN
                  SET TRANSACTION ISOLATION LEVEL READ COMMITTED UPDATE osp SET
                    cclcde = @cclcde, oms = @oms, 
                    pctarb = @pctarb, pctmta = @pctmta, pctmte = @pctmte, pctoda = @pctoda, pctaks = @pctaks, 
                    bdrarb = @bdrarb, bdrmta = @bdrmta, bdrmte = @bdrmte, bdroda = @bdroda, bdraks = @bdraks,
                    stt = @stt, 
                    bwcarb = @bwcarb, bwcmta = @bwcmta, bwcmte = @bwcmte, bwcoda = @bwcoda, altcde = @altcde, ulncde = @ulncde, levbtomta = @levbtomta,
                    plncde = @plncde, loccde = @loccde, mpt = @mpt
                  WHERE osp.docid = @docid AND osp.ospid = @ospid
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of verwijderOsp, which removes at most the rows matching one docid
      /// and ospid pair.
      /// </summary>
      private static string VerwijderOspProcedure()
      {
         // If no row matches, the DELETE removes nothing and raises no error.
         return @"
                CREATE PROCEDURE [dbo].[verwijderOsp]
                @docid int,
                @ospid int
                AS
                BEGIN
                DELETE FROM osp
                WHERE osp.docid = @docid AND osp.ospid = @ospid
                END
                GO       
            ";
      }

      /// <summary>
      /// Returns the definition of verwijderUlc, which removes all ulc rows of one docid and eltid.
      /// </summary>
      private static string VerwijderUlcProcedure()
      {
         // An elt can own several ulc rows with different ulncde values, and this DELETE clears
         // all of them at once. A caller that rewrites them would insert the new rows afterwards
         // with schrijfUlc.
         return @"
                CREATE PROCEDURE [dbo].[verwijderUlc]
                @docid int,
                @eltid int
                AS
                BEGIN
                DELETE FROM ulc
                WHERE ulc.docid = @docid AND ulc.eltid = @eltid
                END
                GO       
            ";
      }

      /// <summary>
      /// Returns the definition of schrijfUlc, which inserts a single ulc row per call.
      /// </summary>
      private static string SchrijfUlcProcedure()
      {
         // The ulncde argument is cut to 10 characters in the same way as in schrijfOsp.
         return @"
                CREATE PROCEDURE [dbo].[schrijfUlc]
                @docid int,
                @eltid int,
                @ulncde nvarchar(10),
                @totuur decimal(16, 5) 
                AS
                BEGIN
                INSERT INTO ulc (docid, eltid, ulncde, totuur) 
                VALUES (@docid, @eltid, @ulncde, @totuur)
                END
                GO       
            ";
      }

      /// <summary>
      /// Returns the definition of leesUlc, which reads the ulncde and totuur values of one elt.
      /// </summary>
      private static string LeesUlcProcedure()
      {
         // Only ulncde and totuur are returned because the caller already supplies docid and
         // eltid. Unlike the cmt, bbd, ulb and mst reads, this query has no READUNCOMMITTED hint,
         // so it uses the session's isolation level. The query has no ORDER BY, so the row order
         // is not guaranteed.
         return @"
                CREATE PROCEDURE [dbo].[leesUlc]
                @docid int,
                @eltid int
                AS
                BEGIN
                SELECT ulncde, totuur
                FROM ulc
                WHERE ulc.docid = @docid AND ulc.eltid = @eltid
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of kopieerUlc, which copies all ulc rows of a source docid to a
      /// target docid.
      /// </summary>
      private static string KopieerUlcProcedure()
      {
         // The INSERT has no column list, so the four selected values fill the table's columns by
         // position. This works only while ulc has exactly the columns docid, eltid, ulncde and
         // totuur in that order, and adding a column to ulc would break the procedure.
         return @"
                CREATE PROCEDURE [dbo].[kopieerUlc]
                @docid_bron int,
                @docid_doel int
                AS
                BEGIN
                INSERT ulc
                SELECT @docid_doel, eltid, ulncde, totuur
                FROM ulc
                WHERE ulc.docid = @docid_bron
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of schrijfCmt, which inserts one cmt row keyed by docid and cmtid.
      /// </summary>
      private static string SchrijfCmtProcedure()
      {
         // All seven columns are named explicitly, so the insert does not depend on the table's
         // column order.
         return @"
                CREATE PROCEDURE [dbo].[schrijfCmt]
                @docid int,
                @cmtid int,
                @cclcde nvarchar(50),
                @txt [nvarchar](MAX),
                @stt int,
                @plncde nvarchar(50),
                @loccde nvarchar(50)
                AS
                BEGIN
                INSERT INTO cmt (docid, cmtid, cclcde, txt, stt, plncde, loccde)
                VALUES (@docid, @cmtid, @cclcde, @txt, @stt, @plncde, @loccde)
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of herschrijfCmt, which is internal and replaces the five non-key
      /// columns of one cmt row.
      /// </summary>
      internal static string HerschrijfCmtProcedure()
      {
         // The txt value is replaced as a whole, not appended to. If no row matches docid and
         // cmtid, nothing changes, and an isolation level set here reverts when the procedure
         // returns.
         return @"
                CREATE PROCEDURE [dbo].[herschrijfCmt]
                @docid int,
                @cmtid int,
                @cclcde nvarchar(50),
                @txt [nvarchar](MAX),
                @stt int,
                @plncde nvarchar(50),
                @loccde nvarchar(50)
                AS
                BEGIN
                  SET TRANSACTION ISOLATION LEVEL READ COMMITTED;
                  UPDATE cmt 
                  SET cclcde = @cclcde, txt = @txt, stt = @stt, plncde = @plncde, loccde = @loccde
                  WHERE cmt.docid = @docid AND cmt.cmtid = @cmtid;
                END
                GO       
            ";
      }

      /// <summary>
      /// Returns the definition of leesCmt, which reads one cmt row.
      /// </summary>
      private static string LeesCmtProcedure()
      {
         // The READUNCOMMITTED hint reads without taking shared locks, so the result can include
         // changes from other transactions that are not yet committed and may later be rolled
         // back.
         return @"
                CREATE PROCEDURE [dbo].[leesCmt]
                @docid int,
                @cmtid int
                AS
                BEGIN
                SELECT cclcde, txt, stt, plncde, loccde FROM cmt (READUNCOMMITTED)
                WHERE cmt.docid = @docid AND cmt.cmtid = @cmtid
                END
                GO       
            ";
      }

      /// <summary>
      /// Returns the definition of leesCmtBgr, which reads every cmt row of one docid.
      /// </summary>
      private static string LeesCmtBgrProcedure()
      {
         // Unlike leesCmt, this query returns cmtid so the caller can tell the rows apart. It has
         // no ORDER BY, so the row order is not guaranteed, and the READUNCOMMITTED hint has the
         // same effect as in leesCmt.
         return @"
                CREATE PROCEDURE [dbo].[leesCmtBgr]
                @docid int
                AS
                BEGIN
                SELECT cmtid,cclcde, txt, stt, plncde, loccde FROM cmt (READUNCOMMITTED)
                WHERE cmt.docid = @docid
                END
                GO       
            ";
      }

      /// <summary>
      /// Returns the definition of verwijderCmt, which removes the cmt row for one docid and cmtid
      /// pair.
      /// </summary>
      private static string VerwijderCmtProcedure()
      {
         // A pair that does not exist deletes nothing.
         return @"
                CREATE PROCEDURE [dbo].[verwijderCmt]
                @docid int,
                @cmtid int
                AS
                BEGIN
                DELETE FROM cmt
                WHERE cmt.docid = @docid AND cmt.cmtid = @cmtid
                END
                GO       
            ";
      }

      /// <summary>
      /// Returns the definition of kopieerCmt, which copies all cmt rows of one docid under another
      /// and keeps each cmtid.
      /// </summary>
      private static string KopieerCmtProcedure()
      {
         // The INSERT has no column list, so the seven selected values must match the cmt columns
         // in table order: docid, cmtid, cclcde, txt, stt, plncde, loccde.
         return @"
                CREATE PROCEDURE [dbo].[kopieerCmt]
                @docid_bron int,
                @docid_doel int
                AS
                BEGIN
                INSERT cmt
                SELECT @docid_doel, cmtid, cclcde, txt, stt, plncde, loccde
                FROM cmt
                WHERE cmt.docid = @docid_bron
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of leesTradDbVersie, which returns the scalar result of
      /// dbo.ufnGeefVersie(1) as a single-row result set.
      /// </summary>
      private static string LeesTradDbVersieProcedure()
      {
         // The procedure takes no parameters, and the argument 1 is fixed in the text, so every
         // call evaluates the same function call.
         return @"
                CREATE PROCEDURE [dbo].[leesTradDbVersie]
                AS
                BEGIN
                SELECT dbo.ufnGeefVersie(1)
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of verwijderMgr, which removes every mgr row of one docid.
      /// </summary>
      private static string VerwijderMgrProcedure()
      {
         // There is no second key, so all mgr rows under the docid go at once.
         return @"
                CREATE PROCEDURE [dbo].[verwijderMgr]
                @docid int
                AS
                BEGIN
                DELETE FROM mgr
                WHERE mgr.docid = @docid
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of kopieerMgr, which copies all mgr rows of one docid under
      /// another.
      /// </summary>
      private static string KopieerMgrProcedure()
      {
         // The INSERT has no column list, so the six selected values must line up with the mgr
         // columns in table order: docid, mgoid, mstid, rglsoort, rglid, klmid.
         return @"
                CREATE PROCEDURE [dbo].[kopieerMgr]
                @docid_bron int,
                @docid_doel int
                AS
                BEGIN
                INSERT mgr
                SELECT @docid_doel, mgoid, mstid, rglsoort, rglid, klmid
                FROM mgr
                WHERE mgr.docid = @docid_bron
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of kopieerMtn, which copies all mtn rows of one docid under another
      /// and keeps each mtnid.
      /// </summary>
      private static string KopieerMtnProcedure()
      {
         // The column list is explicit, so the column order of mtn does not matter. mtnguid is
         // copied unchanged, so a source row and its copy carry the same guid; [provider] is
         // written in brackets to quote it as an identifier.
         return @"
                CREATE PROCEDURE [dbo].[kopieerMtn]
                  @docid_bron INT,
                  @docid_doel INT
                AS
                  BEGIN
                  INSERT INTO mtn (docid, mtnid, schaalx, schaaly, [provider], mtnxml, mtnguid)
                    SELECT @docid_doel, mtnid, schaalx, schaaly, [provider], mtnxml, mtnguid
                    FROM mtn
                    WHERE mtn.docid = @docid_bron
                  END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of schrijfMtn, which either updates or inserts the mtn row for one
      /// docid and mtnid pair.
      /// </summary>
      private static string SchrijfMtnProcedure()
      {
         // IF EXISTS picks the branch. For example, if docid 3 with mtnid 2 is present, its five
         // non-key columns are overwritten; otherwise a new row is inserted. Either way, after the
         // call exactly one matching row holds the passed values, provided no other session
         // inserts the same pair between the check and the write.
         return @"
                CREATE PROCEDURE [dbo].[schrijfMtn]
                  @docid     INT,
                  @mtnid     INT,
                  @schaalx   DECIMAL(16, 5),
                  @schaaly   DECIMAL(16, 5),
                  @provider  NVARCHAR(3),
                  @mtnxml    NVARCHAR(MAX),
                  @mtnguid   UNIQUEIDENTIFIER
                AS
                   BEGIN
                     IF EXISTS (SELECT NULL FROM mtn WHERE docid = @docid AND mtnid = @mtnid)
                     BEGIN
                     UPDATE mtn SET 
                       schaalx = @schaalx, schaaly = @schaaly, [provider] = @provider, mtnxml = @mtnxml, mtnguid = @mtnguid
                     WHERE docid = @docid AND mtnid = @mtnid;
                     END
                   ELSE
                     BEGIN
                       INSERT INTO mtn (docid, mtnid, schaalx, schaaly, [provider], mtnxml, mtnguid) 
                         VALUES (@docid, @mtnid, @schaalx, @schaaly, @provider, @mtnxml, @mtnguid);
                     END
                   END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of herschrijfMtn, which is internal and updates an existing mtn row
      /// only.
      /// </summary>
      internal static string HerschrijfMtnProcedure()
      {
         // Unlike schrijfMtn, this procedure takes no mtnguid parameter, so the stored guid stays
         // as it was. A missing docid and mtnid pair is not inserted, and the UPDATE simply
         // affects zero rows.
         return @"
                CREATE PROCEDURE [dbo].[herschrijfMtn]
                  @docid     INT,
                  @mtnid     INT,
                  @schaalx   DECIMAL(16, 5),
                  @schaaly   DECIMAL(16, 5),
                  @provider  NVARCHAR(3),
                  @mtnxml    NVARCHAR(MAX)
                AS
                   BEGIN
                     SET TRANSACTION ISOLATION LEVEL READ COMMITTED;
                     UPDATE mtn SET schaalx = @schaalx, schaaly = @schaaly, [provider] = @provider, mtnxml = @mtnxml
                       WHERE docid = @docid AND mtnid = @mtnid
                   END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of verwijderMtnRegel, which removes one mtn row by docid and mtnid.
      /// </summary>
      private static string VerwijderMtnRegelProcedure()
      {
         // Other mtn rows of the same docid stay in place, whereas verwijderMtn removes all of
         // them.
         return @"
                CREATE PROCEDURE [dbo].[verwijderMtnRegel]
                  @docid int,
                  @mtnid int
                AS
                  BEGIN
                  DELETE FROM mtn
                    WHERE mtn.docid = @docid AND mtn.mtnid = @mtnid
                  END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of verwijderMtn, which removes every mtn row of one docid.
      /// </summary>
      private static string VerwijderMtnProcedure()
      {
         // A docid without mtn rows deletes nothing.
         return @"
                CREATE PROCEDURE [dbo].[verwijderMtn]
                  @docid int
                AS
                  BEGIN
                  DELETE FROM mtn
                    WHERE mtn.docid = @docid
                  END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of zoekMtnId, which looks up one mtn row by docid and mtnid.
      /// </summary>
      private static string ZoekMtnIdProcedure()
      {
         // Only schaalx, schaaly, provider and mtnguid are returned; mtnxml is not read. An empty
         // result means no row exists for the pair, which the caller can check before choosing an
         // update or an insert.
         return @"
                CREATE PROCEDURE [dbo].[zoekMtnId]
                  @docid int,
                  @mtnid int
                AS
                  BEGIN
                  SELECT schaalx, schaaly, [provider], mtnguid FROM mtn
                    WHERE docid = @docid AND mtnid = @mtnid
                  END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of schrijfBbd, which inserts one bbd row.
      /// </summary>
      private static string SchrijfBbdProcedure()
      {
         // All eleven columns are named explicitly. srt and kst are declared as nvarchar(3) and
         // vzpid as nvarchar(2), so longer arguments are cut to those lengths; for example, a
         // 4-character srt is stored as its first 3 characters.
         return @"
                CREATE PROCEDURE [dbo].[schrijfBbd] 
                @docid int,
                @mstkid int,
                @sie int,
                @vlgnr int,
                @cclcde nvarchar(50),
                @oms [nvarchar](MAX),
                @srt nvarchar(3),
                @afd int,
                @bdrpcthvh decimal(16, 5) ,
                @kst nvarchar(3),
                @vzpid nvarchar(2)
                AS
                BEGIN
                INSERT INTO bbd (docid, mstkid,sie, vlgnr, cclcde, oms, srt, afd, bdrpcthvh, kst, vzpid)
                VALUES (@docid,@mstkid,@sie,@vlgnr,@cclcde,@oms,@srt,@afd,@bdrpcthvh,@kst,@vzpid)
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of verwijderBbd, which removes every bbd row of one docid.
      /// </summary>
      private static string VerwijderBbdProcedure()
      {
         // Rows are matched on docid only, with no second key.
         return @"
                CREATE PROCEDURE [dbo].[verwijderBbd]
                @docid int
                AS
                BEGIN
                DELETE FROM bbd
                WHERE bbd.docid = @docid
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of leesBbd, which reads all bbd rows of one docid.
      /// </summary>
      private static string LeesBbdProcedure()
      {
         // ORDER BY sorts on sie first and then on vlgnr. For example, rows (sie 1, vlgnr 2), (2,
         // 1) and (1, 1) come back as (1, 1), (1, 2), (2, 1). mstkid is the last column, so a
         // reader that reads by column index must follow this order. READUNCOMMITTED can return
         // rows that are not yet committed.
         return @"
                CREATE PROCEDURE [dbo].[leesBbd]
                @docid int
                AS
                BEGIN
                SELECT sie,vlgnr,cclcde,oms,srt,afd,bdrpcthvh,kst,vzpid,mstkid FROM bbd (READUNCOMMITTED)
                WHERE bbd.docid = @docid
                ORDER BY sie,vlgnr
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of kopieerBbd, which copies all bbd rows of one docid under
      /// another.
      /// </summary>
      private static string KopieerBbdProcedure()
      {
         // The INSERT has no column list, so the selected order docid, sie, vlgnr, cclcde, oms,
         // srt, mstkid, afd, bdrpcthvh, kst, vzpid must be the bbd column order in the table.
         return @"
                CREATE PROCEDURE [dbo].[kopieerBbd]
                @docid_bron int,
                @docid_doel int
                AS
                BEGIN
                INSERT bbd
                SELECT @docid_doel, sie, vlgnr, cclcde, oms, srt, mstkid, afd, bdrpcthvh, kst, vzpid
                FROM bbd
                WHERE bbd.docid = @docid_bron
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of aantalBbd, which counts the bbd rows of one docid.
      /// </summary>
      private static string AantalBbdProcedure()
      {
         // The count comes back through the OUTPUT parameter @atl, not as a result set, so the
         // caller must bind @atl as an output parameter. COUNT(*) returns 0 when the docid has no
         // rows, and 3 when it has three.
         return @"
                CREATE PROCEDURE [dbo].[aantalBbd]
                @docid int,
                @atl int OUTPUT
                AS
                BEGIN
                SELECT @atl = COUNT(*) FROM bbd
                WHERE bbd.docid = @docid
                END
                GO        
            ";
      }

      private static string AantalUlbProcedure()
      {
         // The count follows the same rules as aantalBbd: a docid without ulb rows yields 0.
         return @"
                CREATE PROCEDURE [dbo].[aantalUlb]
                @docid int,
                @atl int OUTPUT
                AS
                BEGIN
                SELECT @atl = COUNT(*) FROM ulb
                WHERE ulb.docid = @docid
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of verwijderUlb, which removes every ulb row of one docid.
      /// </summary>
      private static string VerwijderUlbProcedure()
      {
         // Only ulb rows are deleted here, and ulc rows of the docid stay in place;
         // verwijderUlbUniek removes both for one ulncde.
         return @"
                CREATE PROCEDURE [dbo].[verwijderUlb]
                @docid int
                AS
                BEGIN
                DELETE FROM ulb
                WHERE ulb.docid = @docid
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of verwijderUlbUniek, which removes one ulncde of a docid from both
      /// ulc and ulb.
      /// </summary>
      private static string VerwijderUlbUniekProcedure()
      {
         // The ulc rows are deleted before the ulb row, so once both statements finish, neither
         // table holds rows for that docid and ulncde. The two DELETE statements are not wrapped
         // in an explicit transaction.
         return @"
                CREATE PROCEDURE [dbo].[verwijderUlbUniek]
                @docid int,
                @ulncde nvarchar(10)
                AS
                BEGIN
                DELETE FROM ulc
                WHERE ulc.docid = @docid AND ulc.ulncde =@ulncde
                DELETE FROM ulb
                WHERE ulb.docid = @docid AND ulb.ulncde =@ulncde
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of herschrijfUlb, which is internal and updates one ulb row matched
      /// by docid and ulncde.
      /// </summary>
      internal static string HerschrijfUlbProcedure()
      {
         // docid and ulncde are set to the same values they are matched on, so the key never
         // changes, and only oms, bdr and totuur really change. oms is declared as nvarchar(38),
         // so a longer text is cut to 38 characters.
         return @"
                CREATE PROCEDURE [dbo].[herschrijfUlb]
                @docid int,
                @ulncde nvarchar(10),
                @oms nvarchar(38),
                @bdr decimal(16, 5),
                @totuur decimal(16, 5) 
                AS
                BEGIN
                  SET TRANSACTION ISOLATION LEVEL READ COMMITTED;
                  UPDATE ulb 
                    SET docid = @docid,ulncde = @ulncde, oms = @oms, bdr = @bdr, totuur = @totuur
                    WHERE ulb.docid = @docid AND ulb.ulncde = @ulncde;
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of kopieerUlb, which is internal and copies all ulb rows of one
      /// docid under another.
      /// </summary>
      internal static string KopieerUlbProcedure()
      {
         // The INSERT has no column list, so ulb must have exactly the columns docid, ulncde, oms,
         // bdr and totuur in that order.
         return @"
                CREATE PROCEDURE [dbo].[kopieerUlb]
                @docid_bron int,
                @docid_doel int
                AS
                BEGIN
                  INSERT ulb
                    SELECT @docid_doel, ulncde, oms, bdr, totuur
                    FROM ulb
                    WHERE ulb.docid = @docid_bron;
                END
                GO       
            ";
      }

      /// <summary>
      /// Returns the definition of leesUlb, which reads every ulb row of one docid.
      /// </summary>
      private static string LeesUlbProcedure()
      {
         // READUNCOMMITTED can return rows that are not yet committed, and without ORDER BY the
         // row order is not guaranteed.
         return @"
                CREATE PROCEDURE [dbo].[leesUlb]
                @docid int
                AS
                BEGIN
                SELECT ulncde, oms, bdr, totuur
                FROM ulb (READUNCOMMITTED)
                WHERE ulb.docid = @docid
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of schrijfUlb, which inserts one ulb row.
      /// </summary>
      private static string SchrijfUlbProcedure()
      {
         // The arguments are cut to their declared lengths: ulncde to 10 characters and oms to 38.
         return @"
                CREATE PROCEDURE [dbo].[schrijfUlb]
                @docid int,
                @ulncde nvarchar(10),
                @oms nvarchar(38),
                @bdr decimal(16, 5) ,
                @totuur decimal(16, 5) 
                AS
                BEGIN
                INSERT INTO ulb(docid, ulncde, oms, bdr, totuur) 
                VALUES (@docid, @ulncde, @oms, @bdr, @totuur)
                END
                GO        
            ";
      }

      /// <summary>
      /// Returns the definition of leesMst, which reads the mstid, mdlid, oms and opm values of all
      /// mst rows for one docid.
      /// </summary>
      private static string LeesMstProcedure()
      {
         // The query reads mst with READUNCOMMITTED and has no ORDER BY, so the caller cannot rely
         // on the row order.
         return @"
                CREATE PROCEDURE [dbo].[leesMst]
                  @docid int
                AS
                BEGIN
                SELECT mstid, mdlid, oms, opm
                FROM mst (READUNCOMMITTED)
                WHERE mst.docid = @docid
                END
                GO        
            ";
      }
   }
}
