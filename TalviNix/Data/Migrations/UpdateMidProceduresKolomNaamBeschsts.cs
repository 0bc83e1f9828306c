/*
 * Replaces the table type UDTMid and the stored procedures around the mid table so that the
 * columns ibcode, beschsts and bloksts pass through every insert, update, read, XML export, XML
 * import and copy path. It also records the resulting EF Core model. Up first drops the two
 * procedures that take a UDTMid parameter, because SQL Server will not drop a table type that a
 * procedure still references. It then recreates the type with the three columns, recreates both
 * procedures, and alters six other procedures in place. DeleteStoredProcedure emits the
 * conditional drops. BuildTargetModel only describes the model for EF tooling and runs no SQL.
 */
using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace TalviNix.Data.Migrations
{
    /// <summary>
    /// The DbContext attribute ties this migration to TalviNixContext. The Migration attribute's id
    /// string sets where it falls in the ordered list EF applies, and it is the value EF stores in
    /// its history table to know the migration has run. Changing the id makes EF treat this as a
    /// new, unapplied migration.
    /// </summary>
    [DbContext(typeof(TalviNixContext))]
    [Migration("20210827134948__UpdateMidProceduresKolomNaamBeschsts")]
    public class UpdateMidProceduresKolomNaamBeschsts : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Goes through the helper, so the step does nothing when the procedure is absent. A
            // procedure whose parameter uses UDTMid would otherwise block DROP TYPE UDTMid with a
            // dependency error.
            DeleteStoredProcedure(migrationBuilder, "UdtNieuwMiddelen");
            // This is the second procedure with a UDTMid parameter. Both drops must come before
            // the type is rebuilt below.
            DeleteStoredProcedure(migrationBuilder, "UdtWijzigMiddelen");

            // A table type cannot be altered in SQL Server, so UDTMid is changed by dropping and
            // creating it. Callers that fill the table-valued parameter must match these columns.
            // Any NOT NULL column, including beschsts and bloksts, rejects a row that leaves it
            // null, while ibcode is nvarchar(max) NULL. Every decimal(16, 5) holds at most 11
            // digits before the point and 5 after, so 12345678901.12345 fits but 123456789012
            // overflows. Each row carries its own docid.
            migrationBuilder.Sql(@"
            DROP TYPE [dbo].[UDTMid]
            GO

            CREATE TYPE [dbo].[UDTMid] AS TABLE(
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
	            [kltkrtpct] [decimal](16, 5) NULL,
				[beschsts] [int] NOT NULL,
				[bloksts] [int] NOT NULL,
				[ibcode] [nvarchar](max) NULL
            )
            GO");

            // Inserts every row of the table parameter as a new mid row, copying columns by name.
            // The INSERT list and the SELECT list only have to match each other, not the type's
            // column order: ibcode, bloksts and beschsts appear here in a different order than in
            // UDTMid and still land in the right columns. The docid written is each row's own
            // docid from the parameter. An empty parameter inserts nothing. The isolation level
            // set inside the procedure reverts to the caller's when it returns.
            migrationBuilder.Sql(@"
            CREATE PROCEDURE [dbo].[UdtNieuwMiddelen]
                @docid INT,
                @UDTMid UDTMid READONLY
            AS
                BEGIN
                SET TRANSACTION ISOLATION LEVEL READ COMMITTED;
                        INSERT INTO mid
                        (
                            [docid], [midid],[midcde], [oms],[enh],[uurnrm],[enhprsmta],[enhprsmte],[enhprsoda],
                            [tijenh],[eanartcde],[fto],[wzgdtm],[ulncde],[facarb],[facmta],[facmte],[facoda],
                            [bgrvltid],[levgtincde],[levnaam],[levartcode],[levartprdt],[levbrmatpr],[levkrtpct],
                            [untnrmbb],[untnrmbl],[untnrmne],[untnrmnr],[uurnrmtpe],[krtgrpcde],[unttaakcde],
	                        [kltkrtpct],[ibcode],[bloksts],[beschsts]
                        )
                        SELECT
                            [docid], [midid],[midcde], [oms],[enh],[uurnrm],[enhprsmta],[enhprsmte],[enhprsoda],
                            [tijenh],[eanartcde],[fto],[wzgdtm],[ulncde],[facarb],[facmta],[facmte],[facoda],
                            [bgrvltid],[levgtincde],[levnaam],[levartcode],[levartprdt],[levbrmatpr],[levkrtpct],
                            [untnrmbb],[untnrmbl],[untnrmne],[untnrmnr],[uurnrmtpe],[krtgrpcde],[unttaakcde],
	                        [kltkrtpct],[ibcode],[bloksts],[beschsts]
                        FROM @UDTMid;
                        END");

            // Changes existing mid rows only. A row is updated when its docid equals @docid and
            // its midid appears in the parameter, so parameter rows with an unknown midid are
            // ignored and the parameter's own docid is not consulted. docid and midid are never
            // overwritten. If two parameter rows share a midid, SQL Server applies one of them,
            // and which one is not defined. WITH RECOMPILE builds a fresh plan on each call.
            // Example: @docid 7 with parameter rows for midid 3 and 99, where only (7, 3) exists,
            // updates exactly one row.
            migrationBuilder.Sql(@"
            CREATE PROCEDURE [dbo].[UdtWijzigMiddelen]
                @docid INT,
                @UDTMid UDTMid READONLY
                WITH RECOMPILE
            AS
                BEGIN
                SET TRANSACTION ISOLATION LEVEL READ COMMITTED;
                UPDATE mid
                SET midcde = UDTmidb.midcde, oms = UDTmidb.oms, enh = UDTmidb.enh, uurnrm = UDTmidb.uurnrm, enhprsmta = UDTmidb.enhprsmta,
                    enhprsmte = UDTmidb.enhprsmte, enhprsoda = UDTmidb.enhprsoda, tijenh = UDTmidb.tijenh, eanartcde = UDTmidb.eanartcde,
                    fto = UDTmidb.fto, wzgdtm = UDTmidb.wzgdtm, ulncde = UDTmidb.ulncde, 
                    facarb = UDTmidb.facarb, facmta = UDTmidb.facmta, facmte = UDTmidb.facmte, facoda = UDTmidb.facoda, bgrvltid = UDTmidb.bgrvltid,
                    levgtincde = UDTmidb.levgtincde, levnaam = UDTmidb.levnaam, levartcode = UDTmidb.levartcode, levartprdt = UDTmidb.levartprdt, 
                    levbrmatpr = UDTmidb.levbrmatpr, levkrtpct = UDTmidb.levkrtpct, untnrmbb = UDTmidb.untnrmbb, untnrmbl = UDTmidb.untnrmbl, 
                    untnrmne = UDTmidb.untnrmne, untnrmnr = UDTmidb.untnrmnr, uurnrmtpe = UDTmidb.uurnrmtpe, unttaakcde = UDTmidb.unttaakcde,
                    krtgrpcde = UDTmidb.krtgrpcde, kltkrtpct = UDTmidb.kltkrtpct, ibcode = UDTmidb.ibcode, bloksts = UDTmidb.bloksts, beschsts = UDTmidb.beschsts
                FROM mid AS mida INNER JOIN @UDTMid AS UDTmidb ON mida.midid = UDTmidb.midid
                WHERE mida.docid = @docid;
                -- OPTION (OPTIMIZE FOR UNKNOWN)
                END;");

            // Returns every mid row of one document as a result set without the docid column. The
            // select list ends with kltkrtpct, ibcode, beschsts, bloksts and matches leesIdMid
            // position for position, so readers using column ordinals see the same layout from
            // both. The READUNCOMMITTED hint reads without shared locks, so it can return rows
            // other transactions have not committed. ALTER keeps the procedure's existing
            // permissions, which a drop and create would lose.
            migrationBuilder.Sql(@"
            ALTER PROCEDURE [dbo].[leesMidBgr]
                @docid int
            AS
                BEGIN
                SELECT 
                    midid, midcde, oms, enh, uurnrm, enhprsmta, enhprsmte, enhprsoda, 
                    tijenh, eanartcde, fto, wzgdtm, ulncde, facarb, facmta, facmte, facoda, bgrvltid,
                    levgtincde, levnaam, levartcode, levartprdt, levbrmatpr, levkrtpct,
                    untnrmbb, untnrmbl, untnrmne, untnrmnr, uurnrmtpe, unttaakcde, krtgrpcde,
	                kltkrtpct, ibcode, beschsts, bloksts
                FROM mid (READUNCOMMITTED)
                WHERE mid.docid = @docid
                END");

            // Sets @mid to the mid rows of one document that a ktp row references, where that
            // ktp's stu row (stu.rglid = ktpid, tpe 'KTP') falls in a window. AND binds tighter
            // than OR, so a stu row qualifies when @v <= rglnr < @t, or when @v is 0 and prtid is
            // 1. Example: @v 10 and @t 20 take rglnr 10 through 19, while @v 0 and @t 5 take rglnr
            // 0 through 4 plus every prtid 1 row. The optimizer cannot sniff the values of the
            // local copies. No match leaves @mid NULL.
            migrationBuilder.Sql(@"
            ALTER PROCEDURE [dbo].[leesMidXml]
                @mid xml output,
                @docid int,
                @vanrglnr int,
                @totrglnr int
            AS
                BEGIN

                DECLARE @d INT;
                DECLARE @v INT;
                DECLARE @t INT;
                SET @d = @docid;
                SET @v = @vanrglnr;
                SET @t = @totrglnr;

                SET @mid = 
                (
                SELECT 
                    mid.[midid], mid.[midcde], mid.[oms], mid.[enh], mid.[uurnrm], mid.[enhprsmta],
                    mid.[enhprsmte], mid.[enhprsoda], mid.[tijenh], mid.[eanartcde], mid.[fto],
                    mid.[wzgdtm], mid.[ulncde], mid.[facarb], mid.[facmta], mid.[facmte], mid.[facoda],
                    mid.[bgrvltid], mid.[levgtincde], mid.[levnaam], mid.[levartcode], mid.[levartprdt],
                    mid.[levbrmatpr], mid.[levkrtpct], mid.[untnrmbb], mid.[untnrmbl], mid.[untnrmne],
                    mid.[untnrmnr], mid.[uurnrmtpe], mid.[krtgrpcde], mid.[unttaakcde], mid.[kltkrtpct],
	                mid.[ibcode], mid.[beschsts], mid.[bloksts]
                FROM [mid] (READUNCOMMITTED) 
                WHERE mid.docid = @d
                AND mid.midid IN
                (
                    SELECT ktp.midid 
                    FROM dbo.ktp (READUNCOMMITTED) 
                    INNER JOIN dbo.stu (READUNCOMMITTED) ON stu.rglid = ktp.ktpid
                    WHERE ktp.docid = @d AND stu.docid = @d AND stu.tpe = 'KTP'
                    AND (stu.rglnr >= @v AND stu.rglnr < @t OR @v = 0 AND stu.prtid = 1)
                )
                FOR XML AUTO, ELEMENTS
                )
                END;");

            // Produces the same XML shape as leesMidXml, with one mid element per row and one
            // child element per column, but without the row-number window. Every mid row of the
            // document that is referenced through a stu row of type 'KTP' is included. With
            // ELEMENTS and no XSINIL, NULL columns are left out of the element entirely. IN tests
            // membership, so a midid referenced by several ktp rows still appears once. docid is
            // not in the output. schrijfMidXml supplies docid from @bgrid and reads these mid
            // elements once they sit under a Tradbegroting root.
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
	                mid.[ibcode], mid.[beschsts], mid.[bloksts]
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

            // Reads the row for one (docid, midid) pair. Because that pair is the mid key in the
            // model below, the call returns at most one row, and an empty result when the pair is
            // absent. The select list and the READUNCOMMITTED behaviour are the same as in
            // leesMidBgr, including the three trailing columns.
            migrationBuilder.Sql(@"
            ALTER PROCEDURE [dbo].[leesIdMid]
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
	                kltkrtpct, ibcode, beschsts, bloksts
                FROM mid (READUNCOMMITTED)
                WHERE mid.docid = @docid AND mid.midid = @midid
                END");

            // sp_xml_preparedocument parses @xml into a handle, OPENXML turns each element matched
            // by /Tradbegroting/mid into a row, and sp_xml_removedocument frees the handle. Flag 2
            // selects element-centric mapping, so each column comes from a child element of the
            // same name, and a missing child yields NULL. The INSERT maps columns by position:
            // @bgrid fills docid whatever its alias, and SELECT * returns the WITH columns in
            // declared order. That order must stay identical to the INSERT list. Example: @bgrid
            // 12 and a mid element with midid 4 become row (12, 4, ...).
            migrationBuilder.Sql(@"
            ALTER PROCEDURE [dbo].[schrijfMidXml]
            @bgrid int,
            @xml xml
            AS
                BEGIN
                DECLARE @hDoc int
                EXEC sp_xml_preparedocument @hDoc OUTPUT, @xml
                INSERT INTO mid (docid,midid,midcde,oms,enh,uurnrm,enhprsmta,enhprsmte,enhprsoda,tijenh,eanartcde,fto,wzgdtm,ulncde,facarb,facmta,facmte,facoda,bgrvltid,
                    levgtincde, levnaam, levartcode, levartprdt, levbrmatpr, levkrtpct, untnrmbb, untnrmbl, untnrmne, untnrmnr, uurnrmtpe, unttaakcde, krtgrpcde, kltkrtpct, ibcode, beschsts, bloksts)
                    SELECT @bgrid as mid,*  FROM OPENXML(@hDoc,'/Tradbegroting/mid',2) WITH
                    (
                        midid int,
                        midcde nvarchar(50),
                        oms [nvarchar](MAX),
                        enh nvarchar(20),
                        uurnrm decimal(16, 5) ,
                        enhprsmta decimal(16, 5) ,
                        enhprsmte decimal(16, 5) ,
                        enhprsoda decimal(16, 5) ,
                        tijenh nvarchar(20),
                        eanartcde nvarchar(50),
                        fto [nvarchar](MAX),
                        wzgdtm nvarchar(8),
                        ulncde nvarchar(10),
                        facarb decimal(16, 5),
                        facmta decimal(16, 5),
                        facmte decimal(16, 5),
                        facoda decimal(16, 5),
                        bgrvltid int,
                        levgtincde nvarchar(50),
                        levnaam nvarchar(50),
                        levartcode nvarchar(50),
                        levartprdt nvarchar(8),
                        levbrmatpr decimal(16, 5),
                        levkrtpct decimal(16, 5),
                        untnrmbb decimal(16, 5),
                        untnrmbl decimal(16, 5),
                        untnrmne decimal(16, 5),
                        untnrmnr decimal(16, 5),
                        uurnrmtpe int,
                        unttaakcde nvarchar(6),
                        krtgrpcde nvarchar(50),
		                kltkrtpct decimal(16, 5),
		                ibcode [nvarchar](MAX),
		                beschsts int,
		                bloksts int
                    )
                EXEC sp_xml_removedocument @hDoc
                END");

            // Copies every mid row of document @docid_bron into document @docid_doel, keeping
            // midid and all other columns and replacing only docid. Under the (docid, midid) key
            // in the model below, the target must not already hold any of those midid values.
            // Otherwise the single INSERT statement fails on a duplicate key and no row is copied.
            // Passing the same id as source and target therefore always fails when the source has
            // rows. An empty source copies nothing. There is no READUNCOMMITTED hint, so the
            // source is read under the session's isolation level.
            migrationBuilder.Sql(@"
            ALTER PROCEDURE [dbo].[kopieerMid]
                @docid_bron int,
                @docid_doel int
            AS
                BEGIN
                INSERT mid (docid,midid,midcde,oms,enh,uurnrm,enhprsmta,enhprsmte,enhprsoda,tijenh,
                            eanartcde,fto,wzgdtm,ulncde,facarb,facmta,facmte,facoda,bgrvltid,
                            levgtincde, levnaam, levartcode, levartprdt, levbrmatpr, levkrtpct,
                            untnrmbb, untnrmbl, untnrmne, untnrmnr, uurnrmtpe, unttaakcde, krtgrpcde, kltkrtpct, ibcode, beschsts, bloksts)
                SELECT @docid_doel, midid, midcde, oms, enh, uurnrm, enhprsmta, enhprsmte, enhprsoda, 
                        tijenh, eanartcde, fto, wzgdtm, ulncde, facarb, facmta, facmte, facoda, bgrvltid,
                        levgtincde, levnaam, levartcode, levartprdt, levbrmatpr, levkrtpct,
                        untnrmbb, untnrmbl, untnrmne, untnrmnr, uurnrmtpe, unttaakcde, krtgrpcde, kltkrtpct, ibcode, beschsts, bloksts
                FROM mid 
                WHERE mid.docid = @docid_bron
                END");
        }
        /// <summary>
        /// Emits a drop guarded by OBJECT_ID with object type 'P', so it runs only when a stored
        /// procedure of that name exists in dbo. The step therefore works whether or not the
        /// procedure is present. The name is spliced into the SQL text as given, so it must be a
        /// bare procedure name without schema or brackets.
        /// </summary>
        private static void DeleteStoredProcedure(MigrationBuilder builder, string procedureName)
        {
            // Example: for UdtNieuwMiddelen the command becomes IF OBJECT_ID (
            // 'dbo.UdtNieuwMiddelen', 'P' ) IS NOT NULL DROP PROCEDURE dbo.UdtNieuwMiddelen.
            builder.Sql("IF OBJECT_ID ( 'dbo." + procedureName + "', 'P' ) IS NOT NULL DROP PROCEDURE dbo." + procedureName);
        }

        /// <summary>
        /// Describes the full EF Core model as it stands once this migration is applied. EF builds
        /// the migration's target model from it when it compares against later model changes; it
        /// does not touch the database. Entities and properties are named by strings, so the method
        /// references no entity class directly. The first half declares each entity's columns, keys
        /// and indexes. A second pass over the same entity names then adds the relationships
        /// between them.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // These model-wide annotations record the EF version that produced the model, SQL
            // Server's 128-character limit on identifier names, and identity columns as the
            // default generation strategy. Under that strategy, integer keys marked
            // ValueGeneratedOnAdd below are filled by SQL Server on insert.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.1.1-rtm-30846")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Composite key (Docid, Cat, Nme), so a document holds at most one row per Cat and Nme
            // pair. Cat and Nme are key parts, so EF treats them as required even without
            // IsRequired. Rglnr is the only nullable number here.
            modelBuilder.Entity("TalviNix.Data.Models.Alg", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<string>("Cat")
                        .HasColumnName("cat")
                        .HasMaxLength(20);

                    b.Property<string>("Nme")
                        .HasColumnName("nme")
                        .HasMaxLength(80);

                    b.Property<int>("Mstkid")
                        .HasColumnName("mstkid");

                    // Oms, Tpe and Wde are required strings with limits of 80, 3 and 1024
                    // characters. They map to nvarchar of those lengths, and SQL Server rejects
                    // longer values on insert or update.
                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnName("oms")
                        .HasMaxLength(80);

                    b.Property<int?>("Rglnr")
                        .HasColumnName("rglnr");

                    b.Property<string>("Tpe")
                        .IsRequired()
                        .HasColumnName("tpe")
                        .HasMaxLength(3);

                    b.Property<string>("Wde")
                        .IsRequired()
                        .HasColumnName("wde")
                        .HasMaxLength(1024);

                    b.HasKey("Docid", "Cat", "Nme");

                    b.ToTable("alg");
                });

            // Id has no ValueGeneratedOnAdd, so it is not an identity column and each insert must
            // supply it. Cache rows refer to this key through Appid.
            modelBuilder.Entity("TalviNix.Data.Models.App", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnName("id");

                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnName("nme")
                        .HasMaxLength(30);

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.ToTable("app");
                });

            // Four-part key (Docid, Sie, Vlgnr, Kst). Kst is a string key part of at most 3
            // characters, so it cannot be null. Bdrpcthvh is the only decimal.
            modelBuilder.Entity("TalviNix.Data.Models.Bbd", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Sie")
                        .HasColumnName("sie");

                    b.Property<int>("Vlgnr")
                        .HasColumnName("vlgnr");

                    b.Property<string>("Kst")
                        .HasColumnName("kst")
                        .HasMaxLength(3);

                    b.Property<int>("Afd")
                        .HasColumnName("afd");

                    b.Property<decimal>("Bdrpcthvh")
                        .HasColumnName("bdrpcthvh")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Cclcde")
                        .HasColumnName("cclcde")
                        .HasMaxLength(50);

                    b.Property<int>("Mstkid")
                        .HasColumnName("mstkid");

                    b.Property<string>("Oms")
                        .HasColumnName("oms");

                    b.Property<string>("Srt")
                        .HasColumnName("srt")
                        .HasMaxLength(3);

                    b.Property<string>("Vzpid")
                        .HasColumnName("vzpid")
                        .HasMaxLength(2);

                    b.HasKey("Docid", "Sie", "Vlgnr", "Kst");

                    b.ToTable("bbd");
                });

            // Keyed by Docid alone. That value is the principal for the Docid foreign keys of alg,
            // bbd, cmt, elt, ktp, mgr, mid, msk, mst, mtn, osp, stu, ulb, ulc and vzp, and prj
            // points at it through Totbgrid. A bgr row must therefore exist before rows carrying
            // its docid can be saved in any of those tables.
            modelBuilder.Entity("TalviNix.Data.Models.Bgr", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int?>("Aclind")
                        .HasColumnName("aclind");

                    // The bto and nto groups each hold arb, mta, mte, oda, str and tot amounts as
                    // non-nullable decimal(16, 5). An unset value is saved as 0 rather than NULL,
                    // because 0 is the CLR default of decimal.
                    b.Property<decimal>("Btoarb")
                        .HasColumnName("btoarb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btomta")
                        .HasColumnName("btomta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btomte")
                        .HasColumnName("btomte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btooda")
                        .HasColumnName("btooda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btostr")
                        .HasColumnName("btostr")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btotot")
                        .HasColumnName("btotot")
                        .HasColumnType("decimal(16, 5)");

                    // Bvaid is nullable and, with Docid and Vlt, forms the composite foreign key
                    // to bva declared further down.
                    b.Property<int?>("Bvaid")
                        .HasColumnName("bvaid");

                    // Dtm is a required string of at most 29 characters, not a date column, so the
                    // database does not check that it holds a valid date.
                    b.Property<string>("Dtm")
                        .IsRequired()
                        .HasColumnName("dtm")
                        .HasMaxLength(29);

                    b.Property<int?>("Freq")
                        .HasColumnName("freq");

                    b.Property<string>("Inbjt")
                        .HasColumnName("inbjt");

                    b.Property<int?>("Invind")
                        .HasColumnName("invind");

                    b.Property<int>("Mapid")
                        .HasColumnName("mapid");

                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnName("nme")
                        .HasMaxLength(255);

                    b.Property<decimal>("Ntoarb")
                        .HasColumnName("ntoarb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntomta")
                        .HasColumnName("ntomta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntomte")
                        .HasColumnName("ntomte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntooda")
                        .HasColumnName("ntooda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntostr")
                        .HasColumnName("ntostr")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntotot")
                        .HasColumnName("ntotot")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Oms")
                        .HasColumnName("oms");

                    b.Property<int?>("Prjid")
                        .HasColumnName("prjid");

                    b.Property<string>("Rko")
                        .HasColumnName("rko");

                    b.Property<decimal>("Totuur")
                        .HasColumnName("totuur")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Tpe")
                        .HasColumnName("tpe")
                        .HasMaxLength(3);

                    b.Property<string>("Usr")
                        .IsRequired()
                        .HasColumnName("usr")
                        .HasMaxLength(22);

                    b.Property<string>("Vbld")
                        .HasColumnName("vbld");

                    b.Property<string>("Vlt")
                        .HasColumnName("vlt")
                        .HasMaxLength(5);

                    b.Property<int>("Vrs")
                        .HasColumnName("vrs");

                    // Docid is the key. The index on (Docid, Vlt, Bvaid) matches the composite
                    // foreign key to bva, and Mapid has its own index for the map relationship.
                    b.HasKey("Docid");

                    b.HasIndex("Mapid");

                    b.HasIndex("Docid", "Vlt", "Bvaid");

                    b.ToTable("bgr");
                });

            // Three-part key (Docid, Vlt, Bvaid). Koers is decimal(14, 5), which allows at most 9
            // digits before the point, two fewer than the decimal(16, 5) columns elsewhere.
            modelBuilder.Entity("TalviNix.Data.Models.Bva", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<string>("Vlt")
                        .HasColumnName("vlt")
                        .HasMaxLength(5);

                    b.Property<int>("Bvaid")
                        .HasColumnName("bvaid");

                    b.Property<string>("Datum")
                        .HasColumnName("datum")
                        .HasMaxLength(8);

                    b.Property<decimal>("Koers")
                        .HasColumnName("koers")
                        .HasColumnType("decimal(14, 5)");

                    b.Property<string>("Oms")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.Property<string>("Teken")
                        .HasColumnName("teken")
                        .HasMaxLength(5);

                    b.HasKey("Docid", "Vlt", "Bvaid");

                    // Within one document a Bvaid may appear with only one Vlt. This unique pair
                    // is also the alternate key that mid.Bgrvltid points at through
                    // HasPrincipalKey below.
                    b.HasIndex("Docid", "Bvaid")
                        .IsUnique()
                        .HasName("uqc_docid_bvaid");

                    b.ToTable("bva");
                });

            // Rows are identified by (Appid, Key), and Val is required with no length limit. Crtd
            // maps to SQL datetime, which starts at 1753 and rounds times to steps of .000, .003
            // or .007 seconds.
            modelBuilder.Entity("TalviNix.Data.Models.Cache", b =>
                {
                    b.Property<int>("Appid")
                        .HasColumnName("appid");

                    b.Property<string>("Key")
                        .HasColumnName("key")
                        .HasMaxLength(20);

                    b.Property<DateTime>("Crtd")
                        .HasColumnName("crtd")
                        .HasColumnType("datetime");

                    b.Property<string>("Val")
                        .IsRequired()
                        .HasColumnName("val");

                    b.HasKey("Appid", "Key");

                    b.ToTable("cache");
                });

            // Id is an identity column filled by SQL Server. The four strings are optional and
            // carry no unique index, so the same Cat and Cde pair may be stored more than once.
            modelBuilder.Entity("TalviNix.Data.Models.Cds", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Cat")
                        .HasColumnName("cat")
                        .HasMaxLength(20);

                    b.Property<string>("Cde")
                        .HasColumnName("cde")
                        .HasMaxLength(50);

                    b.Property<string>("Oms")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.Property<string>("Srt")
                        .HasColumnName("srt")
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.ToTable("cds");
                });

            // Key (Docid, Cmtid). Txt has no length limit and maps to nvarchar(max).
            modelBuilder.Entity("TalviNix.Data.Models.Cmt", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Cmtid")
                        .HasColumnName("cmtid");

                    b.Property<string>("Cclcde")
                        .HasColumnName("cclcde")
                        .HasMaxLength(50);

                    b.Property<string>("Loccde")
                        .HasColumnName("loccde")
                        .HasMaxLength(50);

                    b.Property<string>("Plncde")
                        .HasColumnName("plncde")
                        .HasMaxLength(50);

                    b.Property<int>("Stt")
                        .HasColumnName("stt");

                    b.Property<string>("Txt")
                        .HasColumnName("txt");

                    b.HasKey("Docid", "Cmtid");

                    b.ToTable("cmt");
                });

            // Keyed by (Docid, Eltid), the pair that ulc and vzp use to reference it. It holds
            // four amount groups (bgh, bgl, bto and nto) plus hvh, mpt, prdfact and totuur. All
            // are non-nullable decimal(16, 5), so an unset value is written as 0.
            modelBuilder.Entity("TalviNix.Data.Models.Elt", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Eltid")
                        .HasColumnName("eltid");

                    b.Property<string>("Altcde")
                        .HasColumnName("altcde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Bgharb")
                        .HasColumnName("bgharb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bghmta")
                        .HasColumnName("bghmta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bghmte")
                        .HasColumnName("bghmte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bghoda")
                        .HasColumnName("bghoda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bghtot")
                        .HasColumnName("bghtot")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bglarb")
                        .HasColumnName("bglarb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bglmta")
                        .HasColumnName("bglmta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bglmte")
                        .HasColumnName("bglmte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bgloda")
                        .HasColumnName("bgloda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bgltot")
                        .HasColumnName("bgltot")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Bstcde")
                        .HasColumnName("bstcde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Btoarb")
                        .HasColumnName("btoarb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btohvh")
                        .HasColumnName("btohvh")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btomta")
                        .HasColumnName("btomta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btomte")
                        .HasColumnName("btomte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btooda")
                        .HasColumnName("btooda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btotot")
                        .HasColumnName("btotot")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Bwcarb")
                        .HasColumnName("bwcarb")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmta")
                        .HasColumnName("bwcmta")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmte")
                        .HasColumnName("bwcmte")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcoda")
                        .HasColumnName("bwcoda")
                        .HasMaxLength(50);

                    b.Property<string>("Cclcde")
                        .HasColumnName("cclcde")
                        .HasMaxLength(50);

                    // Dri is the only required string of this entity and is limited to 3
                    // characters.
                    b.Property<string>("Dri")
                        .IsRequired()
                        .HasColumnName("dri")
                        .HasMaxLength(3);

                    b.Property<string>("Eanartcde")
                        .HasColumnName("eanartcde")
                        .HasMaxLength(50);

                    b.Property<string>("Enh")
                        .HasColumnName("enh")
                        .HasMaxLength(20);

                    b.Property<decimal>("Enhprs")
                        .HasColumnName("enhprs")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Fto")
                        .HasColumnName("fto");

                    b.Property<decimal>("Hvh")
                        .HasColumnName("hvh")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Lngtxt")
                        .HasColumnName("lngtxt");

                    b.Property<string>("Loccde")
                        .HasColumnName("loccde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Mpt")
                        .HasColumnName("mpt")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<int?>("Mstkid")
                        .HasColumnName("mstkid");

                    b.Property<Guid>("Mtnguid")
                        .HasColumnName("mtnguid");

                    b.Property<decimal>("Ntoarb")
                        .HasColumnName("ntoarb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntomta")
                        .HasColumnName("ntomta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntomte")
                        .HasColumnName("ntomte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntooda")
                        .HasColumnName("ntooda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntotot")
                        .HasColumnName("ntotot")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<int?>("Oid")
                        .HasColumnName("oid");

                    b.Property<string>("Oms")
                        .HasColumnName("oms");

                    // Ondcde uses ValueGeneratedOnAdd with a SQL default. When the property is
                    // null on insert, EF leaves the column out of the INSERT and the database
                    // applies the default expression.
                    b.Property<string>("Ondcde")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ondcde")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<string>("Plncde")
                        .HasColumnName("plncde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Prdfact")
                        .HasColumnName("prdfact")
                        .HasColumnType("decimal(16, 5)");

                    // Pstaard takes its value the same way. IsUnicode(false) maps it to varchar(1)
                    // rather than nvarchar(1).
                    b.Property<string>("Pstaard")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("pstaard")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(1)
                        .IsUnicode(false);

                    b.Property<string>("Scenario")
                        .HasColumnName("scenario");

                    b.Property<int>("Stt")
                        .HasColumnName("stt");

                    b.Property<decimal>("Totuur")
                        .HasColumnName("totuur")
                        .HasColumnType("decimal(16, 5)");

                    b.HasKey("Docid", "Eltid");

                    b.ToTable("elt");
                });

            // Id is an identity column. The unique index IX_fun on (Appid, Cd) lets two functions
            // in the same app never share a Cd. Fungrpid is nullable, so a function may exist
            // without a group.
            modelBuilder.Entity("TalviNix.Data.Models.Functie", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Appid")
                        .HasColumnName("appid");

                    b.Property<string>("Cd")
                        .IsRequired()
                        .HasColumnName("cd")
                        .HasMaxLength(10);

                    b.Property<int?>("Fungrpid")
                        .HasColumnName("fungrpid");

                    b.Property<string>("Mdl")
                        .IsRequired()
                        .HasColumnName("mdl")
                        .HasMaxLength(10);

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.HasIndex("Fungrpid");

                    b.HasIndex("Appid", "Cd")
                        .IsUnique()
                        .HasName("IX_fun");

                    b.ToTable("functie");
                });

            // Same pattern as Functie: an identity key and a unique index on (Appid, Cd), named
            // IX_fungroep.
            modelBuilder.Entity("TalviNix.Data.Models.Fungroep", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Appid")
                        .HasColumnName("appid");

                    b.Property<string>("Cd")
                        .IsRequired()
                        .HasColumnName("cd")
                        .HasMaxLength(10);

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.HasIndex("Appid", "Cd")
                        .IsUnique()
                        .HasName("IX_fungroep");

                    b.ToTable("fungroep");
                });

            // Links a function to a role and has its own identity key. Both foreign keys are
            // indexed, but nothing makes (Funid, Rolid) unique, so the same pair can be stored
            // twice.
            modelBuilder.Entity("TalviNix.Data.Models.Funrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Funid")
                        .HasColumnName("funid");

                    b.Property<int>("Rolid")
                        .HasColumnName("rolid");

                    b.HasKey("Id");

                    b.HasIndex("Funid");

                    b.HasIndex("Rolid");

                    b.ToTable("funrol");
                });

            // Keyed by (Docid, Ktpid). Midid points each row at one mid row of the same document
            // through the composite foreign key below. The mid XML procedures collect ktp.midid
            // along this link.
            modelBuilder.Entity("TalviNix.Data.Models.Ktp", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Ktpid")
                        .HasColumnName("ktpid");

                    b.Property<string>("Altcde")
                        .HasColumnName("altcde")
                        .HasMaxLength(50);

                    b.Property<string>("Bstcde")
                        .HasColumnName("bstcde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Btoarb")
                        .HasColumnName("btoarb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btomta")
                        .HasColumnName("btomta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btomte")
                        .HasColumnName("btomte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btooda")
                        .HasColumnName("btooda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btotot")
                        .HasColumnName("btotot")
                        .HasColumnType("decimal(16, 5)");

                    // The four btw columns are one-character strings with a SQL default. When EF
                    // sends them as null on insert they are omitted, and the database fills them
                    // in.
                    b.Property<string>("Btwarb")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("btwarb")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(1);

                    b.Property<string>("Btwmta")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("btwmta")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(1);

                    b.Property<string>("Btwmte")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("btwmte")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(1);

                    b.Property<string>("Btwoda")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("btwoda")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(1);

                    b.Property<string>("Bwcarb")
                        .HasColumnName("bwcarb")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmta")
                        .HasColumnName("bwcmta")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmte")
                        .HasColumnName("bwcmte")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcoda")
                        .HasColumnName("bwcoda")
                        .HasMaxLength(50);

                    b.Property<string>("Dri")
                        .IsRequired()
                        .HasColumnName("dri")
                        .HasMaxLength(3);

                    b.Property<decimal>("Enhprs")
                        .HasColumnName("enhprs")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Fachvh")
                        .HasColumnName("fachvh")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Hvh")
                        .HasColumnName("hvh")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Lngtxt")
                        .HasColumnName("lngtxt");

                    b.Property<string>("Loccde")
                        .HasColumnName("loccde")
                        .HasMaxLength(50);

                    // Midid is a non-nullable int. Every ktp row must therefore reference a mid
                    // row that already exists under the same docid.
                    b.Property<int>("Midid")
                        .HasColumnName("midid");

                    b.Property<decimal>("Mpt")
                        .HasColumnName("mpt")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<int>("Mstkid")
                        .HasColumnName("mstkid");

                    b.Property<Guid>("Mtnguid")
                        .HasColumnName("mtnguid");

                    b.Property<decimal>("Ntoarb")
                        .HasColumnName("ntoarb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntomta")
                        .HasColumnName("ntomta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntomte")
                        .HasColumnName("ntomte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntooda")
                        .HasColumnName("ntooda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntotot")
                        .HasColumnName("ntotot")
                        .HasColumnType("decimal(16, 5)");

                    // Offertenaam allows 100 characters and gets its SQL default when inserted as
                    // null through EF.
                    b.Property<string>("Offertenaam")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("offertenaam")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(100);

                    b.Property<int?>("Oid")
                        .HasColumnName("oid");

                    b.Property<string>("Ondcde")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ondcde")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<string>("Plncde")
                        .HasColumnName("plncde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Prdfact")
                        .HasColumnName("prdfact")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Pstaard")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("pstaard")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(1)
                        .IsUnicode(false);

                    b.Property<string>("Scenario")
                        .HasColumnName("scenario");

                    b.Property<int>("Stt")
                        .HasColumnName("stt");

                    b.Property<decimal>("Tij")
                        .HasColumnName("tij")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Uur")
                        .HasColumnName("uur")
                        .HasColumnType("decimal(16, 5)");

                    // Vzpid is required here and limited to 1 character, while bbd and vzp allow 2
                    // characters for their Vzpid.
                    b.Property<string>("Vzpid")
                        .IsRequired()
                        .HasColumnName("vzpid")
                        .HasMaxLength(1);

                    // The (Docid, Midid) index, named IX_ktp_mid, covers the foreign key to mid
                    // and the ktp.docid and ktp.midid columns used in the XML procedures'
                    // subqueries.
                    b.HasKey("Docid", "Ktpid");

                    b.HasIndex("Docid", "Midid")
                        .HasName("IX_ktp_mid");

                    b.ToTable("ktp");
                });

            // Mapid is supplied by the caller, not generated. bgr refers to it once and prj refers
            // to it twice, through Mapid and Bgrmapid.
            modelBuilder.Entity("TalviNix.Data.Models.Map", b =>
                {
                    b.Property<int>("Mapid")
                        .HasColumnName("mapid");

                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnName("nme")
                        .HasMaxLength(80);

                    b.Property<int>("Prtid")
                        .HasColumnName("prtid");

                    b.HasKey("Mapid");

                    b.ToTable("map");
                });

            // Key (Docid, Mid), where Mid is an int column of this table. mmk and mmv reference it
            // through (Docid, Mid), and mst through (Docid, Mdlid). Sgk is a short and maps to
            // smallint.
            modelBuilder.Entity("TalviNix.Data.Models.Mdl", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Mid")
                        .HasColumnName("mid");

                    b.Property<string>("Dtm")
                        .HasColumnName("dtm")
                        .HasMaxLength(20);

                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnName("nme")
                        .HasMaxLength(38);

                    b.Property<string>("Oms")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.Property<string>("Pom")
                        .HasColumnName("pom")
                        .HasMaxLength(20);

                    b.Property<short>("Sgk")
                        .HasColumnName("sgk");

                    b.Property<string>("Tlt")
                        .HasColumnName("tlt");

                    b.Property<string>("Url")
                        .HasColumnName("url");

                    b.HasKey("Docid", "Mid");

                    b.ToTable("mdl");
                });

            // Four-part key (Docid, Mgoid, Mstid, Rglid). Klmid and Rglsoort are plain ints
            // outside the key.
            modelBuilder.Entity("TalviNix.Data.Models.Mgr", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Mgoid")
                        .HasColumnName("mgoid");

                    b.Property<int>("Mstid")
                        .HasColumnName("mstid");

                    b.Property<int>("Rglid")
                        .HasColumnName("rglid");

                    b.Property<int>("Klmid")
                        .HasColumnName("klmid");

                    b.Property<int>("Rglsoort")
                        .HasColumnName("rglsoort");

                    b.HasKey("Docid", "Mgoid", "Mstid", "Rglid");

                    b.ToTable("mgr");
                });

            // Maps the mid table that the procedures in Up write and read. Its key (Docid, Midid)
            // is the pair UdtWijzigMiddelen matches on, leesIdMid reads by, and kopieerMid must
            // not duplicate in the target document.
            modelBuilder.Entity("TalviNix.Data.Models.Mid", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Midid")
                        .HasColumnName("midid");

                    // Bgrvltid is nullable. A mid row without it has no bva reference, and the
                    // (Docid, Bgrvltid) index declared below backs that optional foreign key.
                    b.Property<int?>("Bgrvltid")
                        .HasColumnName("bgrvltid");

                    b.Property<string>("Eanartcde")
                        .HasColumnName("eanartcde")
                        .HasMaxLength(50);

                    b.Property<string>("Enh")
                        .HasColumnName("enh")
                        .HasMaxLength(20);

                    // The enhprs and fac decimals are non-nullable, matching their NOT NULL
                    // declarations in UDTMid. A table-valued parameter row must supply them, and
                    // EF writes 0 when they are unset.
                    b.Property<decimal>("Enhprsmta")
                        .HasColumnName("enhprsmta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Enhprsmte")
                        .HasColumnName("enhprsmte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Enhprsoda")
                        .HasColumnName("enhprsoda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Facarb")
                        .HasColumnName("facarb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Facmta")
                        .HasColumnName("facmta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Facmte")
                        .HasColumnName("facmte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Facoda")
                        .HasColumnName("facoda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Fto")
                        .HasColumnName("fto");

                    // Kltkrtpct, Levbrmatpr and Levkrtpct are nullable decimals with SQL default
                    // ((0)). A null value inserted through EF is left out, so the database stores
                    // 0. The procedures in Up list these columns explicitly, so a NULL sent
                    // through them is stored as NULL and the default does not apply.
                    b.Property<decimal?>("Kltkrtpct")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("kltkrtpct")
                        .HasColumnType("decimal(16, 5)")
                        .HasDefaultValueSql("((0))");

                    // Krtgrpcde is required and limited to 50 characters, matching nvarchar(50)
                    // NOT NULL in UDTMid.
                    b.Property<string>("Krtgrpcde")
                        .IsRequired()
                        .HasColumnName("krtgrpcde")
                        .HasMaxLength(50);

                    // The lev string columns take their SQL default only on inserts through EF
                    // with a null value. Explicit column lists in the procedures bypass the
                    // default.
                    b.Property<string>("Levartcode")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("levartcode")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<string>("Levartprdt")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("levartprdt")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(8);

                    b.Property<decimal?>("Levbrmatpr")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("levbrmatpr")
                        .HasColumnType("decimal(16, 5)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Levgtincde")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("levgtincde")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<decimal?>("Levkrtpct")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("levkrtpct")
                        .HasColumnType("decimal(16, 5)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Levnaam")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("levnaam")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    // Midcde is required and limited to 50 characters, the same as in UDTMid and
                    // in schrijfMidXml's OPENXML schema. A longer value fails in every write path.
                    b.Property<string>("Midcde")
                        .IsRequired()
                        .HasColumnName("midcde")
                        .HasMaxLength(50);

                    b.Property<string>("Oms")
                        .HasColumnName("oms");

                    b.Property<string>("Tijenh")
                        .HasColumnName("tijenh")
                        .HasMaxLength(20);

                    // Ulncde is required and limited to 10 characters, the same length as the
                    // ulncde key part of ulb.
                    b.Property<string>("Ulncde")
                        .IsRequired()
                        .HasColumnName("ulncde")
                        .HasMaxLength(10);

                    b.Property<decimal>("Untnrmbb")
                        .HasColumnName("untnrmbb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Untnrmbl")
                        .HasColumnName("untnrmbl")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Untnrmne")
                        .HasColumnName("untnrmne")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Untnrmnr")
                        .HasColumnName("untnrmnr")
                        .HasColumnType("decimal(16, 5)");

                    // Unttaakcde allows only 6 characters, the shortest required string of mid,
                    // matching nvarchar(6) NOT NULL in UDTMid.
                    b.Property<string>("Unttaakcde")
                        .IsRequired()
                        .HasColumnName("unttaakcde")
                        .HasMaxLength(6);

                    b.Property<decimal>("Uurnrm")
                        .HasColumnName("uurnrm")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<int>("Uurnrmtpe")
                        .HasColumnName("uurnrmtpe");

                    // Wzgdtm is a required 8-character string, as in UDTMid. Values longer than 8
                    // characters are rejected.
                    b.Property<string>("Wzgdtm")
                        .IsRequired()
                        .HasColumnName("wzgdtm")
                        .HasMaxLength(8);

                    // beschsts, bloksts and ibcode have no HasColumnName, so EF uses the property
                    // names as column names. These match the lowercase columns used in the SQL
                    // above. beschsts and bloksts are non-nullable ints, like their NOT NULL
                    // declarations in UDTMid.
                    b.Property<int>("beschsts");

                    b.Property<int>("bloksts");

                    // ibcode has no max length, so the SQL Server provider maps it to
                    // nvarchar(max). This is the same type it has in UDTMid and in the OPENXML
                    // schema of schrijfMidXml.
                    b.Property<string>("ibcode");

                    b.HasKey("Docid", "Midid");

                    b.HasIndex("Docid", "Bgrvltid");

                    b.ToTable("mid");
                });

            // Three-part key (Docid, Mid, Mki). Mki is a short, and (Docid, Mid) is also the
            // foreign key to mdl.
            modelBuilder.Entity("TalviNix.Data.Models.Mmk", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Mid")
                        .HasColumnName("mid");

                    b.Property<short>("Mki")
                        .HasColumnName("mki");

                    b.Property<string>("Dla")
                        .HasColumnName("dla")
                        .HasMaxLength(3);

                    b.Property<string>("Fml")
                        .HasColumnName("fml");

                    b.Property<string>("Msk")
                        .HasColumnName("msk")
                        .HasMaxLength(38);

                    b.Property<string>("Nme")
                        .HasColumnName("nme")
                        .HasMaxLength(38);

                    b.HasKey("Docid", "Mid", "Mki");

                    b.ToTable("mmk");
                });

            // Nme is part of the key, so it is required and limited to 38 characters. Each mdl can
            // hold one Wde value per name.
            modelBuilder.Entity("TalviNix.Data.Models.Mmv", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Mid")
                        .HasColumnName("mid");

                    b.Property<string>("Nme")
                        .HasColumnName("nme")
                        .HasMaxLength(38);

                    b.Property<string>("Oms")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.Property<decimal>("Wde")
                        .HasColumnName("wde")
                        .HasColumnType("decimal(16, 5)");

                    b.HasKey("Docid", "Mid", "Nme");

                    b.ToTable("mmv");
                });

            // Key (Docid, Kid). The (Docid, Mstid) index covers the foreign key to mst declared
            // below.
            modelBuilder.Entity("TalviNix.Data.Models.Msk", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Kid")
                        .HasColumnName("kid");

                    b.Property<int>("Docintid")
                        .HasColumnName("docintid");

                    b.Property<int>("Klmid")
                        .HasColumnName("klmid");

                    b.Property<int>("Mstid")
                        .HasColumnName("mstid");

                    b.Property<int>("Rglid")
                        .HasColumnName("rglid");

                    b.HasKey("Docid", "Kid");

                    b.HasIndex("Docid", "Mstid");

                    b.ToTable("msk");
                });

            // Key (Docid, Mstid). The (Docid, Mdlid) index covers the foreign key to mdl.
            modelBuilder.Entity("TalviNix.Data.Models.Mst", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Mstid")
                        .HasColumnName("mstid");

                    b.Property<int>("Mdlid")
                        .HasColumnName("mdlid");

                    // Mstxml is required but uses ValueGeneratedOnAdd with a default. When EF
                    // inserts a null value it omits the column, and the database stores an XML
                    // document with an empty mst root declared as UTF-16.
                    b.Property<string>("Mstxml")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("mstxml")
                        .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mst />')");

                    b.Property<string>("Oms")
                        .HasColumnName("oms");

                    b.Property<string>("Opm")
                        .HasColumnName("opm")
                        .HasMaxLength(20);

                    b.HasKey("Docid", "Mstid");

                    b.HasIndex("Docid", "Mdlid");

                    b.ToTable("mst");
                });

            // Key (Docid, Mtnid). Mtnxml follows the same default pattern as Mstxml, with an mtn
            // root. Schaalx and Schaaly are non-nullable decimals, so they are written as 0 when
            // unset.
            modelBuilder.Entity("TalviNix.Data.Models.Mtn", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Mtnid")
                        .HasColumnName("mtnid");

                    b.Property<Guid>("Mtnguid")
                        .HasColumnName("mtnguid");

                    b.Property<string>("Mtnxml")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("mtnxml")
                        .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mtn />')");

                    b.Property<string>("Provider")
                        .HasColumnName("provider")
                        .HasMaxLength(3);

                    b.Property<decimal>("Schaalx")
                        .HasColumnName("schaalx")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Schaaly")
                        .HasColumnName("schaaly")
                        .HasColumnType("decimal(16, 5)");

                    b.HasKey("Docid", "Mtnid");

                    b.ToTable("mtn");
                });

            // Ofsid is an identity key. Oftid is nullable and indexed, so an ofs row may exist
            // without an oft row.
            modelBuilder.Entity("TalviNix.Data.Models.Ofs", b =>
                {
                    b.Property<int>("Ofsid")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ofsid")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Incind")
                        .HasColumnName("incind");

                    b.Property<int>("Ingind")
                        .HasColumnName("ingind");

                    b.Property<int?>("Oftid")
                        .HasColumnName("oftid");

                    b.Property<int?>("Onsid")
                        .HasColumnName("onsid");

                    b.Property<string>("Opm")
                        .HasColumnName("opm")
                        .HasMaxLength(254);

                    b.Property<decimal>("Prijs")
                        .HasColumnName("prijs")
                        .HasColumnType("decimal(16, 5)");

                    b.HasKey("Ofsid");

                    b.HasIndex("Oftid");

                    b.ToTable("ofs");
                });

            // Oftid is an identity key. Datum is a nullable SQL datetime, and Ondid is an optional
            // indexed link to ond.
            modelBuilder.Entity("TalviNix.Data.Models.Oft", b =>
                {
                    b.Property<int>("Oftid")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("oftid")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime?>("Datum")
                        .HasColumnName("datum")
                        .HasColumnType("datetime");

                    b.Property<string>("Naam")
                        .HasColumnName("naam")
                        .HasMaxLength(50);

                    b.Property<int>("Oind")
                        .HasColumnName("oind");

                    b.Property<int?>("Ondid")
                        .HasColumnName("ondid");

                    b.Property<string>("Opm")
                        .HasColumnName("opm")
                        .HasMaxLength(254);

                    b.Property<decimal>("Totaal")
                        .HasColumnName("totaal")
                        .HasColumnType("decimal(16, 5)");

                    b.HasKey("Oftid");

                    b.HasIndex("Ondid");

                    b.ToTable("oft");
                });

            // Ondid is an identity key. Prjid optionally links to prj, while Rglnr is a required
            // int and Usr a required string of at most 22 characters.
            modelBuilder.Entity("TalviNix.Data.Models.Ond", b =>
                {
                    b.Property<int>("Ondid")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ondid")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Cd")
                        .HasColumnName("cd")
                        .HasMaxLength(50);

                    b.Property<string>("Enh")
                        .HasColumnName("enh")
                        .HasMaxLength(20);

                    b.Property<decimal>("Hvh")
                        .HasColumnName("hvh")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Inkbedr")
                        .HasColumnName("inkbedr")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Naam")
                        .HasColumnName("naam")
                        .HasMaxLength(50);

                    b.Property<int>("Oftind")
                        .HasColumnName("oftind");

                    b.Property<string>("Oms")
                        .HasColumnName("oms")
                        .HasMaxLength(254);

                    b.Property<int?>("Prjid")
                        .HasColumnName("prjid");

                    b.Property<int>("Rglnr")
                        .HasColumnName("rglnr");

                    b.Property<decimal>("Totaal")
                        .HasColumnName("totaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Usr")
                        .IsRequired()
                        .HasColumnName("usr")
                        .HasMaxLength(22);

                    b.HasKey("Ondid");

                    b.HasIndex("Prjid");

                    b.ToTable("ond");
                });

            // Onsid is an identity key. Docid and Ktpid are both nullable, which lets the ktp
            // relationship below set them to NULL when a ktp is deleted. Most code strings get SQL
            // defaults when inserted as null through EF.
            modelBuilder.Entity("TalviNix.Data.Models.Ons", b =>
                {
                    b.Property<int>("Onsid")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("onsid")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Altcde")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("altcde")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<string>("Bstcde")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("bstcde")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcarb")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("bwcarb")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmta")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("bwcmta")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmte")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("bwcmte")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcoda")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("bwcoda")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<string>("Cd")
                        .HasColumnName("cd")
                        .HasMaxLength(50);

                    b.Property<int?>("Docid")
                        .HasColumnName("docid");

                    b.Property<string>("Eanartcde")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("eanartcde")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<string>("Enh")
                        .HasColumnName("enh")
                        .HasMaxLength(20);

                    b.Property<decimal>("Hvh")
                        .HasColumnName("hvh")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<int?>("Ktpid")
                        .HasColumnName("ktpid");

                    b.Property<string>("Loccde")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("loccde")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<int?>("Mamoind")
                        .HasColumnName("mamoind");

                    b.Property<string>("Oms")
                        .HasColumnName("oms")
                        .HasMaxLength(254);

                    b.Property<string>("Ondcde")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ondcde")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<int?>("Ondid")
                        .HasColumnName("ondid");

                    b.Property<string>("Plncde")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("plncde")
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(50);

                    b.Property<decimal>("Prijs")
                        .HasColumnName("prijs")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<int>("Rglnr")
                        .HasColumnName("rglnr");

                    b.Property<string>("Stk")
                        .HasColumnName("stk")
                        .HasMaxLength(1);

                    b.HasKey("Onsid");

                    b.HasIndex("Ondid");

                    // This index matches the composite foreign key to ktp, which is used when ktp
                    // deletes set the ons columns to NULL.
                    b.HasIndex("Docid", "Ktpid");

                    b.ToTable("ons");
                });

            // Key (Docid, Ospid). The bdr and pct groups cover aks, arb, mta, mte and oda as
            // non-nullable decimals, and Levbtomta is an extra amount.
            modelBuilder.Entity("TalviNix.Data.Models.Osp", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Ospid")
                        .HasColumnName("ospid");

                    b.Property<string>("Altcde")
                        .HasColumnName("altcde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Bdraks")
                        .HasColumnName("bdraks")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bdrarb")
                        .HasColumnName("bdrarb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bdrmta")
                        .HasColumnName("bdrmta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bdrmte")
                        .HasColumnName("bdrmte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bdroda")
                        .HasColumnName("bdroda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Bwcarb")
                        .HasColumnName("bwcarb")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmta")
                        .HasColumnName("bwcmta")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmte")
                        .HasColumnName("bwcmte")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcoda")
                        .HasColumnName("bwcoda")
                        .HasMaxLength(50);

                    b.Property<string>("Cclcde")
                        .HasColumnName("cclcde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Levbtomta")
                        .HasColumnName("levbtomta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Loccde")
                        .HasColumnName("loccde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Mpt")
                        .HasColumnName("mpt")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Oms")
                        .HasColumnName("oms");

                    b.Property<decimal>("Pctaks")
                        .HasColumnName("pctaks")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Pctarb")
                        .HasColumnName("pctarb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Pctmta")
                        .HasColumnName("pctmta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Pctmte")
                        .HasColumnName("pctmte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Pctoda")
                        .HasColumnName("pctoda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Plncde")
                        .HasColumnName("plncde")
                        .HasMaxLength(50);

                    b.Property<int>("Stt")
                        .HasColumnName("stt");

                    b.Property<string>("Ulncde")
                        .HasColumnName("ulncde")
                        .HasMaxLength(10);

                    b.HasKey("Docid", "Ospid");

                    b.ToTable("osp");
                });

            // Id is an identity key. Cd is required, at most 12 characters, and unique across all
            // projects through IX_PrjCode, so two projects can never share a code.
            modelBuilder.Entity("TalviNix.Data.Models.Prj", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int?>("Bgrmapid")
                        .HasColumnName("bgrmapid");

                    b.Property<string>("Cd")
                        .IsRequired()
                        .HasColumnName("cd")
                        .HasMaxLength(12);

                    b.Property<int>("Mapid")
                        .HasColumnName("mapid");

                    b.Property<DateTime?>("Offdatum")
                        .HasColumnName("offdatum")
                        .HasColumnType("datetime");

                    b.Property<string>("Offvrs")
                        .HasColumnName("offvrs")
                        .HasMaxLength(12);

                    b.Property<string>("Oms")
                        .HasColumnName("oms")
                        .HasMaxLength(254);

                    b.Property<DateTime?>("Prjdatum")
                        .HasColumnName("prjdatum")
                        .HasColumnType("datetime");

                    b.Property<int?>("Totbgrid")
                        .HasColumnName("totbgrid");

                    // Vlt is required but has the SQL default ('EUR'). A project inserted through
                    // EF with a null Vlt gets EUR from the database.
                    b.Property<string>("Vlt")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("vlt")
                        .HasDefaultValueSql("('EUR')")
                        .HasMaxLength(5);

                    b.HasKey("Id");

                    b.HasIndex("Bgrmapid");

                    b.HasIndex("Cd")
                        .IsUnique()
                        .HasName("IX_PrjCode");

                    b.HasIndex("Mapid");

                    b.HasIndex("Totbgrid");

                    b.ToTable("prj");
                });

            // Id is an identity key. The IX_Table index on (Appid, Nme) is not unique, so an app
            // may have two reports with the same name. Pth is required, up to 255 characters.
            modelBuilder.Entity("TalviNix.Data.Models.Rapport", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Appid")
                        .HasColumnName("appid");

                    b.Property<string>("Hfdrpt")
                        .HasColumnName("hfdrpt")
                        .HasMaxLength(255);

                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnName("nme")
                        .HasMaxLength(255);

                    b.Property<string>("Pth")
                        .IsRequired()
                        .HasColumnName("pth")
                        .HasMaxLength(255);

                    b.HasKey("Id");

                    b.HasIndex("Appid", "Nme")
                        .HasName("IX_Table");

                    b.ToTable("rapport");
                });

            // Bdr, Stn and Vw are required one-character varchar flags with SQL defaults. A role
            // inserted through EF without them gets those defaults.
            modelBuilder.Entity("TalviNix.Data.Models.Rol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Appid")
                        .HasColumnName("appid");

                    b.Property<string>("Bdr")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("bdr")
                        .HasDefaultValueSql("('J')")
                        .HasMaxLength(1)
                        .IsUnicode(false);

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.Property<string>("Stn")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("stn")
                        .HasDefaultValueSql("('N')")
                        .HasMaxLength(1)
                        .IsUnicode(false);

                    b.Property<string>("Vw")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("vw")
                        .HasDefaultValueSql("('J')")
                        .HasMaxLength(1)
                        .IsUnicode(false);

                    b.HasKey("Id");

                    b.ToTable("rol");
                });

            // Links a role to a report and has its own identity key. Both foreign keys are
            // indexed, and the pair is not unique.
            modelBuilder.Entity("TalviNix.Data.Models.Rptrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Rolid")
                        .HasColumnName("rolid");

                    b.Property<int>("Rptid")
                        .HasColumnName("rptid");

                    b.HasKey("Id");

                    b.HasIndex("Rolid");

                    b.HasIndex("Rptid");

                    b.ToTable("rptrol");
                });

            // Sjbid is an identity key. The unique index IX_sjb on (Docid, Tblsrt, Tblnme, Nme)
            // allows a name only once per table within a document. Egsxml defaults to an XML
            // document with an empty egsvzl root.
            modelBuilder.Entity("TalviNix.Data.Models.Sjb", b =>
                {
                    b.Property<int>("Sjbid")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("sjbid")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<string>("Egsxml")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("egsxml")
                        .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><egsvzl />')");

                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnName("nme")
                        .HasMaxLength(20);

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnName("oms")
                        .HasMaxLength(200);

                    b.Property<int>("Snt")
                        .HasColumnName("snt");

                    b.Property<string>("Tblnme")
                        .IsRequired()
                        .HasColumnName("tblnme")
                        .HasMaxLength(20);

                    b.Property<string>("Tblsrt")
                        .IsRequired()
                        .HasColumnName("tblsrt")
                        .HasMaxLength(3);

                    b.HasKey("Sjbid");

                    b.HasIndex("Docid", "Tblsrt", "Tblnme", "Nme")
                        .IsUnique()
                        .HasName("IX_sjb");

                    b.ToTable("sjb");
                });

            // Key (Docid, Rglnr). The unique index on (Docid, Rglid) means that within a document
            // a ktpid matches at most one stu row in the join of leesMidXml and leesMidRAWXml. The
            // (Docid, Prtid) index covers lookups by prtid such as the @v = 0 branch of
            // leesMidXml.
            modelBuilder.Entity("TalviNix.Data.Models.Stu", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Rglnr")
                        .HasColumnName("rglnr");

                    b.Property<int>("Prtid")
                        .HasColumnName("prtid");

                    b.Property<int>("Rglid")
                        .HasColumnName("rglid");

                    b.Property<string>("Tpe")
                        .IsRequired()
                        .HasColumnName("tpe")
                        .HasMaxLength(3);

                    b.HasKey("Docid", "Rglnr");

                    b.HasIndex("Docid", "Prtid")
                        .HasName("IX_StuPrtid");

                    b.HasIndex("Docid", "Rglid")
                        .IsUnique()
                        .HasName("IX_StuRglid");

                    b.ToTable("stu");
                });

            // Key (Docid, Ulncde). Ulncde allows 10 characters, the same as mid.ulncde. Bdr and
            // Totuur are non-nullable decimals.
            modelBuilder.Entity("TalviNix.Data.Models.Ulb", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<string>("Ulncde")
                        .HasColumnName("ulncde")
                        .HasMaxLength(10);

                    b.Property<decimal>("Bdr")
                        .HasColumnName("bdr")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Oms")
                        .HasColumnName("oms")
                        .HasMaxLength(38);

                    b.Property<decimal>("Totuur")
                        .HasColumnName("totuur")
                        .HasColumnType("decimal(16, 5)");

                    b.HasKey("Docid", "Ulncde");

                    b.ToTable("ulb");
                });

            // Three-part key (Docid, Eltid, Ulncde). The (Docid, Ulncde) index covers the foreign
            // key to ulb, while the key's leading pair covers the one to elt.
            modelBuilder.Entity("TalviNix.Data.Models.Ulc", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Eltid")
                        .HasColumnName("eltid");

                    b.Property<string>("Ulncde")
                        .HasColumnName("ulncde")
                        .HasMaxLength(10);

                    b.Property<decimal>("Totuur")
                        .HasColumnName("totuur")
                        .HasColumnType("decimal(16, 5)");

                    b.HasKey("Docid", "Eltid", "Ulncde");

                    b.HasIndex("Docid", "Ulncde");

                    b.ToTable("ulc");
                });

            // The table is named user, a reserved word in SQL Server. EF's SQL Server provider
            // wraps identifiers in brackets in the SQL it generates, and hand-written SQL against
            // this table must do the same.
            modelBuilder.Entity("TalviNix.Data.Models.User", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnName("nme")
                        .HasMaxLength(50);

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.ToTable("user");
                });

            // Links a user to a role and has its own identity key. Both foreign keys are indexed.
            modelBuilder.Entity("TalviNix.Data.Models.Usrrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Rolid")
                        .HasColumnName("rolid");

                    b.Property<int>("Usrid")
                        .HasColumnName("usrid");

                    b.HasKey("Id");

                    b.HasIndex("Rolid");

                    b.HasIndex("Usrid");

                    b.ToTable("usrrol");
                });

            // Keyed by Vlt, a string of at most 5 characters. Koers has the same decimal(14, 5)
            // type as in bva, and Datum is an 8-character string rather than a date.
            modelBuilder.Entity("TalviNix.Data.Models.Valuta", b =>
                {
                    b.Property<string>("Vlt")
                        .HasColumnName("vlt")
                        .HasMaxLength(5);

                    b.Property<string>("Datum")
                        .HasColumnName("datum")
                        .HasMaxLength(8);

                    b.Property<decimal>("Koers")
                        .HasColumnName("koers")
                        .HasColumnType("decimal(14, 5)");

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.Property<string>("Teken")
                        .IsRequired()
                        .HasColumnName("teken")
                        .HasMaxLength(5);

                    b.HasKey("Vlt");

                    b.ToTable("valuta");
                });

            // Three-part key (Docid, Eltid, Vzpid), with Vzpid up to 2 characters. Every amount
            // column is a non-nullable decimal, so EF writes 0 when one is unset.
            modelBuilder.Entity("TalviNix.Data.Models.Vzp", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid");

                    b.Property<int>("Eltid")
                        .HasColumnName("eltid");

                    b.Property<string>("Vzpid")
                        .HasColumnName("vzpid")
                        .HasMaxLength(2);

                    b.Property<decimal>("Bgharb")
                        .HasColumnName("bgharb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bghmta")
                        .HasColumnName("bghmta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bghmte")
                        .HasColumnName("bghmte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bghoda")
                        .HasColumnName("bghoda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bghtot")
                        .HasColumnName("bghtot")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bglarb")
                        .HasColumnName("bglarb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bglmta")
                        .HasColumnName("bglmta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bglmte")
                        .HasColumnName("bglmte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bgloda")
                        .HasColumnName("bgloda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Bgltot")
                        .HasColumnName("bgltot")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btoarb")
                        .HasColumnName("btoarb")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btomta")
                        .HasColumnName("btomta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btomte")
                        .HasColumnName("btomte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btooda")
                        .HasColumnName("btooda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Btotot")
                        .HasColumnName("btotot")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntoarb")
                        .HasColumnName("ntoarb")
                        .HasColumnType("decimal(16, 5)");

                    // Ntobto is the only string of this entity and is required, up to 3
                    // characters.
                    b.Property<string>("Ntobto")
                        .IsRequired()
                        .HasColumnName("ntobto")
                        .HasMaxLength(3);

                    b.Property<decimal>("Ntomta")
                        .HasColumnName("ntomta")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntomte")
                        .HasColumnName("ntomte")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntooda")
                        .HasColumnName("ntooda")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Ntotot")
                        .HasColumnName("ntotot")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Totuur")
                        .HasColumnName("totuur")
                        .HasColumnType("decimal(16, 5)");

                    b.HasKey("Docid", "Eltid", "Vzpid");

                    b.ToTable("vzp");
                });

            // The relationships start here. Each HasOne and WithMany pair names the navigation on
            // both ends and the foreign key constraint name. EF uses those constraint names when
            // it later generates SQL to drop or change these constraints. Docid is a non-nullable
            // int, so every alg row needs its bgr.
            modelBuilder.Entity("TalviNix.Data.Models.Alg", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Alg")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_alg_bgr");
                });

            modelBuilder.Entity("TalviNix.Data.Models.Bbd", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Bbd")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_bbd_bgr");
                });

            // Mapid is a non-nullable int, so every bgr needs an existing map. In the bva link,
            // Vlt and Bvaid may be NULL, and SQL Server does not check a composite foreign key
            // when any of its columns is NULL. A bgr without a Bvaid therefore needs no bva row.
            modelBuilder.Entity("TalviNix.Data.Models.Bgr", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Map", "Map")
                        .WithMany("Bgr")
                        .HasForeignKey("Mapid")
                        .HasConstraintName("FK_bgr_map");

                    b.HasOne("TalviNix.Data.Models.Bva", "Bva")
                        .WithMany("Bgr")
                        .HasForeignKey("Docid", "Vlt", "Bvaid")
                        .HasConstraintName("FK_bgr_bva");
                });

            // Appid is part of the cache key, so every cache row belongs to an existing app.
            modelBuilder.Entity("TalviNix.Data.Models.Cache", b =>
                {
                    b.HasOne("TalviNix.Data.Models.App", "App")
                        .WithMany("Cache")
                        .HasForeignKey("Appid")
                        .HasConstraintName("FK_cache_app");
                });

            modelBuilder.Entity("TalviNix.Data.Models.Cmt", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Cmt")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_cmt_bgr");
                });

            modelBuilder.Entity("TalviNix.Data.Models.Elt", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Elt")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_elt_bgr");
                });

            // Fungrpid is nullable, so this relationship is optional, and a function with a NULL
            // group is not checked against fungroep.
            modelBuilder.Entity("TalviNix.Data.Models.Functie", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Fungroep", "Fungrp")
                        .WithMany("Functie")
                        .HasForeignKey("Fungrpid")
                        .HasConstraintName("FK_functie_fungroep");
                });

            // Both foreign keys are non-nullable ints, so a funrol row needs an existing function
            // and role.
            modelBuilder.Entity("TalviNix.Data.Models.Funrol", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Functie", "Fun")
                        .WithMany("Funrol")
                        .HasForeignKey("Funid")
                        .HasConstraintName("FK_funrol_functie");

                    b.HasOne("TalviNix.Data.Models.Rol", "Rol")
                        .WithMany("Funrol")
                        .HasForeignKey("Rolid")
                        .HasConstraintName("FK_funrol_rol");
                });

            // Every ktp row belongs to an existing bgr through Docid.
            modelBuilder.Entity("TalviNix.Data.Models.Ktp", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Ktp")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_ktp_bgr");

                    // Because Docid appears in both the bgr link and this mid link, the referenced
                    // mid row always belongs to the same document as the ktp row. Mid rows must be
                    // written before ktp rows that point at them.
                    b.HasOne("TalviNix.Data.Models.Mid", "Mid")
                        .WithMany("Ktp")
                        .HasForeignKey("Docid", "Midid")
                        .HasConstraintName("FK_ktp_mid");
                });

            modelBuilder.Entity("TalviNix.Data.Models.Mgr", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Mgr")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_mgr_bgr");
                });

            // Every mid row belongs to an existing bgr through Docid.
            modelBuilder.Entity("TalviNix.Data.Models.Mid", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Mid")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_mid_bgr");

                    // HasPrincipalKey points this foreign key at bva's alternate key (Docid,
                    // Bvaid) instead of its three-part primary key. The unique index
                    // uqc_docid_bvaid on bva is what lets that pair serve as a principal. A mid
                    // row with NULL Bgrvltid is not checked against bva.
                    b.HasOne("TalviNix.Data.Models.Bva", "Bva")
                        .WithMany("Mid")
                        .HasForeignKey("Docid", "Bgrvltid")
                        .HasConstraintName("FK_bva_mid")
                        .HasPrincipalKey("Docid", "Bvaid");
                });

            // (Docid, Mid) is both part of mmk's key and the link to mdl, so each mmk row belongs
            // to one mdl row of the same document.
            modelBuilder.Entity("TalviNix.Data.Models.Mmk", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Mdl", "Mdl")
                        .WithMany("Mmk")
                        .HasForeignKey("Docid", "Mid")
                        .HasConstraintName("FK_mmk_docmdl");
                });

            // Same link as mmk: (Docid, Mid) ties each mmv row to one mdl row of its document.
            modelBuilder.Entity("TalviNix.Data.Models.Mmv", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Mdl", "Mdl")
                        .WithMany("Mmv")
                        .HasForeignKey("Docid", "Mid")
                        .HasConstraintName("FK_mmv_docmdl");
                });

            // Msk links to bgr through Docid and to mst through (Docid, Mstid). The referenced mst
            // therefore belongs to the same document.
            modelBuilder.Entity("TalviNix.Data.Models.Msk", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Msk")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_msk_bgr");

                    b.HasOne("TalviNix.Data.Models.Mst", "Mst")
                        .WithMany("Msk")
                        .HasForeignKey("Docid", "Mstid")
                        .HasConstraintName("FK_msk_docmst");
                });

            // mst.Mdlid pairs with Docid to reference mdl's key (Docid, Mid), so a mst row needs
            // an mdl row with that Mid in the same document.
            modelBuilder.Entity("TalviNix.Data.Models.Mst", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Mst")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_mst_bgr");

                    b.HasOne("TalviNix.Data.Models.Mdl", "Mdl")
                        .WithMany("Mst")
                        .HasForeignKey("Docid", "Mdlid")
                        .HasConstraintName("FK_mst_docmdl");
                });

            // Each mtn row belongs to an existing bgr through Docid.
            modelBuilder.Entity("TalviNix.Data.Models.Mtn", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Mtn")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_mtn_bgr");
                });

            // Oftid is nullable, so an ofs row may exist without an oft, and the constraint is
            // checked only when it is set.
            modelBuilder.Entity("TalviNix.Data.Models.Ofs", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Oft", "Oft")
                        .WithMany("Ofs")
                        .HasForeignKey("Oftid")
                        .HasConstraintName("FK_ofs_oft");
                });

            // Ondid is nullable on oft, so an offer may exist without an ond row.
            modelBuilder.Entity("TalviNix.Data.Models.Oft", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Ond", "Ond")
                        .WithMany("Oft")
                        .HasForeignKey("Ondid")
                        .HasConstraintName("FK_oft_ond");
                });

            // Prjid is nullable and indexed on ond. The chain prj to ond to oft to ofs consists
            // entirely of optional links.
            modelBuilder.Entity("TalviNix.Data.Models.Ond", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Prj", "Prj")
                        .WithMany("Ond")
                        .HasForeignKey("Prjid")
                        .HasConstraintName("FK_ond_prj");
                });

            // Ondid on ons is nullable, so the link to ond is optional.
            modelBuilder.Entity("TalviNix.Data.Models.Ons", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Ond", "Ond")
                        .WithMany("Ons")
                        .HasForeignKey("Ondid")
                        .HasConstraintName("FK_ons_ond");

                    // OnDelete SetNull means deleting a ktp row sets Docid and Ktpid of its ons
                    // rows to NULL, rather than deleting them or blocking the delete. This works
                    // because both columns are nullable on ons. EF also nulls these values on
                    // tracked ons entities when the ktp is deleted through the context.
                    b.HasOne("TalviNix.Data.Models.Ktp", "Ktp")
                        .WithMany("Ons")
                        .HasForeignKey("Docid", "Ktpid")
                        .HasConstraintName("FK_ons_ktp")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("TalviNix.Data.Models.Osp", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Osp")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_osp_bgr");
                });

            // Prj has two relationships to map, one through Bgrmapid and one through Mapid. Each
            // has its own collection on Map (PrjBgrmap and PrjMap), which EF needs to tell two
            // links between the same pair of entities apart. Bgrmapid is optional, Mapid is
            // required.
            modelBuilder.Entity("TalviNix.Data.Models.Prj", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Map", "Bgrmap")
                        .WithMany("PrjBgrmap")
                        .HasForeignKey("Bgrmapid")
                        .HasConstraintName("FK_prj_bgrmap");

                    b.HasOne("TalviNix.Data.Models.Map", "Map")
                        .WithMany("PrjMap")
                        .HasForeignKey("Mapid")
                        .HasConstraintName("FK_prj_map");

                    // Totbgrid is nullable, so a project may have no linked bgr. When set, it must
                    // name an existing bgr docid.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Totbgr")
                        .WithMany("Prj")
                        .HasForeignKey("Totbgrid")
                        .HasConstraintName("FK_prj_bgr");
                });

            // Both links are required, so an rptrol row needs an existing role and report.
            modelBuilder.Entity("TalviNix.Data.Models.Rptrol", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Rol", "Rol")
                        .WithMany("Rptrol")
                        .HasForeignKey("Rolid")
                        .HasConstraintName("FK_rptrol_rol");

                    b.HasOne("TalviNix.Data.Models.Rapport", "Rpt")
                        .WithMany("Rptrol")
                        .HasForeignKey("Rptid")
                        .HasConstraintName("FK_rptrol_rapport");
                });

            // Every stu row belongs to an existing bgr through Docid.
            modelBuilder.Entity("TalviNix.Data.Models.Stu", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Stu")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_stu_bgr");
                });

            // Every ulb row belongs to an existing bgr through Docid.
            modelBuilder.Entity("TalviNix.Data.Models.Ulb", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Ulb")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_ulb_bgr");
                });

            // All three ulc relationships share Docid. The elt row and the ulb row a ulc row
            // references therefore belong to the same document as the ulc row.
            modelBuilder.Entity("TalviNix.Data.Models.Ulc", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Ulc")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_ulc_bgr");

                    b.HasOne("TalviNix.Data.Models.Elt", "Elt")
                        .WithMany("Ulc")
                        .HasForeignKey("Docid", "Eltid")
                        .HasConstraintName("FK_ulc_elt");

                    b.HasOne("TalviNix.Data.Models.Ulb", "Ulb")
                        .WithMany("Ulc")
                        .HasForeignKey("Docid", "Ulncde")
                        .HasConstraintName("FK_ulc_ulb");
                });

            // Both links are required, so a usrrol row needs an existing role and user.
            modelBuilder.Entity("TalviNix.Data.Models.Usrrol", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Rol", "Rol")
                        .WithMany("Usrrol")
                        .HasForeignKey("Rolid")
                        .HasConstraintName("FK_usrrol_rol");

                    b.HasOne("TalviNix.Data.Models.User", "Usr")
                        .WithMany("Usrrol")
                        .HasForeignKey("Usrid")
                        .HasConstraintName("FK_usrrol_user");
                });

            // Vzp links to bgr through Docid and to elt through (Docid, Eltid), so its elt belongs
            // to the same document.
            modelBuilder.Entity("TalviNix.Data.Models.Vzp", b =>
                {
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Vzp")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_vzp_bgr");

                    b.HasOne("TalviNix.Data.Models.Elt", "Elt")
                        .WithMany("Vzp")
                        .HasForeignKey("Docid", "Eltid")
                        .HasConstraintName("FK_vzp_elt");
                });
#pragma warning restore 612, 618
        }
    }
}
