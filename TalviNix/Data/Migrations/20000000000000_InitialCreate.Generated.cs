/*
 * Supplies the raw T-SQL that an Entity Framework Core migration runs against SQL Server: scripts
 * that define user-defined table types, a database user with its role membership, three
 * schema-bound views that join stu to elt, ktp or cmt, a view that stacks those three, two indexes
 * on stu and a view over cds. Each script is built as a string by a static method. CreateUsers and
 * CreateViews pass their scripts to MigrationBuilder.Sql in a fixed order, so the statements run
 * in that order. The static properties hold process-wide settings with defaults, shared by all
 * code that uses the class.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(TalviNixContext))]
    [Migration("20000000000000_InitialCreate")]
    public partial class InitialCreate : Migration
    {
        /// <summary>
        /// Migraties uitvoeren. Indien de instellingen in ixtavo.ini specifiek
        /// aangeven dat geen migraties uitgevoerd mogen worden, wordt deze property op false gezet.
        /// </summary>
        public static bool MigratieUitvoeren { get; set; } = true;
        /// <summary>
        /// Static with a default of true; like MigratieUitvoeren it belongs to the type, so one
        /// assignment changes the value for every reader in the process.
        /// </summary>
        public static bool IsCalculerenVoorBouw { get; set; } = true;

        /// <summary>
        /// The members are numbered 0, 1 and 2 in declaration order, so inserting a new member in
        /// the middle shifts the numbers of those after it.
        /// </summary>
        public enum SQLDatabaseTypes
        {
            SQL,
            AzureSQL,
            AzureManagedSQL
        }

        /// <summary>
        /// Defaults to plain SQL until code assigns another value; being static, the setting is one
        /// value for the whole process.
        /// </summary>
        public static SQLDatabaseTypes SqlDatabaseType { get; set; } = SQLDatabaseTypes.SQL;

        /// <summary>
        /// Returns a CREATE TYPE script for a table type whose rows start with docid and eltid. The
        /// $ prefix has no effect because the text has no braces; a literal brace added later must
        /// be doubled or it becomes an interpolation hole. Each decimal(16, 5) column holds up to
        /// 11 digits before the point and 5 after, so 12345.678901 is rounded to 12345.67890 on
        /// insert. CREATE TYPE has no existence check, so the script fails if dbo.UDTElt already
        /// exists.
        /// </summary>
        private static string UDTElt()
        {
            return $@"
                 CREATE TYPE [dbo].[UDTElt] AS TABLE
                 (
                  [docid] [int] NOT NULL,
                  [eltid] [int] NOT NULL,
                  [cclcde] [nvarchar](50) NULL,
                  [oms] [nvarchar](max) NULL,
                  [lngtxt] [nvarchar](max) NULL,
                  [dri] [nvarchar](3) NOT NULL,
                  [hvh] [decimal](16, 5) NOT NULL,
                  [mpt] [decimal](16, 5) NOT NULL,
                  [mstkid] [int] NULL,
                  [enh] [nvarchar](20) NULL,
                  [oid] [int] NULL,
                  [bstcde] [nvarchar](50) NULL,
                  [bwcarb] [nvarchar](50) NULL,
                  [bwcmta] [nvarchar](50) NULL,
                  [bwcmte] [nvarchar](50) NULL,
                  [bwcoda] [nvarchar](50) NULL,
                  [altcde] [nvarchar](50) NULL,
                  [eanartcde] [nvarchar](50) NULL,
                  [fto] [nvarchar](max) NULL,
                  [totuur] [decimal](16, 5) NOT NULL,
                  [ntoarb] [decimal](16, 5) NOT NULL,
                  [ntomta] [decimal](16, 5) NOT NULL,
                  [ntomte] [decimal](16, 5) NOT NULL,
                  [ntooda] [decimal](16, 5) NOT NULL,
                  [ntotot] [decimal](16, 5) NOT NULL,
                  [btoarb] [decimal](16, 5) NOT NULL,
                  [btomta] [decimal](16, 5) NOT NULL,
                  [btomte] [decimal](16, 5) NOT NULL,
                  [btooda] [decimal](16, 5) NOT NULL,
                  [btotot] [decimal](16, 5) NOT NULL,
                  [enhprs] [decimal](16, 5) NOT NULL,
                  [plncde] [nvarchar](50) NULL,
                  [loccde] [nvarchar](50) NULL,
                  [stt] [int] NOT NULL,
                  [prdfact] [decimal](16, 5) NOT NULL,
                  [pstaard] [char](1) NULL,
                  [ondcde] [nvarchar](50) NULL,
                  [bgharb] [decimal](16, 5) NOT NULL,
                  [bghmta] [decimal](16, 5) NOT NULL,
                  [bghmte] [decimal](16, 5) NOT NULL,
                  [bghoda] [decimal](16, 5) NOT NULL,
                  [bghtot] [decimal](16, 5) NOT NULL,
                  [bglarb] [decimal](16, 5) NOT NULL,
                  [bglmta] [decimal](16, 5) NOT NULL,
                  [bglmte] [decimal](16, 5) NOT NULL,
                  [bgloda] [decimal](16, 5) NOT NULL,
                  [bgltot] [decimal](16, 5) NOT NULL,
                  [scenario] [nvarchar](max) NULL,
                  [mtnguid] [uniqueidentifier] NOT NULL,
                  [btohvh] [decimal](16, 5) NOT NULL
                );
            ";
        }

        /// <summary>
        /// Single-column table type that holds only eltid values. It declares no key, so duplicate
        /// ids are accepted.
        /// </summary>
        private static string UDTEltVw()
        {
            return $@"
                CREATE TYPE [dbo].[UDTEltVw] AS TABLE
                (
                  [eltid] [int] NOT NULL
                )
            ";
        }


        /// <summary>
        /// Table type for rows identified by docid and ktpid that also carry the midid, the column
        /// vKengetallenKtp uses to join ktp to mid. Unlike UDTElt, mstkid is NOT NULL here. It also
        /// adds the one-character columns btwarb, btwmta, btwmte and btwoda and an offertenaam of
        /// up to 100 characters.
        /// </summary>
        private static string UDTKtp()
        {
            return $@"
                CREATE TYPE [dbo].[UDTKtp] AS TABLE
                (
                  [docid] [int] NOT NULL,
                  [ktpid] [int] NOT NULL,
                  [midid] [int] NOT NULL,
                  [vzpid] [nvarchar](1) NOT NULL,
                  [lngtxt] [nvarchar](max) NULL,
                  [dri] [nvarchar](3) NOT NULL,
                  [hvh] [decimal](16, 5) NOT NULL,
                  [mstkid] [int] NOT NULL,
                  [fachvh] [decimal](16, 5) NOT NULL,
                  [mpt] [decimal](16, 5) NOT NULL,
                  [tij] [decimal](16, 5) NOT NULL,
                  [oid] [int] NULL,
                  [bstcde] [nvarchar](50) NULL,
                  [bwcarb] [nvarchar](50) NULL,
                  [bwcmta] [nvarchar](50) NULL,
                  [bwcmte] [nvarchar](50) NULL,
                  [bwcoda] [nvarchar](50) NULL,
                  [altcde] [nvarchar](50) NULL,
                  [uur] [decimal](16, 5) NOT NULL,
                  [ntoarb] [decimal](16, 5) NOT NULL,
                  [ntomta] [decimal](16, 5) NOT NULL,
                  [ntomte] [decimal](16, 5) NOT NULL,
                  [ntooda] [decimal](16, 5) NOT NULL,
                  [ntotot] [decimal](16, 5) NOT NULL,
                  [btoarb] [decimal](16, 5) NOT NULL,
                  [btomta] [decimal](16, 5) NOT NULL,
                  [btomte] [decimal](16, 5) NOT NULL,
                  [btooda] [decimal](16, 5) NOT NULL,
                  [btotot] [decimal](16, 5) NOT NULL,
                  [enhprs] [decimal](16, 5) NOT NULL,
                  [stt] [int] NOT NULL,
                  [plncde] [nvarchar](50) NULL,
                  [loccde] [nvarchar](50) NULL,
                  [prdfact] [decimal](16, 5) NOT NULL,
                  [pstaard] [char](1) NULL,
                  [ondcde] [nvarchar](50) NULL,
                  [offertenaam] [nvarchar](100) NULL,
                  [btwarb] [nvarchar](1) NULL,
                  [btwmta] [nvarchar](1) NULL,
                  [btwmte] [nvarchar](1) NULL,
                  [btwoda] [nvarchar](1) NULL,
                  [scenario] [nvarchar](max) NULL,
                  [mtnguid] [uniqueidentifier] NOT NULL
                );
            ";
        }

        /// <summary>
        /// Same shape as UDTEltVw, but for ktpid values.
        /// </summary>
        private static string UDTKtpVw()
        {
            return $@"
                CREATE TYPE [dbo].[UDTKtpVw] AS TABLE
                (
                  [ktpid] [int] NOT NULL
                )
            ";
        }

        /// <summary>
        /// midcde, wzgdtm, ulncde, krtgrpcde and unttaakcde are NOT NULL, so every row passed in
        /// must supply them. uurnrm, enhprsmta to enhprsoda and facarb to facoda share their names
        /// with the mid columns that vKengetallenKtp reads.
        /// </summary>
        private static string UDTMid()
        {
            return $@"
                CREATE TYPE [dbo].[UDTMid] AS TABLE
                (
                  [docid] [int] NOT NULL,
                  [midid] [int] NOT NULL,
                  [midcde] [nvarchar](50) NOT NULL,
                  [oms] [nvarchar](max) NULL,
                  [enh] [nvarchar](20) NULL,
                  [uurnrm] [decimal](16, 5) NOT NULL,
                  [enhprsmta] [decimal](16, 5) NOT NULL,
                  [enhprsmte] [decimal](16, 5) NOT NULL,
                  [enhprsoda] [decimal](16, 5) NOT NULL,
                  [tijenh] [nvarchar](20) NULL,
                  [eanartcde] [nvarchar](50) NULL,
                  [fto] [nvarchar](max) NULL,
                  [wzgdtm] [nvarchar](8) NOT NULL,
                  [ulncde] [nvarchar](10) NOT NULL,
                  [facarb] [decimal](16, 5) NOT NULL,
                  [facmta] [decimal](16, 5) NOT NULL,
                  [facmte] [decimal](16, 5) NOT NULL,
                  [facoda] [decimal](16, 5) NOT NULL,
                  [bgrvltid] [int] NULL,
                  [levgtincde] [nvarchar](50) NULL,
                  [levnaam] [nvarchar](50) NULL,
                  [levartcode] [nvarchar](50) NULL,
                  [levartprdt] [nvarchar](8) NULL,
                  [levbrmatpr] [decimal](16, 5) NULL,
                  [levkrtpct] [decimal](16, 5) NULL,
                  [untnrmbb] [decimal](16, 5) NOT NULL,
                  [untnrmbl] [decimal](16, 5) NOT NULL,
                  [untnrmne] [decimal](16, 5) NOT NULL,
                  [untnrmnr] [decimal](16, 5) NOT NULL,
                  [uurnrmtpe] [int] NOT NULL,
                  [krtgrpcde] [nvarchar](50) NOT NULL,
                  [unttaakcde] [nvarchar](6) NOT NULL,
                  [kltkrtpct] [decimal](16, 5) NULL
                );
            ";
        }

        /// <summary>
        /// Single-column list of midid values with no key, so duplicates are accepted.
        /// </summary>
        private static string UDTMidVw()
        {
            return $@"
                CREATE TYPE [dbo].[UDTMidVw] AS TABLE
                (
                  [midid] [int] NOT NULL
                );
            ";
        }

        /// <summary>
        /// Mirrors the stu columns the views join on: tpe together with rglid picks the row in elt,
        /// ktp or cmt, and prtid is the column covered by IX_StuPrtid. tpe allows three characters,
        /// enough for the 'ELT', 'KTP' and 'CMT' codes the views filter on.
        /// </summary>
        private static string UDTStu()
        {
            return $@"
                CREATE TYPE [dbo].[UDTStu] AS TABLE
                (
                  [docid] [int] NOT NULL,
                  [rglnr] [int] NOT NULL,
                  [tpe] [nvarchar](3) NOT NULL,
                  [rglid] [int] NOT NULL,
                  [prtid] [int] NOT NULL
                );
            ";
        }

        /// <summary>
        /// Holds the decimal values bdr and totuur for each ulncde within a docid. oms is capped at
        /// 38 characters, and ulncde has the same 10-character width as in UDTMid and UDTUlc.
        /// </summary>
        private static string UDTUlb()
        {
            return $@"
                CREATE TYPE [dbo].[UDTUlb] AS TABLE
                (
                  [docid] [int] NOT NULL,
                  [ulncde] [nvarchar](10) NOT NULL,
                  [oms] [nvarchar](38) NULL,
                  [bdr] [decimal](16,5) NOT NULL,
                  [totuur] [decimal](16,5) NOT NULL
                );
            ";
        }

        /// <summary>
        /// Like UDTUlb, but each row also names an eltid and carries only totuur.
        /// </summary>
        private static string UDTUlc()
        {
            return $@"
                CREATE TYPE [dbo].[UDTUlc] AS TABLE
                (
                  [docid] [int] NOT NULL,
                  [eltid] [int] NOT NULL,
                  [ulncde] [nvarchar](10) NOT NULL,
                  [totuur] [decimal](16,5) NOT NULL
                );
            ";
        }

        /// <summary>
        /// vzpid here takes up to two characters and ntobto up to three. Besides the nto and bto
        /// columns, the type holds the bgh and bgl groups also found in UDTElt, plus an eltid.
        /// </summary>
        private static string UDTVzp()
        {
            return $@"
                CREATE TYPE [dbo].[UDTVzp] AS TABLE
                (
                  [docid] [int] NOT NULL,
                  [vzpid] [nvarchar](2) NOT NULL,
                  [ntobto] [nvarchar](3) NOT NULL,
                  [totuur] [decimal](16, 5) NOT NULL,
                  [ntoarb] [decimal](16, 5) NOT NULL,
                  [ntomta] [decimal](16, 5) NOT NULL,
                  [ntomte] [decimal](16, 5) NOT NULL,
                  [ntooda] [decimal](16, 5) NOT NULL,
                  [ntotot] [decimal](16, 5) NOT NULL,
                  [btoarb] [decimal](16, 5) NOT NULL,
                  [btomta] [decimal](16, 5) NOT NULL,
                  [btomte] [decimal](16, 5) NOT NULL,
                  [btooda] [decimal](16, 5) NOT NULL,
                  [btotot] [decimal](16, 5) NOT NULL,
                  [eltid] [int] NOT NULL,
                  [bgharb] [decimal](16, 5) NOT NULL,
                  [bghmta] [decimal](16, 5) NOT NULL,
                  [bghmte] [decimal](16, 5) NOT NULL,
                  [bghoda] [decimal](16, 5) NOT NULL,
                  [bghtot] [decimal](16, 5) NOT NULL,
                  [bglarb] [decimal](16, 5) NOT NULL,
                  [bglmta] [decimal](16, 5) NOT NULL,
                  [bglmte] [decimal](16, 5) NOT NULL,
                  [bgloda] [decimal](16, 5) NOT NULL,
                  [bgltot] [decimal](16, 5) NOT NULL
                );
            ";
        }

        /// <summary>
        /// Maak de benodigde MSSQL gebruikers aan.
        /// </summary>
        private static void CreateUsers(MigrationBuilder migrationBuilder)
        {
            // CreateUser must run first, because CreateRoleMember checks USER_ID('ibisdbuser') and
            // does nothing if that user was not created.
            migrationBuilder.Sql(CreateUser());
            migrationBuilder.Sql(CreateRoleMember());
        }

        /// <summary>
        /// MSSQL query voor het aanmaken van de IXTAVO SQL gebruiker als DB_User (Voor EndPoint Security)
        /// </summary>
        public static string CreateUser()
        {
            // The IF compares two literals, so CREATE USER runs only when the quoted text differs
            // from '*'. In [[WSUSER]] the doubled closing bracket is T-SQL's escape for ] inside a
            // delimited identifier, so the login name keeps its brackets and equals the compared
            // text. The empty CATCH discards any error, such as an existing user or a missing
            // login, so the migration goes on. EF Core's SQL Server migration generator treats the
            // GO line as a batch separator and does not send it to the server.
            return @"
            BEGIN TRY
               IF '[WSUSER]' != '*'
               BEGIN
                  CREATE USER ibisdbuser FOR LOGIN [[WSUSER]] WITH DEFAULT_SCHEMA=[dbo]
               END
            END TRY
            BEGIN CATCH
            END CATCH
            GO
        ";
        }

        /// <summary>
        /// Statement voor het aan de ibisdbuser rechten geven om op de database te opereren
        /// </summary>
        public static string CreateRoleMember()
        {
            // The role membership is added only when ibisdbuser exists, so this statement is
            // harmless when CreateUser skipped or failed. The role 'ixtavo' must already exist for
            // sp_addrolemember to succeed.
            return @"
            IF USER_ID('ibisdbuser') IS NOT NULL
               EXEC sp_addrolemember @rolename='ixtavo', @membername='ibisdbuser'
            GO
        ";
        }

        private static void CreateViews(MigrationBuilder migrationBuilder)
        {
            // The three schema-bound views must be created before KengetallenView, which selects
            // from them. The two indexes and vCds do not depend on the views.
            migrationBuilder.Sql(KengetallenEltView());
            migrationBuilder.Sql(KengetallenKtpView());
            migrationBuilder.Sql(KengetallenCmtView());
            migrationBuilder.Sql(KengetallenView());
            migrationBuilder.Sql(StuRgLidIndex());
            migrationBuilder.Sql(StuPrtidIndex());
            migrationBuilder.Sql(CdsView());
        }

        private static string KengetallenEltView()
        {
            // Joins stu to elt on docid and rglid = eltid, limited to stu rows of type 'ELT'.
            // Columns that only ktp or mid rows have are filled with typed zeros or blanks, so the
            // columns line up by position with the other two views for the UNION ALL in
            // vKengetallen. The CASE on mstkid gives a blank for 0 and '#' for any other value,
            // including NULL, because NULL never matches WHEN 0. WITH SCHEMABINDING requires the
            // two-part dbo names, and it blocks dropping stu or elt or altering the columns the
            // view uses.
            return @"
            Create view vKengetallenElt  WITH SCHEMABINDING 
            AS
                   SELECT stu.docid, rglnr, tpe, rglid, prtid, elt.cclcde as cclcde, ' ' as stk, ' ' as vzp, oms, lngtxt,dri,
                          hvh, case mstkid when 0 then ' ' else '#' end as mst, enh, mpt,
                          bstcde,bwcarb,bwcmta,bwcmte,bwcoda,altcde,eanartcde, -- Codes
                          CAST(0.0 as decimal(16,5)) as uurnrm,totuur,  -- Norm/Bedragen/Totalen
                          ntoarb,ntomta,ntomte,ntooda,ntotot,btoarb,btomta,btomte,btooda,btotot,
                          CAST(0.0 as decimal(16,5)) as mid_enhprsmta,CAST(0.0 as decimal(16,5)) as mid_enhprsmte,CAST(0.0 as decimal(16,5)) as mid_enhprsoda,
                          enhprs,
                          plncde,loccde,
                          CAST(0.0 as decimal(16,5)) as ktp_fachvh, CAST(0.0 as decimal(16,5)) as mid_facarb,
                          CAST(0.0 as decimal(16,5)) as mid_facmta,CAST(0.0 as decimal(16,5)) as mid_facmte,CAST(0.0 as decimal(16,5)) as mid_facoda,
                          CAST(0.0 as decimal(16,5)) as ktp_tij,
                          CAST(' ' as nvarchar(4))   as mid_tijenh, 
                          null as mid_wzgdtm,
                          CAST(' ' as nvarchar(10))   as mid_ulncde
                     FROM  [dbo].stu, [dbo].elt
                     WHERE stu.rglid = elt.eltid
                       and stu.docid = elt.docid
                       -- and rglid = 1 
                       and tpe = 'ELT'
            GO  
        ";
        }

        private static string KengetallenKtpView()
        {
            // Joins stu to ktp on rglid = ktpid, and ktp to mid on midid, all within one docid,
            // for stu rows of type 'KTP'. A ktp row whose midid has no mid row in that docid is
            // left out. stk comes from stt: 68 gives '.', 132 gives ',', 6 gives '-', and 16 or
            // any other value gives a blank. vzpid is cast to VARCHAR(1), which keeps only its
            // first character.
            return @"
            Create view vKengetallenKtp  WITH SCHEMABINDING 
            AS
                   SELECT stu.docid, stu.rglnr, stu.tpe, stu.rglid, stu.prtid, mid.midcde as cclcde,
                     case stt
                        when  68 then '.'   -- punt
                        when 132 then ','   -- komma
                        when   6 then '-'   -- minus
                        when  16 then ' '   -- pagina einde
                        else ' '
                     end  as stk,
                     CAST(ktp.vzpid AS VARCHAR(1)) as vzp,
                     mid.oms, ktp.lngtxt,ktp.dri,ktp.hvh,case mstkid when 0 then ' ' else '#' end as mst, mid.enh, ktp.mpt,
                     ktp.bstcde,ktp.bwcarb,ktp.bwcmta,ktp.bwcmte,ktp.bwcoda,ktp.altcde,mid.eanartcde, -- Codes
                     mid.uurnrm,ktp.uur as totuur, -- Norm/Bedragen/Totalen mid.uurnrm
                     ktp.ntoarb,ktp.ntomta,ktp.ntomte,ktp.ntooda,ktp.ntotot,ktp.btoarb,ktp.btomta,ktp.btomte,ktp.btooda,ktp.btotot,
                     mid.enhprsmta,mid.enhprsmte,mid.enhprsoda,
                     ktp.enhprs,
                     ktp.plncde,ktp.loccde,
                     ktp.fachvh,mid.facarb,mid.facmta,mid.facmte,mid.facoda,
                     ktp.tij,
                     mid.tijenh, mid.wzgdtm, mid.ulncde
                     FROM dbo.stu, dbo.ktp, dbo.mid
                     where stu.rglid = ktp.ktpid 
                       and stu.docid = ktp.docid
                       and stu.docid = mid.docid
                       and ktp.midid = mid.midid
                       and stu.tpe = 'KTP' 
            GO
        ";
        }

        private static string KengetallenCmtView()
        {
            // Joins stu to cmt on rglid = cmtid within a docid for stu rows of type 'CMT', and
            // takes cmt.txt as oms. Inside this verbatim C# string the doubled quote becomes a
            // single double-quote character, so stk is one double quote on every row. The numeric
            // columns are all zero, with CASTs where the other branches need a matching decimal
            // type.
            return @"
            Create view vKengetallenCmt  WITH SCHEMABINDING 
            AS
                   SELECT stu.docid, stu.rglnr, stu.tpe, stu.rglid, stu.prtid, cmt.cclcde, '""' as stk, ' ' as vzp, txt as oms, '' as lngtxt,
                     '' as dri,0 as hvh, '' as mst, '' as enh, 0 as mpt,
                     '' as bstcde,'' as bwcarb,'' as bwcmta,'' as bwcmte,'' as bwcoda,'' as altcde,'' as eanartcde, -- Codes
                     CAST(0.0 as decimal(16,5)) as uurnrm, 0 as totuur, -- Norm/Bedragen/Totalen
                     0 as ntoarb,0 as ntomta,0 as ntomte,0 as ntooda,0 as ntotot,0 as btoarb,0 as btomta,0 as btomte,0 as btooda,0 as btotot,
                     CAST(0.0 as decimal(16,5)) as mid_enhprsmta,CAST(0.0 as decimal(16,5)) as mid_enhprsmte,CAST(0.0 as decimal(16,5)) as mid_enhprsoda,
                     0 as enhprs,
                     cmt.plncde,cmt.loccde,
                     CAST(0.0 as decimal(16,5)) as ktp_fachvh, CAST(0.0 as decimal(16,5)) as mid_facarb,
                     CAST(0.0 as decimal(16,5)) as mid_facmta,CAST(0.0 as decimal(16,5)) as mid_facmte,CAST(0.0 as decimal(16,5)) as mid_facoda,
                     CAST(0.0 as decimal(16,5)) as ktp_tij,
                     CAST(' ' as nvarchar(4))   as mid_tijenhmid_tijenh, 
                     null as mid_wzgdtm, 
                     CAST(' ' as nvarchar(10))   as mid_ulncde
                     FROM dbo.stu, dbo.cmt
                     where stu.rglid = cmt.cmtid 
                       and stu.docid = cmt.docid
                       and stu.tpe = 'CMT' 

            GO
        ";
        }

        private static string KengetallenView()
        {
            // Stacks the three views with UNION ALL, which matches columns by position and takes
            // the column names from the first branch, vKengetallenElt, so all three views must
            // keep the same column count and order. Each branch puts niveau first, the result of
            // dbo.ufnGeefNiveau for the row's docid and rglid. It then adds cstk, which for ELT
            // rows is that same value cast to CHAR and for the other branches is the row's stk.
            // Because of SELECT *, the column list is fixed when the view is created, so later
            // column changes in the source views require a refresh or recreate.
            return @"
            CREATE VIEW vKengetallen
            AS
               select dbo.ufnGeefNiveau(docid, rglid) as niveau, 
                      case tpe 
                        when 'ELT' then CAST(dbo.ufnGeefNiveau(docid, rglid) as CHAR)
                        else stk
                      end as cstk, 
                      * 
               from  vKengetallenElt
               union all
               select dbo.ufnGeefNiveau(docid, rglid) as niveau, stk as cstk, * from vKengetallenKtp
               union all
               select dbo.ufnGeefNiveau(docid, rglid) as niveau, stk as cstk, * from vKengetallenCmt
            GO
        ";
        }

        private static string StuRgLidIndex()
        {
            // Unique on (docid, rglid) regardless of tpe, so within one docid an rglid can appear
            // in stu only once, and an elt and a ktp with the same id cannot both be in stu.
            // Inserting a second row with the same pair fails, so each elt, ktp or cmt id matches
            // at most one stu row in the views.
            return @"
            CREATE UNIQUE NONCLUSTERED INDEX [IX_StuRglid] ON [dbo].[stu]([docid], [rglid])
        ";
        }

        private static string StuPrtidIndex()
        {
            // Not unique, so many stu rows can share a prtid within a docid; the index serves
            // lookups by docid and prtid.
            return @"
            CREATE NONCLUSTERED INDEX [IX_StuPrtid] ON [dbo].[stu]([docid], [prtid])
        ";
        }

        private static string CdsView()
        {
            // SELECT * fixes the column list when the view is created, so columns added to dbo.cds
            // later appear only after the view is refreshed or recreated. The script holds a
            // single statement, so it needs no GO.
            return @"
            CREATE VIEW [dbo].[vCds]
                AS SELECT * FROM dbo.cds 
        ";
        }
    }
}
