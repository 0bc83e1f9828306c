/*
 * Replaces the kopieerBgr stored procedure, which copies one bgr row to a new docid under a given
 * map. Up issues a single ALTER PROCEDURE statement.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace TalviNix.Data.Migrations
{
    public partial class kopieerBgr : Migration
    {
        /// <summary>
        /// The false argument keeps the ALTER inside the migration's transaction.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The INSERT has no column list, so the SELECT must follow bgr's column order exactly.
            // After the copy, the project id found for @mapid is written through
            // herschrijfPrjIdInBgr using the copied row's mapid.
            migrationBuilder.Sql(@"ALTER PROCEDURE [dbo].[kopieerBgr]
            @mapid int,
            @nme nvarchar(255),
            @dtm nvarchar(29),
            @docid_bron int,
            @docid_doel int
            AS
            BEGIN
            INSERT bgr
            SELECT @mapid, @docid_doel, @nme, vrs, @dtm, tpe, vlt, oms, '', totuur, ntoarb, ntomta, ntomte, ntooda, ntostr, ntotot, btoarb, btomta, btomte, btooda, btostr, btotot, '', 0, 0, 0, 0,vbld,inbjt,bvaid,externalId
            FROM bgr (READUNCOMMITTED)
            WHERE bgr.docid = @docid_bron

            --- SET TRANSACTION ISOLATION LEVEL READ COMMITTED UPDATE de project id van de begroting als deze gekopieerd wordt
            DECLARE @mapidPrj int
            set @mapidPrj = (select mapid from bgr where docid =@docid_doel)
            DECLARE @prjid int
            EXEC leesBovenliggendeMapPrjUniek @prjid output , @mapid
            if @prjid is not null
                exec herschrijfPrjIdInBgr @mapidPrj, @prjid 
            END", false);
        }
    }
}
