/*
 * Describes to Entity Framework Core the SQLite schema of LocalDbContext as its migrations last
 * left it: images, codes, currencies, layouts, and measurement-statement models with their columns
 * and variables. EF Core compares this model with the context's current one when a new migration
 * is added, and the difference becomes that migration. BuildModel first declares every entity with
 * its columns, keys and indexes. It then adds, in separate passes, the relationships that hang
 * columns, variables and layouts off a MeetstaatModel. Editing it by hand changes what the next
 * migration contains.
 */
using System;
using TalviNix.Data.SQLite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace TalviNix.Data.SQLite.Migrations.LocalDb
{
    [DbContext(typeof(LocalDbContext))]
    partial class LocalDbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Entity types are named by string rather than by CLR type, so the snapshot still
        /// describes the schema after a model class is renamed or removed.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "8.0.2");

            // The key is the Naam string itself, so two images with the same name cannot both be
            // stored.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Afbeelding", b =>
                {
                    b.Property<string>("Naam")
                        .HasMaxLength(256)
                        .HasColumnType("TEXT");

                    // The image bytes are held inline in the row as a blob.
                    b.Property<byte[]>("Inhoud")
                        .HasColumnType("blob");

                    b.HasKey("Naam");

                    b.ToTable("Afbeeldingen");
                });

            // ValueGeneratedOnAdd on an int key lets SQLite assign CodeId on insert. The nvarchar
            // lengths here give TEXT affinity in SQLite and are not enforced by it.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Codes", b =>
                {
                    b.Property<int>("CodeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Categorie")
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Code")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Soort")
                        .HasColumnType("nvarchar(10)");

                    b.HasKey("CodeId");

                    // This index is not unique, so many codes can share one Soort.
                    b.HasIndex("Soort");

                    b.ToTable("Codes");
                });

            // The other tables point at this one through MeetstaatModelId.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModel", b =>
                {
                    b.Property<int>("MeetstaatModelId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Datum")
                        .HasColumnType("nvarchar(20)");

                    // Naam is the only required string here; the other string columns accept null.
                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("nvarchar(38)");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("PrintOpmaak")
                        .HasColumnType("nvarchar(20)");

                    // Of the integer columns here, only MeetstaatModelId is the key; BegrotingId
                    // and StandaardGekoppeldeKolomId are plain values with no relationship
                    // declared.
                    b.Property<int>("StandaardGekoppeldeKolomId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Toelichting")
                        .HasColumnType("TEXT");

                    b.Property<string>("Url")
                        .HasColumnType("TEXT");

                    b.HasKey("MeetstaatModelId");

                    b.ToTable("MeetstaatModellen");
                });

            // Each column row carries MeetstaatModelId, indexed for lookup by its parent model,
            // and its own database-assigned Id.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModelKolom", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("FormaatCode")
                        .HasColumnType("nvarchar(3)");

                    b.Property<string>("Formule")
                        .HasColumnType("TEXT");

                    b.Property<int>("KolomType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Masker")
                        .HasColumnType("nvarchar(38)");

                    b.Property<int>("MeetstaatModelId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Naam")
                        .HasColumnType("nvarchar(38)");

                    b.Property<int>("Number")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("MeetstaatModelId");

                    b.ToTable("MeetstaatModelKolommen");
                });

            // No generated key here: rows are identified by parent model plus variable name.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModelVariabele", b =>
                {
                    b.Property<int>("MeetstaatModelId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Naam")
                        .HasColumnType("nvarchar(38)");

                    // Id is an ordinary int column, not part of the key and not generated.
                    b.Property<int>("Id")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("nvarchar(50)");

                    b.Property<decimal>("StandaardWaarde")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Waarde")
                        .HasColumnType("decimal(16, 5)");

                    // With this composite key, each variable name appears at most once per model.
                    // For example, model 5 can hold a variable named A, and so can model 6.
                    b.HasKey("MeetstaatModelId", "Naam");

                    b.ToTable("MeetstaatModelVariabelen");
                });

            // One table, Opmaken, holds both Opmaak and its subtype MeetstaatOpmaak, told apart by
            // the Discriminator column.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Opmaak", b =>
                {
                    b.Property<int>("OpmaakId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // The column holds the entity type name, either "Opmaak" or "MeetstaatOpmaak".
                    // The limit of 21 fits the longer of the two.
                    b.Property<string>("Discriminator")
                        .IsRequired()
                        .HasMaxLength(21)
                        .HasColumnType("TEXT");

                    // When EigenschappenXml is left null on insert, EF Core omits the column and
                    // SQLite fills in this fixed empty XML document, so the column is never null.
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

                    b.Property<string>("TabelSoort")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)");

                    b.HasKey("OpmaakId");

                    b.ToTable("Opmaken");

                    // Rows whose Discriminator is "Opmaak" materialize as the base type.
                    b.HasDiscriminator<string>("Discriminator").HasValue("Opmaak");

                    // Table-per-hierarchy means columns added by subtypes are nullable in the
                    // shared table, because rows of other types leave them empty.
                    b.UseTphMappingStrategy();
                });

            // The key is the currency code text, of at most 5 characters.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Valuta", b =>
                {
                    b.Property<string>("ValutaCode")
                        .HasMaxLength(5)
                        .HasColumnType("TEXT");

                    // EF Core's SQLite provider stores DateTime values as text. Here the column
                    // may be null.
                    b.Property<DateTime?>("Datum")
                        .HasColumnType("TEXT");

                    // Koers is a double in the model, with a decimal column type declared for the
                    // database.
                    b.Property<double>("Koers")
                        .HasColumnType("decimal(14, 5)");

                    b.Property<string>("Omschrijving")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("TEXT");

                    b.Property<string>("Teken")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("TEXT");

                    b.HasKey("ValutaCode");

                    b.ToTable("Valutas");
                });

            // MeetstaatOpmaak adds only MeetstaatModelId to the shared Opmaken table.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatOpmaak", b =>
                {
                    b.HasBaseType("TalviNix.Data.SQLite.Models.Opmaak");

                    b.Property<int>("MeetstaatModelId")
                        .HasColumnType("INTEGER");

                    // The unique index stops one model from holding two layouts with the same
                    // Naam. Base Opmaak rows leave MeetstaatModelId null, and SQLite treats nulls
                    // as distinct in unique indexes, so those rows never collide here.
                    b.HasIndex("MeetstaatModelId", "Naam")
                        .IsUnique();

                    // Rows of this subtype carry "MeetstaatOpmaak" in Discriminator.
                    b.HasDiscriminator().HasValue("MeetstaatOpmaak");
                });

            // Relationships are configured after every entity exists. Each block reopens an entity
            // declared above.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModelKolom", b =>
                {
                    // Deleting a MeetstaatModel also deletes its columns, and IsRequired means a
                    // column cannot exist without a parent model.
                    b.HasOne("TalviNix.Data.SQLite.Models.MeetstaatModel", "MeetstaatModel")
                        .WithMany("MeetstaatModelKolommen")
                        .HasForeignKey("MeetstaatModelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // This registers the reference back from a column to its parent model.
                    b.Navigation("MeetstaatModel");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModelVariabele", b =>
                {
                    // The same cascade and requirement apply to variables, whose parent id is also
                    // the first part of their key.
                    b.HasOne("TalviNix.Data.SQLite.Models.MeetstaatModel", "MeetstaatModel")
                        .WithMany("MeetstaatModelVariabelen")
                        .HasForeignKey("MeetstaatModelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MeetstaatModel");
                });

            // Layouts of this subtype are removed together with their model. Base Opmaak rows have
            // no such link.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatOpmaak", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.MeetstaatModel", "MeetstaatModel")
                        .WithMany("MeetstaatOpmaken")
                        .HasForeignKey("MeetstaatModelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MeetstaatModel");
                });

            // These are the collection sides of the three relationships above, so a loaded model
            // can reach its columns, variables and layouts.
            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModel", b =>
                {
                    b.Navigation("MeetstaatModelKolommen");

                    b.Navigation("MeetstaatModelVariabelen");

                    b.Navigation("MeetstaatOpmaken");
                });
#pragma warning restore 612, 618
        }
    }
}
