using System;
using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace TalviNix.Data.Migrations
{
    public partial class RemoveWordDocsOfRemovedBegroting : Migration
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.2")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Alg", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<string>("Cat")
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("cat")
                        .HasMaxLength(20);

                    b.Property<string>("Nme")
                        .HasColumnType("nvarchar(80)")
                        .HasColumnName("nme")
                        .HasMaxLength(80);

                    b.Property<int>("Mstkid")
                        .HasColumnType("int")
                        .HasColumnName("mstkid");

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnType("nvarchar(80)")
                        .HasColumnName("oms")
                        .HasMaxLength(80);

                    b.Property<int?>("Rglnr")
                        .HasColumnType("int")
                        .HasColumnName("rglnr");

                    b.Property<string>("Tpe")
                        .IsRequired()
                        .HasColumnType("nvarchar(3)")
                        .HasColumnName("tpe")
                        .HasMaxLength(3);

                    b.Property<string>("Wde")
                        .IsRequired()
                        .HasColumnType("nvarchar(1024)")
                        .HasColumnName("wde")
                        .HasMaxLength(1024);

                    b.HasKey("Docid", "Cat", "Nme");

                    b.ToTable("alg", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.App", b =>
                {
                    b.Property<int>("Id")
                        .HasColumnType("int")
                        .HasColumnName("id");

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

                    b.ToTable("app", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.AutObjRol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("AppId")
                        .HasColumnType("int")
                        .HasColumnName("appid");

                    b.Property<int>("ObjId")
                        .HasColumnType("int")
                        .HasColumnName("objid");

                    b.Property<string>("ObjType")
                        .IsRequired()
                        .HasColumnType("nvarchar(1)")
                        .HasColumnName("objtype")
                        .HasMaxLength(1);

                    b.Property<int>("RolId")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    b.HasIndex("RolId");

                    b.ToTable("autobjrol", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bbd", b =>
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

                    b.Property<string>("Oms")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("oms");

                    b.Property<string>("Srt")
                        .HasColumnType("nvarchar(3)")
                        .HasColumnName("srt")
                        .HasMaxLength(3);

                    b.Property<string>("Vzpid")
                        .HasColumnType("nvarchar(2)")
                        .HasColumnName("vzpid")
                        .HasMaxLength(2);

                    b.HasKey("Docid", "Sie", "Vlgnr", "Kst");

                    b.ToTable("bbd", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bgr", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int?>("Aclind")
                        .HasColumnType("int")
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

                    b.Property<int>("Bvaid")
                        .HasColumnType("int")
                        .HasColumnName("bvaid");

                    b.Property<string>("Dtm")
                        .IsRequired()
                        .HasColumnType("nvarchar(29)")
                        .HasColumnName("dtm")
                        .HasMaxLength(29);

                    b.Property<int?>("Freq")
                        .HasColumnType("int")
                        .HasColumnName("freq");

                    b.Property<string>("Inbjt")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("inbjt");

                    b.Property<int?>("Invind")
                        .HasColumnType("int")
                        .HasColumnName("invind");

                    b.Property<int>("Mapid")
                        .HasColumnType("int")
                        .HasColumnName("mapid");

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

                    b.Property<string>("Usr")
                        .IsRequired()
                        .HasColumnType("nvarchar(22)")
                        .HasColumnName("usr")
                        .HasMaxLength(22);

                    b.Property<string>("Vbld")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("vbld");

                    b.Property<string>("Vlt")
                        .IsRequired()
                        .HasColumnType("nvarchar(5)")
                        .HasColumnName("vlt")
                        .HasMaxLength(5);

                    b.Property<int>("Vrs")
                        .HasColumnType("int")
                        .HasColumnName("vrs");

                    b.HasKey("Docid");

                    b.HasIndex("Mapid");

                    b.HasIndex("Docid", "Vlt", "Bvaid");

                    b.ToTable("bgr", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.BgrDoc", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<byte[]>("Inhoud")
                        .IsRequired()
                        .HasColumnType("varbinary(max)")
                        .HasColumnName("inhoud");

                    b.Property<string>("Naam")
                        .IsRequired()
                        .HasColumnType("nvarchar(256)")
                        .HasColumnName("naam")
                        .HasMaxLength(256);

                    b.HasKey("Docid");

                    b.ToTable("bgrdoc", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bva", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<string>("Vlt")
                        .HasColumnType("nvarchar(5)")
                        .HasColumnName("vlt")
                        .HasMaxLength(5);

                    b.Property<int>("Bvaid")
                        .HasColumnType("int")
                        .HasColumnName("bvaid");

                    b.Property<string>("Datum")
                        .HasColumnType("nvarchar(8)")
                        .HasColumnName("datum")
                        .HasMaxLength(8);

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

                    b.HasKey("Docid", "Vlt", "Bvaid");

                    b.HasIndex("Docid", "Bvaid")
                        .IsUnique()
                        .HasDatabaseName("uqc_docid_bvaid");

                    b.ToTable("bva", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cache", b =>
                {
                    b.Property<int>("Appid")
                        .HasColumnType("int")
                        .HasColumnName("appid");

                    b.Property<string>("Key")
                        .HasColumnType("nvarchar(20)")
                        .HasColumnName("key")
                        .HasMaxLength(20);

                    b.Property<DateTime>("Crtd")
                        .HasColumnType("datetime")
                        .HasColumnName("crtd");

                    b.Property<string>("Val")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("val");

                    b.HasKey("Appid", "Key");

                    b.ToTable("cache", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cds", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    b.ToTable("cds", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cmt", b =>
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

                    b.Property<int>("Stt")
                        .HasColumnType("int")
                        .HasColumnName("stt");

                    b.Property<string>("Txt")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("txt");

                    b.HasKey("Docid", "Cmtid");

                    b.ToTable("cmt", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Elt", b =>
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

                    b.Property<decimal>("Totuur")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("totuur");

                    b.HasKey("Docid", "Eltid");

                    b.ToTable("elt", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Functie", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("Appid")
                        .HasColumnType("int")
                        .HasColumnName("appid");

                    b.Property<string>("Cd")
                        .IsRequired()
                        .HasColumnType("nvarchar(10)")
                        .HasColumnName("cd")
                        .HasMaxLength(10);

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

                    b.HasIndex("Fungrpid");

                    b.HasIndex("Appid", "Cd")
                        .IsUnique()
                        .HasDatabaseName("IX_fun");

                    b.ToTable("functie", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Fungroep", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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
                        .HasDatabaseName("IX_fungroep");

                    b.ToTable("fungroep", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Funrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("Funid")
                        .HasColumnType("int")
                        .HasColumnName("funid");

                    b.Property<int>("Rolid")
                        .HasColumnType("int")
                        .HasColumnName("rolid");

                    b.HasKey("Id");

                    b.HasIndex("Funid");

                    b.HasIndex("Rolid");

                    b.ToTable("funrol", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ktp", b =>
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

                    b.Property<string>("Vzpid")
                        .IsRequired()
                        .HasColumnType("nvarchar(1)")
                        .HasColumnName("vzpid")
                        .HasMaxLength(1);

                    b.HasKey("Docid", "Ktpid");

                    b.HasIndex("Docid", "Midid")
                        .HasDatabaseName("IX_ktp_mid");

                    b.ToTable("ktp", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Map", b =>
                {
                    b.Property<int>("Mapid")
                        .HasColumnType("int")
                        .HasColumnName("mapid");

                    b.Property<string>("Nme")
                        .IsRequired()
                        .HasColumnType("nvarchar(80)")
                        .HasColumnName("nme")
                        .HasMaxLength(80);

                    b.Property<int>("Prtid")
                        .HasColumnType("int")
                        .HasColumnName("prtid");

                    b.HasKey("Mapid");

                    b.ToTable("map", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mdl", b =>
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

                    b.ToTable("mdl", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mgr", b =>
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

                    b.HasKey("Docid", "Mgoid", "Mstid", "Rglid");

                    b.ToTable("mgr", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mid", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Midid")
                        .HasColumnType("int")
                        .HasColumnName("midid");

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

                    b.Property<int>("beschsts")
                        .HasColumnType("int");

                    b.Property<int>("bloksts")
                        .HasColumnType("int");

                    b.Property<string>("ibcode")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Docid", "Midid");

                    b.HasIndex("Docid", "Bgrvltid");

                    b.ToTable("mid", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmk", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

                    b.Property<int>("Mid")
                        .HasColumnType("int")
                        .HasColumnName("mid");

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

                    b.ToTable("mmk", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmv", b =>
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

                    b.Property<decimal>("Wde")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("wde");

                    b.HasKey("Docid", "Mid", "Nme");

                    b.ToTable("mmv", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Msk", b =>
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

                    b.HasIndex("Docid", "Mstid");

                    b.ToTable("msk", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mst", b =>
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

                    b.HasIndex("Docid", "Mdlid");

                    b.ToTable("mst", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mtn", b =>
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

                    b.Property<decimal>("Schaalx")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("schaalx");

                    b.Property<decimal>("Schaaly")
                        .HasColumnType("decimal(16, 5)")
                        .HasColumnName("schaaly");

                    b.HasKey("Docid", "Mtnid");

                    b.ToTable("mtn", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ofs", b =>
                {
                    b.Property<int>("Ofsid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("ofsid");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Ofsid"));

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

                    b.HasIndex("Oftid");

                    b.ToTable("ofs", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Oft", b =>
                {
                    b.Property<int>("Oftid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("oftid");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Oftid"));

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

                    b.ToTable("oft", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ond", b =>
                {
                    b.Property<int>("Ondid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("ondid");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Ondid"));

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

                    b.HasIndex("Prjid");

                    b.ToTable("ond", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ons", b =>
                {
                    b.Property<int>("Onsid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("onsid");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Onsid"));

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

                    b.HasKey("Onsid");

                    b.HasIndex("Ondid");

                    b.HasIndex("Docid", "Ktpid");

                    b.ToTable("ons", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Osp", b =>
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

                    b.ToTable("osp", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Prj", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int?>("Bgrmapid")
                        .HasColumnType("int")
                        .HasColumnName("bgrmapid");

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

                    b.Property<string>("Vlt")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("nvarchar(5)")
                        .HasColumnName("vlt")
                        .HasMaxLength(5)
                        .HasDefaultValueSql("('EUR')");

                    b.HasKey("Id");

                    b.HasIndex("Bgrmapid");

                    b.HasIndex("Cd")
                        .IsUnique()
                        .HasDatabaseName("IX_PrjCode");

                    b.HasIndex("Mapid");

                    b.HasIndex("Totbgrid");

                    b.ToTable("prj", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rapport", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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
                        .HasDatabaseName("IX_Table");

                    b.ToTable("rapport", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("Appid")
                        .HasColumnType("int")
                        .HasColumnName("appid");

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

                    b.ToTable("rol", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rptrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("Rolid")
                        .HasColumnType("int")
                        .HasColumnName("rolid");

                    b.Property<int>("Rptid")
                        .HasColumnType("int")
                        .HasColumnName("rptid");

                    b.HasKey("Id");

                    b.HasIndex("Rolid");

                    b.HasIndex("Rptid");

                    b.ToTable("rptrol", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Sjb", b =>
                {
                    b.Property<int>("Sjbid")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("sjbid");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Sjbid"));

                    b.Property<int>("Docid")
                        .HasColumnType("int")
                        .HasColumnName("docid");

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

                    b.HasIndex("Docid", "Tblsrt", "Tblnme", "Nme")
                        .IsUnique()
                        .HasDatabaseName("IX_sjb");

                    b.ToTable("sjb", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Stu", b =>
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

                    b.HasIndex("Docid", "Prtid")
                        .HasDatabaseName("IX_StuPrtid");

                    b.HasIndex("Docid", "Rglid")
                        .IsUnique()
                        .HasDatabaseName("IX_StuRglid");

                    b.ToTable("stu", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulb", b =>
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

                    b.ToTable("ulb", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulc", b =>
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

                    b.HasIndex("Docid", "Ulncde");

                    b.ToTable("ulc", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.User", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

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

                    b.ToTable("user", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Usrrol", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("id");

                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                    b.Property<int>("Rolid")
                        .HasColumnType("int")
                        .HasColumnName("rolid");

                    b.Property<int>("Usrid")
                        .HasColumnType("int")
                        .HasColumnName("usrid");

                    b.HasKey("Id");

                    b.HasIndex("Rolid");

                    b.HasIndex("Usrid");

                    b.ToTable("usrrol", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Valuta", b =>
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

                    b.ToTable("valuta", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Vzp", b =>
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

                    b.ToTable("vzp", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Alg", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Alg")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_alg_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.AutObjRol", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Rol", "Rol")
                        .WithMany("AutObjRol")
                        .HasForeignKey("RolId")
                        .IsRequired()
                        .HasConstraintName("FK_autobjrol_rol");

                    b.Navigation("Rol");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bbd", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Bbd")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_bbd_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bgr", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Map", "Map")
                        .WithMany("Bgr")
                        .HasForeignKey("Mapid")
                        .IsRequired()
                        .HasConstraintName("FK_bgr_map");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Bva", "Bva")
                        .WithMany("Bgr")
                        .HasForeignKey("Docid", "Vlt", "Bvaid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("FK_bgr_bva");

                    b.Navigation("Bva");

                    b.Navigation("Map");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.BgrDoc", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("BgrDoc")
                        .HasForeignKey("Docid")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired()
                        .HasConstraintName("FK_bgrdoc_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cache", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.App", "App")
                        .WithMany("Cache")
                        .HasForeignKey("Appid")
                        .IsRequired()
                        .HasConstraintName("FK_cache_app");

                    b.Navigation("App");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cmt", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Cmt")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_cmt_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Elt", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Elt")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_elt_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Functie", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Fungroep", "Fungrp")
                        .WithMany("Functie")
                        .HasForeignKey("Fungrpid")
                        .HasConstraintName("FK_functie_fungroep");

                    b.Navigation("Fungrp");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Funrol", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Functie", "Fun")
                        .WithMany("Funrol")
                        .HasForeignKey("Funid")
                        .IsRequired()
                        .HasConstraintName("FK_funrol_functie");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Rol", "Rol")
                        .WithMany("Funrol")
                        .HasForeignKey("Rolid")
                        .IsRequired()
                        .HasConstraintName("FK_funrol_rol");

                    b.Navigation("Fun");

                    b.Navigation("Rol");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ktp", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Ktp")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_ktp_bgr");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Mid", "Mid")
                        .WithMany("Ktp")
                        .HasForeignKey("Docid", "Midid")
                        .IsRequired()
                        .HasConstraintName("FK_ktp_mid");

                    b.Navigation("Doc");

                    b.Navigation("Mid");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mgr", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Mgr")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_mgr_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mid", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Mid")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_mid_bgr");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Bva", "Bva")
                        .WithMany("Mid")
                        .HasForeignKey("Docid", "Bgrvltid")
                        .HasPrincipalKey("Docid", "Bvaid")
                        .HasConstraintName("FK_bva_mid");

                    b.Navigation("Bva");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmk", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Mdl", "Mdl")
                        .WithMany("Mmk")
                        .HasForeignKey("Docid", "Mid")
                        .IsRequired()
                        .HasConstraintName("FK_mmk_docmdl");

                    b.Navigation("Mdl");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmv", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Mdl", "Mdl")
                        .WithMany("Mmv")
                        .HasForeignKey("Docid", "Mid")
                        .IsRequired()
                        .HasConstraintName("FK_mmv_docmdl");

                    b.Navigation("Mdl");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Msk", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Msk")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_msk_bgr");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Mst", "Mst")
                        .WithMany("Msk")
                        .HasForeignKey("Docid", "Mstid")
                        .IsRequired()
                        .HasConstraintName("FK_msk_docmst");

                    b.Navigation("Doc");

                    b.Navigation("Mst");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mst", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Mst")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_mst_bgr");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Mdl", "Mdl")
                        .WithMany("Mst")
                        .HasForeignKey("Docid", "Mdlid")
                        .IsRequired()
                        .HasConstraintName("FK_mst_docmdl");

                    b.Navigation("Doc");

                    b.Navigation("Mdl");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mtn", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Mtn")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_mtn_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ofs", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Oft", "Oft")
                        .WithMany("Ofs")
                        .HasForeignKey("Oftid")
                        .HasConstraintName("FK_ofs_oft");

                    b.Navigation("Oft");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Oft", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Ond", "Ond")
                        .WithMany("Oft")
                        .HasForeignKey("Ondid")
                        .HasConstraintName("FK_oft_ond");

                    b.Navigation("Ond");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ond", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Prj", "Prj")
                        .WithMany("Ond")
                        .HasForeignKey("Prjid")
                        .HasConstraintName("FK_ond_prj");

                    b.Navigation("Prj");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ons", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Ond", "Ond")
                        .WithMany("Ons")
                        .HasForeignKey("Ondid")
                        .HasConstraintName("FK_ons_ond");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Ktp", "Ktp")
                        .WithMany("Ons")
                        .HasForeignKey("Docid", "Ktpid")
                        .OnDelete(DeleteBehavior.SetNull)
                        .HasConstraintName("FK_ons_ktp");

                    b.Navigation("Ktp");

                    b.Navigation("Ond");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Osp", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Osp")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_osp_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Prj", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Map", "Bgrmap")
                        .WithMany("PrjBgrmap")
                        .HasForeignKey("Bgrmapid")
                        .HasConstraintName("FK_prj_bgrmap");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Map", "Map")
                        .WithMany("PrjMap")
                        .HasForeignKey("Mapid")
                        .IsRequired()
                        .HasConstraintName("FK_prj_map");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Totbgr")
                        .WithMany("Prj")
                        .HasForeignKey("Totbgrid")
                        .HasConstraintName("FK_prj_bgr");

                    b.Navigation("Bgrmap");

                    b.Navigation("Map");

                    b.Navigation("Totbgr");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rptrol", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Rol", "Rol")
                        .WithMany("Rptrol")
                        .HasForeignKey("Rolid")
                        .IsRequired()
                        .HasConstraintName("FK_rptrol_rol");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Rapport", "Rpt")
                        .WithMany("Rptrol")
                        .HasForeignKey("Rptid")
                        .IsRequired()
                        .HasConstraintName("FK_rptrol_rapport");

                    b.Navigation("Rol");

                    b.Navigation("Rpt");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Stu", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Stu")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_stu_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulb", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Ulb")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_ulb_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulc", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Ulc")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_ulc_bgr");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Elt", "Elt")
                        .WithMany("Ulc")
                        .HasForeignKey("Docid", "Eltid")
                        .IsRequired()
                        .HasConstraintName("FK_ulc_elt");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Ulb", "Ulb")
                        .WithMany("Ulc")
                        .HasForeignKey("Docid", "Ulncde")
                        .IsRequired()
                        .HasConstraintName("FK_ulc_ulb");

                    b.Navigation("Doc");

                    b.Navigation("Elt");

                    b.Navigation("Ulb");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Usrrol", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Rol", "Rol")
                        .WithMany("Usrrol")
                        .HasForeignKey("Rolid")
                        .IsRequired()
                        .HasConstraintName("FK_usrrol_rol");

                    b.HasOne("TalviNix.Data.MSSQL.Models.User", "Usr")
                        .WithMany("Usrrol")
                        .HasForeignKey("Usrid")
                        .IsRequired()
                        .HasConstraintName("FK_usrrol_user");

                    b.Navigation("Rol");

                    b.Navigation("Usr");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Vzp", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Vzp")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_vzp_bgr");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Elt", "Elt")
                        .WithMany("Vzp")
                        .HasForeignKey("Docid", "Eltid")
                        .IsRequired()
                        .HasConstraintName("FK_vzp_elt");

                    b.Navigation("Doc");

                    b.Navigation("Elt");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.App", b =>
                {
                    b.Navigation("Cache");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bgr", b =>
                {
                    b.Navigation("Alg");

                    b.Navigation("Bbd");

                    b.Navigation("BgrDoc");

                    b.Navigation("Cmt");

                    b.Navigation("Elt");

                    b.Navigation("Ktp");

                    b.Navigation("Mgr");

                    b.Navigation("Mid");

                    b.Navigation("Msk");

                    b.Navigation("Mst");

                    b.Navigation("Mtn");

                    b.Navigation("Osp");

                    b.Navigation("Prj");

                    b.Navigation("Stu");

                    b.Navigation("Ulb");

                    b.Navigation("Ulc");

                    b.Navigation("Vzp");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bva", b =>
                {
                    b.Navigation("Bgr");

                    b.Navigation("Mid");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Elt", b =>
                {
                    b.Navigation("Ulc");

                    b.Navigation("Vzp");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Functie", b =>
                {
                    b.Navigation("Funrol");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Fungroep", b =>
                {
                    b.Navigation("Functie");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ktp", b =>
                {
                    b.Navigation("Ons");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Map", b =>
                {
                    b.Navigation("Bgr");

                    b.Navigation("PrjBgrmap");

                    b.Navigation("PrjMap");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mdl", b =>
                {
                    b.Navigation("Mmk");

                    b.Navigation("Mmv");

                    b.Navigation("Mst");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mid", b =>
                {
                    b.Navigation("Ktp");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mst", b =>
                {
                    b.Navigation("Msk");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Oft", b =>
                {
                    b.Navigation("Ofs");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ond", b =>
                {
                    b.Navigation("Oft");

                    b.Navigation("Ons");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Prj", b =>
                {
                    b.Navigation("Ond");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rapport", b =>
                {
                    b.Navigation("Rptrol");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rol", b =>
                {
                    b.Navigation("AutObjRol");

                    b.Navigation("Funrol");

                    b.Navigation("Rptrol");

                    b.Navigation("Usrrol");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulb", b =>
                {
                    b.Navigation("Ulc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.User", b =>
                {
                    b.Navigation("Usrrol");
                });
#pragma warning restore 612, 618
        }
    }
}
