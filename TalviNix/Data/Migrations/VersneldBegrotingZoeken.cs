/*
 * Applies an Entity Framework Core migration that redefines the stored procedure leesBgrFilter
 * through raw SQL. The procedure searches bgr rows under a starting map, matching either bgr names
 * or linked elt descriptions, and returns each hit with its map path and a count.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using TalviNix.Data.MSSQL.Models;

#nullable disable

namespace TalviNix.Data.Migrations
{
    [DbContext(typeof(TalviNixContext))]
    [Migration("20240605093425_VersneldBegrotingZoeken")]
    public partial class VersneldBegrotingZoeken : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // @diepte picks one branch of the UNION ALL: 'bgr' returns each matching bgr with
            // count 1, 'elt' returns one row per bgr name and map with the number of matching elt
            // rows, and any other value returns nothing. CHARINDEX = 1 keeps only rows whose path
            // begins with the start map's path. With suppressTransaction false, the statement runs
            // inside the migration transaction.
            migrationBuilder.Sql(@"
              ALTER PROCEDURE [dbo].[leesBgrFilter]
                @mapid int,
                @filter nvarchar(50),
                @diepte nvarchar(10)
              AS
                BEGIN
                
                DECLARE @startmap AS NVARCHAR(MAX) = dbo.ufnGeefVolledigPad(@mapid, -1);
                SELECT bgr.nme, dbo.ufnGeefVolledigPad(map.mapid, -1) as pad, 1 as atl
                   FROM bgr
             	  INNER JOIN map ON map.mapid = bgr.mapid
                   WHERE @diepte = 'bgr'
                   AND LOWER(bgr.nme) LIKE '%' + @filter + '%'
             	  AND CHARINDEX(@startmap, dbo.ufnGeefVolledigPad(map.mapid, -1), 1) = 1
             
                UNION ALL
                   SELECT bgr.nme, dbo.ufnGeefVolledigPad(map.mapid, -1), COUNT(*)
                   FROM bgr
             	  INNER JOIN map ON bgr.mapid = map.mapid
                   INNER JOIN elt ON elt.docid = bgr.docid
                   WHERE @diepte = 'elt'
                   AND LOWER(elt.oms) LIKE '%' + @filter + '%' 
             	  AND CHARINDEX(@startmap, dbo.ufnGeefVolledigPad(map.mapid, -1), 1) = 1
                   GROUP BY bgr.nme, map.mapid
             
                   ORDER BY pad, nme;
                
                END;
                GO
            ", suppressTransaction: false);
        }
    }
}
