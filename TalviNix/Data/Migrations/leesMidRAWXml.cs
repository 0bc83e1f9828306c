/*
 * Up rewrites the body of the leesMidRAWXml stored procedure through raw SQL, so the procedure
 * must already exist for ALTER to succeed. The procedure fills its @mid XML output with the mid
 * rows of one docid that are used by a ktp row listed in stu.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.Migrations
{
    public partial class leesMidRAWXml : Migration
    {
        /// <summary>
        /// Stored procedure op MID-niveau, die alle RAW
        /// data ophaalt op basis van een gegeven docid
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A mid row is returned only if its midid belongs to a ktp row whose ktpid matches a
            // stu.rglid with tpe 'KTP', all within the same docid. READUNCOMMITTED can read
            // uncommitted rows. FOR XML AUTO, ELEMENTS writes one <mid> element per row and leaves
            // out NULL columns. When no row matches, @mid is NULL.
            migrationBuilder.Sql(@"
            ALTER PROCEDURE [dbo].[leesMidRAWXml]
                @mid xml output,
                @docid int
            AS
                BEGIN
                DECLARE @d INT;
                SET @d = @docid;
                SET @mid = 
                (
                SELECT 
                    mid.[midid], mid.[midcde], mid.[oms], mid.[enh], mid.[uurnrm], mid.[enhprsmta],
                    mid.[enhprsmte], mid.[enhprsoda], mid.[tijenh], mid.[eanartcde], mid.[fto],
                    mid.[wzgdtm], mid.[ulncde], mid.[facarb], mid.[facmta], mid.[facmte], mid.[facoda],
                    mid.[bgrvltid], mid.[levgtincde], mid.[levnaam], mid.[levartcode], mid.[levartprdt],
                    mid.[levbrmatpr], mid.[levkrtpct], mid.[untnrmbb], mid.[untnrmbl], mid.[untnrmne],
                    mid.[untnrmnr], mid.[uurnrmtpe], mid.[krtgrpcde], mid.[unttaakcde], mid.[kltkrtpct],
	                mid.[beschsts], mid.[bloksts], mid.[ibcode]
                FROM [mid] (READUNCOMMITTED) 
                WHERE mid.docid = @d
                AND mid.midid IN
                (
                    SELECT ktp.midid 
                    FROM dbo.ktp (READUNCOMMITTED) 
                    INNER JOIN dbo.stu (READUNCOMMITTED) ON stu.rglid = ktp.ktpid
                    WHERE ktp.docid = @d AND stu.docid = @d AND stu.tpe = 'KTP'
                )
                FOR XML AUTO, ELEMENTS
                )
                END;");
        }
    }
}
