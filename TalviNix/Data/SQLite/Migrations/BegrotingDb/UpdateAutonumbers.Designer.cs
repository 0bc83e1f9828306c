using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TalviNix.Data.SQLite.Migrations.BegrotingDb
{
    public partial class UpdateAutonumbers
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable CS0612, CS0618
            modelBuilder.HasAnnotation("ProductVersion", "6.0.12");

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Begroting", b =>
                {
                    b.Property<int>("BegrotingId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ActualisatieIndicatie")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("BegrotingValutaId")
                        .HasColumnType("INTEGER");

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

                    b.Property<string>("Datum")
                        .IsRequired()
                        .HasColumnType("nvarchar(29)");

                    b.Property<Guid>("ExternalId")
                        .HasColumnType("TEXT");

                    b.Property<int?>("Frequentie")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Gebruiker")
                        .IsRequired()
                        .HasColumnType("nvarchar(22)");

                    b.Property<string>("InschrijfBiljet")
                        .HasColumnType("TEXT");

                    b.Property<int?>("InvoegIndicatie")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("MapId")
                        .HasColumnType("INTEGER");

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

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Valuta")
                        .HasColumnType("nvarchar(5)");

                    b.Property<int>("Versie")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Voorblad")
                        .HasColumnType("TEXT");

                    b.HasKey("BegrotingId");

                    b.ToTable("Begrotingen");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingBlad", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Afdrukken")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("CalculatieCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("FunctieSoort")
                        .HasColumnType("nvarchar(3)");

                    b.Property<string>("Kostensoort")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)");

                    b.Property<int>("MeetstaatKoppelingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

                    b.Property<int>("SectieId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Verzamelpost")
                        .HasColumnType("nvarchar(2)");

                    b.Property<int>("Volgnummer")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("Waarde")
                        .HasColumnType("decimal(16, 5)");

                    b.HasKey("Id");

                    b.HasIndex("BegrotingId");

                    b.ToTable("BegrotingBladen");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingDocument", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("Content")
                        .IsRequired()
                        .HasColumnType("BLOB");

                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("nvarchar(256)");

                    b.HasKey("Id");

                    b.HasIndex("BegrotingId");

                    b.ToTable("BegrotingDocumenten");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingGegeven", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Categorie")
                        .HasColumnType("nvarchar(20)");

                    b.Property<int>("Discriminator")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MeetstaatKoppelingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("nvarchar(80)");

                    b.Property<string>("Omschrijving")
                        .IsRequired()
                        .HasColumnType("nvarchar(80)");

                    b.Property<int?>("Regelnummer")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Waarde")
                        .IsRequired()
                        .HasColumnType("nvarchar(1024)");

                    b.HasKey("Id");

                    b.HasIndex("BegrotingId", "Categorie", "Naam");

                    b.ToTable("BegrotingGegevens");

                    b.HasDiscriminator<int>("Discriminator").HasValue(0);
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingsRegel", b =>
                {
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

                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PlanCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<int>("Regelnummer")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Status")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("BegrotingId");

                    b.HasIndex("ParentId");

                    b.ToTable("BegrotingsRegels");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingValuta", b =>
                {
                    b.Property<int>("BegrotingValutaId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Datum")
                        .HasColumnType("nvarchar(8)");

                    b.Property<decimal>("Koers")
                        .HasColumnType("decimal(14, 5)");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("Teken")
                        .HasColumnType("nvarchar(5)");

                    b.Property<string>("Valuta")
                        .IsRequired()
                        .HasColumnType("nvarchar(5)");

                    b.HasKey("BegrotingValutaId");

                    b.HasIndex("BegrotingId");

                    b.ToTable("BegrotingValutas");
                });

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

                    b.ToTable("Codes");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Meetstaat", b =>
                {
                    b.Property<int>("MeetstaatId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("MeetstaatModelId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("MeetstaatXml")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT")
                        .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mst />')");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("TEXT");

                    b.Property<string>("OpmaakNaam")
                        .HasColumnType("nvarchar(20)");

                    b.HasKey("MeetstaatId");

                    b.HasIndex("MeetstaatModelId");

                    b.ToTable("Meetstaten");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatGrafischObject", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KolomId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MeetstaatGrafischObjectId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MeetstaatId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("RegelId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("RegelSoort")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("BegrotingId", "MeetstaatGrafischObjectId", "MeetstaatId", "RegelId");

                    b.ToTable("MeetstaatGrafischeObjecten");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatKoppeling", b =>
                {
                    b.Property<int>("MeetstaatKoppelingId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingsRegelId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KolomId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MeetstaatId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("RegelId")
                        .HasColumnType("INTEGER");

                    b.HasKey("MeetstaatKoppelingId");

                    b.HasIndex("BegrotingsRegelId")
                        .IsUnique();

                    b.HasIndex("MeetstaatId");

                    b.ToTable("MeetstaatKoppelingen");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModel", b =>
                {
                    b.Property<int>("MeetstaatModelId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Datum")
                        .HasColumnType("nvarchar(20)");

                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("nvarchar(38)");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("PrintOpmaak")
                        .HasColumnType("nvarchar(20)");

                    b.Property<int>("StandaardGekoppeldeKolomId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Toelichting")
                        .HasColumnType("TEXT");

                    b.Property<string>("Url")
                        .HasColumnType("TEXT");

                    b.HasKey("MeetstaatModelId");

                    b.HasIndex("BegrotingId");

                    b.ToTable("MeetstaatModellen");
                });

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

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModelVariabele", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("MeetstaatModelId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("nvarchar(38)");

                    b.Property<string>("Omschrijving")
                        .HasColumnType("nvarchar(50)");

                    b.Property<decimal>("StandaardWaarde")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Waarde")
                        .HasColumnType("decimal(16, 5)");

                    b.HasKey("Id");

                    b.HasIndex("MeetstaatModelId");

                    b.ToTable("MeetstaatModelVariabelen");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Meting", b =>
                {
                    b.Property<int>("MetingId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("MetingGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("MetingXml")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT")
                        .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mtn />')");

                    b.Property<string>("Provider")
                        .HasColumnType("nvarchar(3)");

                    b.Property<double>("SchaalX")
                        .HasColumnType("REAL");

                    b.Property<double>("SchaalY")
                        .HasColumnType("REAL");

                    b.HasKey("MetingId");

                    b.HasIndex("BegrotingId");

                    b.ToTable("Metingen");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Middel", b =>
                {
                    b.Property<int>("MiddelId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("BegrotingId")
                        .HasColumnType("INTEGER");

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

                    b.Property<decimal?>("KlantMateriaalprijsKortingspercentage")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("decimal(16, 5)")
                        .HasDefaultValueSql("((0))");

                    b.Property<string>("KortingGroepscode")
                        .IsRequired()
                        .HasColumnType("nvarchar(50)");

                    b.Property<string>("LeverancierArtikelCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasDefaultValueSql("('')");

                    b.Property<string>("LeverancierArtikelDatum")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(8)")
                        .HasDefaultValueSql("('')");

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

                    b.Property<string>("UnetoTaakcode")
                        .IsRequired()
                        .HasColumnType("nvarchar(6)");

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

                    b.Property<string>("UurloonCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)");

                    b.Property<DateTime>("WijzigDatum")
                        .HasColumnType("TEXT");

                    b.HasKey("MiddelId");

                    b.HasIndex("BegrotingId");

                    b.HasIndex("BegrotingValutaId");

                    b.ToTable("Middelen");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Opmaak", b =>
                {
                    b.Property<int>("OpmaakId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Discriminator")
                        .IsRequired()
                        .HasColumnType("TEXT");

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

                    b.HasDiscriminator<string>("Discriminator").HasValue("Opmaak");
                });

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

                    b.Property<string>("UurloonCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)");

                    b.HasKey("Id");

                    b.HasIndex("BegrotingId", "UurloonCode");

                    b.ToTable("UurloonBedragen");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.UurloonCumulatief", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)");

                    b.Property<int>("ElementId")
                        .HasColumnType("INTEGER");

                    b.Property<decimal>("TotaalUren")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<int?>("UurloonBedragId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ElementId");

                    b.HasIndex("UurloonBedragId");

                    b.ToTable("UurloonCumulativen");
                });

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

                    b.Property<string>("VerzamelpostId")
                        .IsRequired()
                        .HasColumnType("nvarchar(2)");

                    b.HasKey("Id");

                    b.HasIndex("ElementId");

                    b.ToTable("Verzamelposten");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Commentaar", b =>
                {
                    b.HasBaseType("TalviNix.Data.SQLite.Models.BegrotingsRegel");

                    b.Property<string>("LocatieCode")
                        .HasColumnType("nvarchar(50)");

                    b.Property<int>("RegelStatus")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Text")
                        .HasColumnType("TEXT");

                    b.ToTable("Commentaren", (string)null);
                });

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

                    b.Property<int>("MeetstaatWaardeOverschreven")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("MetingGuid")
                        .HasColumnType("TEXT");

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

                    b.Property<string>("Onderhoudscode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(50)")
                        .HasDefaultValueSql("('')");

                    b.Property<string>("Postaard")
                        .ValueGeneratedOnAdd()
                        .IsUnicode(false)
                        .HasColumnType("nvarchar(1)")
                        .HasDefaultValueSql("('')");

                    b.Property<decimal>("Productiefactor")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Scenario")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("TotaalUur")
                        .HasColumnType("decimal(16, 5)");

                    b.HasIndex("MetingId")
                        .IsUnique();

                    b.ToTable("Elementen", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.GebruikerGegeven", b =>
                {
                    b.HasBaseType("TalviNix.Data.SQLite.Models.BegrotingGegeven");

                    b.HasDiscriminator().HasValue(1);
                });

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
                        .IsUnicode(false)
                        .HasColumnType("nvarchar(1)")
                        .HasDefaultValueSql("('')");

                    b.Property<decimal>("ProductieFactor")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("Scenario")
                        .HasColumnType("TEXT");

                    b.Property<decimal>("Tijdsduur")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<decimal>("Uren")
                        .HasColumnType("decimal(16, 5)");

                    b.Property<string>("VerzamelpostId")
                        .IsRequired()
                        .HasColumnType("nvarchar(1)");

                    b.HasIndex("MetingId")
                        .IsUnique();

                    b.HasIndex("MiddelId");

                    b.ToTable("Kostenposten", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatOpmaak", b =>
                {
                    b.HasBaseType("TalviNix.Data.SQLite.Models.Opmaak");

                    b.Property<int>("MeetstaatModelId")
                        .HasColumnType("INTEGER");

                    b.HasIndex("MeetstaatModelId", "Naam")
                        .IsUnique();

                    b.HasDiscriminator().HasValue("MeetstaatOpmaak");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Opslagpost", b =>
                {
                    b.HasBaseType("TalviNix.Data.SQLite.Models.BegrotingsRegel");

                    b.Property<string>("AlternatieveCode")
                        .HasColumnType("nvarchar(50)");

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

                    b.Property<string>("UurloonCode")
                        .HasColumnType("nvarchar(10)");

                    b.ToTable("Opslagposten", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingBlad", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("BegrotingBladen")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingDocument", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", null)
                        .WithMany("BegrotingDocumenten")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingGegeven", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("BegrotingGegevens")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingsRegel", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("BegrotingsRegels")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("TalviNix.Data.SQLite.Models.BegrotingsRegel", null)
                        .WithMany()
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingValuta", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("BegrotingValutas")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Meetstaat", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.MeetstaatModel", "MeetstaatModel")
                        .WithMany("Meetstaten")
                        .HasForeignKey("MeetstaatModelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MeetstaatModel");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatGrafischObject", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("MeetstaatGrafischeObjecten")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatKoppeling", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.BegrotingsRegel", "BegrotingsRegel")
                        .WithOne("MeetstaatKoppeling")
                        .HasForeignKey("TalviNix.Data.SQLite.Models.MeetstaatKoppeling", "BegrotingsRegelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("TalviNix.Data.SQLite.Models.Meetstaat", "Meetstaat")
                        .WithMany("MeetstaatKoppelingen")
                        .HasForeignKey("MeetstaatId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("BegrotingsRegel");

                    b.Navigation("Meetstaat");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModel", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", null)
                        .WithMany("MeetstaatModellen")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModelKolom", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.MeetstaatModel", "MeetstaatModel")
                        .WithMany("MeetstaatModelKolommen")
                        .HasForeignKey("MeetstaatModelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MeetstaatModel");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModelVariabele", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.MeetstaatModel", "MeetstaatModel")
                        .WithMany("MeetstaatModelVariabelen")
                        .HasForeignKey("MeetstaatModelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("MeetstaatModel");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Meting", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("Metingen")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Middel", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("Middelen")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("TalviNix.Data.SQLite.Models.BegrotingValuta", "BegrotingValuta")
                        .WithMany("Middelen")
                        .HasForeignKey("BegrotingValutaId");

                    b.Navigation("Begroting");

                    b.Navigation("BegrotingValuta");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.UurloonBedrag", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.Begroting", "Begroting")
                        .WithMany("UurloonBedragen")
                        .HasForeignKey("BegrotingId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Begroting");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.UurloonCumulatief", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.Element", "Element")
                        .WithMany("UurloonCumulatieven")
                        .HasForeignKey("ElementId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("TalviNix.Data.SQLite.Models.UurloonBedrag", null)
                        .WithMany("UurloonCumulatieven")
                        .HasForeignKey("UurloonBedragId");

                    b.Navigation("Element");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Verzamelpost", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.Element", "Element")
                        .WithMany("Verzamelposten")
                        .HasForeignKey("ElementId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Element");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Commentaar", b =>
                {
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

                    b.HasOne("TalviNix.Data.SQLite.Models.Meting", "Meting")
                        .WithOne()
                        .HasForeignKey("TalviNix.Data.SQLite.Models.Kostenpost", "MetingId");

                    b.HasOne("TalviNix.Data.SQLite.Models.Middel", "Middel")
                        .WithMany("Kostenposten")
                        .HasForeignKey("MiddelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Meting");

                    b.Navigation("Middel");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatOpmaak", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.MeetstaatModel", null)
                        .WithMany("MeetstaatOpmaken")
                        .HasForeignKey("MeetstaatModelId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Opslagpost", b =>
                {
                    b.HasOne("TalviNix.Data.SQLite.Models.BegrotingsRegel", null)
                        .WithOne()
                        .HasForeignKey("TalviNix.Data.SQLite.Models.Opslagpost", "Id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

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

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingsRegel", b =>
                {
                    b.Navigation("MeetstaatKoppeling");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.BegrotingValuta", b =>
                {
                    b.Navigation("Middelen");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Meetstaat", b =>
                {
                    b.Navigation("MeetstaatKoppelingen");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModel", b =>
                {
                    b.Navigation("MeetstaatModelKolommen");

                    b.Navigation("MeetstaatModelVariabelen");

                    b.Navigation("MeetstaatOpmaken");

                    b.Navigation("Meetstaten");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Middel", b =>
                {
                    b.Navigation("Kostenposten");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.UurloonBedrag", b =>
                {
                    b.Navigation("UurloonCumulatieven");
                });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Element", b =>
                {
                    b.Navigation("UurloonCumulatieven");

                    b.Navigation("Verzamelposten");
                });
#pragma warning restore CS0612, CS0618
        }
    }
}
