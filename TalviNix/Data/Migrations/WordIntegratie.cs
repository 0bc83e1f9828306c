/*
 * Adds a table of binary content keyed by docid and naam, five procedures to list, read, write,
 * delete and copy its rows, and a new body for kopieerBegroting that also copies those rows. It
 * then runs an EXECUTE grant for each procedure name in sys.procedures. Up queues two raw SQL
 * operations in order: the DDL script first, then the cursor loop built by BuildGrantQuery, so the
 * loop can see the procedures the first script created. BuildTargetModel records the EF Core model
 * as it stands after this migration: columns, keys, indexes, defaults and foreign keys. That model
 * has no entity for bgrdoc.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.Migrations
{
    /// <summary>
    /// The DbContext attribute ties this migration to TalviNixContext, so the EF Core tools apply
    /// it only when migrating that context. The Migration attribute's id is what EF writes to its
    /// history table and compares against on later runs. Changing that id would make EF treat this
    /// migration as not yet applied and run Up again.
    /// </summary>
    [DbContext(typeof(TalviNixContext))]
    [Migration("20221114151502_WordIntegratie")]
    public class WordIntegratie : Migration
    {
        /// <summary>
        /// Database role that receives every grant the cursor loop issues. C# interpolation splices
        /// it into the dynamic GRANT text, so the role must already exist when Up runs. Otherwise
        /// the first GRANT raises an error and the migration fails.
        /// </summary>
        private const string ROLENAME = "IxtavoDbTrad";
        /// <summary>
        /// Permission keyword passed to BuildGrantQuery as grantName and written into the GRANT
        /// statement unchanged. It must therefore name a permission SQL Server accepts on a
        /// procedure.
        /// </summary>
        private const string EXECUTE_GRANT = "EXECUTE";

        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // EF Core's SQL Server provider splits this text at each GO line into separate
            // batches. CREATE PROCEDURE and ALTER PROCEDURE each need a batch of their own. The
            // clustered key (docid, naam) takes 4 + 2 × 256 = 516 bytes, within SQL Server's
            // 900-byte limit. leesAlleBgrDoc returns naam values for one docid sorted ascending,
            // or an empty set. leesBgrDoc returns zero or one inhoud row because the pair is the
            // key. schrijfBgrDoc deletes and then inserts, so a new pair is added and an existing
            // pair gets its inhoud replaced. A NULL @inhoud is rejected by the NOT NULL column.
            migrationBuilder.Sql(@"
                CREATE TABLE [dbo].[bgrdoc](
	                [docid] [int] NOT NULL,
	                [naam] [nvarchar](256) NOT NULL,
	                [inhoud] [varbinary](max) NOT NULL
                    PRIMARY KEY CLUSTERED 
                    (
	                    [docid] ASC,
	                    [naam] ASC
                    )
                ) ON [PRIMARY]
                GO                

                CREATE PROCEDURE[dbo].[leesAlleBgrDoc]
                @docid int
                AS
                    BEGIN
                         SELECT naam FROM bgrdoc WHERE docid = @docid ORDER BY naam;
                    END
                GO

                CREATE PROCEDURE[dbo].[leesBgrDoc]
                @docid int,
                @naam nvarchar(256)
                AS
                    BEGIN
                         SELECT inhoud FROM bgrdoc WHERE docid = @docid AND @naam = naam;
                    END
                GO

                CREATE PROCEDURE [dbo].[schrijfBgrDoc]
                @docid int,
                @naam nvarchar(256),
                @inhoud varbinary(MAX)
                AS
                    BEGIN
                        DELETE FROM bgrdoc WHERE docid = @docid AND naam = @naam;
                        INSERT INTO bgrdoc (docid, naam, inhoud) VALUES(@docid, @naam, @inhoud);
                    END
                GO
 
                CREATE PROCEDURE [dbo].[verwijderBgrDoc]
                @docid int,
                @naam nvarchar(256)
                AS
                    BEGIN
                        DELETE FROM bgrdoc WHERE docid = @docid AND naam = @naam;
                    END
                GO

                CREATE PROCEDURE [dbo].[kopieerBgrDoc]
                @docid_bron int,
                @docid_doel int
                AS
                BEGIN
                  INSERT INTO bgrdoc (docid, naam, inhoud)
                    SELECT @docid_doel, naam, inhoud
                    FROM bgrdoc
                   WHERE bgrdoc.docid = @docid_bron;
                END
                GO

                ALTER PROCEDURE [dbo].[kopieerBegroting]
                @mapid int,
                @nme nvarchar(255),
                @dtm nvarchar(29),
                @docid_bron int,
                @docid_doel int
                AS
                BEGIN
                  -- Begrotingsblad verzamelposten algemeen en begroting
                  EXEC kopieerBva @docid_bron, @docid_doel;
                  EXEC kopieerBgr @mapid, @nme, @dtm, @docid_bron, @docid_doel;
                  EXEC kopieerAlg @docid_bron, @docid_doel;
                  EXEC kopieerBbd @docid_bron, @docid_doel;
                  --Uurlonen
                  EXEC kopieerUlb @docid_bron, @docid_doel;
  
                  --Model en meetstaatkolom
                  EXEC kopieerMdl @docid_bron, @docid_doel;
                  EXEC kopieerMmk @docid_bron, @docid_doel;
                  --Metingen
                  EXEC kopieerMst @docid_bron, @docid_doel;
                  EXEC kopieerMgr @docid_bron, @docid_doel;
                  EXEC kopieerMtn @docid_bron, @docid_doel;
                  --Meetstaten en modellen
                  EXEC kopieerMmv @docid_bron, @docid_doel;
                  EXEC kopieerMsk @docid_bron, @docid_doel;
                  --Begrotingsregels
                  EXEC kopieerOsp @docid_bron, @docid_doel;
                  EXEC kopieerElt @docid_bron, @docid_doel;
                  EXEC kopieerUlc @docid_bron, @docid_doel;
                  EXEC kopieerVzp @docid_bron, @docid_doel;
  
                  EXEC kopieerMid @docid_bron, @docid_doel;
                  EXEC kopieerKtp @docid_bron, @docid_doel;
                  EXEC kopieerCmt @docid_bron, @docid_doel;
                  EXEC kopieerStu @docid_bron, @docid_doel;

                  EXEC kopieerBgrDoc @docid_bron, @docid_doel;
                END;
                GO
            ");

            // The cursor reads all of sys.procedures at run time, not only the procedures created
            // above. Procedures from earlier migrations are therefore granted again. Repeating a
            // GRANT that is already in place leaves the permissions unchanged.
            ApplyExecuteGrantForStoredProcedures(migrationBuilder);
        }

        private static void ApplyExecuteGrantForStoredProcedures(MigrationBuilder builder)
        {
            // Worked example: for a row whose [name] is leesBgrDoc, the loop executes GRANT
            // EXECUTE ON dbo.[leesBgrDoc] TO followed by the ROLENAME value. It then fetches the
            // next name.
            BuildGrantQuery(builder, "SELECT [name] FROM sys.procedures", EXECUTE_GRANT);
        }

        /// <summary>
        /// Builds a single T-SQL batch that walks the rows of objectQuery with a cursor and runs
        /// one dynamic GRANT per row. objectQuery, grantName and ROLENAME are fixed by C#
        /// interpolation when the migration is built. Each object name is joined into the statement
        /// by T-SQL while the batch runs. objectQuery must return one column that fits
        /// NVARCHAR(128). The trailing GO closes the batch for EF Core's splitter.
        /// </summary>
        private static void BuildGrantQuery(
            MigrationBuilder builder,
            string objectQuery,
            string grantName)
        {
            // LOCAL limits the cursor to this batch. FORWARD_ONLY reads each row once in order.
            // STATIC copies the rows when OPEN runs, so procedures created or dropped during the
            // loop do not change the walk. The loop continues while @@FETCH_STATUS is 0. When
            // objectQuery returns no rows, the first fetch ends it and no GRANT runs. Brackets let
            // names with spaces pass through EXEC. CLOSE and DEALLOCATE free the cursor before the
            // batch ends. NVARCHAR(128) matches the 128-character identifier limit annotated
            // below.
            builder.Sql($@"
            BEGIN
            DECLARE leesProcedures_cursor CURSOR LOCAL FORWARD_ONLY STATIC
            FOR {objectQuery}

            DECLARE @procedureNaam NVARCHAR(128)
            OPEN leesProcedures_cursor
            FETCH NEXT FROM leesProcedures_cursor INTO @procedureNaam
            WHILE @@FETCH_STATUS = 0
                BEGIN
                EXEC ('GRANT {grantName} ON dbo.[' + @procedureNaam + '] TO {ROLENAME};');
                FETCH NEXT FROM leesProcedures_cursor INTO @procedureNaam
                END
            CLOSE leesProcedures_cursor

            DEALLOCATE leesProcedures_cursor
            END
            GO");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Identifiers may be up to 128 characters. Keys marked ValueGeneratedOnAdd map to SQL
            // Server IDENTITY columns. Keys without that call are not generated, so inserting code
            // must supply them. Examples are Bgr.Docid, Map.Mapid and App.Id.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.28")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // Rows are keyed by (Docid, Cat, Nme), so each Cat and Nme pair occurs once per docid.
            // With SQL Server's default clustered primary key, all rows of one docid are stored
            // together. The relationship pass adds a required foreign key from Docid to Bgr.
            modelBuilder.Entity("TalviNix.Data.Models.Alg", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    // Cat and Nme have no IsRequired call, but as primary key parts they map to
                    // NOT NULL columns. Their limits are 20 and 80 characters.
                    b.Property<string>("Cat")
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("cat")
                        .HasMaxLength(20);

                    b.Property<string>("Nme")
                        .HasColumnType("nvarchar(80)")
                        .HasColumnName("nme")
                        .HasMaxLength(80);

                    // Mstkid is a plain int and therefore NOT NULL, unlike the nullable Rglnr
                    // below. No relationship in this model uses it.
                    b.Property<int>("Mstkid")
                        .HasColumnType("int")
                        .HasColumnName("mstkid");

                    // IsRequired makes oms NOT NULL, so saving an Alg with a null Oms fails at the
                    // database rather than storing an empty value.
                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnType("nvarchar(80)")
                        .HasColumnName("oms")
                        .HasMaxLength(80);

                    // int? maps to a nullable int column, so rglnr may hold NULL while the other
                    // int columns here may not.
                    b.Property<int?>("Rglnr")
                        .HasColumnType("int")
                        .HasColumnName("rglnr");

                    b.Property<string>("Tpe")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)")
                        .HasColumnName("tpe")
                        .HasMaxLength(3);

                    // wde allows 1024 characters, up to 2048 bytes as nvarchar. It is the widest
                    // bounded text column in this table and is NOT NULL.
                    b.Property<string>("Wde")
                        .IsRequired()
                        .HasColumnType("nvarchar(1024)")
                        .HasColumnName("wde")
                        .HasMaxLength(1024);

                    // The key's column order decides the clustered order. Docid comes first, so
                    // lookups by docid alone can seek on it.
                    b.HasKey("Docid", "Cat", "Nme");

                    b.ToTable("alg");
                });

            // Id is an int key without ValueGeneratedOnAdd, so app ids are chosen by the inserting
            // code. Cache is the only entity in this model with a foreign key to App.
            modelBuilder.Entity("TalviNix.Data.Models.App", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int")
                        .HasColumnName("id");

                    // Nme and Oms are both required, limited to 30 and 50 characters.
                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnType("nvarchar(30)")
                        .HasColumnName("nme")
                        .HasMaxLength(30);

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.ToTable("app");
                });

            // The four-part key (Docid, Sie, Vlgnr, Kst) allows one row per combination within a
            // docid. Kst is a string key part of at most 3 characters and is NOT NULL because it
            // is in the key.
            modelBuilder.Entity("TalviNix.Data.Models.Bbd", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Sie")
                        .HasColumnType("int")
                        .HasColumnName("sie");

                    b.Property<int>("Vlgnr")
                        .HasColumnType("int")
                        .HasColumnName("vlgnr");

                    b.Property<string>("Kst")
                        .HasColumnType("nvarchar(3)")
                        .HasColumnName("kst")
                        .HasMaxLength(3);

                    b.Property<int>("Afd")
                        .HasColumnType("int")
                        .HasColumnName("afd");

                    // decimal(16, 5) keeps 11 digits before the point and 5 after. The largest
                    // value is 99999999999.99999, and 12.5 is stored as 12.50000. Many money-like
                    // columns in this model share this type.
                    b.Property<decimal>("Bdrpcthvh")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bdrpcthvh");

                    b.Property<string>("Cclcde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("cclcde")
                        .HasMaxLength(50);

                    b.Property<int>("Mstkid")
                        .HasColumnType("int")
                        .HasColumnName("mstkid");

                    // nvarchar(max) has no HasMaxLength, so EF does not check the string length
                    // here.
                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("oms");

                    b.Property<string>("Srt")
                        .HasColumnType("nvarchar(3)")
                        .HasColumnName("srt")
                        .HasMaxLength(3);

                    // Vzpid is at most 2 characters and nullable. Vzp.Vzpid has the same width.
                    b.Property<string>("Vzpid")
                        .HasColumnType("nvarchar(2)")
                        .HasColumnName("vzpid")
                        .HasMaxLength(2);

                    // Kst is the only string part of this key; the other three parts are ints.
                    b.HasKey("Docid", "Sie", "Vlgnr", "Kst");

                    b.ToTable("bbd");
                });

            // Bgr is the principal that most docid-carrying tables reference through a required
            // foreign key. Its key Docid is a plain int with no value generation, so a new bgr row
            // needs a caller-chosen docid. kopieerBegroting likewise receives the target docid as
            // @docid_doel.
            modelBuilder.Entity("TalviNix.Data.Models.Bgr", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    // Aclind, Bvaid, Freq, Invind and Prjid are int? and may be NULL. The
                    // remaining int columns of bgr are NOT NULL.
                    b.Property<int?>("Aclind")
                        .HasColumnType("int")
                        .HasColumnName("aclind");

                    // The Bto and Nto columns below are all non-nullable decimal(16, 5). An entity
                    // must carry a value for each; the CLR default 0 is stored when none is set.
                    b.Property<decimal>("Btoarb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btoarb");

                    b.Property<decimal>("Btomta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btomta");

                    b.Property<decimal>("Btomte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btomte");

                    b.Property<decimal>("Btooda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btooda");

                    b.Property<decimal>("Btostr")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btostr");

                    b.Property<decimal>("Btotot")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btotot");

                    // Bvaid is nullable and forms the foreign key to Bva together with Docid and
                    // Vlt. A row with Bvaid NULL is not checked against bva.
                    b.Property<int?>("Bvaid")
                        .HasColumnType("int")
                        .HasColumnName("bvaid");

                    // dtm is required with 29 characters, the same size as kopieerBegroting's @dtm
                    // parameter. A value that fits that parameter fits this column.
                    b.Property<string>("Dtm")
                        .IsRequired()
                        .HasColumnType("nvarchar(29)")
                        .HasColumnName("dtm")
                        .HasMaxLength(29);

                    // ExternalId has no HasColumnName, so its column keeps the property name
                    // ExternalId. Being a non-nullable Guid, it is NOT NULL.
                    b.Property<Guid>("ExternalId")
                        .HasColumnType("uniqueidentifier");

                    b.Property<int?>("Freq")
                        .HasColumnType("int")
                        .HasColumnName("freq");

                    b.Property<string>("Inbjt")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("inbjt");

                    b.Property<int?>("Invind")
                        .HasColumnType("int")
                        .HasColumnName("invind");

                    // Mapid is required and backs FK_bgr_map. kopieerBegroting's @mapid parameter
                    // has the same int type.
                    b.Property<int>("Mapid")
                        .HasColumnType("int")
                        .HasColumnName("mapid");

                    // nme is required with 255 characters, matching kopieerBegroting's @nme
                    // nvarchar(255).
                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnType("nvarchar(255)")
                        .HasColumnName("nme")
                        .HasMaxLength(255);

                    b.Property<decimal>("Ntoarb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntoarb");

                    b.Property<decimal>("Ntomta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntomta");

                    b.Property<decimal>("Ntomte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntomte");

                    b.Property<decimal>("Ntooda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntooda");

                    b.Property<decimal>("Ntostr")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntostr");

                    b.Property<decimal>("Ntotot")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntotot");

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("oms");

                    b.Property<int?>("Prjid")
                        .HasColumnType("int")
                        .HasColumnName("prjid");

                    b.Property<string>("Rko")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("rko");

                    b.Property<decimal>("Totuur")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("totuur");

                    b.Property<string>("Tpe")
                        .HasColumnType("nvarchar(3)")
                        .HasColumnName("tpe")
                        .HasMaxLength(3);

                    // usr is required and limited to 22 characters, the same width as Ond.Usr.
                    b.Property<string>("Usr")
                        .IsRequired()
                        .HasColumnType("nvarchar(22)")
                        .HasColumnName("usr")
                        .HasMaxLength(22);

                    b.Property<string>("Vbld")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("vbld");

                    // Vlt is at most 5 characters and nullable. It is the middle part of the
                    // composite foreign key to Bva.
                    b.Property<string>("Vlt")
                        .HasColumnType("nvarchar(5)")
                        .HasColumnName("vlt")
                        .HasMaxLength(5);

                    b.Property<int>("Vrs")
                        .HasColumnType("int")
                        .HasColumnName("vrs");

                    // The key is Docid alone, yet Docid is also the first column of the Bva
                    // foreign key below. A bgr row can therefore only refer to a bva row that has
                    // the same docid.
                    b.HasKey("Docid");

                    // Index on Mapid for the required FK_bgr_map, so finding the bgr rows of one
                    // map does not scan the table.
                    b.HasIndex("Mapid");

                    // Index over all three columns of FK_bgr_bva in the same order as Bva's
                    // primary key.
                    b.HasIndex("Docid", "Vlt", "Bvaid");

                    b.ToTable("bgr");
                });

            // Bva declares no foreign key of its own in this model, so its rows do not depend on
            // bgr. kopieerBegroting's EXEC list begins with kopieerBva, ahead of kopieerBgr.
            modelBuilder.Entity("TalviNix.Data.Models.Bva", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    // Vlt is a string key part and thus NOT NULL, although it has no IsRequired
                    // call.
                    b.Property<string>("Vlt")
                        .HasColumnType("nvarchar(5)")
                        .HasColumnName("vlt")
                        .HasMaxLength(5);

                    b.Property<int>("Bvaid")
                        .HasColumnType("int")
                        .HasColumnName("bvaid");

                    // Datum is stored as text of at most 8 characters, not as a date type.
                    // Valuta.Datum has the same shape.
                    b.Property<string>("Datum")
                        .HasColumnType("nvarchar(8)")
                        .HasColumnName("datum")
                        .HasMaxLength(8);

                    // decimal(14, 5) keeps 9 digits before the point, so the largest Koers is
                    // 999999999.99999. Valuta.Koers uses the same type.
                    b.Property<decimal>("Koers")
                        .HasColumnType("decimal(14, 5)")
                        .HasColumnName("koers");

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.Property<string>("Teken")
                        .HasColumnType("nvarchar(5)")
                        .HasColumnName("teken")
                        .HasMaxLength(5);

                    // The primary key is (Docid, Vlt, Bvaid), the target of FK_bgr_bva.
                    b.HasKey("Docid", "Vlt", "Bvaid");

                    // This unique index makes each Bvaid occur once per docid regardless of Vlt.
                    // For example, rows (1, 'EUR', 7) and (1, 'USD', 7) cannot both exist. The
                    // index is the alternate key Mid's FK_bva_mid targets through HasPrincipalKey.
                    b.HasIndex("Docid", "Bvaid")
                        .IsUnique()
                        .HasName("uqc_docid_bvaid");

                    b.ToTable("bva");
                });

            // Rows are keyed by (Appid, Key) and each must point at an existing app row through
            // FK_cache_app.
            modelBuilder.Entity("TalviNix.Data.Models.Cache", b =>
                {
                    b.Property<int>("Appid")
                        .HasColumnType("int")
                        .HasColumnName("appid");

                    // The column is named key, a reserved word in T-SQL. EF quotes it, but
                    // hand-written SQL must write [key].
                    b.Property<string>("Key")
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("key")
                        .HasMaxLength(20);

                    // The datetime type stores time in steps of about 3 milliseconds, so finer
                    // detail in a DateTime is lost on save.
                    b.Property<DateTime>("Crtd")
                        .HasColumnType("datetime")
                        .HasColumnName("crtd");

                    // val is required nvarchar(max): empty text is allowed, NULL is not.
                    b.Property<string>("Val")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("val");

                    b.HasKey("Appid", "Key");

                    b.ToTable("cache");
                });

            // Id is an IDENTITY column that SQL Server fills on insert and EF reads back.
            modelBuilder.Entity("TalviNix.Data.Models.Cds", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // No unique index covers Cat and Cde here, so the database accepts two cds
                    // rows with the same pair.
                    b.Property<string>("Cat")
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("cat")
                        .HasMaxLength(20);

                    b.Property<string>("Cde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("cde")
                        .HasMaxLength(50);

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.Property<string>("Srt")
                        .HasColumnType("nvarchar(10)")
                        .HasColumnName("srt")
                        .HasMaxLength(10);

                    b.HasKey("Id");

                    b.ToTable("cds");
                });

            // The key is (Docid, Cmtid). Cmtid is supplied by the caller and is only unique within
            // one docid.
            modelBuilder.Entity("TalviNix.Data.Models.Cmt", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Cmtid")
                        .HasColumnType("int")
                        .HasColumnName("cmtid");

                    b.Property<string>("Cclcde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("cclcde")
                        .HasMaxLength(50);

                    b.Property<string>("Loccde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("loccde")
                        .HasMaxLength(50);

                    b.Property<string>("Plncde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("plncde")
                        .HasMaxLength(50);

                    // Stt is a NOT NULL int. Elt, Ktp and Osp also carry an int stt column.
                    b.Property<int>("Stt")
                        .HasColumnType("int")
                        .HasColumnName("stt");

                    b.Property<string>("Txt")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("txt");

                    b.HasKey("Docid", "Cmtid");

                    b.ToTable("cmt");
                });

            // The key is (Docid, Eltid). Ulc and Vzp both refer to it with (Docid, Eltid), so
            // their rows stay within the same docid as the elt row.
            modelBuilder.Entity("TalviNix.Data.Models.Elt", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Eltid")
                        .HasColumnType("int")
                        .HasColumnName("eltid");

                    b.Property<string>("Altcde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("altcde")
                        .HasMaxLength(50);

                    // The Bgh, Bgl, Bto and Nto families are all non-nullable decimal(16, 5). Each
                    // keeps 5 decimal places and at most 11 integer digits.
                    b.Property<decimal>("Bgharb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bgharb");

                    b.Property<decimal>("Bghmta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bghmta");

                    b.Property<decimal>("Bghmte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bghmte");

                    b.Property<decimal>("Bghoda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bghoda");

                    b.Property<decimal>("Bghtot")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bghtot");

                    b.Property<decimal>("Bglarb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bglarb");

                    b.Property<decimal>("Bglmta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bglmta");

                    b.Property<decimal>("Bglmte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bglmte");

                    b.Property<decimal>("Bgloda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bgloda");

                    b.Property<decimal>("Bgltot")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bgltot");

                    b.Property<string>("Bstcde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bstcde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Btoarb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btoarb");

                    b.Property<decimal>("Btohvh")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btohvh");

                    b.Property<decimal>("Btomta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btomta");

                    b.Property<decimal>("Btomte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btomte");

                    b.Property<decimal>("Btooda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btooda");

                    b.Property<decimal>("Btotot")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btotot");

                    b.Property<string>("Bwcarb")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcarb")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmta")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcmta")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmte")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcmte")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcoda")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcoda")
                        .HasMaxLength(50);

                    b.Property<string>("Cclcde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("cclcde")
                        .HasMaxLength(50);

                    // dri is required and at most 3 characters. Ktp.Dri has the same definition.
                    b.Property<string>("Dri")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)")
                        .HasColumnName("dri")
                        .HasMaxLength(3);

                    b.Property<string>("Eanartcde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("eanartcde")
                        .HasMaxLength(50);

                    b.Property<string>("Enh")
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("enh")
                        .HasMaxLength(20);

                    b.Property<decimal>("Enhprs")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("enhprs");

                    b.Property<string>("Fto")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("fto");

                    b.Property<decimal>("Hvh")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("hvh");

                    b.Property<string>("Lngtxt")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("lngtxt");

                    b.Property<string>("Loccde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("loccde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Mpt")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("mpt");

                    b.Property<int?>("Mstkid")
                        .HasColumnType("int")
                        .HasColumnName("mstkid");

                    // Mtnguid is a NOT NULL uniqueidentifier. No relationship in this model uses
                    // it, so the database does not link it to mtn.mtnguid.
                    b.Property<Guid>("Mtnguid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("mtnguid");

                    b.Property<decimal>("Ntoarb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntoarb");

                    b.Property<decimal>("Ntomta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntomta");

                    b.Property<decimal>("Ntomte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntomte");

                    b.Property<decimal>("Ntooda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntooda");

                    b.Property<decimal>("Ntotot")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntotot");

                    b.Property<int?>("Oid")
                        .HasColumnType("int")
                        .HasColumnName("oid");

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("oms");

                    // ValueGeneratedOnAdd with a SQL default of empty text means that when Ondcde
                    // is null on insert, EF leaves the column out and SQL Server stores ''. A
                    // non-null value is sent as given.
                    b.Property<string>("Ondcde")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("ondcde")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Plncde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("plncde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Prdfact")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("prdfact");

                    // varchar(1) with IsUnicode(false) stores one non-Unicode character. Like
                    // ondcde, a null value on insert leaves the default '' in place.
                    b.Property<string>("Pstaard")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("varchar(1)")
                        .HasColumnName("pstaard")
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Scenario")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("scenario");

                    b.Property<int>("Stt")
                        .HasColumnType("int")
                        .HasColumnName("stt");

                    b.Property<decimal>("Totuur")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("totuur");

                    // Eltid is not generated and is unique only together with Docid.
                    b.HasKey("Docid", "Eltid");

                    b.ToTable("elt");
                });

            // Id is an IDENTITY key. The unique index below also makes (Appid, Cd) unique, so a
            // second functie with the same Appid and Cd is rejected.
            modelBuilder.Entity("TalviNix.Data.Models.Functie", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Appid")
                        .HasColumnType("int")
                        .HasColumnName("appid");

                    b.Property<string>("Cd")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasColumnName("cd")
                        .HasMaxLength(10);

                    // Fungrpid is nullable, so a functie may exist without a fungroep.
                    // FK_functie_fungroep is checked only when it is set.
                    b.Property<int?>("Fungrpid")
                        .HasColumnType("int")
                        .HasColumnName("fungrpid");

                    b.Property<string>("Mdl")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasColumnName("mdl")
                        .HasMaxLength(10);

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    // Index on the foreign key column Fungrpid for FK_functie_fungroep.
                    b.HasIndex("Fungrpid");

                    // IX_fun enforces one Cd per Appid. Its name is fixed by HasName rather than
                    // derived from the columns.
                    b.HasIndex("Appid", "Cd")
                        .IsUnique()
                        .HasName("IX_fun");

                    b.ToTable("functie");
                });

            // Fungroep has an IDENTITY key and its own unique (Appid, Cd) index, IX_fungroep.
            modelBuilder.Entity("TalviNix.Data.Models.Fungroep", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Appid")
                        .HasColumnType("int")
                        .HasColumnName("appid");

                    b.Property<string>("Cd")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasColumnName("cd")
                        .HasMaxLength(10);

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.HasIndex("Appid", "Cd")
                        .IsUnique()
                        .HasName("IX_fungroep");

                    b.ToTable("fungroep");
                });

            // Funrol has a surrogate IDENTITY key and two required foreign keys. No unique index
            // covers (Funid, Rolid), so the same pair can be stored more than once.
            modelBuilder.Entity("TalviNix.Data.Models.Funrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Funid")
                        .HasColumnType("int")
                        .HasColumnName("funid");

                    b.Property<int>("Rolid")
                        .HasColumnType("int")
                        .HasColumnName("rolid");

                    b.HasKey("Id");

                    // Funid and Rolid each get their own index, one per foreign key.
                    b.HasIndex("Funid");

                    b.HasIndex("Rolid");

                    b.ToTable("funrol");
                });

            // The key is (Docid, Ktpid). The required FK_ktp_mid uses (Docid, Midid), so a ktp row
            // can only refer to a mid row of its own docid.
            modelBuilder.Entity("TalviNix.Data.Models.Ktp", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Ktpid")
                        .HasColumnType("int")
                        .HasColumnName("ktpid");

                    b.Property<string>("Altcde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("altcde")
                        .HasMaxLength(50);

                    b.Property<string>("Bstcde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bstcde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Btoarb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btoarb");

                    b.Property<decimal>("Btomta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btomta");

                    b.Property<decimal>("Btomte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btomte");

                    b.Property<decimal>("Btooda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btooda");

                    b.Property<decimal>("Btotot")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btotot");

                    // The four btw columns are nvarchar(1) with a default of ''. A null on insert
                    // is replaced by the database default.
                    b.Property<string>("Btwarb")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(1)")
                        .HasColumnName("btwarb")
                        .HasMaxLength(1)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Btwmta")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(1)")
                        .HasColumnName("btwmta")
                        .HasMaxLength(1)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Btwmte")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(1)")
                        .HasColumnName("btwmte")
                        .HasMaxLength(1)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Btwoda")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(1)")
                        .HasColumnName("btwoda")
                        .HasMaxLength(1)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Bwcarb")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcarb")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmta")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcmta")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmte")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcmte")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcoda")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcoda")
                        .HasMaxLength(50);

                    b.Property<string>("Dri")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)")
                        .HasColumnName("dri")
                        .HasMaxLength(3);

                    b.Property<decimal>("Enhprs")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("enhprs");

                    b.Property<decimal>("Fachvh")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("fachvh");

                    b.Property<decimal>("Hvh")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("hvh");

                    b.Property<string>("Lngtxt")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("lngtxt");

                    b.Property<string>("Loccde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("loccde")
                        .HasMaxLength(50);

                    // Midid is a NOT NULL int. Together with Docid it must match an existing mid
                    // key.
                    b.Property<int>("Midid")
                        .HasColumnType("int")
                        .HasColumnName("midid");

                    b.Property<decimal>("Mpt")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("mpt");

                    b.Property<int>("Mstkid")
                        .HasColumnType("int")
                        .HasColumnName("mstkid");

                    b.Property<Guid>("Mtnguid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("mtnguid");

                    b.Property<decimal>("Ntoarb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntoarb");

                    b.Property<decimal>("Ntomta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntomta");

                    b.Property<decimal>("Ntomte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntomte");

                    b.Property<decimal>("Ntooda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntooda");

                    b.Property<decimal>("Ntotot")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntotot");

                    // Offertenaam defaults to '' when left null on insert; longer text is capped
                    // at 100 characters.
                    b.Property<string>("Offertenaam")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(100)")
                        .HasColumnName("offertenaam")
                        .HasMaxLength(100)
                        .HasDefaultValueSql("('')");

                    b.Property<int?>("Oid")
                        .HasColumnType("int")
                        .HasColumnName("oid");

                    b.Property<string>("Ondcde")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("ondcde")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Plncde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("plncde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Prdfact")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("prdfact");

                    b.Property<string>("Pstaard")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("varchar(1)")
                        .HasColumnName("pstaard")
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Scenario")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("scenario");

                    b.Property<int>("Stt")
                        .HasColumnType("int")
                        .HasColumnName("stt");

                    b.Property<decimal>("Tij")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("tij");

                    b.Property<decimal>("Uur")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("uur");

                    // Vzpid here is required and 1 character wide, narrower than the 2-character
                    // Vzpid of Bbd and Vzp.
                    b.Property<string>("Vzpid")
                        .IsRequired()
                        .HasColumnType("nvarchar(1)")
                        .HasColumnName("vzpid")
                        .HasMaxLength(1);

                    // Ons refers to this key through (Docid, Ktpid) with delete behavior SetNull.
                    b.HasKey("Docid", "Ktpid");

                    // IX_ktp_mid covers (Docid, Midid) for FK_ktp_mid. It is not unique, so many
                    // ktp rows may share one mid row.
                    b.HasIndex("Docid", "Midid")
                        .HasName("IX_ktp_mid");

                    b.ToTable("ktp");
                });

            // Mapid is not generated, so the caller supplies it. Bgr refers to map through
            // FK_bgr_map, and Prj refers to it twice, through Mapid and Bgrmapid.
            modelBuilder.Entity("TalviNix.Data.Models.Map", b =>
                {
                    b.Property<int>("Mapid")
                        .HasColumnType("int")
                        .HasColumnName("mapid");

                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnType("nvarchar(80)")
                        .HasColumnName("nme")
                        .HasMaxLength(80);

                    // Prtid is a NOT NULL int with no relationship in this model.
                    b.Property<int>("Prtid")
                        .HasColumnType("int")
                        .HasColumnName("prtid");

                    b.HasKey("Mapid");

                    b.ToTable("map");
                });

            // The key is (Docid, Mid). Mmk, Mmv and Mst refer to it with (Docid, Mid) or (Docid,
            // Mdlid). Mdl itself declares no foreign key in this model.
            modelBuilder.Entity("TalviNix.Data.Models.Mdl", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Mid")
                        .HasColumnType("int")
                        .HasColumnName("mid");

                    b.Property<string>("Dtm")
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("dtm")
                        .HasMaxLength(20);

                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnType("nvarchar(38)")
                        .HasColumnName("nme")
                        .HasMaxLength(38);

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.Property<string>("Pom")
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("pom")
                        .HasMaxLength(20);

                    // smallint maps to short, range -32768 to 32767. Larger values do not fit the
                    // property.
                    b.Property<short>("Sgk")
                        .HasColumnType("smallint")
                        .HasColumnName("sgk");

                    b.Property<string>("Tlt")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("tlt");

                    b.Property<string>("Url")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("url");

                    b.HasKey("Docid", "Mid");

                    b.ToTable("mdl");
                });

            // The four-part key (Docid, Mgoid, Mstid, Rglid) allows one row per combination. Klmid
            // and Rglsoort are plain data columns.
            modelBuilder.Entity("TalviNix.Data.Models.Mgr", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Mgoid")
                        .HasColumnType("int")
                        .HasColumnName("mgoid");

                    b.Property<int>("Mstid")
                        .HasColumnType("int")
                        .HasColumnName("mstid");

                    b.Property<int>("Rglid")
                        .HasColumnType("int")
                        .HasColumnName("rglid");

                    b.Property<int>("Klmid")
                        .HasColumnType("int")
                        .HasColumnName("klmid");

                    b.Property<int>("Rglsoort")
                        .HasColumnType("int")
                        .HasColumnName("rglsoort");

                    // Only Docid of this key is tied to another table, through FK_mgr_bgr.
                    b.HasKey("Docid", "Mgoid", "Mstid", "Rglid");

                    b.ToTable("mgr");
                });

            // The key is (Docid, Midid). Ktp rows refer to it, and through Bgrvltid a mid row may
            // refer to a bva row of the same docid.
            modelBuilder.Entity("TalviNix.Data.Models.Mid", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Midid")
                        .HasColumnType("int")
                        .HasColumnName("midid");

                    // Bgrvltid is nullable. When set, (Docid, Bgrvltid) must match bva's (Docid,
                    // Bvaid) alternate key, not bva's primary key.
                    b.Property<int?>("Bgrvltid")
                        .HasColumnType("int")
                        .HasColumnName("bgrvltid");

                    b.Property<string>("Eanartcde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("eanartcde")
                        .HasMaxLength(50);

                    b.Property<string>("Enh")
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("enh")
                        .HasMaxLength(20);

                    b.Property<decimal>("Enhprsmta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("enhprsmta");

                    b.Property<decimal>("Enhprsmte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("enhprsmte");

                    b.Property<decimal>("Enhprsoda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("enhprsoda");

                    b.Property<decimal>("Facarb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("facarb");

                    b.Property<decimal>("Facmta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("facmta");

                    b.Property<decimal>("Facmte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("facmte");

                    b.Property<decimal>("Facoda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("facoda");

                    b.Property<string>("Fto")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("fto");

                    // A nullable decimal with database default 0. A null on insert is left out by
                    // EF, so the row stores 0. A null written by a later update is stored as NULL.
                    b.Property<decimal?>("Kltkrtpct")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("kltkrtpct")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Krtgrpcde")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("krtgrpcde")
                        .HasMaxLength(50);

                    // The lev text columns default to '' when null on insert.
                    b.Property<string>("Levartcode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("levartcode")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Levartprdt")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(8)")
                        .HasColumnName("levartprdt")
                        .HasMaxLength(8)
                        .HasDefaultValueSql("('')");

                    // Levbrmatpr and Levkrtpct follow the same nullable-with-default-0 pattern as
                    // Kltkrtpct.
                    b.Property<decimal?>("Levbrmatpr")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("levbrmatpr")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Levgtincde")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("levgtincde")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<decimal?>("Levkrtpct")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("levkrtpct")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("Levnaam")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("levnaam")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Midcde")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("midcde")
                        .HasMaxLength(50);

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("oms");

                    b.Property<string>("Tijenh")
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("tijenh")
                        .HasMaxLength(20);

                    b.Property<string>("Ulncde")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasColumnName("ulncde")
                        .HasMaxLength(10);

                    b.Property<decimal>("Untnrmbb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("untnrmbb");

                    b.Property<decimal>("Untnrmbl")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("untnrmbl");

                    b.Property<decimal>("Untnrmne")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("untnrmne");

                    b.Property<decimal>("Untnrmnr")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("untnrmnr");

                    // unttaakcde is required and at most 6 characters.
                    b.Property<string>("Unttaakcde")
                        .IsRequired()
                        .HasColumnType("nvarchar(6)")
                        .HasColumnName("unttaakcde")
                        .HasMaxLength(6);

                    b.Property<decimal>("Uurnrm")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("uurnrm");

                    b.Property<int>("Uurnrmtpe")
                        .HasColumnType("int")
                        .HasColumnName("uurnrmtpe");

                    b.Property<string>("Wzgdtm")
                        .IsRequired()
                        .HasColumnType("nvarchar(8)")
                        .HasColumnName("wzgdtm")
                        .HasMaxLength(8);

                    // beschsts, bloksts and ibcode have no HasColumnName, so their columns keep
                    // these lowercase property names exactly. The two ints are NOT NULL and ibcode
                    // is nullable.
                    b.Property<int>("beschsts")
                        .HasColumnType("int");

                    b.Property<int>("bloksts")
                        .HasColumnType("int");

                    b.Property<string>("ibcode")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Docid", "Midid");

                    // Index on (Docid, Bgrvltid) for FK_bva_mid.
                    b.HasIndex("Docid", "Bgrvltid");

                    b.ToTable("mid");
                });

            // The key is (Docid, Mid, Mki). Its first two columns are also the required foreign
            // key to Mdl, so that lookup uses the primary key without a separate index.
            modelBuilder.Entity("TalviNix.Data.Models.Mmk", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Mid")
                        .HasColumnType("int")
                        .HasColumnName("mid");

                    // Mki is a smallint key part, so at most 65536 distinct values fit under one
                    // (Docid, Mid) pair.
                    b.Property<short>("Mki")
                        .HasColumnType("smallint")
                        .HasColumnName("mki");

                    b.Property<string>("Dla")
                        .HasColumnType("nvarchar(3)")
                        .HasColumnName("dla")
                        .HasMaxLength(3);

                    b.Property<string>("Fml")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("fml");

                    b.Property<string>("Msk")
                        .HasColumnType("nvarchar(38)")
                        .HasColumnName("msk")
                        .HasMaxLength(38);

                    b.Property<string>("Nme")
                        .HasColumnType("nvarchar(38)")
                        .HasColumnName("nme")
                        .HasMaxLength(38);

                    b.HasKey("Docid", "Mid", "Mki");

                    b.ToTable("mmk");
                });

            // The key is (Docid, Mid, Nme). Nme is a key part and therefore NOT NULL despite
            // having no IsRequired.
            modelBuilder.Entity("TalviNix.Data.Models.Mmv", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Mid")
                        .HasColumnType("int")
                        .HasColumnName("mid");

                    b.Property<string>("Nme")
                        .HasColumnType("nvarchar(38)")
                        .HasColumnName("nme")
                        .HasMaxLength(38);

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    // Wde is a non-nullable decimal(16, 5), unlike Alg.Wde, which is text.
                    b.Property<decimal>("Wde")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("wde");

                    b.HasKey("Docid", "Mid", "Nme");

                    b.ToTable("mmv");
                });

            // The key is (Docid, Kid). The required foreign key to Mst uses (Docid, Mstid), served
            // by the index below.
            modelBuilder.Entity("TalviNix.Data.Models.Msk", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Kid")
                        .HasColumnType("int")
                        .HasColumnName("kid");

                    b.Property<int>("Docintid")
                        .HasColumnType("int")
                        .HasColumnName("docintid");

                    b.Property<int>("Klmid")
                        .HasColumnType("int")
                        .HasColumnName("klmid");

                    b.Property<int>("Mstid")
                        .HasColumnType("int")
                        .HasColumnName("mstid");

                    b.Property<int>("Rglid")
                        .HasColumnType("int")
                        .HasColumnName("rglid");

                    b.HasKey("Docid", "Kid");

                    // Index for FK_msk_docmst. It is not unique, so one mst row may have many msk
                    // rows.
                    b.HasIndex("Docid", "Mstid");

                    b.ToTable("msk");
                });

            // The key is (Docid, Mstid). Mst refers to Mdl with (Docid, Mdlid), and Msk refers to
            // it in turn.
            modelBuilder.Entity("TalviNix.Data.Models.Mst", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Mstid")
                        .HasColumnType("int")
                        .HasColumnName("mstid");

                    b.Property<int>("Mdlid")
                        .HasColumnType("int")
                        .HasColumnName("mdlid");

                    // Required and generated on add: when Mstxml is null on insert, EF omits it
                    // and the database stores an XML declaration with an empty mst element.
                    // Passing a value overrides that default.
                    b.Property<string>("Mstxml")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("mstxml")
                        .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mst />')");

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("oms");

                    b.Property<string>("Opm")
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("opm")
                        .HasMaxLength(20);

                    b.HasKey("Docid", "Mstid");

                    // Index for FK_mst_docmdl on (Docid, Mdlid).
                    b.HasIndex("Docid", "Mdlid");

                    b.ToTable("mst");
                });

            // The key is (Docid, Mtnid), with one required foreign key to Bgr.
            modelBuilder.Entity("TalviNix.Data.Models.Mtn", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Mtnid")
                        .HasColumnType("int")
                        .HasColumnName("mtnid");

                    b.Property<Guid>("Mtnguid")
                        .HasColumnType("uniqueidentifier")
                        .HasColumnName("mtnguid");

                    // Mtnxml follows the same pattern as Mstxml. A null on insert becomes an XML
                    // declaration with an empty mtn element.
                    b.Property<string>("Mtnxml")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("mtnxml")
                        .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mtn />')");

                    b.Property<string>("Provider")
                        .HasColumnType("nvarchar(3)")
                        .HasColumnName("provider")
                        .HasMaxLength(3);

                    // Schaalx and Schaaly are non-nullable decimal(16, 5) values.
                    b.Property<decimal>("Schaalx")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("schaalx");

                    b.Property<decimal>("Schaaly")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("schaaly");

                    b.HasKey("Docid", "Mtnid");

                    b.ToTable("mtn");
                });

            // Ofsid is an IDENTITY key. Oftid is an optional foreign key. Onsid is nullable and
            // used by no relationship here.
            modelBuilder.Entity("TalviNix.Data.Models.Ofs", b =>
                {
                    b.Property<int>("Ofsid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("ofsid")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Incind")
                        .HasColumnType("int")
                        .HasColumnName("incind");

                    b.Property<int>("Ingind")
                        .HasColumnType("int")
                        .HasColumnName("ingind");

                    b.Property<int?>("Oftid")
                        .HasColumnType("int")
                        .HasColumnName("oftid");

                    b.Property<int?>("Onsid")
                        .HasColumnType("int")
                        .HasColumnName("onsid");

                    b.Property<string>("Opm")
                        .HasColumnType("nvarchar(254)")
                        .HasColumnName("opm")
                        .HasMaxLength(254);

                    b.Property<decimal>("Prijs")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("prijs");

                    b.HasKey("Ofsid");

                    // Index for FK_ofs_oft on Oftid.
                    b.HasIndex("Oftid");

                    b.ToTable("ofs");
                });

            // Oftid is an IDENTITY key. Ondid is an optional foreign key to Ond. Datum is a
            // nullable datetime.
            modelBuilder.Entity("TalviNix.Data.Models.Oft", b =>
                {
                    b.Property<int>("Oftid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("oftid")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime?>("Datum")
                        .HasColumnType("datetime")
                        .HasColumnName("datum");

                    b.Property<string>("Naam")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("naam")
                        .HasMaxLength(50);

                    b.Property<int>("Oind")
                        .HasColumnType("int")
                        .HasColumnName("oind");

                    b.Property<int?>("Ondid")
                        .HasColumnType("int")
                        .HasColumnName("ondid");

                    b.Property<string>("Opm")
                        .HasColumnType("nvarchar(254)")
                        .HasColumnName("opm")
                        .HasMaxLength(254);

                    b.Property<decimal>("Totaal")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("totaal");

                    b.HasKey("Oftid");

                    b.HasIndex("Ondid");

                    b.ToTable("oft");
                });

            // Ondid is an IDENTITY key. Prjid optionally points at Prj. Usr is required with 22
            // characters, as in Bgr.
            modelBuilder.Entity("TalviNix.Data.Models.Ond", b =>
                {
                    b.Property<int>("Ondid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("ondid")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Cd")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("cd")
                        .HasMaxLength(50);

                    b.Property<string>("Enh")
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("enh")
                        .HasMaxLength(20);

                    b.Property<decimal>("Hvh")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("hvh");

                    b.Property<decimal>("Inkbedr")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("inkbedr");

                    b.Property<string>("Naam")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("naam")
                        .HasMaxLength(50);

                    b.Property<int>("Oftind")
                        .HasColumnType("int")
                        .HasColumnName("oftind");

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(254)")
                        .HasColumnName("oms")
                        .HasMaxLength(254);

                    b.Property<int?>("Prjid")
                        .HasColumnType("int")
                        .HasColumnName("prjid");

                    b.Property<int>("Rglnr")
                        .HasColumnType("int")
                        .HasColumnName("rglnr");

                    b.Property<decimal>("Totaal")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("totaal");

                    b.Property<string>("Usr")
                        .IsRequired()
                        .HasColumnType("nvarchar(22)")
                        .HasColumnName("usr")
                        .HasMaxLength(22);

                    b.HasKey("Ondid");

                    // Index for FK_ond_prj on Prjid.
                    b.HasIndex("Prjid");

                    b.ToTable("ond");
                });

            // Onsid is an IDENTITY key. Docid and Ktpid are both nullable and together form the
            // optional foreign key to Ktp. A row is checked against ktp only when both are set.
            modelBuilder.Entity("TalviNix.Data.Models.Ons", b =>
                {
                    b.Property<int>("Onsid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("onsid")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    // These text columns default to '' when left null on insert.
                    b.Property<string>("Altcde")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("altcde")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Bstcde")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bstcde")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Bwcarb")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcarb")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Bwcmta")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcmta")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Bwcmte")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcmte")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Bwcoda")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcoda")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Cd")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("cd")
                        .HasMaxLength(50);

                    b.Property<int?>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<string>("Eanartcde")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("eanartcde")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Enh")
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("enh")
                        .HasMaxLength(20);

                    b.Property<decimal>("Hvh")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("hvh");

                    b.Property<int?>("Ktpid")
                        .HasColumnType("int")
                        .HasColumnName("ktpid");

                    b.Property<string>("Loccde")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("loccde")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<int?>("Mamoind")
                        .HasColumnType("int")
                        .HasColumnName("mamoind");

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(254)")
                        .HasColumnName("oms")
                        .HasMaxLength(254);

                    b.Property<string>("Ondcde")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("ondcde")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<int?>("Ondid")
                        .HasColumnType("int")
                        .HasColumnName("ondid");

                    b.Property<string>("Plncde")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("plncde")
                        .HasMaxLength(50)
                        .HasDefaultValueSql("('')");

                    b.Property<decimal>("Prijs")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("prijs");

                    b.Property<int>("Rglnr")
                        .HasColumnType("int")
                        .HasColumnName("rglnr");

                    b.Property<string>("Stk")
                        .HasColumnType("nvarchar(1)")
                        .HasColumnName("stk")
                        .HasMaxLength(1);

                    // Two indexes follow, one per foreign key. (Docid, Ktpid) matches ktp's key
                    // order.
                    b.HasKey("Onsid");

                    b.HasIndex("Ondid");

                    b.HasIndex("Docid", "Ktpid");

                    b.ToTable("ons");
                });

            // The key is (Docid, Ospid), with one required foreign key to Bgr.
            modelBuilder.Entity("TalviNix.Data.Models.Osp", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Ospid")
                        .HasColumnType("int")
                        .HasColumnName("ospid");

                    b.Property<string>("Altcde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("altcde")
                        .HasMaxLength(50);

                    // The Bdr and Pct families are non-nullable decimal(16, 5), as is Levbtomta.
                    b.Property<decimal>("Bdraks")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bdraks");

                    b.Property<decimal>("Bdrarb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bdrarb");

                    b.Property<decimal>("Bdrmta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bdrmta");

                    b.Property<decimal>("Bdrmte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bdrmte");

                    b.Property<decimal>("Bdroda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bdroda");

                    b.Property<string>("Bwcarb")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcarb")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmta")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcmta")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcmte")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcmte")
                        .HasMaxLength(50);

                    b.Property<string>("Bwcoda")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("bwcoda")
                        .HasMaxLength(50);

                    b.Property<string>("Cclcde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("cclcde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Levbtomta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("levbtomta");

                    b.Property<string>("Loccde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("loccde")
                        .HasMaxLength(50);

                    b.Property<decimal>("Mpt")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("mpt");

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("oms");

                    b.Property<decimal>("Pctaks")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("pctaks");

                    b.Property<decimal>("Pctarb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("pctarb");

                    b.Property<decimal>("Pctmta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("pctmta");

                    b.Property<decimal>("Pctmte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("pctmte");

                    b.Property<decimal>("Pctoda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("pctoda");

                    b.Property<string>("Plncde")
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("plncde")
                        .HasMaxLength(50);

                    b.Property<int>("Stt")
                        .HasColumnType("int")
                        .HasColumnName("stt");

                    b.Property<string>("Ulncde")
                        .HasColumnType("nvarchar(10)")
                        .HasColumnName("ulncde")
                        .HasMaxLength(10);

                    b.HasKey("Docid", "Ospid");

                    b.ToTable("osp");
                });

            // Id is an IDENTITY key. Prj refers to Map twice and optionally to Bgr, each with its
            // own index below.
            modelBuilder.Entity("TalviNix.Data.Models.Prj", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int?>("Bgrmapid")
                        .HasColumnType("int")
                        .HasColumnName("bgrmapid");

                    // cd is required and at most 12 characters. IX_PrjCode makes it unique across
                    // all prj rows.
                    b.Property<string>("Cd")
                        .IsRequired()
                        .HasColumnType("nvarchar(12)")
                        .HasColumnName("cd")
                        .HasMaxLength(12);

                    b.Property<int>("Mapid")
                        .HasColumnType("int")
                        .HasColumnName("mapid");

                    b.Property<DateTime?>("Offdatum")
                        .HasColumnType("datetime")
                        .HasColumnName("offdatum");

                    b.Property<string>("Offvrs")
                        .HasColumnType("nvarchar(12)")
                        .HasColumnName("offvrs")
                        .HasMaxLength(12);

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(254)")
                        .HasColumnName("oms")
                        .HasMaxLength(254);

                    b.Property<DateTime?>("Prjdatum")
                        .HasColumnType("datetime")
                        .HasColumnName("prjdatum");

                    b.Property<int?>("Totbgrid")
                        .HasColumnType("int")
                        .HasColumnName("totbgrid");

                    // Required with a default: when Vlt is null on insert, EF leaves it out and
                    // SQL Server stores 'EUR', which fits the 5-character limit. An explicit value
                    // is stored as given.
                    b.Property<string>("Vlt")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(5)")
                        .HasColumnName("vlt")
                        .HasMaxLength(5)
                        .HasDefaultValueSql("('EUR')");

                    b.HasKey("Id");

                    b.HasIndex("Bgrmapid");

                    // IX_PrjCode is the only unique index on prj, so two projects cannot share a
                    // Cd.
                    b.HasIndex("Cd")
                        .IsUnique()
                        .HasName("IX_PrjCode");

                    b.HasIndex("Mapid");

                    b.HasIndex("Totbgrid");

                    b.ToTable("prj");
                });

            // Id is an IDENTITY key. IX_Table on (Appid, Nme) is not unique, so the same name may
            // repeat within one appid.
            modelBuilder.Entity("TalviNix.Data.Models.Rapport", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Appid")
                        .HasColumnType("int")
                        .HasColumnName("appid");

                    b.Property<string>("Hfdrpt")
                        .HasColumnType("nvarchar(255)")
                        .HasColumnName("hfdrpt")
                        .HasMaxLength(255);

                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnType("nvarchar(255)")
                        .HasColumnName("nme")
                        .HasMaxLength(255);

                    b.Property<string>("Pth")
                        .IsRequired()
                        .HasColumnType("nvarchar(255)")
                        .HasColumnName("pth")
                        .HasMaxLength(255);

                    b.HasKey("Id");

                    b.HasIndex("Appid", "Nme")
                        .HasName("IX_Table");

                    b.ToTable("rapport");
                });

            // Id is an IDENTITY key. Funrol, Rptrol and Usrrol all point at rol through required
            // foreign keys.
            modelBuilder.Entity("TalviNix.Data.Models.Rol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Appid")
                        .HasColumnType("int")
                        .HasColumnName("appid");

                    // Bdr, Stn and Vw are required one-character varchar columns. A null on insert
                    // is replaced by the default: 'J' for Bdr and Vw, 'N' for Stn.
                    b.Property<string>("Bdr")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("varchar(1)")
                        .HasColumnName("bdr")
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasDefaultValueSql("('J')");

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.Property<string>("Stn")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("varchar(1)")
                        .HasColumnName("stn")
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasDefaultValueSql("('N')");

                    b.Property<string>("Vw")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("varchar(1)")
                        .HasColumnName("vw")
                        .HasMaxLength(1)
                        .IsUnicode(false)
                        .HasDefaultValueSql("('J')");

                    b.HasKey("Id");

                    b.ToTable("rol");
                });

            // Rptrol has a surrogate IDENTITY key and required foreign keys to Rol and Rapport. No
            // unique index covers the pair, so duplicates are possible.
            modelBuilder.Entity("TalviNix.Data.Models.Rptrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Rolid")
                        .HasColumnType("int")
                        .HasColumnName("rolid");

                    b.Property<int>("Rptid")
                        .HasColumnType("int")
                        .HasColumnName("rptid");

                    b.HasKey("Id");

                    b.HasIndex("Rolid");

                    b.HasIndex("Rptid");

                    b.ToTable("rptrol");
                });

            // Sjbid is an IDENTITY key. Docid is a plain NOT NULL int with no relationship in this
            // model.
            modelBuilder.Entity("TalviNix.Data.Models.Sjb", b =>
                {
                    b.Property<int>("Sjbid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("sjbid")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    // Egsxml is required and generated on add. A null on insert becomes an XML
                    // declaration with an empty egsvzl element.
                    b.Property<string>("Egsxml")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("egsxml")
                        .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><egsvzl />')");

                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("nme")
                        .HasMaxLength(20);

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnType("nvarchar(200)")
                        .HasColumnName("oms")
                        .HasMaxLength(200);

                    b.Property<int>("Snt")
                        .HasColumnType("int")
                        .HasColumnName("snt");

                    b.Property<string>("Tblnme")
                        .IsRequired()
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("tblnme")
                        .HasMaxLength(20);

                    b.Property<string>("Tblsrt")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)")
                        .HasColumnName("tblsrt")
                        .HasMaxLength(3);

                    b.HasKey("Sjbid");

                    // IX_sjb makes the four columns (Docid, Tblsrt, Tblnme, Nme) unique together.
                    // All four are required, so none can be NULL.
                    b.HasIndex("Docid", "Tblsrt", "Tblnme", "Nme")
                        .IsUnique()
                        .HasName("IX_sjb");

                    b.ToTable("sjb");
                });

            // The key is (Docid, Rglnr), and IX_StuRglid also makes (Docid, Rglid) unique. A stu
            // row can be found by either number within a docid.
            modelBuilder.Entity("TalviNix.Data.Models.Stu", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Rglnr")
                        .HasColumnType("int")
                        .HasColumnName("rglnr");

                    b.Property<int>("Prtid")
                        .HasColumnType("int")
                        .HasColumnName("prtid");

                    b.Property<int>("Rglid")
                        .HasColumnType("int")
                        .HasColumnName("rglid");

                    b.Property<string>("Tpe")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)")
                        .HasColumnName("tpe")
                        .HasMaxLength(3);

                    b.HasKey("Docid", "Rglnr");

                    // IX_StuPrtid on (Docid, Prtid) is not unique, so many rows may share a Prtid.
                    b.HasIndex("Docid", "Prtid")
                        .HasName("IX_StuPrtid");

                    b.HasIndex("Docid", "Rglid")
                        .IsUnique()
                        .HasName("IX_StuRglid");

                    b.ToTable("stu");
                });

            // The key is (Docid, Ulncde), where Ulncde is a string key part of at most 10
            // characters. Ulc refers to this pair.
            modelBuilder.Entity("TalviNix.Data.Models.Ulb", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<string>("Ulncde")
                        .HasColumnType("nvarchar(10)")
                        .HasColumnName("ulncde")
                        .HasMaxLength(10);

                    b.Property<decimal>("Bdr")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bdr");

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(38)")
                        .HasColumnName("oms")
                        .HasMaxLength(38);

                    b.Property<decimal>("Totuur")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("totuur");

                    b.HasKey("Docid", "Ulncde");

                    b.ToTable("ulb");
                });

            // The key is (Docid, Eltid, Ulncde). Its first two columns point at Elt and its first
            // and third at Ulb. A ulc row therefore joins an elt row and a ulb row of the same
            // docid.
            modelBuilder.Entity("TalviNix.Data.Models.Ulc", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Eltid")
                        .HasColumnType("int")
                        .HasColumnName("eltid");

                    b.Property<string>("Ulncde")
                        .HasColumnType("nvarchar(10)")
                        .HasColumnName("ulncde")
                        .HasMaxLength(10);

                    b.Property<decimal>("Totuur")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("totuur");

                    b.HasKey("Docid", "Eltid", "Ulncde");

                    // Index for FK_ulc_ulb. The Elt foreign key uses the primary key's first two
                    // columns and needs no extra index.
                    b.HasIndex("Docid", "Ulncde");

                    b.ToTable("ulc");
                });

            // The table is named user, a reserved word in T-SQL. EF quotes it, but hand-written
            // SQL must write [user].
            modelBuilder.Entity("TalviNix.Data.Models.User", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("nme")
                        .HasMaxLength(50);

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.HasKey("Id");

                    b.ToTable("user");
                });

            // Usrrol has a surrogate IDENTITY key with required foreign keys to Rol and User. No
            // unique index stops the same pair appearing twice.
            modelBuilder.Entity("TalviNix.Data.Models.Usrrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("Rolid")
                        .HasColumnType("int")
                        .HasColumnName("rolid");

                    b.Property<int>("Usrid")
                        .HasColumnType("int")
                        .HasColumnName("usrid");

                    b.HasKey("Id");

                    b.HasIndex("Rolid");

                    b.HasIndex("Usrid");

                    b.ToTable("usrrol");
                });

            // The key is Vlt, a string of at most 5 characters. Prj.Vlt, Bgr.Vlt and Bva.Vlt use
            // the same width.
            modelBuilder.Entity("TalviNix.Data.Models.Valuta", b =>
                {
                    b.Property<string>("Vlt")
                        .HasColumnType("nvarchar(5)")
                        .HasColumnName("vlt")
                        .HasMaxLength(5);

                    b.Property<string>("Datum")
                        .HasColumnType("nvarchar(8)")
                        .HasColumnName("datum")
                        .HasMaxLength(8);

                    b.Property<decimal>("Koers")
                        .HasColumnType("decimal(14, 5)")
                        .HasColumnName("koers");

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("oms")
                        .HasMaxLength(50);

                    b.Property<string>("Teken")
                        .IsRequired()
                        .HasColumnType("nvarchar(5)")
                        .HasColumnName("teken")
                        .HasMaxLength(5);

                    b.HasKey("Vlt");

                    b.ToTable("valuta");
                });

            // The key is (Docid, Eltid, Vzpid). The first two columns form the required foreign
            // key to Elt, so each vzp row belongs to one elt row of the same docid.
            modelBuilder.Entity("TalviNix.Data.Models.Vzp", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Eltid")
                        .HasColumnType("int")
                        .HasColumnName("eltid");

                    b.Property<string>("Vzpid")
                        .HasColumnType("nvarchar(2)")
                        .HasColumnName("vzpid")
                        .HasMaxLength(2);

                    b.Property<decimal>("Bgharb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bgharb");

                    b.Property<decimal>("Bghmta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bghmta");

                    b.Property<decimal>("Bghmte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bghmte");

                    b.Property<decimal>("Bghoda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bghoda");

                    b.Property<decimal>("Bghtot")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bghtot");

                    b.Property<decimal>("Bglarb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bglarb");

                    b.Property<decimal>("Bglmta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bglmta");

                    b.Property<decimal>("Bglmte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bglmte");

                    b.Property<decimal>("Bgloda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bgloda");

                    b.Property<decimal>("Bgltot")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("bgltot");

                    b.Property<decimal>("Btoarb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btoarb");

                    b.Property<decimal>("Btohvh")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btohvh");

                    b.Property<decimal>("Btomta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btomta");

                    b.Property<decimal>("Btomte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btomte");

                    b.Property<decimal>("Btooda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btooda");

                    b.Property<decimal>("Btotot")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("btotot");

                    b.Property<decimal>("Ntoarb")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntoarb");

                    // Ntobto is required text of 3 characters, while the columns around it are
                    // decimals.
                    b.Property<string>("Ntobto")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)")
                        .HasColumnName("ntobto")
                        .HasMaxLength(3);

                    b.Property<decimal>("Ntomta")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntomta");

                    b.Property<decimal>("Ntomte")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntomte");

                    b.Property<decimal>("Ntooda")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntooda");

                    b.Property<decimal>("Ntotot")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("ntotot");

                    b.Property<decimal>("Totuur")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("totuur");

                    b.HasKey("Docid", "Eltid", "Vzpid");

                    b.ToTable("vzp");
                });

            // The relationship pass starts here: each Entity call reopens an entity declared
            // above. kopieerBegroting's EXEC order matches these keys. kopieerBva runs before
            // kopieerBgr (FK_bgr_bva). kopieerBgr runs before kopieerAlg and kopieerBbd.
            // kopieerMdl runs before kopieerMmk, kopieerMst and kopieerMmv, and kopieerMst before
            // kopieerMsk. kopieerElt and kopieerUlb run before kopieerUlc, kopieerElt before
            // kopieerVzp, and kopieerMid before kopieerKtp.
            modelBuilder.Entity("TalviNix.Data.Models.Alg", b =>
                {
                    // Required foreign key: every alg row's Docid must exist in bgr. Doc is the
                    // navigation on Alg, and Bgr exposes the rows as its Alg collection.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Alg")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_alg_bgr")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Bbd", b =>
                {
                    // Required link from bbd.docid to bgr. Docid is also the first key column of
                    // bbd, so rows of one document sit next to each other.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Bbd")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_bbd_bgr")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Bgr", b =>
                {
                    // Required: a bgr row cannot be saved with a Mapid that has no map row.
                    b.HasOne("TalviNix.Data.Models.Map", "Map")
                        .WithMany("Bgr")
                        .HasForeignKey("Mapid")
                        .HasConstraintName("FK_bgr_map")
                        .IsRequired();

                    // Optional three-column foreign key. Vlt and Bvaid are nullable, and SQL
                    // Server checks a composite foreign key only when all its columns are
                    // non-NULL, so a bgr with Bvaid NULL passes.
                    b.HasOne("TalviNix.Data.Models.Bva", "Bva")
                        .WithMany("Bgr")
                        .HasForeignKey("Docid", "Vlt", "Bvaid")
                        .HasConstraintName("FK_bgr_bva");
                });

            modelBuilder.Entity("TalviNix.Data.Models.Cache", b =>
                {
                    // Required: a cache row needs an existing app row for its Appid.
                    b.HasOne("TalviNix.Data.Models.App", "App")
                        .WithMany("Cache")
                        .HasForeignKey("Appid")
                        .HasConstraintName("FK_cache_app")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Cmt", b =>
                {
                    // Required link from cmt.docid to bgr.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Cmt")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_cmt_bgr")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Elt", b =>
                {
                    // Required link from elt.docid to bgr. Elt in turn is the principal for Ulc
                    // and Vzp.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Elt")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_elt_bgr")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Functie", b =>
                {
                    // Optional relationship: a null Fungrpid skips the check.
                    b.HasOne("TalviNix.Data.Models.Fungroep", "Fungrp")
                        .WithMany("Functie")
                        .HasForeignKey("Fungrpid")
                        .HasConstraintName("FK_functie_fungroep");
                });

            modelBuilder.Entity("TalviNix.Data.Models.Funrol", b =>
                {
                    // Required: each funrol row must name an existing functie.
                    b.HasOne("TalviNix.Data.Models.Functie", "Fun")
                        .WithMany("Funrol")
                        .HasForeignKey("Funid")
                        .HasConstraintName("FK_funrol_functie")
                        .IsRequired();

                    // Required: each funrol row must also name an existing rol.
                    b.HasOne("TalviNix.Data.Models.Rol", "Rol")
                        .WithMany("Funrol")
                        .HasForeignKey("Rolid")
                        .HasConstraintName("FK_funrol_rol")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Ktp", b =>
                {
                    // Required link from ktp.docid to bgr, alongside the link to mid below.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Ktp")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_ktp_bgr")
                        .IsRequired();

                    // Required composite link on (Docid, Midid). The shared Docid keeps ktp and
                    // its mid row in the same document.
                    b.HasOne("TalviNix.Data.Models.Mid", "Mid")
                        .WithMany("Ktp")
                        .HasForeignKey("Docid", "Midid")
                        .HasConstraintName("FK_ktp_mid")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Mgr", b =>
                {
                    // Required link from mgr.docid to bgr. It is the only foreign key mgr has.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Mgr")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_mgr_bgr")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Mid", b =>
                {
                    // Required link from mid.docid to bgr.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Mid")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_mid_bgr")
                        .IsRequired();

                    // This is the only relationship here that uses HasPrincipalKey. It targets
                    // bva's unique (Docid, Bvaid) rather than its three-column primary key. For
                    // example, a mid row with Docid 5 and Bgrvltid 2 needs a bva row with Docid 5
                    // and Bvaid 2, whatever its Vlt.
                    b.HasOne("TalviNix.Data.Models.Bva", "Bva")
                        .WithMany("Mid")
                        .HasForeignKey("Docid", "Bgrvltid")
                        .HasConstraintName("FK_bva_mid")
                        .HasPrincipalKey("Docid", "Bvaid");
                });

            modelBuilder.Entity("TalviNix.Data.Models.Mmk", b =>
                {
                    // Required: (Docid, Mid) of each mmk row must match an mdl key.
                    b.HasOne("TalviNix.Data.Models.Mdl", "Mdl")
                        .WithMany("Mmk")
                        .HasForeignKey("Docid", "Mid")
                        .HasConstraintName("FK_mmk_docmdl")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Mmv", b =>
                {
                    // Required: (Docid, Mid) of each mmv row must match an mdl key.
                    b.HasOne("TalviNix.Data.Models.Mdl", "Mdl")
                        .WithMany("Mmv")
                        .HasForeignKey("Docid", "Mid")
                        .HasConstraintName("FK_mmv_docmdl")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Msk", b =>
                {
                    // Required link from msk.docid to bgr.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Msk")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_msk_bgr")
                        .IsRequired();

                    // Required composite link to mst on (Docid, Mstid), so an msk row stays within
                    // its mst row's document.
                    b.HasOne("TalviNix.Data.Models.Mst", "Mst")
                        .WithMany("Msk")
                        .HasForeignKey("Docid", "Mstid")
                        .HasConstraintName("FK_msk_docmst")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Mst", b =>
                {
                    // Required link from mst.docid to bgr.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Mst")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_mst_bgr")
                        .IsRequired();

                    // Required composite link to mdl on (Docid, Mdlid), named FK_mst_docmdl.
                    b.HasOne("TalviNix.Data.Models.Mdl", "Mdl")
                        .WithMany("Mst")
                        .HasForeignKey("Docid", "Mdlid")
                        .HasConstraintName("FK_mst_docmdl")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Mtn", b =>
                {
                    // Required link from mtn.docid to bgr.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Mtn")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_mtn_bgr")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Ofs", b =>
                {
                    // Optional: an ofs row with null Oftid is not tied to any oft row.
                    b.HasOne("TalviNix.Data.Models.Oft", "Oft")
                        .WithMany("Ofs")
                        .HasForeignKey("Oftid")
                        .HasConstraintName("FK_ofs_oft");
                });

            modelBuilder.Entity("TalviNix.Data.Models.Oft", b =>
                {
                    // Optional: oft rows may exist without an ond row.
                    b.HasOne("TalviNix.Data.Models.Ond", "Ond")
                        .WithMany("Oft")
                        .HasForeignKey("Ondid")
                        .HasConstraintName("FK_oft_ond");
                });

            modelBuilder.Entity("TalviNix.Data.Models.Ond", b =>
                {
                    // Optional: ond rows may exist without a prj row.
                    b.HasOne("TalviNix.Data.Models.Prj", "Prj")
                        .WithMany("Ond")
                        .HasForeignKey("Prjid")
                        .HasConstraintName("FK_ond_prj");
                });

            modelBuilder.Entity("TalviNix.Data.Models.Ons", b =>
                {
                    // Optional link from ons.ondid to ond.
                    b.HasOne("TalviNix.Data.Models.Ond", "Ond")
                        .WithMany("Ons")
                        .HasForeignKey("Ondid")
                        .HasConstraintName("FK_ons_ond");

                    // This is the only relationship with an explicit delete behavior. SetNull
                    // nulls the dependent foreign key columns when the referenced ktp row is
                    // deleted. For example, deleting ktp (5, 3) leaves its ons rows in place with
                    // Docid and Ktpid both NULL.
                    b.HasOne("TalviNix.Data.Models.Ktp", "Ktp")
                        .WithMany("Ons")
                        .HasForeignKey("Docid", "Ktpid")
                        .HasConstraintName("FK_ons_ktp")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            modelBuilder.Entity("TalviNix.Data.Models.Osp", b =>
                {
                    // Required link from osp.docid to bgr.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Osp")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_osp_bgr")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Prj", b =>
                {
                    // Optional link to map through Bgrmapid. Map exposes these projects as
                    // PrjBgrmap, separate from PrjMap.
                    b.HasOne("TalviNix.Data.Models.Map", "Bgrmap")
                        .WithMany("PrjBgrmap")
                        .HasForeignKey("Bgrmapid")
                        .HasConstraintName("FK_prj_bgrmap");

                    // Required second link to map through Mapid, exposed on Map as PrjMap. Two
                    // distinct navigation names are needed because both relationships target the
                    // same entity.
                    b.HasOne("TalviNix.Data.Models.Map", "Map")
                        .WithMany("PrjMap")
                        .HasForeignKey("Mapid")
                        .HasConstraintName("FK_prj_map")
                        .IsRequired();

                    // Optional link to bgr through Totbgrid, exposed on Bgr as its Prj collection.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Totbgr")
                        .WithMany("Prj")
                        .HasForeignKey("Totbgrid")
                        .HasConstraintName("FK_prj_bgr");
                });

            modelBuilder.Entity("TalviNix.Data.Models.Rptrol", b =>
                {
                    // Required: each rptrol row must name an existing rol.
                    b.HasOne("TalviNix.Data.Models.Rol", "Rol")
                        .WithMany("Rptrol")
                        .HasForeignKey("Rolid")
                        .HasConstraintName("FK_rptrol_rol")
                        .IsRequired();

                    // Required: each rptrol row must name an existing rapport.
                    b.HasOne("TalviNix.Data.Models.Rapport", "Rpt")
                        .WithMany("Rptrol")
                        .HasForeignKey("Rptid")
                        .HasConstraintName("FK_rptrol_rapport")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Stu", b =>
                {
                    // Required link from stu.docid to bgr.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Stu")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_stu_bgr")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Ulb", b =>
                {
                    // Required link from ulb.docid to bgr. Ulb is also the principal for Ulc.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Ulb")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_ulb_bgr")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Ulc", b =>
                {
                    // Required link from ulc.docid to bgr, in addition to the two composite links
                    // below.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Ulc")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_ulc_bgr")
                        .IsRequired();

                    // Required composite link to elt on (Docid, Eltid).
                    b.HasOne("TalviNix.Data.Models.Elt", "Elt")
                        .WithMany("Ulc")
                        .HasForeignKey("Docid", "Eltid")
                        .HasConstraintName("FK_ulc_elt")
                        .IsRequired();

                    // Required composite link to ulb on (Docid, Ulncde). Both composite links
                    // share Docid, so the elt and ulb rows belong to one document.
                    b.HasOne("TalviNix.Data.Models.Ulb", "Ulb")
                        .WithMany("Ulc")
                        .HasForeignKey("Docid", "Ulncde")
                        .HasConstraintName("FK_ulc_ulb")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Usrrol", b =>
                {
                    // Required: each usrrol row must name an existing rol.
                    b.HasOne("TalviNix.Data.Models.Rol", "Rol")
                        .WithMany("Usrrol")
                        .HasForeignKey("Rolid")
                        .HasConstraintName("FK_usrrol_rol")
                        .IsRequired();

                    // Required: each usrrol row must name an existing user row, reached through
                    // the Usr navigation.
                    b.HasOne("TalviNix.Data.Models.User", "Usr")
                        .WithMany("Usrrol")
                        .HasForeignKey("Usrid")
                        .HasConstraintName("FK_usrrol_user")
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.Models.Vzp", b =>
                {
                    // Required link from vzp.docid to bgr.
                    b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                        .WithMany("Vzp")
                        .HasForeignKey("Docid")
                        .HasConstraintName("FK_vzp_bgr")
                        .IsRequired();

                    // Required composite link to elt on (Docid, Eltid). These are the first two
                    // columns of vzp's key, so no separate index is declared.
                    b.HasOne("TalviNix.Data.Models.Elt", "Elt")
                        .WithMany("Vzp")
                        .HasForeignKey("Docid", "Eltid")
                        .HasConstraintName("FK_vzp_elt")
                        .IsRequired();
                });
#pragma warning restore 612, 618
        }
    }
}
