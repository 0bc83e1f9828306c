using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace TalviNix.Data.SQLite.Migrations.BegrotingDb
{
    /// <inheritdoc />
    [DbContext(typeof(BegrotingDbContext))]
    [Migration("20250522143117_SetAutoVacuumOn")]
    public class SetAutoVacuumOn : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql("PRAGMA auto_vacuum = 1;", true);
            migrationBuilder.Sql("vacuum", true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down returns to mode 0, in which freed pages stay inside the file on a free list for
            // reuse, and the file no longer shrinks after deletes. The ordering rule is the same
            // as in Up: set the mode first, outside a transaction, then rebuild.
            migrationBuilder.Sql("PRAGMA auto_vacuum = 0;", true);
            // Leaving full auto-vacuum also needs the rebuild, because the file keeps the
            // page-tracking structures of that mode until VACUUM writes a new file without them.
            // If Down runs on a database that is still in mode 0, these two statements only
            // compact the file.
            migrationBuilder.Sql("vacuum", true);
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.2");

            // Ten entity types below point at this one through a required BegrotingId foreign key
            // with cascade delete. Deleting one Begrotingen row therefore removes every row that
            // belongs to it in those tables, and the cascades continue into the tables that hang
            // off them.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Begroting", b =>
                {
                    // ValueGeneratedOnAdd on a single INTEGER key lets SQLite assign the value as
                    // the rowid on insert, and EF reads it back afterwards. Keys in this snapshot
                    // that lack this call, such as BegrotingValutaId, MiddelId or MeetstaatId,
                    // must be set by the application before insert.
                    b.Property<int>("BegrotingId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // A nullable int maps to a column that accepts NULL. Non-nullable value types,
                    // such as Versie and Type further down, become NOT NULL columns.
                    b.Property<int?>("ActualisatieIndicatie")
                        .HasColumnType("INTEGER");

                    // This is only a plain column. The snapshot declares no relationship from
                    // Begroting to BegrotingValuta, so the database does not check this value
                    // against BegrotingValutas.
                    b.Property<int?>("BegrotingValutaId")
                        .HasColumnType("INTEGER");

                    // SQLite does not enforce decimal(16, 5). The declared type only gives the
                    // column NUMERIC affinity, so the stored precision follows whatever value the
                    // provider writes. The type string is still kept so that later migrations
                    // compare against it.
                    b.Property<decimal>("BrutoArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoStaart")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoTotaal")
                        .HasColumnType("decimal(16, 5)");

                    // nvarchar(29) contains CHAR, so SQLite gives the column TEXT affinity and
                    // ignores the length; longer strings are stored unless the application limits
                    // them. IsRequired makes the column NOT NULL.
                    b.Property<string>("Datum")
                        .IsRequired()
                        .HasColumnType("nvarchar(29)");

                    // SQLite has no GUID type, so this Guid is stored as TEXT. Equality and
                    // ordering in SQL work on the text form that the provider writes.
                    b.Property<Guid>("ExternalId")
                        .HasColumnType("TEXT");

                    b.Property<int?>("Frequentie")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Gebruiker")
                        .IsRequired()
                        .HasColumnType("nvarchar(22)");

                    // A string property without IsRequired maps to a nullable TEXT column. Plain
                    // TEXT also carries no length in the model, unlike the nvarchar columns around
                    // it.
                    b.Property<string>("InschrijfBiljet")
                        .HasColumnType("TEXT");

                    b.Property<int?>("InvoegIndicatie")
                        .HasColumnType("INTEGER");

                    // Like BegrotingValutaId, MapId and ProjectId have no relationship configured
                    // in this snapshot. They are bare nullable integers, and nothing checks them
                    // against another table.
                    b.Property<int?>("MapId")
                        .HasColumnType("INTEGER");

                    // Required and NOT NULL. The 255 in the type string is only recorded, because
                    // TEXT affinity ignores it.
                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("nvarchar(255)");

                    b.Property<decimal>("NettoArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoStaart")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoTotaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ProjectId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ReserveKopie")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("TotaalUren")
                        .HasColumnType("decimal(16, 5)");

                    // A non-nullable int, so the column is NOT NULL. When no value is set, EF
                    // sends the CLR default 0 on insert.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Valuta")
                        .HasColumnType("nvarchar(5)");

                    b.Property<int>("Versie")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Voorblad")
                        .HasColumnType("TEXT");

                    // With ValueGeneratedOnAdd on BegrotingId above, this single-column INTEGER
                    // key becomes SQLite's rowid alias.
                    b.HasKey("BegrotingId");

                    // This is the table name that earlier migrations created. Changing it here
                    // would make the next migration emit a table rename.
                    b.ToTable("Begrotingen");
                });

            // BegrotingBlad rows belong to a Begroting. As with every entity, the foreign key is
            // declared further down, after all entity shapes.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingBlad", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Afdrukken")
                        .HasColumnType("INTEGER");

                    // This non-nullable int matches the required relationship declared below, so a
                    // BegrotingBlad row cannot exist without its Begroting.
                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("CalculatieCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("FunctieSoort")
                        .HasColumnType("nvarchar(3)");

                    b.Property<string>("Kostensoort")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)");

                    // A plain integer. No relationship to MeetstaatKoppelingen is declared for
                    // this table, so the database does not check the value.
                    b.Property<int>("MeetstaatKoppelingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

                    // SectieId is also a plain integer. No Sectie entity appears in this snapshot.
                    b.Property<int>("SectieId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Verzamelpost")
                        .HasColumnType("nvarchar(2)");

                    b.Property<int>("Volgnummer")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("Waarde")
                        .HasColumnType("decimal(16, 5)");

                    b.HasKey("Id");

                    // This index on the foreign key column lets a load or cascade for one
                    // Begroting avoid a scan of the whole table. EF adds such an index for each
                    // foreign key that no other index already covers.
                    b.HasIndex("BegrotingId");

                    b.ToTable("BegrotingBladen");
                });

            // BegrotingDocument rows keep their binary content inline in the table.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingDocument", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    // A required byte array stored as BLOB, with the whole array in the row. The
                    // size of this table adds directly to the time and disk space that VACUUM
                    // needs in Up and Down.
                    b.Property<byte[]>("Content")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    // Required. Naam is stored as TEXT, and the 256 in the type string is not
                    // enforced.
                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("nvarchar(256)");

                    b.HasKey("Id");

                    b.HasIndex("BegrotingId");

                    b.ToTable("BegrotingDocumenten");
                });

            // BegrotingGegeven is the base of a table-per-hierarchy pair. It and GebruikerGegeven
            // share this table and are told apart by the Discriminator column.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingGegeven", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Categorie")
                        .HasColumnType("nvarchar(20)");

                    // In the mapping set up below, 0 marks base BegrotingGegeven rows and 1 marks
                    // GebruikerGegeven rows. EF filters on this column when a query asks for only
                    // one of the two types.
                    b.Property<int>("Discriminator")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MeetstaatKoppelingId")
                        .HasColumnType("INTEGER");

                    // Naam, Omschrijving and Waarde are all required. Empty strings are accepted,
                    // but NULL is not.
                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("nvarchar(80)");

                    b.Property<string>("Omschrijving")
                        .IsRequired()
                        .HasColumnType("nvarchar(80)");

                    // Nullable here. BegrotingsRegel declares its own Regelnummer as a
                    // non-nullable int.
                    b.Property<int?>("Regelnummer")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Waarde")
                        .IsRequired()
                        .HasColumnType("nvarchar(1024)");

                    b.HasKey("Id");

                    // This composite index starts with BegrotingId, so it also serves as the index
                    // for the BegrotingId foreign key, and no separate single-column index is
                    // created. Queries that filter on BegrotingId, then Categorie, then Naam can
                    // use all three columns.
                    b.HasIndex("BegrotingId", "Categorie", "Naam");

                    b.ToTable("BegrotingGegevens");

                    // Rows with Discriminator 0 are materialized as the base type. EF cannot
                    // materialize a row whose value matches no mapped type.
                    b.HasDiscriminator<int>("Discriminator").HasValue(0);

                    // With table-per-hierarchy, GebruikerGegeven adds no columns of its own and is
                    // stored in this same table.
                    b.UseTphMappingStrategy();
                });

            // Each BegrotingValuta belongs to one Begroting. Middel rows may optionally point to a
            // BegrotingValuta.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingValuta", b =>
                {
                    // There is no ValueGeneratedOnAdd here, so the application chooses this key.
                    // Two rows with the same BegrotingValutaId fail on the primary key, even when
                    // they belong to different Begrotingen.
                    b.Property<int>("BegrotingValutaId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Datum")
                        .HasColumnType("nvarchar(8)");

                    // Declared with precision 14 instead of the 16 used elsewhere. SQLite enforces
                    // neither.
                    b.Property<decimal>("Koers")
                        .HasColumnType("decimal(14, 5)");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Teken")
                        .HasColumnType("nvarchar(5)");

                    // Valuta is required here, while Begroting.Valuta of the same length is
                    // optional.
                    b.Property<string>("Valuta")
                        .IsRequired()
                        .HasColumnType("nvarchar(5)");

                    b.HasKey("BegrotingValutaId");

                    b.HasIndex("BegrotingId");

                    b.ToTable("BegrotingValutas");
                });

            // BegrotingsRegel is the base of a table-per-type hierarchy. Its table holds the
            // shared columns, and each derived type adds its own table.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingsRegel", b =>
                {
                    // The key has no value generation, so the application assigns Id. The derived
                    // tables use this same Id both as their key and as their foreign key to this
                    // row.
                    b.Property<int>("Id")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("CalculatieCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<decimal>("Multipliciteit")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

                    // A nullable self-reference. NULL marks a top-level row, and any other value
                    // points at another row in this same table.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PlanCode")
                        .HasColumnType("nvarchar(50)");

                    // Regelnummer is NOT NULL here, unlike the nullable Regelnummer on
                    // BegrotingGegeven.
                    b.Property<int>("Regelnummer")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Status")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The foreign-key index for BegrotingId. The ParentId index below speeds up
                    // finding the children of a row and the cascades along that link.
                    b.HasIndex("BegrotingId");

                    b.HasIndex("ParentId");

                    b.ToTable("BegrotingsRegels");

                    // Each derived type (Commentaar, Element, Kostenpost, Opslagpost) gets its own
                    // table that holds only its extra columns, joined to this table on Id. Reading
                    // a derived row needs a join, and inserting one writes to both tables, base
                    // row first.
                    b.UseTptMappingStrategy();
                });

            // A stand-alone table. No relationship in this snapshot points to it or from it, and
            // it has only its primary key index.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Codes", b =>
                {
                    b.Property<int>("CodeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // All four data columns are optional, so a row may consist of nothing but its
                    // generated CodeId.
                    b.Property<string>("Categorie")
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Code")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Soort")
                        .HasColumnType("nvarchar(10)");

                    b.HasKey("CodeId");

                    b.ToTable("Codes");
                });

            // A Meetstaat belongs to a MeetstaatModel and is the principal for
            // MeetstaatKoppelingen.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Meetstaat", b =>
                {
                    // The key is assigned by the application, as for the other keys here that have
                    // no ValueGeneratedOnAdd.
                    b.Property<int>("MeetstaatId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MeetstaatModelId")
                        .HasColumnType("INTEGER");

                    // With HasDefaultValueSql, EF leaves this column out of an INSERT while the
                    // property still holds its CLR default, null, and SQLite fills in the XML
                    // literal instead. ValueGeneratedOnAdd makes EF read the stored value back.
                    // IsRequired keeps NULL out of the column, so the literal is what a new row
                    // gets when no XML is given.
                    b.Property<string>("MeetstaatXml")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT")
                        .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mst />')");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

                    // OpmaakNaam is a plain string. No foreign key ties it to Opmaken.Naam.
                    b.Property<string>("OpmaakNaam")
                        .HasColumnType("nvarchar(20)");

                    b.HasKey("MeetstaatId");

                    // The foreign-key index for the cascade from MeetstaatModel.
                    b.HasIndex("MeetstaatModelId");

                    b.ToTable("Meetstaten");
                });

            // MeetstaatGrafischObject rows belong directly to a Begroting.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatGrafischObject", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KolomId")
                        .HasColumnType("INTEGER");

                    // An ordinary column next to the generated Id key. It is part of the composite
                    // index below, but nothing makes it unique.
                    b.Property<int>("MeetstaatGrafischObjectId")
                        .HasColumnType("INTEGER");

                    // No relationship to Meetstaten is declared for MeetstaatId, and none for
                    // RegelId or KolomId. BegrotingId is the only foreign key of this table.
                    b.Property<int>("MeetstaatId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("RegelId")
                        .HasColumnType("INTEGER");

                    // RegelSoort is an int code stored as INTEGER. This snapshot attaches no
                    // meaning to its values.
                    b.Property<int>("RegelSoort")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // A non-unique composite index led by BegrotingId, so it doubles as the
                    // foreign-key index. A lookup that filters on the columns in this order uses
                    // it fully.
                    b.HasIndex("BegrotingId", "MeetstaatGrafischObjectId", "MeetstaatId", "RegelId");

                    b.ToTable("MeetstaatGrafischeObjecten");
                });

            // MeetstaatKoppeling links one BegrotingsRegel to one Meetstaat. Both links are
            // required and cascade.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatKoppeling", b =>
                {
                    // Assigned by the application, not generated.
                    b.Property<int>("MeetstaatKoppelingId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingsRegelId")
                        .HasColumnType("INTEGER");

                    // KolomId and RegelId are plain integers. Neither is declared as a foreign
                    // key.
                    b.Property<int>("KolomId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MeetstaatId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("RegelId")
                        .HasColumnType("INTEGER");

                    b.HasKey("MeetstaatKoppelingId");

                    // This unique index allows at most one MeetstaatKoppeling row per
                    // BegrotingsRegel, which makes the relationship below one-to-one. A second row
                    // with the same BegrotingsRegelId fails on insert.
                    b.HasIndex("BegrotingsRegelId")
                        .IsUnique();

                    // The foreign-key index for the required link to Meetstaat.
                    b.HasIndex("MeetstaatId");

                    b.ToTable("MeetstaatKoppelingen");
                });

            // MeetstaatModel belongs to a Begroting and is the principal of four child
            // collections: columns, variables, layouts and Meetstaten.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModel", b =>
                {
                    // Assigned by the application, not generated.
                    b.Property<int>("MeetstaatModelId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Datum")
                        .HasColumnType("nvarchar(20)");

                    // Required. Naam shares its length of 38 with the Naam columns of
                    // MeetstaatModelKolom and MeetstaatModelVariabele.
                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("nvarchar(38)");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("PrintOpmaak")
                        .HasColumnType("nvarchar(20)");

                    // A plain integer with no foreign key to MeetstaatModelKolommen. Deleting a
                    // column row leaves this value unchanged.
                    b.Property<int>("StandaardGekoppeldeKolomId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Toelichting")
                        .HasColumnType("TEXT");

                    b.Property<string>("Url")
                        .HasColumnType("TEXT");

                    b.HasKey("MeetstaatModelId");

                    // The foreign-key index for the required, cascading link to Begroting.
                    b.HasIndex("BegrotingId");

                    b.ToTable("MeetstaatModellen");
                });

            // A child of MeetstaatModel with a generated key.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModelKolom", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("FormaatCode")
                        .HasColumnType("nvarchar(3)");

                    b.Property<string>("Formule")
                        .HasColumnType("TEXT");

                    // KolomType is an int code. Its values carry no constraint in the database.
                    b.Property<int>("KolomType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Masker")
                        .HasColumnType("nvarchar(38)");

                    b.Property<int>("MeetstaatModelId")
                        .HasColumnType("INTEGER");

                    // Naam is optional here, while MeetstaatModel and MeetstaatModelVariabele make
                    // their Naam required.
                    b.Property<string>("Naam")
                        .HasColumnType("nvarchar(38)");

                    b.Property<int>("Number")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Serves the cascade from MeetstaatModel and loads of one model's columns.
                    b.HasIndex("MeetstaatModelId");

                    b.ToTable("MeetstaatModelKolommen");
                });

            // A child of MeetstaatModel. It holds a current value and a separate standard value
            // per variable.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModelVariabele", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("MeetstaatModelId")
                        .HasColumnType("INTEGER");

                    // Required. Nothing in the database makes Naam unique within one model.
                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("nvarchar(38)");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("nvarchar(50)");

                    // StandaardWaarde and Waarde are separate NOT NULL columns, so the standard
                    // value is never derived from Waarde in the database.
                    b.Property<decimal>("StandaardWaarde")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Waarde")
                        .HasColumnType("decimal(16, 5)");

                    b.HasKey("Id");

                    b.HasIndex("MeetstaatModelId");

                    b.ToTable("MeetstaatModelVariabelen");
                });

            // Meting belongs to a Begroting. Element and Kostenpost rows can point at it
            // optionally through MetingId.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Meting", b =>
                {
                    b.Property<int>("MetingId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    // Element and Kostenpost also carry a MetingGuid column, but their
                    // relationships to Meting are declared on MetingId only. The database never
                    // matches these GUIDs against each other.
                    b.Property<Guid>("MetingGuid")
                        .HasColumnType("TEXT");

                    // Same default pattern as Meetstaat.MeetstaatXml: when the property is null at
                    // insert, the column is omitted and SQLite stores this XML literal.
                    b.Property<string>("MetingXml")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT")
                        .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mtn />')");

                    b.Property<string>("Provider")
                        .HasColumnType("nvarchar(3)");

                    // A double maps to REAL, SQLite's 8-byte floating point, unlike the decimal
                    // columns elsewhere. SchaalX and SchaalY therefore keep binary rounding.
                    b.Property<double>("SchaalX")
                        .HasColumnType("REAL");

                    b.Property<double>("SchaalY")
                        .HasColumnType("REAL");

                    b.HasKey("MetingId");

                    b.HasIndex("BegrotingId");

                    b.ToTable("Metingen");
                });

            // Middel belongs to a Begroting, may point to a BegrotingValuta, and is the principal
            // of Kostenpost rows.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Middel", b =>
                {
                    // Assigned by the application. Kostenpost.MiddelId must hold one of these
                    // values.
                    b.Property<int>("MiddelId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    // The nullable foreign key of the optional BegrotingValuta relationship
                    // declared below.
                    b.Property<int?>("BegrotingValutaId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BeschikbaarheidsStatus")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BlokkeerStatus")
                        .HasColumnType("INTEGER");

                    b.Property<string>("EanArtikelCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Eenheid")
                        .HasColumnType("nvarchar(20)");

                    // The three Eenheidsprijs columns and four Factor columns are separate NOT
                    // NULL decimals, each defaulting to 0 in the CLR when not set.
                    b.Property<decimal>("EenheidsprijsMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("EenheidsprijsMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("EenheidsprijsOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Eenheidstijd")
                        .HasColumnType("nvarchar(20)");

                    b.Property<decimal>("FactorArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("FactorMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("FactorMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("FactorOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Foto")
                        .HasColumnType("TEXT");

                    b.Property<string>("IBCode")
                        .HasColumnType("TEXT");

                    // A nullable decimal with a database default of 0. When the property is null
                    // at insert, EF omits the column and the row gets 0 instead of NULL. A later
                    // update can still store NULL.
                    b.Property<decimal?>("KlantMateriaalprijsKortingspercentage")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(16, 5)")
                        .HasDefaultValueSql("((0))");

                    // Required. A null value here fails the insert, because no database default
                    // applies.
                    b.Property<string>("KortingGroepscode")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)");

                    // An empty-string default for an optional string: a null property at insert
                    // stores '' rather than NULL. The same pattern covers LeverancierArtikelDatum,
                    // LeverancierGLNCode and LeverancierNaam below.
                    b.Property<string>("LeverancierArtikelCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasDefaultValueSql("('')");

                    b.Property<string>("LeverancierArtikelDatum")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(8)")
                        .HasDefaultValueSql("('')");

                    // Same default as KlantMateriaalprijsKortingspercentage: null on insert
                    // becomes 0.
                    b.Property<decimal?>("LeverancierBrutoMateriaalPrijs")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(16, 5)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("LeverancierGLNCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasDefaultValueSql("('')");

                    b.Property<decimal?>("LeverancierKortingPercentage")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(16, 5)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("LeverancierNaam")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasDefaultValueSql("('')");

                    b.Property<string>("MiddelCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)");

                    b.Property<decimal>("NormUren")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

                    // Required, with no default, so every insert must supply a value.
                    b.Property<string>("UnetoTaakcode")
                        .IsRequired()
                        .HasColumnType("nvarchar(6)");

                    // The four UnetoTijdnorm columns are independent NOT NULL decimals.
                    b.Property<decimal>("UnetoTijdnormBestaandBewoond")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("UnetoTijdnormBestaandLeegstaand")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("UnetoTijdnormNieuwEenmalig")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("UnetoTijdnormNieuwRepeterend")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<int>("UurNormType")
                        .HasColumnType("INTEGER");

                    // Required. No foreign key links this code to UurloonBedrag.UurloonCode.
                    b.Property<string>("UurloonCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)");

                    // SQLite has no date type, so this DateTime is stored as TEXT. Ordering and
                    // comparison in SQL work on the text form that the provider writes.
                    b.Property<DateTime>("WijzigDatum")
                        .HasColumnType("TEXT");

                    b.HasKey("MiddelId");

                    // One index per foreign key. The BegrotingValutaId index also covers rows
                    // where that key is NULL.
                    b.HasIndex("BegrotingId");

                    b.HasIndex("BegrotingValutaId");

                    b.ToTable("Middelen");
                });

            // Opmaak is the base of a table-per-hierarchy pair with MeetstaatOpmaak, using a
            // string discriminator.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Opmaak", b =>
                {
                    b.Property<int>("OpmaakId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // The string discriminator is limited to 21 characters in the model, a limit
                    // SQLite's TEXT does not enforce. It holds the type names set below.
                    b.Property<string>("Discriminator")
                        .IsRequired()
                        .HasMaxLength(21)
                        .HasColumnType("TEXT");

                    // When EigenschappenXml is null at insert, this XML literal becomes the stored
                    // value, and IsRequired keeps NULL out of the column.
                    b.Property<string>("EigenschappenXml")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT")
                        .HasDefaultValueSql("'<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfGridEigenschap xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />'");

                    b.Property<string>("Naam")
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("nvarchar(200)");

                    b.Property<int>("Sneltoets")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TabelNaam")
                        .HasColumnType("nvarchar(20)");

                    // Required. TabelNaam above stays optional.
                    b.Property<string>("TabelSoort")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)");

                    b.HasKey("OpmaakId");

                    b.ToTable("Opmaken");

                    // Base rows store 'Opmaak' in Discriminator, so a query for MeetstaatOpmaak
                    // skips them.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Opmaak");

                    // MeetstaatOpmaak adds its MeetstaatModelId column to this table rather than
                    // getting a table of its own.
                    b.UseTphMappingStrategy();
                });

            // UurloonBedrag belongs to a Begroting and is the optional principal of
            // UurloonCumulatief rows.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.UurloonBedrag", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("Bedrag")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("nvarchar(38)");

                    b.Property<decimal>("TotaalUren")
                        .HasColumnType("decimal(16, 5)");

                    // Required, and part of the composite index below.
                    b.Property<string>("UurloonCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)");

                    b.HasKey("Id");

                    // A non-unique index on (BegrotingId, UurloonCode), so the database allows two
                    // rows with the same code for one Begroting. Because BegrotingId leads, the
                    // index also serves as the foreign-key index.
                    b.HasIndex("BegrotingId", "UurloonCode");

                    b.ToTable("UurloonBedragen");
                });

            // UurloonCumulatief depends on Element, which is required, and on UurloonBedrag, which
            // is optional.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.UurloonCumulatief", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Required text code. No foreign key ties it to UurloonBedrag.UurloonCode.
                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)");

                    b.Property<int>("ElementId")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("TotaalUren")
                        .HasColumnType("decimal(16, 5)");

                    // A nullable foreign key. Rows with NULL here belong to no UurloonBedrag.
                    b.Property<int?>("UurloonBedragId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ElementId");

                    // Each foreign key gets its own index, ElementId above and UurloonBedragId
                    // here.
                    b.HasIndex("UurloonBedragId");

                    b.ToTable("UurloonCumulativen");
                });

            // Verzamelpost rows belong to an Element through a required, cascading link.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Verzamelpost", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("BrutoArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoTotaal")
                        .HasColumnType("decimal(16, 5)");

                    // The BtwGrondslag columns come in a Hoog set and a Laag set of five each. All
                    // are NOT NULL decimals.
                    b.Property<decimal>("BtwGrondslagHoogArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagHoogMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagHoogMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagHoogOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagHoogTotaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagLaagArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagLaagMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagLaagMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagLaagOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagLaagTotaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<int>("ElementId")
                        .HasColumnType("INTEGER");

                    // A bool stored as INTEGER, holding 0 or 1.
                    b.Property<bool>("Netto")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("NettoArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoTotaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("TotaalUren")
                        .HasColumnType("decimal(16, 5)");

                    // Despite its name this is a required text column, not a key or a foreign key.
                    // The primary key is Id.
                    b.Property<string>("VerzamelpostId")
                        .IsRequired()
                        .HasColumnType("nvarchar(2)");

                    b.HasKey("Id");

                    // The foreign-key index for ElementId, which points at the Elementen table.
                    b.HasIndex("ElementId");

                    b.ToTable("Verzamelposten");
                });

            // GebruikerGegeven is a derived type in the BegrotingGegevens hierarchy. It declares
            // no properties, so its rows differ from base rows only by holding Discriminator 1.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.GebruikerGegeven", b =>
                {
                    b.HasBaseType("TalviNix.Data.SQLite.Models.BegrotingGegeven");

                    // HasDiscriminator without arguments reuses the int Discriminator column
                    // configured on the base type.
                    b.HasDiscriminator().HasValue(1);
                });

            // Commentaar is a table-per-type child of BegrotingsRegel.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Commentaar", b =>
                {
                    b.HasBaseType("TalviNix.Data.SQLite.Models.BegrotingsRegel");

                    b.Property<string>("LocatieCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<int>("RegelStatus")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Text")
                        .HasColumnType("TEXT");

                    // Passing null as the schema simply places Commentaar in its own table. Under
                    // the base's TPT strategy that table holds LocatieCode, RegelStatus and Text
                    // next to the shared Id.
                    b.ToTable("Commentaren", (string)null);
                });

            // Element is a table-per-type child of BegrotingsRegel and the principal of
            // Verzamelpost and UurloonCumulatief rows.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Element", b =>
                {
                    b.HasBaseType("TalviNix.Data.SQLite.Models.BegrotingsRegel");

                    b.Property<string>("AlternatieveCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("BestekCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("BewakingsCodeArbeid")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("BewakingsCodeMateriaal")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("BewakingsCodeMaterieel")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("BewakingsCodeOnderaanneming")
                        .HasColumnType("nvarchar(50)");

                    b.Property<decimal>("BrutoArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoHoeveelheid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoTotaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagHoogArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagHoogMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagHoogMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagHoogOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagHoogTotaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagLaagArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagLaagMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagLaagMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagLaagOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BtwGrondslagLaagTotaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<int>("DoorrekenIndicatie")
                        .HasColumnType("nvarchar(3)");

                    b.Property<string>("EanArtikelCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Eenheid")
                        .HasColumnType("nvarchar(20)");

                    // Eenheidsprijs, Hoeveelheid and BrutoHoeveelheid are NOT NULL decimals stored
                    // independently. The database derives none of them from the others.
                    b.Property<decimal>("Eenheidsprijs")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Foto")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("Hoeveelheid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("LangTekst")
                        .HasColumnType("TEXT");

                    b.Property<string>("LocatieCode")
                        .HasColumnType("nvarchar(50)");

                    // An int stored as INTEGER. Kostenpost declares a column with the same name
                    // and type.
                    b.Property<int>("MeetstaatWaardeOverschreven")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("MetingGuid")
                        .HasColumnType("TEXT");

                    // The nullable foreign key for the optional one-to-one link to Meting declared
                    // below.
                    b.Property<int?>("MetingId")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("NettoArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoTotaal")
                        .HasColumnType("decimal(16, 5)");

                    // A null value on insert stores '' through the database default, so new rows
                    // have an empty code rather than NULL.
                    b.Property<string>("Onderhoudscode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasDefaultValueSql("('')");

                    // Same empty-string default. IsUnicode(false) is also recorded in the model,
                    // and later migrations compare against it.
                    b.Property<string>("Postaard")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(1)")
                        .HasDefaultValueSql("('')")
                        .IsUnicode(false);

                    b.Property<decimal>("Productiefactor")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Scenario")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("TotaalUur")
                        .HasColumnType("decimal(16, 5)");

                    // A unique index on the nullable MetingId, so each Meting is linked from at
                    // most one Element. Any number of Elements may hold NULL, because SQLite
                    // treats NULLs as distinct in unique indexes.
                    b.HasIndex("MetingId")
                        .IsUnique();

                    // Element's own columns live in Elementen, joined to BegrotingsRegels on Id.
                    b.ToTable("Elementen", (string)null);
                });

            // Kostenpost is a table-per-type child of BegrotingsRegel with a required link to
            // Middel.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Kostenpost", b =>
                {
                    b.HasBaseType("TalviNix.Data.SQLite.Models.BegrotingsRegel");

                    b.Property<string>("AlternatieveCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("BestelCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("BewakingsCodeArbeid")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("BewakingsCodeMateriaal")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("BewakingsCodeMaterieel")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("BewakingsCodeOnderaanneming")
                        .HasColumnType("nvarchar(50)");

                    b.Property<decimal>("BrutoArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BrutoTotaal")
                        .HasColumnType("decimal(16, 5)");

                    // The four Btw columns each default to '' when null at insert.
                    b.Property<string>("BtwArbeid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(1)")
                        .HasDefaultValueSql("('')");

                    b.Property<string>("BtwMateriaal")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(1)")
                        .HasDefaultValueSql("('')");

                    b.Property<string>("BtwMaterieel")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(1)")
                        .HasDefaultValueSql("('')");

                    b.Property<string>("BtwOnderaanneming")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(1)")
                        .HasDefaultValueSql("('')");

                    // Required here, with no default.
                    b.Property<string>("DoorrekenIndicatie")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)");

                    b.Property<decimal>("Eenheidsprijs")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("FactorHoeveelheid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Hoeveelheid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("LangeTekst")
                        .HasColumnType("TEXT");

                    b.Property<string>("LocatieCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<int>("MeetstaatWaardeOverschreven")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("MetingGuid")
                        .HasColumnType("TEXT");

                    b.Property<int?>("MetingId")
                        .HasColumnType("INTEGER");

                    // A required foreign key to Middel. Inserting a Kostenpost with an unknown
                    // MiddelId fails when foreign keys are enforced.
                    b.Property<int>("MiddelId")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("NettoArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("NettoTotaal")
                        .HasColumnType("decimal(16, 5)");

                    // OfferteNaam defaults to '' when null at insert, like the other optional text
                    // columns with defaults.
                    b.Property<string>("OfferteNaam")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(100)")
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Onderhoudscode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Postaard")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(1)")
                        .HasDefaultValueSql("('')")
                        .IsUnicode(false);

                    b.Property<decimal>("ProductieFactor")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Scenario")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("Tijdsduur")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Uren")
                        .HasColumnType("decimal(16, 5)");

                    // Required one-character text. It is not a foreign key to the Verzamelposten
                    // table.
                    b.Property<string>("VerzamelpostId")
                        .IsRequired()
                        .HasColumnType("nvarchar(1)");

                    // This unique index is separate from the one on Elementen. A single Meting can
                    // be referenced by one Element and by one Kostenpost at the same time.
                    b.HasIndex("MetingId")
                        .IsUnique();

                    // The foreign-key index used by the cascade from Middel.
                    b.HasIndex("MiddelId");

                    b.ToTable("Kostenposten", (string)null);
                });

            // Opslagpost is a table-per-type child of BegrotingsRegel. Its columns hold amounts
            // and percentages per cost kind.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Opslagpost", b =>
                {
                    b.HasBaseType("TalviNix.Data.SQLite.Models.BegrotingsRegel");

                    b.Property<string>("AlternatieveCode")
                        .HasColumnType("nvarchar(50)");

                    // The Bedrag columns and the Percentage columns further down are stored
                    // separately. No link between them exists in the database.
                    b.Property<decimal>("BedragAlgemeneKosten")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BedragArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BedragMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BedragMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("BedragOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("BewakingsCodeArbeid")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("BewakingsCodeMateriaal")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("BewakingsCodeMaterieel")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("BewakingsCodeOnderaanneming")
                        .HasColumnType("nvarchar(50)");

                    b.Property<decimal>("LeverancierBrutoMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("LocatieCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<decimal>("PercentageAlgemeneKosten")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("PercentageArbeid")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("PercentageMateriaal")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("PercentageMaterieel")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("PercentageOnderaanneming")
                        .HasColumnType("decimal(16, 5)");

                    // A plain optional code. No relationship ties it to UurloonBedragen.
                    b.Property<string>("UurloonCode")
                        .HasColumnType("nvarchar(10)");

                    // Opslagpost's columns live in Opslagposten, joined to BegrotingsRegels on Id.
                    b.ToTable("Opslagposten", (string)null);
                });

            // MeetstaatOpmaak is the derived type in the Opmaken hierarchy. It adds a required
            // link to MeetstaatModel.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatOpmaak", b =>
                {
                    b.HasBaseType("TalviNix.Data.SQLite.Models.Opmaak");

                    // Under table-per-hierarchy this column is added to Opmaken. Base Opmaak rows
                    // hold NULL in it, so the column has to be nullable at the table level even
                    // though the property is an int.
                    b.Property<int>("MeetstaatModelId")
                        .HasColumnType("INTEGER");

                    // Within one MeetstaatModel each MeetstaatOpmaak name appears once. Base
                    // Opmaak rows have a NULL MeetstaatModelId, and since SQLite treats NULLs as
                    // distinct in unique indexes they never collide here. A NULL Naam also passes
                    // the check.
                    b.HasIndex("MeetstaatModelId", "Naam")
                        .IsUnique();

                    // Rows of this type store 'MeetstaatOpmaak' in the string discriminator.
                    b.HasDiscriminator().HasValue("MeetstaatOpmaak");
                });

            // Relationships start here, after every entity shape exists, so both ends can be
            // named. For each required link with Cascade, SQLite deletes the dependent rows when
            // the principal row goes, provided foreign key enforcement is on for the connection.
            // EF also cascades tracked entities itself.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingBlad", b =>
                {
                    // WithMany names the collection on Begroting, and IsRequired matches the
                    // non-nullable BegrotingId column.
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("BegrotingBladen")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Registers the Begroting reference on BegrotingBlad, so EF can fill it when
                    // the row is loaded.
                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingDocument", b =>
                {
                    // Passing null as the navigation means BegrotingDocument has no reference back
                    // to its Begroting. The link is reachable only through the BegrotingDocumenten
                    // collection.
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", null)
                        .WithMany("BegrotingDocumenten")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingGegeven", b =>
                {
                    // The Begroting link is shared by both types of the hierarchy, because it is
                    // declared on the base.
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("BegrotingGegevens")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingValuta", b =>
                {
                    // Deleting a Begroting removes its BegrotingValutas rows. Middel rows that
                    // point at them are covered by the optional link declared further down, which
                    // does not cascade.
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("BegrotingValutas")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingsRegel", b =>
                {
                    // Declared on the base type, so every derived line kind belongs to a Begroting
                    // through BegrotingsRegels.
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("BegrotingsRegels")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a BegrotingsRegel deletes its child rows, and theirs in turn,
                    // because SQLite applies cascades recursively. The link is optional, so root
                    // rows keep ParentId NULL. WithMany() without a name means the model has no
                    // child collection.
                    b.HasOne("TalviNix.Data.SQLite.Models.BegrotingsRegel", null)
                        .WithMany()
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Only the Begroting reference is registered as a navigation. The parent link
                    // has none.
                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Meetstaat", b =>
                {
                    // Deleting a MeetstaatModel removes its Meetstaten, and through the Meetstaat
                    // link below also their MeetstaatKoppelingen, so one delete reaches three
                    // tables.
                    b.HasOne("TalviNix.Data.SQLite.Models.MeetstaatModel", "MeetstaatModel")
                        .WithMany("Meetstaten")
                        .HasForeignKey("MeetstaatModelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MeetstaatModel");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatGrafischObject", b =>
                {
                    // MeetstaatGrafischObject is the only table with a MeetstaatId column that
                    // depends on Begroting rather than on Meetstaat.
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("MeetstaatGrafischeObjecten")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatKoppeling", b =>
                {
                    // For a one-to-one link, HasForeignKey must name the dependent type, because
                    // WithOne alone does not say which side holds the key. Here MeetstaatKoppeling
                    // holds BegrotingsRegelId, backed by the unique index above.
                    b.HasOne("TalviNix.Data.SQLite.Models.BegrotingsRegel", "BegrotingsRegel")
                        .WithOne("MeetstaatKoppeling")
                        .HasForeignKey("TalviNix.Data.SQLite.Models.MeetstaatKoppeling", "BegrotingsRegelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The second required, cascading parent: deleting either the BegrotingsRegel
                    // or the Meetstaat removes the koppeling row.
                    b.HasOne("TalviNix.Data.SQLite.Models.Meetstaat", "Meetstaat")
                        .WithMany("MeetstaatKoppelingen")
                        .HasForeignKey("MeetstaatId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Both references are registered, so a loaded MeetstaatKoppeling can reach
                    // both of its principals.
                    b.Navigation("BegrotingsRegel");

                    b.Navigation("Meetstaat");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModel", b =>
                {
                    // A null navigation: MeetstaatModel has no reference back to its Begroting,
                    // only the MeetstaatModellen collection on the other side.
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", null)
                        .WithMany("MeetstaatModellen")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModelKolom", b =>
                {
                    // Columns cascade with their MeetstaatModel.
                    b.HasOne("TalviNix.Data.SQLite.Models.MeetstaatModel", "MeetstaatModel")
                        .WithMany("MeetstaatModelKolommen")
                        .HasForeignKey("MeetstaatModelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MeetstaatModel");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModelVariabele", b =>
                {
                    // Variables cascade with their MeetstaatModel in the same way as its columns.
                    b.HasOne("TalviNix.Data.SQLite.Models.MeetstaatModel", "MeetstaatModel")
                        .WithMany("MeetstaatModelVariabelen")
                        .HasForeignKey("MeetstaatModelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MeetstaatModel");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Meting", b =>
                {
                    // Deleting a Begroting removes its Metingen rows. Element and Kostenpost rows
                    // that point at them rely on the optional links declared further down, which
                    // do not cascade.
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("Metingen")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Middel", b =>
                {
                    // Middel rows cascade with their Begroting, and Kostenpost rows cascade with
                    // their Middel in turn.
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("Middelen")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // An optional link: there is no IsRequired and no OnDelete, so it keeps EF's
                    // default for optional relationships, which does not cascade, and the column
                    // may stay NULL.
                    b.HasOne("TalviNix.Data.SQLite.Models.BegrotingValuta", "BegrotingValuta")
                        .WithMany("Middelen")
                        .HasForeignKey("BegrotingValutaId");

                    b.Navigation("Begroting");

                    b.Navigation("BegrotingValuta");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.UurloonBedrag", b =>
                {
                    // UurloonBedrag rows cascade with their Begroting. The UurloonCumulatief rows
                    // linked to them use an optional, non-cascading link.
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("UurloonBedragen")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.UurloonCumulatief", b =>
                {
                    // The required parent is Element, a table-per-type derived entity, so this
                    // foreign key targets the Id of the Elementen table, and the cascade starts
                    // from the Element row.
                    b.HasOne("TalviNix.Data.SQLite.Models.Element", "Element")
                        .WithMany("UurloonCumulatieven")
                        .HasForeignKey("ElementId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // An optional link with no navigation on the dependent side. Removing an
                    // UurloonBedrag does not cascade into UurloonCumulativen.
                    b.HasOne("TalviNix.Data.SQLite.Models.UurloonBedrag", null)
                        .WithMany("UurloonCumulatieven")
                        .HasForeignKey("UurloonBedragId");

                    b.Navigation("Element");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Verzamelpost", b =>
                {
                    // Verzamelposten cascade from the Elementen row in the same way as
                    // UurloonCumulativen.
                    b.HasOne("TalviNix.Data.SQLite.Models.Element", "Element")
                        .WithMany("Verzamelposten")
                        .HasForeignKey("ElementId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Element");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Commentaar", b =>
                {
                    // Commentaren.Id is both key and foreign key to BegrotingsRegels.Id, with
                    // Cascade, so deleting the base row also removes the derived row. Element,
                    // Kostenpost and Opslagpost follow the same pattern below.
                    b.HasOne("TalviNix.Data.SQLite.Models.BegrotingsRegel", null)
                        .WithOne()
                        .HasForeignKey("TalviNix.Data.SQLite.Models.Commentaar", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Element", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.BegrotingsRegel", null)
                        .WithOne()
                        .HasForeignKey("TalviNix.Data.SQLite.Models.Element", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // An optional one-to-one link to Meting through MetingId, backed by the unique
                    // index declared above. WithOne() without a name means Meting has no
                    // navigation back.
                    b.HasOne("TalviNix.Data.SQLite.Models.Meting", "Meting")
                        .WithOne()
                        .HasForeignKey("TalviNix.Data.SQLite.Models.Element", "MetingId");

                    b.Navigation("Meting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Kostenpost", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.BegrotingsRegel", null)
                        .WithOne()
                        .HasForeignKey("TalviNix.Data.SQLite.Models.Kostenpost", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The same optional one-to-one link to Meting for Kostenposten, kept unique by
                    // that table's own index.
                    b.HasOne("TalviNix.Data.SQLite.Models.Meting", "Meting")
                        .WithOne()
                        .HasForeignKey("TalviNix.Data.SQLite.Models.Kostenpost", "MetingId");

                    // Middelen itself cascades from Begroting, so one Begroting delete reaches
                    // Kostenposten both through BegrotingsRegels and through Middelen. SQLite
                    // accepts such multiple cascade paths.
                    b.HasOne("TalviNix.Data.SQLite.Models.Middel", "Middel")
                        .WithMany("Kostenposten")
                        .HasForeignKey("MiddelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Meting");

                    b.Navigation("Middel");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Opslagpost", b =>
                {
                    // Opslagposten follow the same table-per-type rule: the derived row goes with
                    // its BegrotingsRegels row.
                    b.HasOne("TalviNix.Data.SQLite.Models.BegrotingsRegel", null)
                        .WithOne()
                        .HasForeignKey("TalviNix.Data.SQLite.Models.Opslagpost", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatOpmaak", b =>
                {
                    // Declared on the derived type, so only MeetstaatOpmaak rows take part. Base
                    // Opmaak rows keep NULL in MeetstaatModelId.
                    b.HasOne("TalviNix.Data.SQLite.Models.MeetstaatModel", "MeetstaatModel")
                        .WithMany("MeetstaatOpmaken")
                        .HasForeignKey("MeetstaatModelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MeetstaatModel");
                });

            // The inverse side of the ten required Begroting relationships above. Registering
            // these collection navigations lets EF fill and fix them up from the Begroting side.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Begroting", b =>
                {
                    b.Navigation("BegrotingBladen");

                    b.Navigation("BegrotingDocumenten");

                    b.Navigation("BegrotingGegevens");

                    b.Navigation("BegrotingValutas");

                    b.Navigation("BegrotingsRegels");

                    b.Navigation("MeetstaatGrafischeObjecten");

                    b.Navigation("MeetstaatModellen");

                    b.Navigation("Metingen");

                    b.Navigation("Middelen");

                    b.Navigation("UurloonBedragen");
                });

            // The inverse of the optional Middel link. The collection lists only Middelen whose
            // BegrotingValutaId is set.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingValuta", b =>
                {
                    b.Navigation("Middelen");
                });

            // A reference rather than a collection, because the unique BegrotingsRegelId index
            // allows at most one koppeling per line.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingsRegel", b =>
                {
                    b.Navigation("MeetstaatKoppeling");
                });

            // The inverse of MeetstaatKoppeling.Meetstaat, which may hold many rows per Meetstaat.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Meetstaat", b =>
                {
                    b.Navigation("MeetstaatKoppelingen");
                });

            // The four collections that cascade with a MeetstaatModel. The MeetstaatOpmaken
            // entries come from the Opmaken table through its derived type.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModel", b =>
                {
                    b.Navigation("MeetstaatModelKolommen");

                    b.Navigation("MeetstaatModelVariabelen");

                    b.Navigation("MeetstaatOpmaken");

                    b.Navigation("Meetstaten");
                });

            // The inverse of Kostenpost.Middel, which is required and cascades.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Middel", b =>
                {
                    b.Navigation("Kostenposten");
                });

            // The only navigation of the optional UurloonCumulatief link. The dependent side has
            // none.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.UurloonBedrag", b =>
                {
                    b.Navigation("UurloonCumulatieven");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Element", b =>
                {
                    // These two collections target the Elementen table, so they exist only on
                    // Element and not on the other BegrotingsRegel types.
                    b.Navigation("UurloonCumulatieven");

                    b.Navigation("Verzamelposten");
                });
#pragma warning restore 612, 618
        }
    }
}
