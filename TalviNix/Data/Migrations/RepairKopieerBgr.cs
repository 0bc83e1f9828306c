/*
 * Applying this migration replaces the kopieerBgr stored procedure with raw SQL. The procedure
 * copies one bgr row to a new docid, then passes a project id found for @mapid on to
 * herschrijfPrjIdInBgr.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace TalviNix.Data.Migrations;

public partial class RepairKopieerBgr : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The INSERT has no column list, so the SELECT values must follow bgr's column order by
        // position. herschrijfPrjIdInBgr runs only when leesBovenliggendeMapPrjUniek returns a
        // non-null @prjid, and it receives the copied row's mapid.
        migrationBuilder.Sql(
            @"ALTER PROCEDURE [dbo].[kopieerBgr]
            @mapid int,
            @nme nvarchar(255),
            @dtm nvarchar(29),
            @docid_bron int,
            @docid_doel int
            AS
            BEGIN
            INSERT bgr
            SELECT @mapid, @docid_doel, @nme, vrs, @dtm, tpe, vlt, oms, '', totuur, ntoarb, ntomta, ntomte, ntooda, ntostr, ntotot, btoarb, btomta, btomte, btooda, btostr, btotot, '', 0, 0, 0, 0,vbld,inbjt,bvaid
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
