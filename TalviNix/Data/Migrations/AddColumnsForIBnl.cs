/*
 * Adds three columns to the mid table and records the whole entity model that the database should
 * match once that change is in place. Up changes the schema: two non-null integer columns, bechsts
 * and bloksts, whose existing rows get 0, and a nullable string column ibcode, whose existing rows
 * stay NULL. BuildTargetModel runs no SQL. It rebuilds the model in two passes: first every
 * entity's columns, keys and indexes, then the foreign keys between them. EF Core finds the class
 * through its two attributes, runs migrations in the order of their identifiers, and writes each
 * applied identifier to its history table so that Up runs once per database.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;

namespace TalviNix.Data.Migrations
{
    /// <summary>
    /// EF Core tooling picks up this migration only when it migrates TalviNixContext. The Migration
    /// identifier is both the sort key that places this migration among the others and the value
    /// stored in the history table. If the identifier changes after a database has applied it, EF
    /// sees an unapplied migration and runs Up again, which fails because the three columns already
    /// exist.
    /// </summary>
    [DbContext(typeof(TalviNixContext))]
    [Migration("20210803084144_AddColumnsForIBnl")]
    public class AddColumnsForIBnl : Migration
    {
        /// <summary>
        /// The three AddColumn calls don't depend on each other, so their order doesn't matter.
        /// Each call becomes an ALTER TABLE on mid. Existing rows in mid get their values from the
        /// defaults given here, not from application code.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQL Server can't add a NOT NULL column to a table that has rows unless it has a
            // default. Without defaultValue 0, this ALTER TABLE would fail on a non-empty mid
            // table. With it, every existing row reads bechsts = 0 right after the migration.
            migrationBuilder.AddColumn<int>(
                name: "bechsts",
                table: "mid",
                nullable: false,
                defaultValue: 0);

            // Same rule as bechsts: non-null with a 0 default. The default goes into the column
            // definition, so database-side inserts that leave out bloksts also get 0. The model
            // property declared further down has no default of its own, so EF sends the CLR value,
            // which is 0 unless the code sets it.
            migrationBuilder.AddColumn<int>(
                name: "bloksts",
                table: "mid",
                nullable: false,
                defaultValue: 0);

            // No maxLength is given, so on SQL Server this becomes an nvarchar(max) column.
            // Because it is nullable, existing rows are left NULL and need no default. The
            // matching model property further down also sets no length or requirement, which keeps
            // the snapshot in line with this column.
            migrationBuilder.AddColumn<string>(
                name: "ibcode",
                table: "mid",
                nullable: true);
        }

        /// <summary>
        /// EF Core reads this as the migration's TargetModel, the model as it stands after Up.
        /// Editing it changes no table, but it does change what EF believes the schema looks like.
        /// Every entity is named by a string rather than a CLR type, so this method compiles and
        /// stays fixed even if the entity classes change later.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // MaxIdentifierLength 128 matches SQL Server's identifier limit, and EF shortens any
            // generated key, index or constraint name longer than that. The IdentityColumn
            // strategy is the default for integer keys marked ValueGeneratedOnAdd. That is why the
            // entities below that carry it get IDENTITY columns and the others don't.
            modelBuilder.HasAnnotation("ProductVersion", "2.1.1-rtm-30846")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // The first pass declares only scalar properties, keys, indexes and table names.
            // Relationships come in the second group of Entity calls near the end, so every
            // principal entity already exists when a foreign key points to it. Alg maps to table
            // alg.
            modelBuilder.Entity("TalviNix.Data.Models.Alg", b =>
            {
                    // Docid has no ValueGeneratedOnAdd, so the inserting code supplies it rather
                    // than an identity column. It is also the foreign key to Bgr set up in the
                    // relationship pass.
                    b.Property<int>("Docid")
                    .HasColumnName("docid");

                // Cat has no IsRequired, but it is part of the primary key, and key columns can't
                // be NULL. So cat is still NOT NULL, limited to 20 characters.
                b.Property<string>("Cat")
                    .HasColumnName("cat")
                    .HasMaxLength(20);

                b.Property<string>("Nme")
                    .HasColumnName("nme")
                    .HasMaxLength(80);

                b.Property<int>("Mstkid")
                    .HasColumnName("mstkid");

                // IsRequired makes oms NOT NULL. An insert with a null Oms is rejected by the
                // database, because this column is not part of the key and has no default.
                b.Property<string>("Oms")
                    .IsRequired()
                    .HasColumnName("oms")
                    .HasMaxLength(80);

                // int? maps to a nullable int column, so rglnr may be empty, unlike mstkid just
                // above, which is a plain int and always has a value.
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

                // The key order is Docid, Cat, Nme. Docid comes first, so the foreign key to Bgr
                // on Docid alone is a prefix of this key. EF creates no separate index for a
                // foreign key that an existing key or index already starts with, which is why Alg
                // declares no HasIndex.
                b.HasKey("Docid", "Cat", "Nme");

                b.ToTable("alg");
            });

            // App.Id is an int key without ValueGeneratedOnAdd, so the code assigns the id, unlike
            // Cds.Id further down, which is an identity column. Cache rows refer to App through
            // appid.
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

                // A single-column key. The relationship pass gives App a collection of Cache rows
                // keyed on this id.
                b.HasKey("Id");

                b.ToTable("app");
            });

            // Bbd has a four-part key: Docid, Sie, Vlgnr and the string Kst. Two rows may share
            // Docid, Sie and Vlgnr as long as Kst differs.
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

                // decimal(16, 5) allows 16 digits in all, 5 of them after the point, which leaves
                // 11 before it. For example, 12345678901.12345 fits, while a value with 12 integer
                // digits such as 123456789012 does not fit this column.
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

                // Kst is a key part, so it is NOT NULL and at most 3 characters, even though its
                // property has no IsRequired. Docid leads the key, so the foreign key to Bgr needs
                // no extra index.
                b.HasKey("Docid", "Sie", "Vlgnr", "Kst");

                b.ToTable("bbd");
            });

            // Bgr sits at the centre of the model: most of the other entities declare a Docid
            // foreign key that points to this entity's single-column key in the relationship pass.
            modelBuilder.Entity("TalviNix.Data.Models.Bgr", b =>
            {
                    b.Property<int>("Docid")
                    .HasColumnName("docid");

                    // A nullable int column. Several optional integers here (aclind, bvaid, freq,
                    // invind, prjid) are nullable while the money columns below are not.
                    b.Property<int?>("Aclind")
                    .HasColumnName("aclind");

                // The btoxxx and ntoxxx pairs that follow all use the same decimal(16, 5) type, so
                // each can hold up to 11 integer digits with 5 decimals. Changing the precision on
                // one of them without the others makes stored totals round differently.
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

                // Bvaid is nullable and, together with Docid and Vlt, forms the composite foreign
                // key to Bva. On SQL Server a composite foreign key is not checked while any of
                // its columns is NULL. So a Bgr row with no bvaid or no vlt needs no matching Bva
                // row.
                b.Property<int?>("Bvaid")
                    .HasColumnName("bvaid");

                // Dtm is a required string of at most 29 characters, not a date type, so the
                // database does no date checking on it.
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

                // Mapid is a plain int and so is always present. It is the foreign key to Map,
                // indexed below.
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

                // Usr is required and limited to 22 characters. The same length and requirement
                // appear on Ond.Usr.
                b.Property<string>("Usr")
                    .IsRequired()
                    .HasColumnName("usr")
                    .HasMaxLength(22);

                b.Property<string>("Vbld")
                    .HasColumnName("vbld");

                // Vlt is at most 5 characters, the same length as Bva.Vlt and Valuta.Vlt. As part
                // of the composite foreign key to Bva, it has to match the principal column's
                // type.
                b.Property<string>("Vlt")
                    .HasColumnName("vlt")
                    .HasMaxLength(5);

                b.Property<int>("Vrs")
                    .HasColumnName("vrs");

                // The key is Docid alone. Docid is configured without value generation, so the
                // code that creates a Bgr row has to supply its id.
                b.HasKey("Docid");

                // A plain non-unique index on mapid, backing the FK_bgr_map foreign key so that
                // lookups and deletes on Map don't scan bgr.
                b.HasIndex("Mapid");

                // The foreign key to Bva is Docid, Vlt, Bvaid. The key Docid is a prefix of this
                // foreign key, but the foreign key is not a prefix of the key, so it needs its own
                // three-column index.
                b.HasIndex("Docid", "Vlt", "Bvaid");

                b.ToTable("bgr");
            });

            // Bva rows are owned per Docid. The key combines Docid, Vlt and Bvaid, so the same
            // Bvaid number may appear under different Vlt values, limited by the unique index
            // below.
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

                // decimal(14, 5) leaves 9 digits before the point, so a value such as
                // 123456789.12345 fits and 1234567890 does not. Valuta.Koers uses the same type.
                b.Property<decimal>("Koers")
                    .HasColumnName("koers")
                    .HasColumnType("decimal(14, 5)");

                b.Property<string>("Oms")
                    .HasColumnName("oms")
                    .HasMaxLength(50);

                b.Property<string>("Teken")
                    .HasColumnName("teken")
                    .HasMaxLength(5);

                // This three-part key is the principal key that Bgr's composite foreign key points
                // to, with the columns in the same order.
                b.HasKey("Docid", "Vlt", "Bvaid");

                // uqc_docid_bvaid makes Bvaid unique within each Docid, whatever the Vlt. This
                // uniqueness is what lets Mid refer to a Bva by Docid and Bvaid alone, as an
                // alternate principal key, in the relationship pass.
                b.HasIndex("Docid", "Bvaid")
                    .IsUnique()
                    .HasName("uqc_docid_bvaid");

                b.ToTable("bva");
            });

            // Cache is keyed by app and key string, so each app holds at most one row per key, up
            // to 20 characters long.
            modelBuilder.Entity("TalviNix.Data.Models.Cache", b =>
            {
                    b.Property<int>("Appid")
                    .HasColumnName("appid");

                b.Property<string>("Key")
                    .HasColumnName("key")
                    .HasMaxLength(20);

                // SQL Server datetime stores times rounded to about a three-hundredth of a second,
                // so a DateTime written here may read back slightly different in its milliseconds.
                b.Property<DateTime>("Crtd")
                    .HasColumnName("crtd")
                    .HasColumnType("datetime");

                // Val is required with no length limit, so it maps to nvarchar(max) and may hold
                // large strings but not NULL.
                b.Property<string>("Val")
                    .IsRequired()
                    .HasColumnName("val");

                b.HasKey("Appid", "Key");

                b.ToTable("cache");
            });

            // Cds is one of the entities whose integer key is an IDENTITY column. SQL Server
            // assigns Id on insert, and EF reads it back into the entity.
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

                // Cds has only a surrogate key and no unique index on Cat and Cde, so the schema
                // doesn't stop duplicate code pairs.
                b.HasKey("Id");

                b.ToTable("cds");
            });

            // Cmt rows are keyed by Docid and Cmtid. The leading Docid doubles as the foreign key
            // to Bgr, so no separate index is needed.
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

            // Elt is keyed by Docid and Eltid. Ulc and Vzp refer to it through that same pair in
            // the relationship pass.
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

                // Dri is a required string of up to 3 characters. The Ktp entity has the same
                // column with the same rule.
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

                // A non-nullable Guid maps to a NOT NULL uniqueidentifier. An Elt saved with no
                // Mtnguid set stores Guid.Empty, not NULL.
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

                // ValueGeneratedOnAdd with a SQL default of an empty string means that when Ondcde
                // is null at insert, EF leaves the column out and the database writes ''. For
                // example, saving a new Elt without setting Ondcde stores '', and EF reads that
                // back into the entity.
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

                // IsUnicode(false) with a max length of 1 maps pstaard to varchar(1) rather than
                // nvarchar. Only single non-Unicode characters fit, and the empty-string default
                // applies when the value is null at insert.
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

                // The Docid and Eltid key is also the target of the Ulc and Vzp foreign keys.
                // Changing its columns or their order would break both relationships.
                b.HasKey("Docid", "Eltid");

                b.ToTable("elt");
            });

            // Functie has an identity Id and a unique code per app, enforced by IX_fun below.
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

                // Fungrpid is nullable, so a Functie need not belong to a Fungroep. The foreign
                // key to Fungroep is then optional.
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

                // IX_fun is unique on Appid and Cd. Two functions may share a code only if they
                // belong to different apps, and inserting a duplicate pair fails in the database.
                b.HasIndex("Appid", "Cd")
                    .IsUnique()
                    .HasName("IX_fun");

                b.ToTable("functie");
            });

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

                // IX_fungroep applies the same per-app uniqueness of Cd to function groups.
                b.HasIndex("Appid", "Cd")
                    .IsUnique()
                    .HasName("IX_fungroep");

                b.ToTable("fungroep");
            });

            // Funrol links Functie and Rol through its own identity Id. There is no unique index
            // on Funid and Rolid together, so the schema allows the same pair more than once.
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

                // Separate single-column indexes back each of Funrol's two foreign keys.
                b.HasIndex("Funid");

                b.HasIndex("Rolid");

                b.ToTable("funrol");
            });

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

                // The four btw columns each take a one-character string that defaults to '' when
                // EF inserts a null. Unlike pstaard, they are not marked non-Unicode, so they stay
                // nvarchar(1).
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

                // Midid is a plain int and, with Docid, forms the foreign key to Mid. Every Ktp
                // row therefore has to point to an existing Mid row in the same Docid.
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

                // Offertenaam allows 100 characters and falls back to '' when null at insert,
                // through the same ValueGeneratedOnAdd and default-SQL pairing used for the code
                // columns.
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

                // On Ktp, Vzpid is required and a single character, while Bbd and Vzp give their
                // vzpid columns 2 characters.
                b.Property<string>("Vzpid")
                    .IsRequired()
                    .HasColumnName("vzpid")
                    .HasMaxLength(1);

                // The key is Docid and Ktpid. Ons refers to Ktp through this pair, with both of
                // its columns nullable.
                b.HasKey("Docid", "Ktpid");

                // The foreign key to Mid is Docid and Midid, which is not a prefix of the Docid
                // and Ktpid key, so it gets its own index, named IX_ktp_mid.
                b.HasIndex("Docid", "Midid")
                    .HasName("IX_ktp_mid");

                b.ToTable("ktp");
            });

            // Map.Mapid is supplied by the code, not generated. Bgr and Prj (twice) refer to it.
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

            // Mdl is keyed by Docid and Mid. Mmk, Mmv and Mst point to this pair as the foreign
            // key to their Mdl.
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

                // A short property maps to smallint, so sgk holds -32768 to 32767.
                b.Property<short>("Sgk")
                    .HasColumnName("sgk");

                b.Property<string>("Tlt")
                    .HasColumnName("tlt");

                b.Property<string>("Url")
                    .HasColumnName("url");

                b.HasKey("Docid", "Mid");

                b.ToTable("mdl");
            });

            // Mgr has a four-part key: Docid, Mgoid, Mstid and Rglid. Klmid and Rglsoort are plain
            // required ints outside the key.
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

            // Mid keeps the property configuration that existed before, plus the three properties
            // that Up adds near the end of this block.
            modelBuilder.Entity("TalviNix.Data.Models.Mid", b =>
            {
                    b.Property<int>("Docid")
                    .HasColumnName("docid");

                b.Property<int>("Midid")
                    .HasColumnName("midid");

                    // Bgrvltid is nullable and, together with Docid, is the foreign key to Bva's
                    // alternate key (Docid, Bvaid). When it is NULL, SQL Server doesn't check the
                    // constraint, so the Mid row has no Bva.
                    b.Property<int?>("Bgrvltid")
                    .HasColumnName("bgrvltid");

                    b.Property<string>("Eanartcde")
                    .HasColumnName("eanartcde")
                    .HasMaxLength(50);

                b.Property<string>("Enh")
                    .HasColumnName("enh")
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
                    .HasColumnName("fto");

                // A nullable decimal with a database default of 0 and ValueGeneratedOnAdd. If
                // Kltkrtpct is null when a new Mid is saved, EF leaves it out and the column gets
                // 0, so the entity reads back 0 rather than null.
                b.Property<decimal?>("Kltkrtpct")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("kltkrtpct")
                    .HasColumnType("decimal(16, 5)")
                    .HasDefaultValueSql("((0))");

                // Krtgrpcde, Midcde, Ulncde, Unttaakcde and Wzgdtm are required strings without
                // defaults. An insert that leaves any of them null is rejected.
                b.Property<string>("Krtgrpcde")
                    .IsRequired()
                    .HasColumnName("krtgrpcde")
                    .HasMaxLength(50);

                b.Property<string>("Levartcode")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("levartcode")
                    .HasDefaultValueSql("('')")
                    .HasMaxLength(50);

                // Levartprdt is at most 8 characters and defaults to '' when null at insert. Like
                // the other lev columns, it is a string and not a date type.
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
                    .HasMaxLength(6);

                b.Property<decimal>("Uurnrm")
                    .HasColumnName("uurnrm")
                    .HasColumnType("decimal(16, 5)");

                b.Property<int>("Uurnrmtpe")
                    .HasColumnName("uurnrmtpe");

                b.Property<string>("Wzgdtm")
                    .IsRequired()
                    .HasColumnName("wzgdtm")
                    .HasMaxLength(8);

                    // The property is declared without HasColumnName, so its column name is the
                    // property name, bechsts, matching the column added in Up. It is a
                    // non-nullable int, consistent with that NOT NULL column.
                    b.Property<int>("bechsts");

                    // Same pattern as bechsts: the column name comes from the property name, and a
                    // non-nullable int matches the NOT NULL bloksts column and its 0 default.
                    b.Property<int>("bloksts");

                    // A string property with no length or IsRequired, matching the nullable
                    // nvarchar(max) ibcode column added in Up.
                    b.Property<string>("ibcode");

                // Docid and Midid form the key. Ktp's foreign key to Mid uses this pair in this
                // order.
                b.HasKey("Docid", "Midid");

                // Indexes the Docid and Bgrvltid foreign key to Bva. That pair is not a prefix of
                // the key, so without this index, lookups from Bva would scan mid.
                b.HasIndex("Docid", "Bgrvltid");

                b.ToTable("mid");
            });

            // Mmk is keyed by Docid, Mid and Mki. Its foreign key to Mdl, Docid and Mid, is a
            // prefix of that key and needs no index of its own.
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

            // Mmv uses Nme as the third key part, so within one Docid and Mid each name appears
            // once. Nme is therefore NOT NULL despite having no IsRequired.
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

            // Msk is keyed by Docid and Kid. It also refers to Mst through Docid and Mstid.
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

                // Docid and Mstid is the foreign key to Mst. It is not a prefix of the key, so
                // this index backs it.
                b.HasIndex("Docid", "Mstid");

                b.ToTable("msk");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Mst", b =>
            {
                    b.Property<int>("Docid")
                    .HasColumnName("docid");

                b.Property<int>("Mstid")
                    .HasColumnName("mstid");

                b.Property<int>("Mdlid")
                    .HasColumnName("mdlid");

                // Mstxml is required, and its database default is a short XML document with an
                // empty mst root. When EF inserts a null Mstxml, it leaves the column out and the
                // row still gets that document.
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

                // Backs the foreign key from Mst to Mdl on Docid and Mdlid, which the Docid and
                // Mstid key doesn't cover.
                b.HasIndex("Docid", "Mdlid");

                b.ToTable("mst");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Mtn", b =>
            {
                    b.Property<int>("Docid")
                    .HasColumnName("docid");

                b.Property<int>("Mtnid")
                    .HasColumnName("mtnid");

                b.Property<Guid>("Mtnguid")
                    .HasColumnName("mtnguid");

                // Mtnxml follows the same pattern as Mstxml: required, defaulting to an XML
                // document with an empty mtn root when EF inserts null.
                b.Property<string>("Mtnxml")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("mtnxml")
                    .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mtn />')");

                b.Property<string>("Provider")
                    .HasColumnName("provider")
                    .HasMaxLength(3);

                // Schaalx and Schaaly are non-nullable decimals with no default, so EF always
                // writes them, and a new Mtn has 0 unless the code sets them.
                b.Property<decimal>("Schaalx")
                    .HasColumnName("schaalx")
                    .HasColumnType("decimal(16, 5)");

                b.Property<decimal>("Schaaly")
                    .HasColumnName("schaaly")
                    .HasColumnType("decimal(16, 5)");

                b.HasKey("Docid", "Mtnid");

                b.ToTable("mtn");
            });

            // Ofs has an identity key, ofsid, generated by SQL Server on insert.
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

                // Oftid is nullable, so an Ofs row may exist without a parent Oft. Its index below
                // backs FK_ofs_oft.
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

            modelBuilder.Entity("TalviNix.Data.Models.Oft", b =>
            {
                    b.Property<int>("Oftid")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("oftid")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // DateTime? maps to a nullable datetime, so an Oft may have no datum.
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

            // Ond has an identity key and an optional link to Prj through the nullable Prjid,
            // indexed below.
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

                // Usr is required and at most 22 characters, the same rule as Bgr.Usr.
                b.Property<string>("Usr")
                    .IsRequired()
                    .HasColumnName("usr")
                    .HasMaxLength(22);

                b.HasKey("Ondid");

                b.HasIndex("Prjid");

                b.ToTable("ond");
            });

            // Ons has an identity key and two optional parents: Ond through ondid, and Ktp through
            // the pair docid and ktpid.
            modelBuilder.Entity("TalviNix.Data.Models.Ons", b =>
            {
                    b.Property<int>("Onsid")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("onsid")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                // Altcde and the other code columns in Ons default to '' when null at insert,
                // through ValueGeneratedOnAdd plus a database default.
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

                // Docid is nullable here, unlike the other entities. Both Docid and Ktpid have to
                // be nullable for the SetNull delete rule on FK_ons_ktp to be able to clear them.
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

                // Ktpid is the second half of the Ons foreign key to Ktp. When it is NULL, SQL
                // Server doesn't check the composite constraint.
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

                // Indexes the composite foreign key to Ktp, so deleting a Ktp can find the
                // matching Ons rows to set to null without scanning ons.
                b.HasIndex("Docid", "Ktpid");

                b.ToTable("ons");
            });

            // Osp is keyed by Docid and Ospid. Its foreign key to Bgr on Docid is the leading key
            // column and needs no separate index.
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

            // Prj has an identity Id and a unique code. It refers to Map twice and to Bgr once,
            // all three set up in the relationship pass.
            modelBuilder.Entity("TalviNix.Data.Models.Prj", b =>
            {
                    b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int?>("Bgrmapid")
                    .HasColumnName("bgrmapid");

                // Cd is required and at most 12 characters. The unique IX_PrjCode index below
                // means no two projects share a code.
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

                // Vlt is required but defaults to 'EUR' in the database. A Prj inserted with a
                // null Vlt gets 'EUR', which EF reads back. Its 5-character limit matches
                // Valuta.Vlt.
                b.Property<string>("Vlt")
                    .IsRequired()
                    .ValueGeneratedOnAdd()
                    .HasColumnName("vlt")
                    .HasDefaultValueSql("('EUR')")
                    .HasMaxLength(5);

                b.HasKey("Id");

                b.HasIndex("Bgrmapid");

                // IX_PrjCode is unique on Cd, so inserting a second project with an existing code
                // fails in the database, not in EF.
                b.HasIndex("Cd")
                    .IsUnique()
                    .HasName("IX_PrjCode");

                b.HasIndex("Mapid");

                b.HasIndex("Totbgrid");

                b.ToTable("prj");
            });

            // Rapport has an identity key. Nme and Pth are required, up to 255 characters each.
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

                // IX_Table on Appid and Nme is not unique. Two reports in the same app may share a
                // name.
                b.HasIndex("Appid", "Nme")
                    .HasName("IX_Table");

                b.ToTable("rapport");
            });

            // Rol has three required one-character, non-Unicode flag columns. Each gets a database
            // default when EF inserts a null.
            modelBuilder.Entity("TalviNix.Data.Models.Rol", b =>
            {
                    b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("id")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("Appid")
                    .HasColumnName("appid");

                // Bdr defaults to 'J', stn to 'N' and vw to 'J'. A new Rol saved with these
                // properties left null receives those values, and EF reads them back.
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

            // Rptrol links Rol and Rapport through its own identity Id, with one index per foreign
            // key and no uniqueness on the pair.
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

            // Sjb has an identity key, sjbid. Its business identity is enforced by the unique
            // IX_sjb index below.
            modelBuilder.Entity("TalviNix.Data.Models.Sjb", b =>
            {
                    b.Property<int>("Sjbid")
                    .ValueGeneratedOnAdd()
                    .HasColumnName("sjbid")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("Docid")
                    .HasColumnName("docid");

                // Egsxml is required, and its database default is an XML document with an empty
                // egsvzl root, used when EF inserts null.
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

                // IX_sjb is unique on Docid, Tblsrt, Tblnme and Nme, so within a Docid each
                // combination of table type, table name and name appears once.
                b.HasIndex("Docid", "Tblsrt", "Tblnme", "Nme")
                    .IsUnique()
                    .HasName("IX_sjb");

                b.ToTable("sjb");
            });

            // Stu is keyed by Docid and Rglnr, with two more indexes over Docid.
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

                // IX_StuPrtid is not unique, so several Stu rows in a Docid may share a Prtid.
                b.HasIndex("Docid", "Prtid")
                    .HasName("IX_StuPrtid");

                // IX_StuRglid is unique, so within one Docid each Rglid maps to exactly one Stu
                // row, while Rglnr stays the key.
                b.HasIndex("Docid", "Rglid")
                    .IsUnique()
                    .HasName("IX_StuRglid");

                b.ToTable("stu");
            });

            // Ulb is keyed by Docid and Ulncde, up to 10 characters. Ulc refers to it through that
            // pair.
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

            // Ulc is keyed by Docid, Eltid and Ulncde and has three foreign keys, all sharing
            // Docid: to Bgr, to Elt and to Ulb.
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

                // The foreign key to Elt, Docid and Eltid, is a prefix of the key. The foreign key
                // to Ulb, Docid and Ulncde, is not, so only that pair gets this index.
                b.HasIndex("Docid", "Ulncde");

                b.ToTable("ulc");
            });

            // User maps to a table named user. EF quotes table names in brackets on SQL Server, so
            // the name works even though USER is a SQL keyword.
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

            // Usrrol links User and Rol through its own identity Id. The schema allows the same
            // user and role pair more than once.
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

            // Valuta is keyed by the string Vlt. As a key column, it is NOT NULL and at most 5
            // characters, the same length as Vlt on Bgr, Bva and Prj.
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

            // Vzp is keyed by Docid, Eltid and the 2-character Vzpid. Its foreign key to Elt is
            // the first two key columns and needs no separate index.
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

                // Ntobto is required and at most 3 characters. It is the only non-decimal column
                // among Vzp's amount fields.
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

            // The second pass reopens entities already declared and adds only relationships. Each
            // HasOne and WithMany pair names the navigation on both sides, and HasConstraintName
            // fixes the foreign key name. Renaming a constraint here changes only the model, not a
            // constraint that already exists.
            modelBuilder.Entity("TalviNix.Data.Models.Alg", b =>
            {
                // Each of the Doc relationships from a child entity to Bgr uses Docid as its
                // foreign key and Bgr.Docid as its principal key. Bgr exposes the children through
                // a collection named after the child entity.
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

                // A composite foreign key must match the principal key's column count, types and
                // order. Here Docid, Vlt and Bvaid line up with Bva's key, so swapping Vlt and
                // Bvaid on either side breaks the mapping.
                b.HasOne("TalviNix.Data.Models.Bva", "Bva")
                    .WithMany("Bgr")
                    .HasForeignKey("Docid", "Vlt", "Bvaid")
                    .HasConstraintName("FK_bgr_bva");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Cache", b =>
            {
                // Ties Cache.Appid to App.Id. Because Appid is also the first key column of cache,
                // this foreign key relies on the key for its index.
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
                // Fungrpid is nullable, so this relationship is optional, and a Functie with no
                // group is valid.
                b.HasOne("TalviNix.Data.Models.Fungroep", "Fungrp")
                    .WithMany("Functie")
                    .HasForeignKey("Fungrpid")
                    .HasConstraintName("FK_functie_fungroep");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Funrol", b =>
            {
                // Funrol has two independent required foreign keys, to Functie and to Rol, each
                // backed by the single-column indexes declared earlier.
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
                // Ktp has two foreign keys that share Docid: one to Bgr on Docid alone, and one to
                // Mid on Docid and Midid. So a Ktp always belongs to a Mid within the same Bgr
                // document.
                b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                    .WithMany("Ktp")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_ktp_bgr");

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

                // HasPrincipalKey points this foreign key at Docid and Bvaid rather than at Bva's
                // primary key, making that pair an alternate key backed by uqc_docid_bvaid. For
                // example, a Mid with Docid 5 and Bgrvltid 2 matches the single Bva where Docid is
                // 5 and Bvaid is 2, whatever its Vlt.
                b.HasOne("TalviNix.Data.Models.Bva", "Bva")
                    .WithMany("Mid")
                    .HasForeignKey("Docid", "Bgrvltid")
                    .HasConstraintName("FK_bva_mid")
                    .HasPrincipalKey("Docid", "Bvaid");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Mmk", b =>
            {
                // Mmk and Mmv both point to Mdl through Docid and Mid, matching Mdl's two-part key
                // in order.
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

                // Msk reaches Mst through Docid and Mstid, the columns covered by the index
                // declared on Msk.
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

                // Mst reaches Mdl through Docid and Mdlid, so a Mst row and its Mdl always share
                // the same Docid.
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
                // Ofs to Oft, Oft to Ond and Ond to Prj form a chain of optional single-column
                // foreign keys, each with a nullable key column indexed earlier.
                b.HasOne("TalviNix.Data.Models.Oft", "Oft")
                    .WithMany("Ofs")
                    .HasForeignKey("Oftid")
                    .HasConstraintName("FK_ofs_oft");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Oft", b =>
            {
                b.HasOne("TalviNix.Data.Models.Ond", "Ond")
                    .WithMany("Oft")
                    .HasForeignKey("Ondid")
                    .HasConstraintName("FK_oft_ond");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Ond", b =>
            {
                b.HasOne("TalviNix.Data.Models.Prj", "Prj")
                    .WithMany("Ond")
                    .HasForeignKey("Prjid")
                    .HasConstraintName("FK_ond_prj");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Ons", b =>
            {
                b.HasOne("TalviNix.Data.Models.Ond", "Ond")
                    .WithMany("Ons")
                    .HasForeignKey("Ondid")
                    .HasConstraintName("FK_ons_ond");

                // SetNull means that when a Ktp row is deleted, the database sets Docid and Ktpid
                // on its Ons rows to NULL instead of deleting them or blocking the delete. This
                // works only because both Ons columns are nullable.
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
                // Prj refers to Map twice. Each relationship names its own navigation and inverse
                // collection, PrjBgrmap and PrjMap, which is what lets EF keep the two foreign
                // keys apart.
                b.HasOne("TalviNix.Data.Models.Map", "Bgrmap")
                    .WithMany("PrjBgrmap")
                    .HasForeignKey("Bgrmapid")
                    .HasConstraintName("FK_prj_bgrmap");

                b.HasOne("TalviNix.Data.Models.Map", "Map")
                    .WithMany("PrjMap")
                    .HasForeignKey("Mapid")
                    .HasConstraintName("FK_prj_map");

                // Totbgrid is nullable, so a project may have no total Bgr document. Its inverse
                // on Bgr is the Prj collection.
                b.HasOne("TalviNix.Data.Models.Bgr", "Totbgr")
                    .WithMany("Prj")
                    .HasForeignKey("Totbgrid")
                    .HasConstraintName("FK_prj_bgr");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Rptrol", b =>
            {
                b.HasOne("TalviNix.Data.Models.Rol", "Rol")
                    .WithMany("Rptrol")
                    .HasForeignKey("Rolid")
                    .HasConstraintName("FK_rptrol_rol");

                // Rptrol's second foreign key points to Rapport through Rptid, the counterpart to
                // the Rol link above.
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
                b.HasOne("TalviNix.Data.Models.Bgr", "Doc")
                    .WithMany("Ulc")
                    .HasForeignKey("Docid")
                    .HasConstraintName("FK_ulc_bgr");

                // Ulc reaches Elt through Docid and Eltid, matching Elt's two-part key in order.
                b.HasOne("TalviNix.Data.Models.Elt", "Elt")
                    .WithMany("Ulc")
                    .HasForeignKey("Docid", "Eltid")
                    .HasConstraintName("FK_ulc_elt");

                // Ulc reaches Ulb through Docid and Ulncde. This pair is the one indexed on Ulc,
                // since it is not a prefix of Ulc's key.
                b.HasOne("TalviNix.Data.Models.Ulb", "Ulb")
                    .WithMany("Ulc")
                    .HasForeignKey("Docid", "Ulncde")
                    .HasConstraintName("FK_ulc_ulb");
            });

            modelBuilder.Entity("TalviNix.Data.Models.Usrrol", b =>
            {
                b.HasOne("TalviNix.Data.Models.Rol", "Rol")
                    .WithMany("Usrrol")
                    .HasForeignKey("Rolid")
                    .HasConstraintName("FK_usrrol_rol");

                // Usrrol's second foreign key points to User through Usrid, indexed earlier
                // alongside Rolid.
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

                // Vzp reaches Elt through Docid and Eltid. Together with the Docid link to Bgr,
                // this means a Vzp row always belongs to an Elt in the same document.
                b.HasOne("TalviNix.Data.Models.Elt", "Elt")
                    .WithMany("Vzp")
                    .HasForeignKey("Docid", "Eltid")
                    .HasConstraintName("FK_vzp_elt");
            });
        }
    }
}
