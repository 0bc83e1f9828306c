/*
 * Migration that, on upgrade, drops two stored procedures if they exist and rewrites the bodies of
 * two others so they select just id, nme and oms from the [user] table, all through raw SQL. Up
 * issues these statements in the order written, using the private DeleteStoredProcedure helper for
 * the guarded drops and MigrationBuilder.Sql for the rest. BuildTargetModel declares the EF Core
 * model as it stands after this migration: the tables with their columns, keys, indexes and
 * database defaults, then the foreign-key relationships, many of which point back to the bgr table
 * through docid. The model part emits no SQL; the database changes come from Up alone.
 */
using System;
using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace TalviNix.Data.Migrations;

/// <summary>
/// DbContext ties this migration to TalviNixContext, so EF Core tooling and the migrator consider
/// it only for that context. The Migration id is the key EF Core writes to its migrations history
/// table once Up has run, and the value it sorts migrations by when deciding which ones are
/// pending.
/// </summary>
[DbContext(typeof(TalviNixContext))]
[Migration("20240205083513_Suser_sidNotAvailableInAzure")]
public class Suser_sidNotAvailableInAzure : Migration
{
    /// <summary>
    /// Runs four SQL statements in sequence: two guarded drops, then two ALTER PROCEDURE
    /// statements. EF Core normally wraps a migration in one transaction on SQL Server, so if an
    /// ALTER fails because its procedure is absent, the preceding drops are rolled back and the
    /// migration is not recorded as applied.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Each drop goes through the helper's existence check, so a database in which either
        // procedure is already gone still migrates without error, and calling the helper twice
        // with the same name is harmless for the same reason.
        DeleteStoredProcedure(migrationBuilder, "leesPolicies_bij_Rapport");
        DeleteStoredProcedure(migrationBuilder, "leesUser");

        // ALTER PROCEDURE replaces the body of an existing procedure and fails if leesUser_Naam
        // does not exist; unlike a drop and create, it keeps the permissions already granted on
        // it. It must be the only statement in its batch, which its own Sql call provides. @nme is
        // NVARCHAR(50) to match the nme column, and the result can hold zero rows or, since the
        // model puts no unique index on user.nme, more than one.
        migrationBuilder.Sql(@"
            ALTER PROCEDURE [dbo].[leesUser_Naam]
            @nme NVARCHAR(50)
            AS 
            SELECT [id], nme, oms 
            FROM [user]
            WHERE [user].nme = @nme;");

        // leesUsers now returns id, nme and oms for all rows of [user], with no filter and no
        // ORDER BY, so row order is whatever SQL Server produces. The brackets around user are
        // needed because USER is a reserved word in T-SQL.
        migrationBuilder.Sql(@"
            ALTER PROCEDURE [dbo].[leesUsers]
            AS
            SELECT [id], nme, oms
            FROM [user];");

    }

    /// <summary>
    /// Builds one guarded DROP for a procedure in the dbo schema. OBJECT_ID with type 'P' returns
    /// NULL unless a stored procedure of that name exists, so the DROP runs only when there is
    /// something to drop. For "leesUser" the emitted text is IF OBJECT_ID ( 'dbo.leesUser', 'P' )
    /// IS NOT NULL DROP PROCEDURE dbo.leesUser.
    /// </summary>
    private static void DeleteStoredProcedure(MigrationBuilder builder, string procedureName)
    {
        // The name is spliced into the SQL text as is rather than passed as a parameter, so
        // callers must pass a bare procedure name with no schema, brackets or quotes; a quote
        // character would end the string literal early and break the statement.
        builder.Sql($"IF OBJECT_ID ( 'dbo.{procedureName}', 'P' ) IS NOT NULL DROP PROCEDURE dbo.{procedureName}");
    }

    /// <summary>
    /// Declares the model this migration leaves behind, naming entity types by string rather than
    /// by CLR type, so it does not depend on the model classes as they exist later. EF Core exposes
    /// it as the migration's target model. All entity blocks come first and the relationship blocks
    /// after them, so each type a HasOne names is already declared when it is referenced.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
        // Model-wide annotations: the EF Core product version the model was produced with, SQL
        // Server's 128-character identifier limit, which EF uses to cap the names it generates for
        // keys and indexes, and identity columns as the default strategy for integer keys that are
        // generated on add.
        modelBuilder
            .HasAnnotation("ProductVersion", "3.1.32")
            .HasAnnotation("Relational:MaxIdentifierLength", 128)
            .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

        // Keyed by (docid, cat, nme). cat and nme are not marked IsRequired, yet they become NOT
        // NULL columns because primary key columns cannot hold NULL.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Alg", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                // Column type and HasMaxLength state the same limit: nvarchar(20) is what SQL
                // Server enforces, while the max length is model metadata EF uses when sizing
                // parameters. A 21-character value fails on insert with a truncation error rather
                // than being cut silently.
                b.Property<string>("Cat")
                    .HasColumnName("cat")
                    .HasColumnType("nvarchar(20)")
                    .HasMaxLength(20);

                b.Property<string>("Nme")
                    .HasColumnName("nme")
                    .HasColumnType("nvarchar(80)")
                    .HasMaxLength(80);

                b.Property<int>("Mstkid")
                    .HasColumnName("mstkid")
                    .HasColumnType("int");

                // IsRequired makes oms NOT NULL. String properties without it, such as nme above,
                // map to nullable columns unless they belong to the key.
                b.Property<string>("Oms")
                    .IsRequired()
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(80)")
                    .HasMaxLength(80);

                // int? maps to a nullable int column, whereas plain int and decimal properties
                // such as mstkid are NOT NULL without needing IsRequired.
                b.Property<int?>("Rglnr")
                    .HasColumnName("rglnr")
                    .HasColumnType("int");

                b.Property<string>("Tpe")
                    .IsRequired()
                    .HasColumnName("tpe")
                    .HasColumnType("nvarchar(3)")
                    .HasMaxLength(3);

                // wde is required, so an insert needs at least an empty string here; values longer
                // than 1024 characters are rejected by the column type.
                b.Property<string>("Wde")
                    .IsRequired()
                    .HasColumnName("wde")
                    .HasColumnType("nvarchar(1024)")
                    .HasMaxLength(1024);

                // Key order is docid, cat, nme. Because docid leads the key, the foreign key from
                // docid to bgr in the relationship section is already covered by the key's index
                // and gets no index of its own.
                b.HasKey("Docid", "Cat", "Nme");

                b.ToTable("alg");
            });

        // id here has no ValueGeneratedOnAdd, unlike the identity keys of cds, functie and others,
        // so the model expects app ids to be supplied by the caller rather than assigned by the
        // database.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.App", b =>
            {
                b.Property<int>("Id")
                    .HasColumnName("id")
                    .HasColumnType("int");

                b.Property<string>("Nme")
                    .IsRequired()
                    .HasColumnName("nme")
                    .HasColumnType("nvarchar(30)")
                    .HasMaxLength(30);

                b.Property<string>("Oms")
                    .IsRequired()
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.HasKey("Id");

                b.ToTable("app");
            });

        // Four-part key (docid, sie, vlgnr, kst): a row is unique only on all four together, so
        // the same docid, sie and vlgnr may recur with different kst values. None of these parts
        // is generated.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bbd", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Sie")
                    .HasColumnName("sie")
                    .HasColumnType("int");

                b.Property<int>("Vlgnr")
                    .HasColumnName("vlgnr")
                    .HasColumnType("int");

                b.Property<string>("Kst")
                    .HasColumnName("kst")
                    .HasColumnType("nvarchar(3)")
                    .HasMaxLength(3);

                b.Property<int>("Afd")
                    .HasColumnName("afd")
                    .HasColumnType("int");

                // decimal(16, 5) holds 16 digits, five of them after the point, leaving eleven
                // before it: 12345678901.5 fits, while 123456789012 overflows and the insert
                // fails.
                b.Property<decimal>("Bdrpcthvh")
                    .HasColumnName("bdrpcthvh")
                    .HasColumnType("decimal(16, 5)");

                b.Property<string>("Cclcde")
                    .HasColumnName("cclcde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<int>("Mstkid")
                    .HasColumnName("mstkid")
                    .HasColumnType("int");

                // nvarchar(max) columns carry no length limit in the model, which is why no
                // HasMaxLength follows.
                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Srt")
                    .HasColumnName("srt")
                    .HasColumnType("nvarchar(3)")
                    .HasMaxLength(3);

                b.Property<string>("Vzpid")
                    .HasColumnName("vzpid")
                    .HasColumnType("nvarchar(2)")
                    .HasMaxLength(2);

                b.HasKey("Docid", "Sie", "Vlgnr", "Kst");

                b.ToTable("bbd");
            });

        // bgr is keyed by docid alone, and docid is also the first part of its required foreign
        // key to bva (docid, vlt, bvaid). A bgr row can therefore exist only when a bva row with
        // the same docid, vlt and bvaid exists. Many other tables refer to bgr through their own
        // docid.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bgr", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int?>("Aclind")
                    .HasColumnName("aclind")
                    .HasColumnType("int");

                // The btoarb to btotot and ntoarb to ntotot properties form two parallel groups of
                // six decimal(16, 5) columns; the model fixes only their types and states no
                // relation between their values.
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

                b.Property<int>("Bvaid")
                    .HasColumnName("bvaid")
                    .HasColumnType("int");

                // dtm is stored as a required string of up to 29 characters, not as a date type,
                // so the database applies no date validation to it.
                b.Property<string>("Dtm")
                    .IsRequired()
                    .HasColumnName("dtm")
                    .HasColumnType("nvarchar(29)")
                    .HasMaxLength(29);

                b.Property<int?>("Freq")
                    .HasColumnName("freq")
                    .HasColumnType("int");

                b.Property<string>("Inbjt")
                    .HasColumnName("inbjt")
                    .HasColumnType("nvarchar(max)");

                b.Property<int?>("Invind")
                    .HasColumnName("invind")
                    .HasColumnType("int");

                b.Property<int>("Mapid")
                    .HasColumnName("mapid")
                    .HasColumnType("int");

                b.Property<string>("Nme")
                    .IsRequired()
                    .HasColumnName("nme")
                    .HasColumnType("nvarchar(255)")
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
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(max)");

                b.Property<int?>("Prjid")
                    .HasColumnName("prjid")
                    .HasColumnType("int");

                b.Property<string>("Rko")
                    .HasColumnName("rko")
                    .HasColumnType("nvarchar(max)");

                b.Property<decimal>("Totuur")
                    .HasColumnName("totuur")
                    .HasColumnType("decimal(16, 5)");

                b.Property<string>("Tpe")
                    .HasColumnName("tpe")
                    .HasColumnType("nvarchar(3)")
                    .HasMaxLength(3);

                // usr is required and limited to 22 characters; ond.usr has the same shape.
                b.Property<string>("Usr")
                    .IsRequired()
                    .HasColumnName("usr")
                    .HasColumnType("nvarchar(22)")
                    .HasMaxLength(22);

                b.Property<string>("Vbld")
                    .HasColumnName("vbld")
                    .HasColumnType("nvarchar(max)");

                // vlt is required and, as part of the foreign key to bva, must match a bva.vlt
                // value of the same docid and bvaid exactly.
                b.Property<string>("Vlt")
                    .IsRequired()
                    .HasColumnName("vlt")
                    .HasColumnType("nvarchar(5)")
                    .HasMaxLength(5);

                b.Property<int>("Vrs")
                    .HasColumnName("vrs")
                    .HasColumnType("int");

                b.HasKey("Docid");

                // Backs the required foreign key to map. EF adds an index for a foreign key unless
                // the key's columns already lead the primary key.
                b.HasIndex("Mapid");

                // Non-unique index over the three columns of the foreign key to bva. Since docid
                // alone is the primary key, each combination can occur at most once anyway.
                b.HasIndex("Docid", "Vlt", "Bvaid");

                b.ToTable("bgr");
            });

        // Primary key (docid, vlt, bvaid) plus a unique index on (docid, bvaid), so bvaid must be
        // unique within a docid regardless of vlt. For example (7, 'EUR', 1) and (7, 'USD', 1)
        // both satisfy the primary key, but inserting the second fails uqc_docid_bvaid.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bva", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<string>("Vlt")
                    .HasColumnName("vlt")
                    .HasColumnType("nvarchar(5)")
                    .HasMaxLength(5);

                b.Property<int>("Bvaid")
                    .HasColumnName("bvaid")
                    .HasColumnType("int");

                // datum is an eight-character string, not a date type, so SQL Server performs no
                // date checks on it.
                b.Property<string>("Datum")
                    .HasColumnName("datum")
                    .HasColumnType("nvarchar(8)")
                    .HasMaxLength(8);

                // koers is decimal(14, 5): nine digits before the point and five after, narrower
                // than the decimal(16, 5) amounts elsewhere, so 123456789.12345 fits while
                // 1234567890 overflows.
                b.Property<decimal>("Koers")
                    .HasColumnName("koers")
                    .HasColumnType("decimal(14, 5)");

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Teken")
                    .HasColumnName("teken")
                    .HasColumnType("nvarchar(5)")
                    .HasMaxLength(5);

                b.HasKey("Docid", "Vlt", "Bvaid");

                // This unique (docid, bvaid) pair also serves as the principal key that mid's
                // optional foreign key targets through HasPrincipalKey in the relationship
                // section.
                b.HasIndex("Docid", "Bvaid")
                    .IsUnique()
                    .HasName("uqc_docid_bvaid");

                b.ToTable("bva");
            });

        // Keyed by (appid, key), so an app has at most one value per key, and the required foreign
        // key to app means an entry needs an existing app row. EF brackets the identifiers it
        // generates, so a column named key works through EF, but hand-written SQL must write
        // [key].
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cache", b =>
            {
                b.Property<int>("Appid")
                    .HasColumnName("appid")
                    .HasColumnType("int");

                b.Property<string>("Key")
                    .HasColumnName("key")
                    .HasColumnType("nvarchar(20)")
                    .HasMaxLength(20);

                // SQL Server datetime has a narrower range and coarser precision than DateTime, so
                // DateTime.MinValue cannot be stored in crtd and sub-millisecond detail is lost.
                b.Property<DateTime>("Crtd")
                    .HasColumnName("crtd")
                    .HasColumnType("datetime");

                // val is required nvarchar(max), so an entry must carry at least an empty string.
                b.Property<string>("Val")
                    .IsRequired()
                    .HasColumnName("val")
                    .HasColumnType("nvarchar(max)");

                b.HasKey("Appid", "Key");

                b.ToTable("cache");
            });

        // Identity key: ValueGeneratedOnAdd with the IdentityColumn strategy means SQL Server
        // assigns id on insert and EF reads the new value back into the entity during SaveChanges;
        // the other identity keys below work the same way.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cds", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Cat")
                    .HasColumnName("cat")
                    .HasColumnType("nvarchar(20)")
                    .HasMaxLength(20);

                b.Property<string>("Cde")
                    .HasColumnName("cde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Srt")
                    .HasColumnName("srt")
                    .HasColumnType("nvarchar(10)")
                    .HasMaxLength(10);

                b.HasKey("Id");

                b.ToTable("cds");
            });

        // Keyed by (docid, cmtid). Parts of a composite key are not generated, so callers number
        // cmtid within a docid themselves; a duplicate pair fails the primary key.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cmt", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Cmtid")
                    .HasColumnName("cmtid")
                    .HasColumnType("int");

                b.Property<string>("Cclcde")
                    .HasColumnName("cclcde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Loccde")
                    .HasColumnName("loccde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Plncde")
                    .HasColumnName("plncde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<int>("Stt")
                    .HasColumnName("stt")
                    .HasColumnType("int");

                b.Property<string>("Txt")
                    .HasColumnName("txt")
                    .HasColumnType("nvarchar(max)");

                b.HasKey("Docid", "Cmtid");

                b.ToTable("cmt");
            });

        // Keyed by (docid, eltid); ulc and vzp reference this table through the same column pair,
        // which makes eltid unique only within a docid.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Elt", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Eltid")
                    .HasColumnName("eltid")
                    .HasColumnType("int");

                b.Property<string>("Altcde")
                    .HasColumnName("altcde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                // The bgh and bgl columns come in groups of five decimal(16, 5) values ending in
                // tot; the model fixes their types only.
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
                    .HasColumnType("nvarchar(50)")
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
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Bwcmta")
                    .HasColumnName("bwcmta")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Bwcmte")
                    .HasColumnName("bwcmte")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Bwcoda")
                    .HasColumnName("bwcoda")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Cclcde")
                    .HasColumnName("cclcde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                // dri is required with at most three characters.
                b.Property<string>("Dri")
                    .IsRequired()
                    .HasColumnName("dri")
                    .HasColumnType("nvarchar(3)")
                    .HasMaxLength(3);

                b.Property<string>("Eanartcde")
                    .HasColumnName("eanartcde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Enh")
                    .HasColumnName("enh")
                    .HasColumnType("nvarchar(20)")
                    .HasMaxLength(20);

                b.Property<decimal>("Enhprs")
                    .HasColumnName("enhprs")
                    .HasColumnType("decimal(16, 5)");

                b.Property<string>("Fto")
                    .HasColumnName("fto")
                    .HasColumnType("nvarchar(max)");

                b.Property<decimal>("Hvh")
                    .HasColumnName("hvh")
                    .HasColumnType("decimal(16, 5)");

                b.Property<string>("Lngtxt")
                    .HasColumnName("lngtxt")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Loccde")
                    .HasColumnName("loccde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<decimal>("Mpt")
                    .HasColumnName("mpt")
                    .HasColumnType("decimal(16, 5)");

                b.Property<int?>("Mstkid")
                    .HasColumnName("mstkid")
                    .HasColumnType("int");

                // mtnguid is a non-nullable uniqueidentifier. ktp and mtn declare the same column,
                // but no relationship ties them in this model, so the database does not check it
                // against mtn.
                b.Property<Guid>("Mtnguid")
                    .HasColumnName("mtnguid")
                    .HasColumnType("uniqueidentifier");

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
                    .HasColumnName("oid")
                    .HasColumnType("int");

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(max)");

                // ValueGeneratedOnAdd with a SQL default means EF leaves ondcde out of the INSERT
                // while the property still holds null, and the database fills in an empty string.
                // A new elt saved with ondcde null therefore stores '' rather than NULL; later
                // updates send whatever the property holds.
                b.Property<string>("Ondcde")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ondcde")
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<string>("Plncde")
                    .HasColumnName("plncde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<decimal>("Prdfact")
                    .HasColumnName("prdfact")
                    .HasColumnType("decimal(16, 5)");

                // pstaard is a non-Unicode varchar(1); IsUnicode(false) makes EF send it as a
                // varchar parameter, so characters outside the column's code page cannot be kept.
                // Like ondcde, a null on insert becomes ''.
                b.Property<string>("Pstaard")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("pstaard")
                    .HasColumnType("varchar(1)")
                    .IsUnicode(false)
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(1);

                b.Property<string>("Scenario")
                    .HasColumnName("scenario")
                    .HasColumnType("nvarchar(max)");

                b.Property<int>("Stt")
                    .HasColumnName("stt")
                    .HasColumnType("int");

                b.Property<decimal>("Totuur")
                    .HasColumnName("totuur")
                    .HasColumnType("decimal(16, 5)");

                b.HasKey("Docid", "Eltid");

                b.ToTable("elt");
            });

        // Identity id plus the unique index IX_fun on (appid, cd), so a cd may be reused across
        // apps but not within one. fungrpid is nullable, which makes belonging to a group
        // optional.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Functie", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("Appid")
                    .HasColumnName("appid")
                    .HasColumnType("int");

                b.Property<string>("Cd")
                    .IsRequired()
                    .HasColumnName("cd")
                    .HasColumnType("nvarchar(10)")
                    .HasMaxLength(10);

                b.Property<int?>("Fungrpid")
                    .HasColumnName("fungrpid")
                    .HasColumnType("int");

                b.Property<string>("Mdl")
                    .IsRequired()
                    .HasColumnName("mdl")
                    .HasColumnType("nvarchar(10)")
                    .HasMaxLength(10);

                b.Property<string>("Oms")
                    .IsRequired()
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.HasKey("Id");

                // Backs the optional foreign key to fungroep; rows with a NULL fungrpid are
                // indexed too.
                b.HasIndex("Fungrpid");

                b.HasIndex("Appid", "Cd")
                    .IsUnique()
                    .HasName("IX_fun");

                b.ToTable("functie");
            });

        // Identity id with the unique index IX_fungroep on (appid, cd): within one appid a cd can
        // name one group only.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Fungroep", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("Appid")
                    .HasColumnName("appid")
                    .HasColumnType("int");

                b.Property<string>("Cd")
                    .IsRequired()
                    .HasColumnName("cd")
                    .HasColumnType("nvarchar(10)")
                    .HasMaxLength(10);

                b.Property<string>("Oms")
                    .IsRequired()
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.HasKey("Id");

                b.HasIndex("Appid", "Cd")
                    .IsUnique()
                    .HasName("IX_fungroep");

                b.ToTable("fungroep");
            });

        // Link table between functie and rol with its own identity id. Only id is unique, so these
        // constraints allow the same (funid, rolid) pair to be stored more than once; each of the
        // two foreign keys has its own index.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Funrol", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("Funid")
                    .HasColumnName("funid")
                    .HasColumnType("int");

                b.Property<int>("Rolid")
                    .HasColumnName("rolid")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("Funid");

                b.HasIndex("Rolid");

                b.ToTable("funrol");
            });

        // Keyed by (docid, ktpid) and tied to bgr through docid and to mid through (docid, midid),
        // so a ktp row and the mid row it uses share the same docid.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ktp", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Ktpid")
                    .HasColumnName("ktpid")
                    .HasColumnType("int");

                b.Property<string>("Altcde")
                    .HasColumnName("altcde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Bstcde")
                    .HasColumnName("bstcde")
                    .HasColumnType("nvarchar(50)")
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

                // The four btw columns share one pattern: nvarchar(1) with an empty-string
                // database default, so a null on insert stores ''.
                b.Property<string>("Btwarb")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("btwarb")
                    .HasColumnType("nvarchar(1)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(1);

                b.Property<string>("Btwmta")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("btwmta")
                    .HasColumnType("nvarchar(1)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(1);

                b.Property<string>("Btwmte")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("btwmte")
                    .HasColumnType("nvarchar(1)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(1);

                b.Property<string>("Btwoda")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("btwoda")
                    .HasColumnType("nvarchar(1)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(1);

                b.Property<string>("Bwcarb")
                    .HasColumnName("bwcarb")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Bwcmta")
                    .HasColumnName("bwcmta")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Bwcmte")
                    .HasColumnName("bwcmte")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Bwcoda")
                    .HasColumnName("bwcoda")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Dri")
                    .IsRequired()
                    .HasColumnName("dri")
                    .HasColumnType("nvarchar(3)")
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
                    .HasColumnName("lngtxt")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Loccde")
                    .HasColumnName("loccde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<int>("Midid")
                    .HasColumnName("midid")
                    .HasColumnType("int");

                b.Property<decimal>("Mpt")
                    .HasColumnName("mpt")
                    .HasColumnType("decimal(16, 5)");

                b.Property<int>("Mstkid")
                    .HasColumnName("mstkid")
                    .HasColumnType("int");

                b.Property<Guid>("Mtnguid")
                    .HasColumnName("mtnguid")
                    .HasColumnType("uniqueidentifier");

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

                // offertenaam holds up to 100 characters and defaults to '' when null on insert,
                // so through EF a new ktp never stores NULL here.
                b.Property<string>("Offertenaam")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("offertenaam")
                    .HasColumnType("nvarchar(100)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(100);

                b.Property<int?>("Oid")
                    .HasColumnName("oid")
                    .HasColumnType("int");

                b.Property<string>("Ondcde")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ondcde")
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<string>("Plncde")
                    .HasColumnName("plncde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<decimal>("Prdfact")
                    .HasColumnName("prdfact")
                    .HasColumnType("decimal(16, 5)");

                b.Property<string>("Pstaard")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("pstaard")
                    .HasColumnType("varchar(1)")
                    .IsUnicode(false)
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(1);

                b.Property<string>("Scenario")
                    .HasColumnName("scenario")
                    .HasColumnType("nvarchar(max)");

                b.Property<int>("Stt")
                    .HasColumnName("stt")
                    .HasColumnType("int");

                b.Property<decimal>("Tij")
                    .HasColumnName("tij")
                    .HasColumnType("decimal(16, 5)");

                b.Property<decimal>("Uur")
                    .HasColumnName("uur")
                    .HasColumnType("decimal(16, 5)");

                // vzpid is a required nvarchar(1) here, whereas bbd and vzp declare vzpid as
                // nvarchar(2); no relationship links these columns in this model.
                b.Property<string>("Vzpid")
                    .IsRequired()
                    .HasColumnName("vzpid")
                    .HasColumnType("nvarchar(1)")
                    .HasMaxLength(1);

                b.HasKey("Docid", "Ktpid");

                // IX_ktp_mid backs the composite foreign key to mid; it is not unique, so several
                // ktp rows can use the same mid row.
                b.HasIndex("Docid", "Midid")
                    .HasName("IX_ktp_mid");

                b.ToTable("ktp");
            });

        // mapid has no value generation, so map ids come from the caller. bgr refers to map once
        // and prj twice; prtid is a plain required int with no relationship declared.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Map", b =>
            {
                b.Property<int>("Mapid")
                    .HasColumnName("mapid")
                    .HasColumnType("int");

                b.Property<string>("Nme")
                    .IsRequired()
                    .HasColumnName("nme")
                    .HasColumnType("nvarchar(80)")
                    .HasMaxLength(80);

                b.Property<int>("Prtid")
                    .HasColumnName("prtid")
                    .HasColumnType("int");

                b.HasKey("Mapid");

                b.ToTable("map");
            });

        // Keyed by (docid, mid); mmk, mmv and mst refer to a mdl row through this pair.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mdl", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Mid")
                    .HasColumnName("mid")
                    .HasColumnType("int");

                b.Property<string>("Dtm")
                    .HasColumnName("dtm")
                    .HasColumnType("nvarchar(20)")
                    .HasMaxLength(20);

                b.Property<string>("Nme")
                    .IsRequired()
                    .HasColumnName("nme")
                    .HasColumnType("nvarchar(38)")
                    .HasMaxLength(38);

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Pom")
                    .HasColumnName("pom")
                    .HasColumnType("nvarchar(20)")
                    .HasMaxLength(20);

                // sgk is smallint, mapped to short, so values are limited to -32768 through 32767.
                b.Property<short>("Sgk")
                    .HasColumnName("sgk")
                    .HasColumnType("smallint");

                b.Property<string>("Tlt")
                    .HasColumnName("tlt")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Url")
                    .HasColumnName("url")
                    .HasColumnType("nvarchar(max)");

                b.HasKey("Docid", "Mid");

                b.ToTable("mdl");
            });

        // Four-part key (docid, mgoid, mstid, rglid), none of it generated; klmid and rglsoort are
        // required ints outside the key.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mgr", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Mgoid")
                    .HasColumnName("mgoid")
                    .HasColumnType("int");

                b.Property<int>("Mstid")
                    .HasColumnName("mstid")
                    .HasColumnType("int");

                b.Property<int>("Rglid")
                    .HasColumnName("rglid")
                    .HasColumnType("int");

                b.Property<int>("Klmid")
                    .HasColumnName("klmid")
                    .HasColumnType("int");

                b.Property<int>("Rglsoort")
                    .HasColumnName("rglsoort")
                    .HasColumnType("int");

                b.HasKey("Docid", "Mgoid", "Mstid", "Rglid");

                b.ToTable("mgr");
            });

        // Keyed by (docid, midid). bgrvltid is the nullable second half of the optional foreign
        // key to bva declared later.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mid", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Midid")
                    .HasColumnName("midid")
                    .HasColumnType("int");

                b.Property<int?>("Bgrvltid")
                    .HasColumnName("bgrvltid")
                    .HasColumnType("int");

                b.Property<string>("Eanartcde")
                    .HasColumnName("eanartcde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Enh")
                    .HasColumnName("enh")
                    .HasColumnType("nvarchar(20)")
                    .HasMaxLength(20);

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
                    .HasColumnName("fto")
                    .HasColumnType("nvarchar(max)");

                // Nullable decimal with a database default of 0. Null is the CLR default for
                // decimal?, so a null on insert is replaced by 0 and an insert through EF cannot
                // store NULL here; levbrmatpr and levkrtpct below behave the same way.
                b.Property<decimal?>("Kltkrtpct")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("kltkrtpct")
                    .HasColumnType("decimal(16, 5)")
                    .HasDefaultValueSql("((0))");

                b.Property<string>("Krtgrpcde")
                    .IsRequired()
                    .HasColumnName("krtgrpcde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                // The lev string columns share the empty-string default pattern, so a null on
                // insert stores '' and the stored value has at most the declared length.
                b.Property<string>("Levartcode")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("levartcode")
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<string>("Levartprdt")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("levartprdt")
                    .HasColumnType("nvarchar(8)")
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
                    .HasColumnType("nvarchar(50)")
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
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                // midcde, krtgrpcde, ulncde, unttaakcde and wzgdtm are required without a database
                // default, so an insert with any of them null fails the NOT NULL check.
                b.Property<string>("Midcde")
                    .IsRequired()
                    .HasColumnName("midcde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Tijenh")
                    .HasColumnName("tijenh")
                    .HasColumnType("nvarchar(20)")
                    .HasMaxLength(20);

                b.Property<string>("Ulncde")
                    .IsRequired()
                    .HasColumnName("ulncde")
                    .HasColumnType("nvarchar(10)")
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

                b.Property<string>("Unttaakcde")
                    .IsRequired()
                    .HasColumnName("unttaakcde")
                    .HasColumnType("nvarchar(6)")
                    .HasMaxLength(6);

                b.Property<decimal>("Uurnrm")
                    .HasColumnName("uurnrm")
                    .HasColumnType("decimal(16, 5)");

                b.Property<int>("Uurnrmtpe")
                    .HasColumnName("uurnrmtpe")
                    .HasColumnType("int");

                b.Property<string>("Wzgdtm")
                    .IsRequired()
                    .HasColumnName("wzgdtm")
                    .HasColumnType("nvarchar(8)")
                    .HasMaxLength(8);

                // beschsts, bloksts and ibcode have no HasColumnName, so their column names are
                // the property names exactly as written. The two ints are NOT NULL; ibcode is a
                // nullable nvarchar(max).
                b.Property<int>("beschsts")
                    .HasColumnType("int");

                b.Property<int>("bloksts")
                    .HasColumnType("int");

                b.Property<string>("ibcode")
                    .HasColumnType("nvarchar(max)");

                b.HasKey("Docid", "Midid");

                // Backs the optional foreign key (docid, bgrvltid) to bva's unique (docid, bvaid)
                // pair.
                b.HasIndex("Docid", "Bgrvltid");

                b.ToTable("mid");
            });

        // Key (docid, mid, mki) with mki as a smallint. The foreign key (docid, mid) to mdl leads
        // this key, so it needs no separate index.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmk", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Mid")
                    .HasColumnName("mid")
                    .HasColumnType("int");

                b.Property<short>("Mki")
                    .HasColumnName("mki")
                    .HasColumnType("smallint");

                b.Property<string>("Dla")
                    .HasColumnName("dla")
                    .HasColumnType("nvarchar(3)")
                    .HasMaxLength(3);

                b.Property<string>("Fml")
                    .HasColumnName("fml")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Msk")
                    .HasColumnName("msk")
                    .HasColumnType("nvarchar(38)")
                    .HasMaxLength(38);

                b.Property<string>("Nme")
                    .HasColumnName("nme")
                    .HasColumnType("nvarchar(38)")
                    .HasMaxLength(38);

                b.HasKey("Docid", "Mid", "Mki");

                b.ToTable("mmk");
            });

        // Key (docid, mid, nme): nme becomes NOT NULL as a key part, and one mdl row can hold one
        // mmv row per nme. wde is a decimal here, unlike the string wde on alg.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmv", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Mid")
                    .HasColumnName("mid")
                    .HasColumnType("int");

                b.Property<string>("Nme")
                    .HasColumnName("nme")
                    .HasColumnType("nvarchar(38)")
                    .HasMaxLength(38);

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<decimal>("Wde")
                    .HasColumnName("wde")
                    .HasColumnType("decimal(16, 5)");

                b.HasKey("Docid", "Mid", "Nme");

                b.ToTable("mmv");
            });

        // Keyed by (docid, kid). The index on (docid, mstid) backs the required foreign key to
        // mst, which does not lead the key.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Msk", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Kid")
                    .HasColumnName("kid")
                    .HasColumnType("int");

                b.Property<int>("Docintid")
                    .HasColumnName("docintid")
                    .HasColumnType("int");

                b.Property<int>("Klmid")
                    .HasColumnName("klmid")
                    .HasColumnType("int");

                b.Property<int>("Mstid")
                    .HasColumnName("mstid")
                    .HasColumnType("int");

                b.Property<int>("Rglid")
                    .HasColumnName("rglid")
                    .HasColumnType("int");

                b.HasKey("Docid", "Kid");

                b.HasIndex("Docid", "Mstid");

                b.ToTable("msk");
            });

        // Keyed by (docid, mstid); mdlid together with docid is the required foreign key to mdl,
        // backed by the index on (docid, mdlid).
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mst", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Mstid")
                    .HasColumnName("mstid")
                    .HasColumnType("int");

                b.Property<int>("Mdlid")
                    .HasColumnName("mdlid")
                    .HasColumnType("int");

                // mstxml is required and defaults to an XML declaration with an empty mst root
                // element. Because null is the CLR default for string, a new row with mstxml null
                // gets that document instead of failing the NOT NULL check.
                b.Property<string>("Mstxml")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("mstxml")
                    .HasColumnType("nvarchar(max)")
                    .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mst />')");

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Opm")
                    .HasColumnName("opm")
                    .HasColumnType("nvarchar(20)")
                    .HasMaxLength(20);

                b.HasKey("Docid", "Mstid");

                b.HasIndex("Docid", "Mdlid");

                b.ToTable("mst");
            });

        // Keyed by (docid, mtnid); mtnguid, provider and the two decimal(16, 5) scale values are
        // plain columns with no index or relationship.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mtn", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Mtnid")
                    .HasColumnName("mtnid")
                    .HasColumnType("int");

                b.Property<Guid>("Mtnguid")
                    .HasColumnName("mtnguid")
                    .HasColumnType("uniqueidentifier");

                // Same required-with-default pattern as mstxml, here with an empty mtn root
                // element.
                b.Property<string>("Mtnxml")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("mtnxml")
                    .HasColumnType("nvarchar(max)")
                    .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mtn />')");

                b.Property<string>("Provider")
                    .HasColumnName("provider")
                    .HasColumnType("nvarchar(3)")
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

        // Identity ofsid. oftid is nullable, so the link to oft is optional and backed by its own
        // index.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ofs", b =>
            {
                b.Property<int>("Ofsid")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ofsid")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("Incind")
                    .HasColumnName("incind")
                    .HasColumnType("int");

                b.Property<int>("Ingind")
                    .HasColumnName("ingind")
                    .HasColumnType("int");

                b.Property<int?>("Oftid")
                    .HasColumnName("oftid")
                    .HasColumnType("int");

                b.Property<int?>("Onsid")
                    .HasColumnName("onsid")
                    .HasColumnType("int");

                b.Property<string>("Opm")
                    .HasColumnName("opm")
                    .HasColumnType("nvarchar(254)")
                    .HasMaxLength(254);

                b.Property<decimal>("Prijs")
                    .HasColumnName("prijs")
                    .HasColumnType("decimal(16, 5)");

                b.HasKey("Ofsid");

                b.HasIndex("Oftid");

                b.ToTable("ofs");
            });

        // Identity oftid. datum is a nullable datetime and ondid a nullable foreign key to ond, so
        // an oft can exist without an ond.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Oft", b =>
            {
                b.Property<int>("Oftid")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("oftid")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime?>("Datum")
                    .HasColumnName("datum")
                    .HasColumnType("datetime");

                b.Property<string>("Naam")
                    .HasColumnName("naam")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<int>("Oind")
                    .HasColumnName("oind")
                    .HasColumnType("int");

                b.Property<int?>("Ondid")
                    .HasColumnName("ondid")
                    .HasColumnType("int");

                b.Property<string>("Opm")
                    .HasColumnName("opm")
                    .HasColumnType("nvarchar(254)")
                    .HasMaxLength(254);

                b.Property<decimal>("Totaal")
                    .HasColumnName("totaal")
                    .HasColumnType("decimal(16, 5)");

                b.HasKey("Oftid");

                b.HasIndex("Ondid");

                b.ToTable("oft");
            });

        // Identity ondid. prjid is a nullable foreign key to prj; usr is required and limited to
        // 22 characters.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ond", b =>
            {
                b.Property<int>("Ondid")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ondid")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Cd")
                    .HasColumnName("cd")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Enh")
                    .HasColumnName("enh")
                    .HasColumnType("nvarchar(20)")
                    .HasMaxLength(20);

                b.Property<decimal>("Hvh")
                    .HasColumnName("hvh")
                    .HasColumnType("decimal(16, 5)");

                b.Property<decimal>("Inkbedr")
                    .HasColumnName("inkbedr")
                    .HasColumnType("decimal(16, 5)");

                b.Property<string>("Naam")
                    .HasColumnName("naam")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<int>("Oftind")
                    .HasColumnName("oftind")
                    .HasColumnType("int");

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(254)")
                    .HasMaxLength(254);

                b.Property<int?>("Prjid")
                    .HasColumnName("prjid")
                    .HasColumnType("int");

                b.Property<int>("Rglnr")
                    .HasColumnName("rglnr")
                    .HasColumnType("int");

                b.Property<decimal>("Totaal")
                    .HasColumnName("totaal")
                    .HasColumnType("decimal(16, 5)");

                b.Property<string>("Usr")
                    .IsRequired()
                    .HasColumnName("usr")
                    .HasColumnType("nvarchar(22)")
                    .HasMaxLength(22);

                b.HasKey("Ondid");

                b.HasIndex("Prjid");

                b.ToTable("ond");
            });

        // Identity onsid. ons refers to ond through ondid and to ktp through (docid, ktpid), all
        // three nullable, so both links are optional.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ons", b =>
            {
                b.Property<int>("Onsid")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("onsid")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // The code columns of ons share the empty-string default pattern: leaving any of
                // them null on insert stores ''.
                b.Property<string>("Altcde")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("altcde")
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<string>("Bstcde")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("bstcde")
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<string>("Bwcarb")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("bwcarb")
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<string>("Bwcmta")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("bwcmta")
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<string>("Bwcmte")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("bwcmte")
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<string>("Bwcoda")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("bwcoda")
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<string>("Cd")
                    .HasColumnName("cd")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                // docid is nullable here, unlike the docid key columns elsewhere; with ktpid it
                // forms the composite foreign key to ktp.
                b.Property<int?>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<string>("Eanartcde")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("eanartcde")
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<string>("Enh")
                    .HasColumnName("enh")
                    .HasColumnType("nvarchar(20)")
                    .HasMaxLength(20);

                b.Property<decimal>("Hvh")
                    .HasColumnName("hvh")
                    .HasColumnType("decimal(16, 5)");

                b.Property<int?>("Ktpid")
                    .HasColumnName("ktpid")
                    .HasColumnType("int");

                b.Property<string>("Loccde")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("loccde")
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<int?>("Mamoind")
                    .HasColumnName("mamoind")
                    .HasColumnType("int");

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(254)")
                    .HasMaxLength(254);

                b.Property<string>("Ondcde")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("ondcde")
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<int?>("Ondid")
                    .HasColumnName("ondid")
                    .HasColumnType("int");

                b.Property<string>("Plncde")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("plncde")
                    .HasColumnType("nvarchar(50)")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                b.Property<decimal>("Prijs")
                    .HasColumnName("prijs")
                    .HasColumnType("decimal(16, 5)");

                b.Property<int>("Rglnr")
                    .HasColumnName("rglnr")
                    .HasColumnType("int");

                b.Property<string>("Stk")
                    .HasColumnName("stk")
                    .HasColumnType("nvarchar(1)")
                    .HasMaxLength(1);

                b.HasKey("Onsid");

                b.HasIndex("Ondid");

                // Backs the composite foreign key to ktp; it does not lead the key, which is onsid
                // alone.
                b.HasIndex("Docid", "Ktpid");

                b.ToTable("ons");
            });

        // Keyed by (docid, ospid) with a required foreign key to bgr. The pct and bdr groups are
        // decimal(16, 5); ulncde is a nullable nvarchar(10).
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Osp", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Ospid")
                    .HasColumnName("ospid")
                    .HasColumnType("int");

                b.Property<string>("Altcde")
                    .HasColumnName("altcde")
                    .HasColumnType("nvarchar(50)")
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
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Bwcmta")
                    .HasColumnName("bwcmta")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Bwcmte")
                    .HasColumnName("bwcmte")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Bwcoda")
                    .HasColumnName("bwcoda")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Cclcde")
                    .HasColumnName("cclcde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<decimal>("Levbtomta")
                    .HasColumnName("levbtomta")
                    .HasColumnType("decimal(16, 5)");

                b.Property<string>("Loccde")
                    .HasColumnName("loccde")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<decimal>("Mpt")
                    .HasColumnName("mpt")
                    .HasColumnType("decimal(16, 5)");

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(max)");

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
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<int>("Stt")
                    .HasColumnName("stt")
                    .HasColumnType("int");

                b.Property<string>("Ulncde")
                    .HasColumnName("ulncde")
                    .HasColumnType("nvarchar(10)")
                    .HasMaxLength(10);

                b.HasKey("Docid", "Ospid");

                b.ToTable("osp");
            });

        // Identity id. cd is required and unique across all prj rows; the three nullable or
        // required int columns bgrmapid, mapid and totbgrid each get an index for their foreign
        // key.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Prj", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int?>("Bgrmapid")
                    .HasColumnName("bgrmapid")
                    .HasColumnType("int");

                b.Property<string>("Cd")
                    .IsRequired()
                    .HasColumnName("cd")
                    .HasColumnType("nvarchar(12)")
                    .HasMaxLength(12);

                b.Property<int>("Mapid")
                    .HasColumnName("mapid")
                    .HasColumnType("int");

                b.Property<DateTime?>("Offdatum")
                    .HasColumnName("offdatum")
                    .HasColumnType("datetime");

                b.Property<string>("Offvrs")
                    .HasColumnName("offvrs")
                    .HasColumnType("nvarchar(12)")
                    .HasMaxLength(12);

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(254)")
                    .HasMaxLength(254);

                b.Property<DateTime?>("Prjdatum")
                    .HasColumnName("prjdatum")
                    .HasColumnType("datetime");

                b.Property<int?>("Totbgrid")
                    .HasColumnName("totbgrid")
                    .HasColumnType("int");

                // vlt is required with a database default of 'EUR': a new prj saved with vlt null
                // gets 'EUR', while a non-null value, including an empty string, is sent
                // unchanged.
                b.Property<string>("Vlt")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("vlt")
                    .HasColumnType("nvarchar(5)")
                    .HasDefaultValueSql("('EUR')")
                    .HasMaxLength(5);

                b.HasKey("Id");

                b.HasIndex("Bgrmapid");

                // IX_PrjCode is unique, so inserting a second prj with an existing cd fails.
                b.HasIndex("Cd")
                    .IsUnique()
                    .HasName("IX_PrjCode");

                b.HasIndex("Mapid");

                b.HasIndex("Totbgrid");

                b.ToTable("prj");
            });

        // Identity id. IX_Table on (appid, nme) is not unique, so the same nme may appear more
        // than once for an appid; nme and pth are required.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rapport", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("Appid")
                    .HasColumnName("appid")
                    .HasColumnType("int");

                b.Property<string>("Hfdrpt")
                    .HasColumnName("hfdrpt")
                    .HasColumnType("nvarchar(255)")
                    .HasMaxLength(255);

                b.Property<string>("Nme")
                    .IsRequired()
                    .HasColumnName("nme")
                    .HasColumnType("nvarchar(255)")
                    .HasMaxLength(255);

                b.Property<string>("Pth")
                    .IsRequired()
                    .HasColumnName("pth")
                    .HasColumnType("nvarchar(255)")
                    .HasMaxLength(255);

                b.HasKey("Id");

                b.HasIndex("Appid", "Nme")
                    .HasName("IX_Table");

                b.ToTable("rapport");
            });

        // Identity id. bdr, stn and vw are required single-character varchar columns with database
        // defaults, so a null on insert takes the default instead of failing.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rol", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("Appid")
                    .HasColumnName("appid")
                    .HasColumnType("int");

                // Defaults are 'J' for bdr and vw and 'N' for stn; IsUnicode(false) makes EF send
                // these values as varchar parameters.
                b.Property<string>("Bdr")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("bdr")
                    .HasColumnType("varchar(1)")
                    .IsUnicode(false)
                    .HasDefaultValueSql("('J')")
                    .HasMaxLength(1);

                b.Property<string>("Oms")
                    .IsRequired()
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Stn")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("stn")
                    .HasColumnType("varchar(1)")
                    .IsUnicode(false)
                    .HasDefaultValueSql("('N')")
                    .HasMaxLength(1);

                b.Property<string>("Vw")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("vw")
                    .HasColumnType("varchar(1)")
                    .IsUnicode(false)
                    .HasDefaultValueSql("('J')")
                    .HasMaxLength(1);

                b.HasKey("Id");

                b.ToTable("rol");
            });

        // Link table between rol and rapport with its own identity id; only id is unique, so the
        // same (rolid, rptid) pair may be stored more than once.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rptrol", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("Rolid")
                    .HasColumnName("rolid")
                    .HasColumnType("int");

                b.Property<int>("Rptid")
                    .HasColumnName("rptid")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("Rolid");

                b.HasIndex("Rptid");

                b.ToTable("rptrol");
            });

        // Identity sjbid. IX_sjb makes (docid, tblsrt, tblnme, nme) unique; docid has no
        // relationship declared in this model.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Sjb", b =>
            {
                b.Property<int>("Sjbid")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("sjbid")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                // egsxml follows the required-with-default pattern, its default being an XML
                // declaration with an empty egsvzl root element.
                b.Property<string>("Egsxml")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("egsxml")
                    .HasColumnType("nvarchar(max)")
                    .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><egsvzl />')");

                b.Property<string>("Nme")
                    .IsRequired()
                    .HasColumnName("nme")
                    .HasColumnType("nvarchar(20)")
                    .HasMaxLength(20);

                b.Property<string>("Oms")
                    .IsRequired()
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(200)")
                    .HasMaxLength(200);

                b.Property<int>("Snt")
                    .HasColumnName("snt")
                    .HasColumnType("int");

                b.Property<string>("Tblnme")
                    .IsRequired()
                    .HasColumnName("tblnme")
                    .HasColumnType("nvarchar(20)")
                    .HasMaxLength(20);

                b.Property<string>("Tblsrt")
                    .IsRequired()
                    .HasColumnName("tblsrt")
                    .HasColumnType("nvarchar(3)")
                    .HasMaxLength(3);

                b.HasKey("Sjbid");

                b.HasIndex("Docid", "Tblsrt", "Tblnme", "Nme")
                    .IsUnique()
                    .HasName("IX_sjb");

                b.ToTable("sjb");
            });

        // Keyed by (docid, rglnr). The index on (docid, prtid) is not unique, while IX_StuRglid
        // below makes rglid unique within a docid.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Stu", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Rglnr")
                    .HasColumnName("rglnr")
                    .HasColumnType("int");

                b.Property<int>("Prtid")
                    .HasColumnName("prtid")
                    .HasColumnType("int");

                b.Property<int>("Rglid")
                    .HasColumnName("rglid")
                    .HasColumnType("int");

                b.Property<string>("Tpe")
                    .IsRequired()
                    .HasColumnName("tpe")
                    .HasColumnType("nvarchar(3)")
                    .HasMaxLength(3);

                b.HasKey("Docid", "Rglnr");

                b.HasIndex("Docid", "Prtid")
                    .HasName("IX_StuPrtid");

                // Unique: two stu rows with the same docid and rglid are rejected even if their
                // rglnr differs.
                b.HasIndex("Docid", "Rglid")
                    .IsUnique()
                    .HasName("IX_StuRglid");

                b.ToTable("stu");
            });

        // Keyed by (docid, ulncde), so a ulncde value occurs once per docid; ulc refers to this
        // pair.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulb", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<string>("Ulncde")
                    .HasColumnName("ulncde")
                    .HasColumnType("nvarchar(10)")
                    .HasMaxLength(10);

                b.Property<decimal>("Bdr")
                    .HasColumnName("bdr")
                    .HasColumnType("decimal(16, 5)");

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(38)")
                    .HasMaxLength(38);

                b.Property<decimal>("Totuur")
                    .HasColumnName("totuur")
                    .HasColumnType("decimal(16, 5)");

                b.HasKey("Docid", "Ulncde");

                b.ToTable("ulb");
            });

        // Key (docid, eltid, ulncde). The foreign key to elt leads the key and needs no index, but
        // the one to ulb uses (docid, ulncde), which does not lead it, hence the index.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulc", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Eltid")
                    .HasColumnName("eltid")
                    .HasColumnType("int");

                b.Property<string>("Ulncde")
                    .HasColumnName("ulncde")
                    .HasColumnType("nvarchar(10)")
                    .HasMaxLength(10);

                b.Property<decimal>("Totuur")
                    .HasColumnName("totuur")
                    .HasColumnType("decimal(16, 5)");

                b.HasKey("Docid", "Eltid", "Ulncde");

                b.HasIndex("Docid", "Ulncde");

                b.ToTable("ulc");
            });

        // Identity id. nme is required nvarchar(50), the same size as the @nme parameter of
        // leesUser_Naam; no unique index is declared on it.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.User", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Nme")
                    .IsRequired()
                    .HasColumnName("nme")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Oms")
                    .IsRequired()
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.HasKey("Id");

                b.ToTable("user");
            });

        // Link table between user and rol with its own identity id; only id is unique, and each
        // foreign key has its own index.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Usrrol", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("Rolid")
                    .HasColumnName("rolid")
                    .HasColumnType("int");

                b.Property<int>("Usrid")
                    .HasColumnName("usrid")
                    .HasColumnType("int");

                b.HasKey("Id");

                b.HasIndex("Rolid");

                b.HasIndex("Usrid");

                b.ToTable("usrrol");
            });

        // Keyed by the string vlt, which is never generated and so must be supplied; oms and teken
        // are required. No relationship to valuta is declared in this model.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Valuta", b =>
            {
                b.Property<string>("Vlt")
                    .HasColumnName("vlt")
                    .HasColumnType("nvarchar(5)")
                    .HasMaxLength(5);

                b.Property<string>("Datum")
                    .HasColumnName("datum")
                    .HasColumnType("nvarchar(8)")
                    .HasMaxLength(8);

                b.Property<decimal>("Koers")
                    .HasColumnName("koers")
                    .HasColumnType("decimal(14, 5)");

                b.Property<string>("Oms")
                    .IsRequired()
                    .HasColumnName("oms")
                    .HasColumnType("nvarchar(50)")
                    .HasMaxLength(50);

                b.Property<string>("Teken")
                    .IsRequired()
                    .HasColumnName("teken")
                    .HasColumnType("nvarchar(5)")
                    .HasMaxLength(5);

                b.HasKey("Vlt");

                b.ToTable("valuta");
            });

        // Key (docid, eltid, vzpid) with the required foreign key (docid, eltid) to elt leading
        // it, so one elt row can have one vzp row per vzpid.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Vzp", b =>
            {
                b.Property<int>("Docid")
                    .HasColumnName("docid")
                    .HasColumnType("int");

                b.Property<int>("Eltid")
                    .HasColumnName("eltid")
                    .HasColumnType("int");

                b.Property<string>("Vzpid")
                    .HasColumnName("vzpid")
                    .HasColumnType("nvarchar(2)")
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

                // ntobto is the one required string in vzp; as a three-character column, longer
                // values fail on insert.
                b.Property<string>("Ntobto")
                    .IsRequired()
                    .HasColumnName("ntobto")
                    .HasColumnType("nvarchar(3)")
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

        // Relationship blocks start here. In each, HasOne names the principal type and the
        // navigation on this side, WithMany the collection on the principal, HasForeignKey the
        // dependent columns in the order of the principal key, and HasConstraintName the database
        // constraint name. IsRequired makes the relationship mandatory, so a dependent row needs a
        // matching principal.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Alg", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Alg")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_alg_bgr")
                    .IsRequired();
            });

        // Same shape as alg: a required link from docid to bgr, covered by the leading docid of
        // bbd's key.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bbd", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Bbd")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_bbd_bgr")
                    .IsRequired();
            });

        // bgr has two required parents, map through mapid and bva through (docid, vlt, bvaid);
        // inserting a bgr therefore needs both to exist first.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bgr", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Map", "Map")
                    .WithMany("Bgr")
                    .HasForeignKey("Mapid")
                    .HasConstraintName("FK_bgr_map")
                    .IsRequired();

                // OnDelete Cascade: deleting the bva row (7, 'EUR', 1) also deletes the bgr row
                // with docid 7 that refers to it, both through the database constraint and, for
                // tracked entities, in EF's change tracker. Because docid is bgr's whole key, a
                // bva row can be the target of at most one bgr row.
                b.HasOne("TalviNix.Data.MSSQL.Models.Bva", "Bva")
                    .WithMany("Bgr")
                    .HasForeignKey("Docid", "Vlt", "Bvaid")
                    .HasConstraintName("FK_bgr_bva")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        // Required link from cache.appid to app.id; since appid leads cache's key, no separate
        // index is needed.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cache", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.App", "App")
                    .WithMany("Cache")
                    .HasForeignKey("Appid")
                    .HasConstraintName("FK_cache_app")
                    .IsRequired();
            });

        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cmt", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Cmt")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_cmt_bgr")
                    .IsRequired();
            });

        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Elt", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Elt")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_elt_bgr")
                    .IsRequired();
            });

        // Optional: fungrpid is nullable and IsRequired is absent, so a functie with fungrpid NULL
        // belongs to no group and the constraint does not check it.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Functie", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Fungroep", "Fungrp")
                    .WithMany("Functie")
                    .HasForeignKey("Fungrpid")
                    .HasConstraintName("FK_functie_fungroep");
            });

        // Both links of funrol are required, so a funrol row needs an existing functie and rol.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Funrol", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Functie", "Fun")
                    .WithMany("Funrol")
                    .HasForeignKey("Funid")
                    .HasConstraintName("FK_funrol_functie")
                    .IsRequired();

                b.HasOne("TalviNix.Data.MSSQL.Models.Rol", "Rol")
                    .WithMany("Funrol")
                    .HasForeignKey("Rolid")
                    .HasConstraintName("FK_funrol_rol")
                    .IsRequired();
            });

        // docid on ktp serves two foreign keys at once, to bgr alone and with midid to mid, so
        // changing docid moves the row under another bgr and another mid together.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ktp", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Ktp")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_ktp_bgr")
                    .IsRequired();

                // The mid row must have the same docid as the ktp row: ktp (7, midid 4) needs the
                // mid row (7, 4).
                b.HasOne("TalviNix.Data.MSSQL.Models.Mid", "Mid")
                    .WithMany("Ktp")
                    .HasForeignKey("Docid", "Midid")
                    .HasConstraintName("FK_ktp_mid")
                    .IsRequired();
            });

        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mgr", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Mgr")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_mgr_bgr")
                    .IsRequired();
            });

        // mid depends on bgr through docid and optionally on bva through the alternate key
        // declared below.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mid", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Mid")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_mid_bgr")
                    .IsRequired();

                // Optional composite foreign key (docid, bgrvltid) that targets bva's unique
                // (docid, bvaid) pair instead of its primary key; HasPrincipalKey makes that pair
                // an alternate key in the model. A mid row with docid 7 and bgrvltid 2 refers to
                // the bva row with docid 7 and bvaid 2, whatever its vlt; with bgrvltid NULL it
                // refers to none.
                b.HasOne("TalviNix.Data.MSSQL.Models.Bva", "Bva")
                    .WithMany("Mid")
                    .HasForeignKey("Docid", "Bgrvltid")
                    .HasConstraintName("FK_bva_mid")
                    .HasPrincipalKey("Docid", "Bvaid");
            });

        // mmk and mmv both hang off mdl through (docid, mid); as with ktp and mid, the child and
        // its mdl row share the same docid.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmk", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Mdl", "Mdl")
                    .WithMany("Mmk")
                    .HasForeignKey("Docid", "Mid")
                    .HasConstraintName("FK_mmk_docmdl")
                    .IsRequired();
            });

        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmv", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Mdl", "Mdl")
                    .WithMany("Mmv")
                    .HasForeignKey("Docid", "Mid")
                    .HasConstraintName("FK_mmv_docmdl")
                    .IsRequired();
            });

        // msk needs its bgr and its mst, and both links run through the same docid, so the mst row
        // must belong to the same docid.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Msk", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Msk")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_msk_bgr")
                    .IsRequired();

                b.HasOne("TalviNix.Data.MSSQL.Models.Mst", "Mst")
                    .WithMany("Msk")
                    .HasForeignKey("Docid", "Mstid")
                    .HasConstraintName("FK_msk_docmst")
                    .IsRequired();
            });

        // mst likewise sits under bgr and under mdl through (docid, mdlid), with docid shared
        // between both links.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mst", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Mst")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_mst_bgr")
                    .IsRequired();

                b.HasOne("TalviNix.Data.MSSQL.Models.Mdl", "Mdl")
                    .WithMany("Mst")
                    .HasForeignKey("Docid", "Mdlid")
                    .HasConstraintName("FK_mst_docmdl")
                    .IsRequired();
            });

        // Required link from mtn.docid to bgr, covered by the leading docid of mtn's key.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mtn", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Mtn")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_mtn_bgr")
                    .IsRequired();
            });

        // ofs, oft, ond and prj form a chain of optional links through nullable foreign keys; any
        // level may have its foreign key NULL and then references nothing.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ofs", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Oft", "Oft")
                    .WithMany("Ofs")
                    .HasForeignKey("Oftid")
                    .HasConstraintName("FK_ofs_oft");
            });

        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Oft", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Ond", "Ond")
                    .WithMany("Oft")
                    .HasForeignKey("Ondid")
                    .HasConstraintName("FK_oft_ond");
            });

        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ond", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Prj", "Prj")
                    .WithMany("Ond")
                    .HasForeignKey("Prjid")
                    .HasConstraintName("FK_ond_prj");
            });

        // ons has two optional parents: ond through ondid and ktp through (docid, ktpid).
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ons", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Ond", "Ond")
                    .WithMany("Ons")
                    .HasForeignKey("Ondid")
                    .HasConstraintName("FK_ons_ond");

                // OnDelete SetNull: deleting a ktp row sets docid and ktpid to NULL on the ons
                // rows that pointed at it instead of deleting them. An ons row whose docid or
                // ktpid is NULL is not checked against ktp, because SQL Server skips a composite
                // foreign key when any of its columns is NULL.
                b.HasOne("TalviNix.Data.MSSQL.Models.Ktp", "Ktp")
                    .WithMany("Ons")
                    .HasForeignKey("Docid", "Ktpid")
                    .HasConstraintName("FK_ons_ktp")
                    .OnDelete(DeleteBehavior.SetNull);
            });

        // Required link from osp.docid to bgr, covered by the leading docid of osp's key.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Osp", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Osp")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_osp_bgr")
                    .IsRequired();
            });

        // prj refers to map twice: optionally through bgrmapid and required through mapid. Each
        // relationship has its own navigation pair, which is why map carries two collections,
        // PrjBgrmap and PrjMap.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Prj", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Map", "Bgrmap")
                    .WithMany("PrjBgrmap")
                    .HasForeignKey("Bgrmapid")
                    .HasConstraintName("FK_prj_bgrmap");

                b.HasOne("TalviNix.Data.MSSQL.Models.Map", "Map")
                    .WithMany("PrjMap")
                    .HasForeignKey("Mapid")
                    .HasConstraintName("FK_prj_map")
                    .IsRequired();

                // Optional link to a bgr through totbgrid; a prj with totbgrid NULL refers to no
                // bgr.
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Totbgr")
                    .WithMany("Prj")
                    .HasForeignKey("Totbgrid")
                    .HasConstraintName("FK_prj_bgr");
            });

        // Both links of rptrol are required, so a rptrol row needs an existing rol and rapport.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rptrol", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Rol", "Rol")
                    .WithMany("Rptrol")
                    .HasForeignKey("Rolid")
                    .HasConstraintName("FK_rptrol_rol")
                    .IsRequired();

                b.HasOne("TalviNix.Data.MSSQL.Models.Rapport", "Rpt")
                    .WithMany("Rptrol")
                    .HasForeignKey("Rptid")
                    .HasConstraintName("FK_rptrol_rapport")
                    .IsRequired();
            });

        // stu and ulb each hang off bgr through a required docid that leads their key.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Stu", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Stu")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_stu_bgr")
                    .IsRequired();
            });

        // ulb must belong to an existing bgr; ulc rows in turn depend on ulb through (docid,
        // ulncde).
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulb", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Ulb")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_ulb_bgr")
                    .IsRequired();
            });

        // ulc has three required parents that share docid: a ulc row (7, eltid 3, ulncde 'A1')
        // needs bgr 7, elt (7, 3) and ulb (7, 'A1').
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulc", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Ulc")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_ulc_bgr")
                    .IsRequired();

                b.HasOne("TalviNix.Data.MSSQL.Models.Elt", "Elt")
                    .WithMany("Ulc")
                    .HasForeignKey("Docid", "Eltid")
                    .HasConstraintName("FK_ulc_elt")
                    .IsRequired();

                b.HasOne("TalviNix.Data.MSSQL.Models.Ulb", "Ulb")
                    .WithMany("Ulc")
                    .HasForeignKey("Docid", "Ulncde")
                    .HasConstraintName("FK_ulc_ulb")
                    .IsRequired();
            });

        // Both links of usrrol are required, so a usrrol row needs an existing rol and user.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Usrrol", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Rol", "Rol")
                    .WithMany("Usrrol")
                    .HasForeignKey("Rolid")
                    .HasConstraintName("FK_usrrol_rol")
                    .IsRequired();

                b.HasOne("TalviNix.Data.MSSQL.Models.User", "Usr")
                    .WithMany("Usrrol")
                    .HasForeignKey("Usrid")
                    .HasConstraintName("FK_usrrol_user")
                    .IsRequired();
            });

        // vzp needs its bgr and its elt, both reached through the same docid, so a vzp row's elt
        // belongs to the same docid.
        modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Vzp", b =>
            {
                b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                    .WithMany("Vzp")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_vzp_bgr")
                    .IsRequired();

                b.HasOne("TalviNix.Data.MSSQL.Models.Elt", "Elt")
                    .WithMany("Vzp")
                    .HasForeignKey("Docid", "Eltid")
                    .HasConstraintName("FK_vzp_elt")
                    .IsRequired();
            });
    }
}
