/*
 * Grants the database role IxtavoDbTrad rights on the user tables, stored procedures, table-valued
 * functions of type TF and user-defined table types of schema dbo, and records the EF Core model
 * as it stands after this migration. Up queues four SQL operations, one per object kind.
 * BuildGrantQuery or BuildTypeGrantQuery builds each one from a catalog query and a permission
 * text. Each operation walks the query's rows with a cursor and issues one GRANT per object name,
 * using the shared role and permission constants. BuildTargetModel changes nothing in the
 * database; it describes entities, keys, indexes and foreign keys for EF Core's model comparison.
 */
namespace TalviNix.Data.Migrations
{
    using System;

    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

    using MSSQL.Models;

    /// <summary>
    /// The Migration attribute id determines the order in which EF Core applies migrations. The
    /// DbContext attribute ties this migration to TalviNixContext.
    /// </summary>
    [DbContext(typeof(TalviNixContext))]
    [Migration("20211012065858_FixIxtavoRoleGrants")]
    public class FixIxtavoRoleGrants : Migration
    {
        /// <summary>
        /// The role name is pasted into the SQL text without quotes or brackets, so it must be a
        /// valid regular identifier. The role must already exist in the database when the migration
        /// runs, because a GRANT to a principal that cannot be found raises an error, and that
        /// error aborts the migration's transaction.
        /// </summary>
        private const string ROLENAME = "IxtavoDbTrad";
        
        /// <summary>
        /// Like CRUD_GRANT, these texts go verbatim between GRANT and ON. SELECT is used for the
        /// table-valued functions, and EXECUTE for both the stored procedures and the table types.
        /// </summary>
        private const string SELECT_GRANT = "SELECT";
        private const string EXECUTE_GRANT = "EXECUTE";
        /// <summary>
        /// The text is placed unchanged between GRANT and ON. The commas give one statement that
        /// grants all four permissions, for example GRANT SELECT,INSERT,UPDATE,DELETE ON dbo.[alg]
        /// TO IxtavoDbTrad.
        /// </summary>
        private const string CRUD_GRANT = "SELECT,INSERT,UPDATE,DELETE";
        
        
        /// <summary>
        /// The four calls only queue SQL operations on the builder, and EF Core runs them in this
        /// order when the migration is applied. Each grant step reads the catalog at that moment,
        /// so an object created in dbo after this migration has run gets no grant from it. Granting
        /// a permission the role already holds raises no error, so objects that were granted
        /// earlier are simply granted again.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            ApplyCrudGrantsForTables(migrationBuilder);
            ApplyExecuteGrantForStoredProcedures(migrationBuilder);
            ApplySelectGrantForUserDefinedFunctions(migrationBuilder);
            ApplyExecuteGrantForUserDefinedTableTypes(migrationBuilder);
        }

        /// <summary>
        /// Passes EXECUTE with a query over sys.procedures, so each procedure of dbo gets its own
        /// statement; for a procedure named p1 the loop runs GRANT EXECUTE ON dbo.[p1] TO
        /// IxtavoDbTrad;.
        /// </summary>
        private static void ApplyExecuteGrantForStoredProcedures(MigrationBuilder builder)
        {
            // Only the procedures of schema dbo, because the grant is issued against dbo.
            BuildGrantQuery(builder, "SELECT [name] FROM sys.procedures WHERE schema_id = SCHEMA_ID('dbo')", EXECUTE_GRANT);
        }
        
        /// <summary>
        /// Only rows of type 'TF' in sys.objects are selected, so scalar functions (type FN) and
        /// inline table-valued functions (type IF) of dbo receive nothing from this step. SELECT is
        /// passed as the permission because a TF function is read like a table in a FROM clause.
        /// </summary>
        private static void ApplySelectGrantForUserDefinedFunctions(MigrationBuilder builder)
        {
            BuildGrantQuery(builder, "SELECT [name] FROM sys.objects WHERE type = 'TF' AND schema_id = SCHEMA_ID('dbo')", SELECT_GRANT);
        }

        /// <summary>
        /// sys.tables lists user tables only, so views of dbo are not included. Each table gets one
        /// statement carrying the four permissions of CRUD_GRANT together, rather than four
        /// separate grants.
        /// </summary>
        private static void ApplyCrudGrantsForTables(MigrationBuilder builder)
        {
            BuildGrantQuery(builder, "SELECT [name] FROM sys.tables WHERE schema_id = SCHEMA_ID('dbo')", CRUD_GRANT);
        }
        
        /// <summary>
        /// Uses BuildTypeGrantQuery instead of BuildGrantQuery because a type needs its own
        /// securable class in the GRANT. is_table_type = 1 leaves out alias types, and
        /// is_user_defined = 1 leaves out the built-in types that sys.types lists as well.
        /// </summary>
        private static void ApplyExecuteGrantForUserDefinedTableTypes(MigrationBuilder builder)
        {
            BuildTypeGrantQuery(builder, "SELECT name FROM sys.types WHERE is_user_defined = 1 AND is_table_type = 1 AND schema_id = SCHEMA_ID('dbo')", EXECUTE_GRANT);
        }

        /// <summary>
        /// Runs the same cursor loop as BuildGrantQuery and differs only in the securable. The
        /// built statement reads GRANT EXECUTE ON TYPE::dbo.[name] TO IxtavoDbTrad;, because
        /// without the TYPE:: class qualifier SQL Server would resolve the name as an object rather
        /// than as a type.
        /// </summary>
        private static void BuildTypeGrantQuery(MigrationBuilder builder, string objectQuery, string grantName)
        {
            // objectQuery, grantName and ROLENAME are substituted by C# interpolation when the
            // text is built, while @procedureNaam is filled by SQL Server for each fetched row at
            // run time. The false argument keeps the statement inside the migration's transaction.
            // The trailing GO is a batch separator that the SQL Server migrations generator splits
            // on, instead of sending it to the server.
            builder.Sql($@"
            BEGIN
            DECLARE leesProcedures_cursor CURSOR LOCAL FORWARD_ONLY STATIC
            FOR {objectQuery}

            DECLARE @procedureNaam NVARCHAR(128)
            OPEN leesProcedures_cursor
            FETCH NEXT FROM leesProcedures_cursor INTO @procedureNaam
            WHILE @@FETCH_STATUS = 0
                BEGIN
                EXEC ('GRANT {grantName} ON TYPE::dbo.[' + @procedureNaam + '] TO {ROLENAME};');
                FETCH NEXT FROM leesProcedures_cursor INTO @procedureNaam
                END
            CLOSE leesProcedures_cursor

            DEALLOCATE leesProcedures_cursor
            END
            GO", false);
        }
        
        /// <summary>
        /// objectQuery must return exactly one column of object names. The cursor fetches that
        /// column into an NVARCHAR(128), which is the length of a SQL Server identifier (sysname).
        /// The grant always targets schema dbo, so the queries take the objects of dbo only.
        /// </summary>
        private static void BuildGrantQuery(MigrationBuilder builder, string objectQuery, string grantName)
        {
            // LOCAL limits the cursor to this batch, so the next queued operation can declare the
            // same cursor name again. STATIC makes it read a snapshot of the catalog rows, so
            // grants made inside the loop cannot disturb the rows still to be fetched. When
            // objectQuery returns no rows, the first FETCH sets @@FETCH_STATUS to -1, the loop
            // body never runs and no GRANT is issued. GRANT cannot take its object name from a
            // variable, hence the statement is assembled as a string and run by EXEC; the brackets
            // let names with spaces or reserved words resolve.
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
            GO", false);
        }

        /// <summary>
        /// EF Core uses this description, not the live database, as the starting point when it
        /// computes the next migration. Entities and navigations are named by strings rather than
        /// by CLR types, so the description does not depend on the model classes still having these
        /// names.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // MaxIdentifierLength 128 makes EF Core cut the names it generates for keys, indexes
            // and constraints to 128 characters, the SQL Server limit. With IdentityColumn as the
            // model-wide strategy, an integer key marked ValueGeneratedOnAdd maps to an IDENTITY
            // column, as Cds.Id does. ProductVersion records the EF Core release that wrote this
            // description.
            modelBuilder
                .HasAnnotation("ProductVersion", "2.1.1-rtm-30846")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // Alg rows are keyed by (Docid, Cat, Nme), so one Docid can carry many rows that
            // differ in Cat or Nme. As key parts, Cat takes up to 40 bytes as nvarchar(20) and Nme
            // up to 160 as nvarchar(80); with the 4-byte Docid, the key is at most 204 bytes,
            // within SQL Server's 900-byte index key limit.
            modelBuilder.Entity("TalviNix.Data.Models.Alg", b =>
            {
                // As part of a composite key this int gets no generated values, so the caller must
                // set Docid. It also serves as the foreign key to Bgr that is configured near the
                // end of this method.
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

                // IsRequired makes Oms a NOT NULL nvarchar(80). A string without IsRequired maps
                // to a nullable column unless it is part of the key, as Cat is, which makes Cat
                // NOT NULL as well.
                b.Property<string>("Oms")
                    .IsRequired()
                    .HasColumnName("oms")
                    .HasMaxLength(80);

                // int? maps to a nullable int column, whereas the plain int properties such as
                // Mstkid are NOT NULL.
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

            // Id has no ValueGeneratedOnAdd, so unlike Cds.Id it is not an IDENTITY column and the
            // application supplies each id. Cache rows refer to App through Appid.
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

            // Bbd has a four-part key (Docid, Sie, Vlgnr, Kst). Kst is the only string in it, and
            // as a key part it is NOT NULL even though it has no IsRequired.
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

                // decimal(16, 5) holds 16 digits, 5 of them after the point, so the largest
                // storable value is 99999999999.99999.
                b.Property<decimal>("Bdrpcthvh")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("bdrpcthvh");

                b.Property<string>("Cclcde")
                    .HasColumnName("cclcde")
                    .HasMaxLength(50);

                b.Property<int>("Mstkid")
                    .HasColumnName("mstkid");

                // Without HasMaxLength a string maps to nvarchar(max), so Oms here has no length
                // limit, unlike the Oms columns of other entities.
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

            // Bgr's Docid key has no value generation, so the application assigns it. Many
            // entities below carry the same Docid as a foreign key to Bgr through a navigation
            // named Doc. The index on (Docid, Vlt, Bvaid) backs the composite foreign key to Bva
            // declared further down.
            modelBuilder.Entity("TalviNix.Data.Models.Bgr", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid");

                b.Property<int?>("Aclind")
                    .HasColumnName("aclind");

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

                // Bvaid and Vlt may both be null. When any column of the composite foreign key
                // (Docid, Vlt, Bvaid) is null, SQL Server does not check that key, so a Bgr row
                // with Bvaid null needs no matching Bva row.
                b.Property<int?>("Bvaid")
                    .HasColumnName("bvaid");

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

                // Mapid is a non-nullable int, so each Bgr row must point to an existing Map row
                // through FK_bgr_map; the index on Mapid below supports that foreign key.
                b.Property<int>("Mapid")
                    .HasColumnName("mapid");

                b.Property<string>("Nme")
                    .IsRequired()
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
                    .HasColumnName("oms");

                b.Property<int?>("Prjid")
                    .HasColumnName("prjid");

                b.Property<string>("Rko")
                    .HasColumnName("rko");

                b.Property<decimal>("Totuur")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("totuur");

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

                b.HasKey("Docid");

                b.HasIndex("Mapid");

                b.HasIndex("Docid", "Vlt", "Bvaid");

                b.ToTable("bgr");
            });

            // Bva is keyed by (Docid, Vlt, Bvaid), yet uqc_docid_bvaid also makes Bvaid unique
            // within a Docid. For example, Docid 7 may hold Bvaid 1 only once, whatever its Vlt.
            // That uniqueness is what lets Mid refer to Bva by (Docid, Bvaid) alone.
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

                // decimal(14, 5) leaves 9 digits before the point, so the largest value is
                // 999999999.99999, narrower than the decimal(16, 5) amounts elsewhere in this
                // model.
                b.Property<decimal>("Koers")
                    .HasColumnType("decimal(14, 5)")
                    .HasColumnName("koers");

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasMaxLength(50);

                b.Property<string>("Teken")
                    .HasColumnName("teken")
                    .HasMaxLength(5);

                b.HasKey("Docid", "Vlt", "Bvaid");

                b.HasIndex("Docid", "Bvaid")
                    .IsUnique()
                    .HasName("uqc_docid_bvaid");

                b.ToTable("bva");
            });

            // Key is stored in a column named key. EF Core brackets column names in the SQL it
            // generates, so this works even though KEY is a reserved word. Crtd is mapped with
            // HasColumnType to datetime instead of the datetime2 that a DateTime gets by default.
            modelBuilder.Entity("TalviNix.Data.Models.Cache", b =>
            {
                b.Property<int>("Appid")
                    .HasColumnName("appid");

                b.Property<string>("Key")
                    .HasColumnName("key")
                    .HasMaxLength(20);

                b.Property<DateTime>("Crtd")
                    .HasColumnType("datetime")
                    .HasColumnName("crtd");

                b.Property<string>("Val")
                    .IsRequired()
                    .HasColumnName("val");

                // The composite key allows one row per Appid and Key pair; saving a second Cache
                // row with the same Appid and Key violates the primary key.
                b.HasKey("Appid", "Key");

                b.ToTable("cache");
            });

            // ValueGeneratedOnAdd combined with the IdentityColumn strategy makes Id an IDENTITY
            // column. SQL Server assigns the value on insert, and EF Core reads it back into the
            // entity.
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

            // Cmtid distinguishes rows within one Docid. As part of a composite key it gets no
            // generated values, so the caller has to pick a value that is not yet used for that
            // Docid.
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

            // Elt rows are keyed by (Docid, Eltid), and Ulc and Vzp point to them through the same
            // two columns. Each decimal in Elt is decimal(16, 5). Mtnguid is a non-nullable Guid
            // with no value generation, so the value saved is the one set on the entity.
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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("enhprs");

                b.Property<string>("Fto")
                    .HasColumnName("fto");

                b.Property<decimal>("Hvh")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("hvh");

                b.Property<string>("Lngtxt")
                    .HasColumnName("lngtxt");

                b.Property<string>("Loccde")
                    .HasColumnName("loccde")
                    .HasMaxLength(50);

                b.Property<decimal>("Mpt")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("mpt");

                b.Property<int?>("Mstkid")
                    .HasColumnName("mstkid");

                b.Property<Guid>("Mtnguid")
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
                    .HasColumnName("oid");

                b.Property<string>("Oms")
                    .HasColumnName("oms");

                // With ValueGeneratedOnAdd and a SQL default, EF Core leaves the column out of the
                // INSERT when the property holds null, so the database stores '' instead. An
                // explicit value, including an empty string, is sent as given.
                b.Property<string>("Ondcde")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ondcde")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<string>("Plncde")
                    .HasColumnName("plncde")
                    .HasMaxLength(50);

                b.Property<decimal>("Prdfact")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("prdfact");

                // IsUnicode(false) makes this a varchar(1) rather than an nvarchar(1), at one byte
                // per character. The '' default applies in the same way as for Ondcde.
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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("totuur");

                b.HasKey("Docid", "Eltid");

                b.ToTable("elt");
            });

            // Id is an IDENTITY key, and the unique index IX_fun keeps (Appid, Cd) unique, so one
            // Appid cannot hold two Functie rows with the same Cd. Fungrpid is an int?, so a
            // Functie may belong to no Fungroep at all.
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

            // Follows the Functie pattern: an IDENTITY Id plus the unique index IX_fungroep on
            // (Appid, Cd), which rejects a second row with an existing Appid and Cd pair.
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

            // Links Functie to Rol. Each row has its own IDENTITY Id and holds one Funid and one
            // Rolid, and each of those has its own index for the foreign keys declared near the
            // end.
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

            // Keyed by (Docid, Ktpid). The IX_ktp_mid index on (Docid, Midid) backs the foreign
            // key to Mid, whose key is the same pair of columns. Ons rows point to Ktp through
            // (Docid, Ktpid) with delete behavior SetNull.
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

                // These four one-character columns are nvarchar(1), not varchar like Pstaard, and
                // they take '' from the database when left null at insert.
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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("enhprs");

                b.Property<decimal>("Fachvh")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("fachvh");

                b.Property<decimal>("Hvh")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("hvh");

                b.Property<string>("Lngtxt")
                    .HasColumnName("lngtxt");

                b.Property<string>("Loccde")
                    .HasColumnName("loccde")
                    .HasMaxLength(50);

                b.Property<int>("Midid")
                    .HasColumnName("midid");

                b.Property<decimal>("Mpt")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("mpt");

                b.Property<int>("Mstkid")
                    .HasColumnName("mstkid");

                b.Property<Guid>("Mtnguid")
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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("prdfact");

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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("tij");

                b.Property<decimal>("Uur")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("uur");

                b.Property<string>("Vzpid")
                    .IsRequired()
                    .HasColumnName("vzpid")
                    .HasMaxLength(1);

                b.HasKey("Docid", "Ktpid");

                b.HasIndex("Docid", "Midid")
                    .HasName("IX_ktp_mid");

                b.ToTable("ktp");
            });

            // Mapid has no value generation, so the application assigns it. Three relationships
            // point to Map: Bgr.Mapid and the two Prj columns Mapid and Bgrmapid, which are kept
            // apart on Map by the separate collections PrjMap and PrjBgrmap.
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

            // Keyed by (Docid, Mid), a pair that Mmk and Mmv use as their foreign key and that Mst
            // reaches through Docid and Mdlid. Sgk is a short and is stored as smallint.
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

            // Four int columns form the key, so a row is unique per (Docid, Mgoid, Mstid, Rglid).
            // Klmid and Rglsoort are plain NOT NULL values outside the key.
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

            // Keyed by (Docid, Midid), the pair Ktp refers to. Mid's own Bgrvltid combines with
            // Docid to reach Bva's alternate key (Docid, Bvaid).
            modelBuilder.Entity("TalviNix.Data.Models.Mid", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid");

                b.Property<int>("Midid")
                    .HasColumnName("midid");

                b.Property<int?>("Bgrvltid")
                    .HasColumnName("bgrvltid");

                b.Property<string>("Eanartcde")
                    .HasColumnName("eanartcde")
                    .HasMaxLength(50);

                b.Property<string>("Enh")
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
                    .HasColumnName("fto");

                // A nullable decimal with database default 0: if left null on insert, the column
                // is omitted and stored as 0, so a newly inserted row read back holds 0 rather
                // than null.
                b.Property<decimal?>("Kltkrtpct")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("kltkrtpct")
                    .HasDefaultValueSql("((0))");

                b.Property<string>("Krtgrpcde")
                    .IsRequired()
                    .HasColumnName("krtgrpcde")
                    .HasMaxLength(50);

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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("levbrmatpr")
                    .HasDefaultValueSql("((0))");

                b.Property<string>("Levgtincde")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("levgtincde")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<decimal?>("Levkrtpct")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("levkrtpct")
                    .HasDefaultValueSql("((0))");

                b.Property<string>("Levnaam")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("levnaam")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<string>("Midcde")
                    .IsRequired()
                    .HasColumnName("midcde")
                    .HasMaxLength(50);

                b.Property<string>("Oms")
                    .HasColumnName("oms");

                b.Property<string>("Tijenh")
                    .HasColumnName("tijenh")
                    .HasMaxLength(20);

                b.Property<string>("Ulncde")
                    .IsRequired()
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

                b.Property<string>("Unttaakcde")
                    .IsRequired()
                    .HasColumnName("unttaakcde")
                    .HasMaxLength(6);

                b.Property<decimal>("Uurnrm")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("uurnrm");

                b.Property<int>("Uurnrmtpe")
                    .HasColumnName("uurnrmtpe");

                b.Property<string>("Wzgdtm")
                    .IsRequired()
                    .HasColumnName("wzgdtm")
                    .HasMaxLength(8);

                // These three properties have no HasColumnName, so their columns take the property
                // names as written: beschsts, bloksts and ibcode. ibcode has no length, so it is a
                // nullable nvarchar(max), while the two ints are NOT NULL.
                b.Property<int>("beschsts");

                b.Property<int>("bloksts");

                b.Property<string>("ibcode");

                b.HasKey("Docid", "Midid");

                // Backs FK_bva_mid, whose columns (Docid, Bgrvltid) are looked up whenever a Bva
                // row is deleted or its key is checked.
                b.HasIndex("Docid", "Bgrvltid");

                b.ToTable("mid");
            });

            // Mki is a short and the third key part, so the Mmk rows under one Mdl (Docid, Mid)
            // are told apart by a smallint. That gives at most 65536 distinct rows per Mdl, from
            // -32768 to 32767.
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

            // Nme is the third key part, so within one Mdl each name appears once, and as a key
            // part it is NOT NULL even though it has no IsRequired. Wde here is a decimal, unlike
            // the string Wde of Alg.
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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("wde");

                b.HasKey("Docid", "Mid", "Nme");

                b.ToTable("mmv");
            });

            // Keyed by (Docid, Kid). The index on (Docid, Mstid) backs FK_msk_docmst, and Docid
            // alone serves FK_msk_bgr.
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

            // Mstxml is required but gets a database default when it is null at insert: an XML
            // declaration followed by an empty mst element. No length is set, so the column is
            // nvarchar(max). The index on (Docid, Mdlid) backs FK_mst_docmdl.
            modelBuilder.Entity("TalviNix.Data.Models.Mst", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid");

                b.Property<int>("Mstid")
                    .HasColumnName("mstid");

                b.Property<int>("Mdlid")
                    .HasColumnName("mdlid");

                b.Property<string>("Mstxml")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("mstxml")
                    .HasDefaultValueSql("(\'<?xml version=\"1.0\" encoding=\"utf-16\"?><mst />\')");

                b.Property<string>("Oms")
                    .HasColumnName("oms");

                b.Property<string>("Opm")
                    .HasColumnName("opm")
                    .HasMaxLength(20);

                b.HasKey("Docid", "Mstid");

                b.HasIndex("Docid", "Mdlid");

                b.ToTable("mst");
            });

            // Mtnxml uses the same default pattern as Mst.Mstxml, with an empty mtn element.
            // Schaalx and Schaaly are decimal(16, 5), and Provider holds at most 3 characters.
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
                    .HasDefaultValueSql("(\'<?xml version=\"1.0\" encoding=\"utf-16\"?><mtn />\')");

                b.Property<string>("Provider")
                    .HasColumnName("provider")
                    .HasMaxLength(3);

                b.Property<decimal>("Schaalx")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("schaalx");

                b.Property<decimal>("Schaaly")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("schaaly");

                b.HasKey("Docid", "Mtnid");

                b.ToTable("mtn");
            });

            // Ofsid is an IDENTITY key. Oftid is an optional foreign key to Oft, while Onsid is a
            // plain nullable int with no relationship declared in this model.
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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("prijs");

                b.HasKey("Ofsid");

                b.HasIndex("Oftid");

                b.ToTable("ofs");
            });

            // Datum is a nullable datetime column. Ondid links optionally to Ond through
            // FK_oft_ond, which forms the chain Ofs to Oft to Ond to Prj.
            modelBuilder.Entity("TalviNix.Data.Models.Oft", b =>
            {
                b.Property<int>("Oftid")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("oftid")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime?>("Datum")
                    .HasColumnType("datetime")
                    .HasColumnName("datum");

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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("totaal");

                b.HasKey("Oftid");

                b.HasIndex("Ondid");

                b.ToTable("oft");
            });

            // Usr is required and at most 22 characters, the same length as Bgr.Usr. Prjid is
            // optional, so an Ond row can exist without a Prj.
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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("hvh");

                b.Property<decimal>("Inkbedr")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("inkbedr");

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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("totaal");

                b.Property<string>("Usr")
                    .IsRequired()
                    .HasColumnName("usr")
                    .HasMaxLength(22);

                b.HasKey("Ondid");

                b.HasIndex("Prjid");

                b.ToTable("ond");
            });

            // Many string columns here default to '' in the database and are left out of the
            // INSERT when null. Docid and Ktpid are both nullable, which the SetNull delete rule
            // on FK_ons_ktp requires.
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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("hvh");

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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("prijs");

                b.Property<int>("Rglnr")
                    .HasColumnName("rglnr");

                b.Property<string>("Stk")
                    .HasColumnName("stk")
                    .HasMaxLength(1);

                b.HasKey("Onsid");

                b.HasIndex("Ondid");

                b.HasIndex("Docid", "Ktpid");

                b.ToTable("ons");
            });

            // Keyed by (Docid, Ospid). Ulncde is a nullable string of length 10, the same length
            // as Ulb's Ulncde key part, but no relationship from Osp to Ulb is declared.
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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("levbtomta");

                b.Property<string>("Loccde")
                    .HasColumnName("loccde")
                    .HasMaxLength(50);

                b.Property<decimal>("Mpt")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("mpt");

                b.Property<string>("Oms")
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

            // Prj has an IDENTITY Id and three links, each with its own index: Mapid is required,
            // while Bgrmapid and Totbgrid are optional. The unique index IX_PrjCode makes Cd, at
            // most 12 characters, unique across the whole table.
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
                    .HasColumnType("datetime")
                    .HasColumnName("offdatum");

                b.Property<string>("Offvrs")
                    .HasColumnName("offvrs")
                    .HasMaxLength(12);

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasMaxLength(254);

                b.Property<DateTime?>("Prjdatum")
                    .HasColumnType("datetime")
                    .HasColumnName("prjdatum");

                b.Property<int?>("Totbgrid")
                    .HasColumnName("totbgrid");

                // Required, yet filled by the database with 'EUR' when it is null at insert, so a
                // new Prj saved without Vlt reads back 'EUR'.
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

            // IX_Table on (Appid, Nme) is not unique, so two Rapport rows of one Appid may share a
            // Nme. Nme and Pth are required, each at most 255 characters.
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

            // Bdr, Stn and Vw are varchar(1) NOT NULL columns with database defaults 'J', 'N' and
            // 'J'. A Rol inserted with these left null stores those letters.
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

            // Links Rol to Rapport with its own IDENTITY Id. Rolid and Rptid each have an index
            // for the foreign keys FK_rptrol_rol and FK_rptrol_rapport.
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

            // IX_sjb makes (Docid, Tblsrt, Tblnme, Nme) unique; for instance, two rows with the
            // same Docid, Tblsrt and Tblnme must differ in Nme. Docid here is a plain int with no
            // relationship in this model, and Egsxml follows the XML default pattern of Mst.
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
                    .HasDefaultValueSql("(\'<?xml version=\"1.0\" encoding=\"utf-16\"?><egsvzl />\')");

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

            // Keyed by (Docid, Rglnr), while IX_StuRglid keeps Rglid unique within one Docid. For
            // example, Docid 3 can hold Rglid 10 only once, under whatever Rglnr. IX_StuPrtid on
            // (Docid, Prtid) is not unique.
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

            // Keyed by (Docid, Ulncde), where Ulncde is a string key part of up to 10 characters.
            // Ulc refers to Ulb through the same two columns.
            modelBuilder.Entity("TalviNix.Data.Models.Ulb", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid");

                b.Property<string>("Ulncde")
                    .HasColumnName("ulncde")
                    .HasMaxLength(10);

                b.Property<decimal>("Bdr")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("bdr");

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasMaxLength(38);

                b.Property<decimal>("Totuur")
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("totuur");

                b.HasKey("Docid", "Ulncde");

                b.ToTable("ulb");
            });

            // The key (Docid, Eltid, Ulncde) supplies the columns for three foreign keys: Docid to
            // Bgr, (Docid, Eltid) to Elt and (Docid, Ulncde) to Ulb. The index on (Docid, Ulncde)
            // serves the Ulb key, while the leading key columns serve the Elt one.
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
                    .HasColumnType("decimal(16, 5)")
                    .HasColumnName("totuur");

                b.HasKey("Docid", "Eltid", "Ulncde");

                b.HasIndex("Docid", "Ulncde");

                b.ToTable("ulc");
            });

            // The table name user is a reserved word in SQL Server, so EF Core writes it as [user]
            // in the SQL it generates. Id is an IDENTITY key.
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

            // Links User to Rol with its own IDENTITY Id. Usrid and Rolid each have an index for
            // FK_usrrol_user and FK_usrrol_rol.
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

            // Keyed by the string Vlt alone, up to 5 characters. Koers uses decimal(14, 5) like
            // Bva.Koers, and no relationship to Valuta is declared in this model.
            modelBuilder.Entity("TalviNix.Data.Models.Valuta", b =>
            {
                b.Property<string>("Vlt")
                    .HasColumnName("vlt")
                    .HasMaxLength(5);

                b.Property<string>("Datum")
                    .HasColumnName("datum")
                    .HasMaxLength(8);

                b.Property<decimal>("Koers")
                    .HasColumnType("decimal(14, 5)")
                    .HasColumnName("koers");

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

            // Keyed by (Docid, Eltid, Vzpid), where Vzpid is a string of up to 2 characters.
            // Ntobto is a required string of up to 3 characters among the decimal(16, 5) columns.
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

                b.Property<string>("Ntobto")
                    .IsRequired()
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

            // From here on, entities are reopened only to add their relationships, and EF Core
            // merges these calls with the blocks above. HasOne names the principal entity and the
            // navigation on this side, and WithMany names the collection on the principal.
            modelBuilder.Entity("TalviNix.Data.Models.Alg", b =>
            {
                // Many entities share this shape: foreign key Docid to Bgr's key, a navigation
                // named Doc, and an explicit constraint name. The explicit name makes the SQL use
                // FK_alg_bgr instead of a name EF Core would derive itself.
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

            modelBuilder.Entity("TalviNix.Data.Models.Bgr", b =>
            {
                b.HasOne("TalviNix.Data.Models.Map", "Map")
                    .WithMany("Bgr")
                    .HasForeignKey("Mapid")
                    .HasConstraintName("FK_bgr_map");

                // The foreign key (Docid, Vlt, Bvaid) matches Bva's three-part primary key column
                // for column. Because Docid is also Bgr's own key, a Bgr row can only refer to a
                // Bva row carrying the same Docid.
                b.HasOne("TalviNix.Data.Models.Bva", "Bva")
                    .WithMany("Bgr")
                    .HasForeignKey("Docid", "Vlt", "Bvaid")
                    .HasConstraintName("FK_bgr_bva");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Cache", b =>
            {
                // Appid is a non-nullable int, so each Cache row needs an existing App. Appid also
                // leads Cache's key, which lets that key serve the foreign key.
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

            modelBuilder.Entity("TalviNix.Data.Models.Functie", b =>
            {
                // Fungrpid is an int?, so this relationship is optional, and a Functie with
                // Fungrpid null has no Fungroep.
                b.HasOne("TalviNix.Data.Models.Fungroep", "Fungrp")
                    .WithMany("Functie")
                    .HasForeignKey("Fungrpid")
                    .HasConstraintName("FK_functie_fungroep");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Funrol", b =>
            {
                // Funrol carries two required foreign keys, one to Functie through Funid and one
                // to Rol through Rolid, each backed by its own index.
                b.HasOne("TalviNix.Data.Models.Functie", "Fun")
                    .WithMany("Funrol")
                    .HasForeignKey("Funid")
                    .HasConstraintName("FK_funrol_functie");

                b.HasOne("TalviNix.Data.Models.Rol", "Rol")
                    .WithMany("Funrol")
                    .HasForeignKey("Rolid")
                    .HasConstraintName("FK_funrol_rol");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Ktp", b =>
            {
                b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                    .WithMany("Ktp")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_ktp_bgr");

                // (Docid, Midid) must match a Mid key with the same Docid as the Ktp row itself;
                // the IX_ktp_mid index covers these columns.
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

            modelBuilder.Entity("TalviNix.Data.Models.Mid", b =>
            {
                b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                    .WithMany("Mid")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_mid_bgr");

                // HasPrincipalKey points this foreign key at the alternate key (Docid, Bvaid) of
                // Bva instead of Bva's three-part primary key. Since Bgrvltid is an int?, a Mid
                // row with Bgrvltid null has no Bva.
                b.HasOne("TalviNix.Data.Models.Bva", "Bva")
                    .WithMany("Mid")
                    .HasForeignKey("Docid", "Bgrvltid")
                    .HasConstraintName("FK_bva_mid")
                    .HasPrincipalKey("Docid", "Bvaid");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Mmk", b =>
            {
                // Mmk reaches Mdl through (Docid, Mid), the first two columns of Mmk's own key, so
                // no separate index is declared for it.
                b.HasOne("TalviNix.Data.Models.Mdl", "Mdl")
                    .WithMany("Mmk")
                    .HasForeignKey("Docid", "Mid")
                    .HasConstraintName("FK_mmk_docmdl");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Mmv", b =>
            {
                b.HasOne("TalviNix.Data.Models.Mdl", "Mdl")
                    .WithMany("Mmv")
                    .HasForeignKey("Docid", "Mid")
                    .HasConstraintName("FK_mmv_docmdl");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Msk", b =>
            {
                b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                    .WithMany("Msk")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_msk_bgr");

                // Msk has two links: Docid alone to Bgr, and (Docid, Mstid) to Mst's key, so the
                // Mst row must share the Msk row's Docid.
                b.HasOne("TalviNix.Data.Models.Mst", "Mst")
                    .WithMany("Msk")
                    .HasForeignKey("Docid", "Mstid")
                    .HasConstraintName("FK_msk_docmst");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Mst", b =>
            {
                b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                    .WithMany("Mst")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_mst_bgr");

                // Mdlid together with Docid must match a Mdl key (Docid, Mid), so a Mst row refers
                // only to a Mdl of the same Docid.
                b.HasOne("TalviNix.Data.Models.Mdl", "Mdl")
                    .WithMany("Mst")
                    .HasForeignKey("Docid", "Mdlid")
                    .HasConstraintName("FK_mst_docmdl");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Mtn", b =>
            {
                b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                    .WithMany("Mtn")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_mtn_bgr");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Ofs", b =>
            {
                // Oftid is an int?, so an Ofs row may exist without an Oft; the index on Oftid
                // declared above backs FK_ofs_oft.
                b.HasOne("TalviNix.Data.Models.Oft", "Oft")
                    .WithMany("Ofs")
                    .HasForeignKey("Oftid")
                    .HasConstraintName("FK_ofs_oft");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Oft", b =>
            {
                // Ondid is an int?, so this link from Oft to Ond is optional.
                b.HasOne("TalviNix.Data.Models.Ond", "Ond")
                    .WithMany("Oft")
                    .HasForeignKey("Ondid")
                    .HasConstraintName("FK_oft_ond");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Ond", b =>
            {
                // Prjid is an int?, so an Ond row need not belong to a Prj.
                b.HasOne("TalviNix.Data.Models.Prj", "Prj")
                    .WithMany("Ond")
                    .HasForeignKey("Prjid")
                    .HasConstraintName("FK_ond_prj");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Ons", b =>
            {
                // Ondid is an int?, so an Ons row may have no Ond; this relationship uses the
                // delete behavior EF Core picks by default.
                b.HasOne("TalviNix.Data.Models.Ond", "Ond")
                    .WithMany("Ons")
                    .HasForeignKey("Ondid")
                    .HasConstraintName("FK_ons_ond");

                // Deleting a Ktp row sets Docid and Ktpid of its Ons rows to null instead of
                // deleting those rows. For example, an Ons row with Docid 5 and Ktpid 2 keeps its
                // Onsid and Ondid but loses both values when Ktp (5, 2) is deleted.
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

            modelBuilder.Entity("TalviNix.Data.Models.Prj", b =>
            {
                // Map is the principal of two Prj relationships, so each one names its own
                // collection on Map, PrjBgrmap and PrjMap. Otherwise EF Core could not tell which
                // Prj column a navigation follows.
                b.HasOne("TalviNix.Data.Models.Map", "Bgrmap")
                    .WithMany("PrjBgrmap")
                    .HasForeignKey("Bgrmapid")
                    .HasConstraintName("FK_prj_bgrmap");

                b.HasOne("TalviNix.Data.Models.Map", "Map")
                    .WithMany("PrjMap")
                    .HasForeignKey("Mapid")
                    .HasConstraintName("FK_prj_map");

                // Totbgrid is an int? pointing at Bgr's Docid, so a Prj can link to one Bgr row or
                // none, and Bgr sees its linked Prj rows through the collection Prj.
                b.HasOne("TalviNix.Data.Models.Bgr", "Totbgr")
                    .WithMany("Prj")
                    .HasForeignKey("Totbgrid")
                    .HasConstraintName("FK_prj_bgr");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Rptrol", b =>
            {
                // Rolid is a non-nullable int, so each Rptrol row needs an existing Rol.
                b.HasOne("TalviNix.Data.Models.Rol", "Rol")
                    .WithMany("Rptrol")
                    .HasForeignKey("Rolid")
                    .HasConstraintName("FK_rptrol_rol");

                // Rptid is a non-nullable int, so each Rptrol row needs an existing Rapport.
                b.HasOne("TalviNix.Data.Models.Rapport", "Rpt")
                    .WithMany("Rptrol")
                    .HasForeignKey("Rptid")
                    .HasConstraintName("FK_rptrol_rapport");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Stu", b =>
            {
                b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                    .WithMany("Stu")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_stu_bgr");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Ulb", b =>
            {
                b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                    .WithMany("Ulb")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_ulb_bgr");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Ulc", b =>
            {
                // Docid alone links Ulc to Bgr, while the composite keys below reuse the same
                // Docid for Elt and Ulb.
                b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                    .WithMany("Ulc")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_ulc_bgr");

                // (Docid, Eltid) must match an Elt key with the same Docid as the Ulc row.
                b.HasOne("TalviNix.Data.Models.Elt", "Elt")
                    .WithMany("Ulc")
                    .HasForeignKey("Docid", "Eltid")
                    .HasConstraintName("FK_ulc_elt");

                // (Docid, Ulncde) must match Ulb's key, so a Ulc row's Ulncde has to exist in Ulb
                // for the same Docid.
                b.HasOne("TalviNix.Data.Models.Ulb", "Ulb")
                    .WithMany("Ulc")
                    .HasForeignKey("Docid", "Ulncde")
                    .HasConstraintName("FK_ulc_ulb");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Usrrol", b =>
            {
                // Rolid is a non-nullable int, so each Usrrol row needs an existing Rol.
                b.HasOne("TalviNix.Data.Models.Rol", "Rol")
                    .WithMany("Usrrol")
                    .HasForeignKey("Rolid")
                    .HasConstraintName("FK_usrrol_rol");

                // Usrid is a non-nullable int, so each Usrrol row needs an existing User, reached
                // through the navigation Usr.
                b.HasOne("TalviNix.Data.Models.User", "Usr")
                    .WithMany("Usrrol")
                    .HasForeignKey("Usrid")
                    .HasConstraintName("FK_usrrol_user");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Vzp", b =>
            {
                b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                    .WithMany("Vzp")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_vzp_bgr");

                // (Docid, Eltid), the leading part of Vzp's own key, must match an Elt key, so a
                // Vzp row refers only to an Elt of its own Docid.
                b.HasOne("TalviNix.Data.Models.Elt", "Elt")
                    .WithMany("Vzp")
                    .HasForeignKey("Docid", "Eltid")
                    .HasConstraintName("FK_vzp_elt");
            });
        }
    }
}
