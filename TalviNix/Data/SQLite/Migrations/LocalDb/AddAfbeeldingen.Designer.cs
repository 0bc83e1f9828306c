using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TalviNix.Data.SQLite;
#nullable disable

namespace TalviNix.Data.SQLite.Migrations.LocalDb
{
    partial class AddAfbeeldingen
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "8.0.2");

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Afbeelding", b =>
            {
                b.Property<string>("Naam")
                    .HasMaxLength(256)
                    .HasColumnType("TEXT");

                b.Property<byte[]>("Inhoud")
                    .HasColumnType("blob");

                b.HasKey("Naam");

                b.ToTable("Afbeeldingen");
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

                b.HasIndex("Soort");

                b.ToTable("Codes");
            });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatModel", b =>
            {
                b.Property<int>("MeetstaatModelId")
                    .ValueGeneratedOnAdd()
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
                b.Property<int>("MeetstaatModelId")
                    .HasColumnType("INTEGER");

                b.Property<string>("Naam")
                    .HasColumnType("nvarchar(38)");

                b.Property<int>("Id")
                    .HasColumnType("INTEGER");

                b.Property<string>("Omschrijving")
                    .HasColumnType("nvarchar(50)");

                b.Property<decimal>("StandaardWaarde")
                    .HasColumnType("decimal(16, 5)");

                b.Property<decimal>("Waarde")
                    .HasColumnType("decimal(16, 5)");

                b.HasKey("MeetstaatModelId", "Naam");

                b.ToTable("MeetstaatModelVariabelen");
            });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Opmaak", b =>
            {
                b.Property<int>("OpmaakId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<string>("Discriminator")
                    .IsRequired()
                    .HasMaxLength(21)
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

                b.UseTphMappingStrategy();
            });

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.Valuta", b =>
            {
                b.Property<string>("ValutaCode")
                    .HasMaxLength(5)
                    .HasColumnType("TEXT");

                b.Property<DateTime?>("Datum")
                    .HasColumnType("TEXT");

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

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatOpmaak", b =>
            {
                b.HasBaseType("TalviNix.Data.SQLite.Models.Opmaak");

                b.Property<int>("MeetstaatModelId")
                    .HasColumnType("INTEGER");

                b.HasIndex("MeetstaatModelId", "Naam")
                    .IsUnique();

                b.HasDiscriminator().HasValue("MeetstaatOpmaak");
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

            modelBuilder.Entity("TalviNix.Data.SQLite.Models.MeetstaatOpmaak", b =>
            {
                b.HasOne("TalviNix.Data.SQLite.Models.MeetstaatModel", "MeetstaatModel")
                    .WithMany("MeetstaatOpmaken")
                    .HasForeignKey("MeetstaatModelId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("MeetstaatModel");
            });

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
