using System;
using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace TalviNix.Data.Migrations
{
    public partial class ToevoegenAutObjRolPrimaryKey : Migration
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.2")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder);

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Alg", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<string>("Cat").HasMaxLength(20).HasColumnType("nvarchar(20)").HasColumnName("cat");
                    b.Property<string>("Nme").HasMaxLength(80).HasColumnType("nvarchar(80)").HasColumnName("nme");
                    b.Property<int>("Mstkid").HasColumnType("int").HasColumnName("mstkid");
                    b.Property<string>("Oms").IsRequired().HasMaxLength(80).HasColumnType("nvarchar(80)").HasColumnName("oms");
                    b.Property<int?>("Rglnr").HasColumnType("int").HasColumnName("rglnr");
                    b.Property<string>("Tpe").IsRequired().HasMaxLength(3).HasColumnType("nvarchar(3)").HasColumnName("tpe");
                    b.Property<string>("Wde").IsRequired().HasMaxLength(1024).HasColumnType("nvarchar(1024)").HasColumnName("wde");

                    b.HasKey("Docid", "Cat", "Nme");

                    b.ToTable("alg", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.App", b =>
                {
                    b.Property<int>("Id").HasColumnType("int").HasColumnName("id");
                    b.Property<string>("Nme").IsRequired().HasMaxLength(30).HasColumnType("nvarchar(30)").HasColumnName("nme");
                    b.Property<string>("Oms").IsRequired().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("oms");

                    b.HasKey("Id");

                    b.ToTable("app", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.AutObjRol", b =>
                {
                    b.Property<int>("AppId").HasColumnType("int").HasColumnName("appid");
                    b.Property<int>("Id").HasColumnType("int").HasColumnName("id");
                    b.Property<int>("ObjId").HasColumnType("int").HasColumnName("objid");
                    b.Property<string>("ObjType").IsRequired().HasMaxLength(1).HasColumnType("nvarchar(1)").HasColumnName("objtype");
                    b.Property<int>("RolId").HasColumnType("int");

                    b.ToTable("autobjrol", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bbd", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Sie").HasColumnType("int").HasColumnName("sie");
                    b.Property<int>("Vlgnr").HasColumnType("int").HasColumnName("vlgnr");
                    b.Property<string>("Kst").HasMaxLength(3).HasColumnType("nvarchar(3)").HasColumnName("kst");
                    b.Property<int>("Afd").HasColumnType("int").HasColumnName("afd");
                    b.Property<decimal>("Bdrpcthvh").HasColumnType("decimal(16, 5)").HasColumnName("bdrpcthvh");
                    b.Property<string>("Cclcde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("cclcde");
                    b.Property<int>("Mstkid").HasColumnType("int").HasColumnName("mstkid");
                    b.Property<string>("Oms").HasColumnType("nvarchar(max)").HasColumnName("oms");
                    b.Property<string>("Srt").HasMaxLength(3).HasColumnType("nvarchar(3)").HasColumnName("srt");
                    b.Property<string>("Vzpid").HasMaxLength(2).HasColumnType("nvarchar(2)").HasColumnName("vzpid");

                    b.HasKey("Docid", "Sie", "Vlgnr", "Kst");

                    b.ToTable("bbd", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bgr", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int?>("Aclind").HasColumnType("int").HasColumnName("aclind");
                    b.Property<decimal>("Btoarb").HasColumnType("decimal(16, 5)").HasColumnName("btoarb");
                    b.Property<decimal>("Btomta").HasColumnType("decimal(16, 5)").HasColumnName("btomta");
                    b.Property<decimal>("Btomte").HasColumnType("decimal(16, 5)").HasColumnName("btomte");
                    b.Property<decimal>("Btooda").HasColumnType("decimal(16, 5)").HasColumnName("btooda");
                    b.Property<decimal>("Btostr").HasColumnType("decimal(16, 5)").HasColumnName("btostr");
                    b.Property<decimal>("Btotot").HasColumnType("decimal(16, 5)").HasColumnName("btotot");
                    b.Property<int>("Bvaid").HasColumnType("int").HasColumnName("bvaid");
                    b.Property<string>("Dtm").IsRequired().HasMaxLength(29).HasColumnType("nvarchar(29)").HasColumnName("dtm");
                    b.Property<int?>("Freq").HasColumnType("int").HasColumnName("freq");
                    b.Property<string>("Inbjt").HasColumnType("nvarchar(max)").HasColumnName("inbjt");
                    b.Property<int?>("Invind").HasColumnType("int").HasColumnName("invind");
                    b.Property<int>("Mapid").HasColumnType("int").HasColumnName("mapid");
                    b.Property<string>("Nme").IsRequired().HasMaxLength(255).HasColumnType("nvarchar(255)").HasColumnName("nme");
                    b.Property<decimal>("Ntoarb").HasColumnType("decimal(16, 5)").HasColumnName("ntoarb");
                    b.Property<decimal>("Ntomta").HasColumnType("decimal(16, 5)").HasColumnName("ntomta");
                    b.Property<decimal>("Ntomte").HasColumnType("decimal(16, 5)").HasColumnName("ntomte");
                    b.Property<decimal>("Ntooda").HasColumnType("decimal(16, 5)").HasColumnName("ntooda");
                    b.Property<decimal>("Ntostr").HasColumnType("decimal(16, 5)").HasColumnName("ntostr");
                    b.Property<decimal>("Ntotot").HasColumnType("decimal(16, 5)").HasColumnName("ntotot");
                    b.Property<string>("Oms").HasColumnType("nvarchar(max)").HasColumnName("oms");
                    b.Property<int?>("Prjid").HasColumnType("int").HasColumnName("prjid");
                    b.Property<string>("Rko").HasColumnType("nvarchar(max)").HasColumnName("rko");
                    b.Property<decimal>("Totuur").HasColumnType("decimal(16, 5)").HasColumnName("totuur");
                    b.Property<string>("Tpe").HasMaxLength(3).HasColumnType("nvarchar(3)").HasColumnName("tpe");
                    b.Property<string>("Usr").IsRequired().HasMaxLength(22).HasColumnType("nvarchar(22)").HasColumnName("usr");
                    b.Property<string>("Vbld").HasColumnType("nvarchar(max)").HasColumnName("vbld");
                    b.Property<string>("Vlt").IsRequired().HasMaxLength(5).HasColumnType("nvarchar(5)").HasColumnName("vlt");
                    b.Property<int>("Vrs").HasColumnType("int").HasColumnName("vrs");

                    b.HasKey("Docid");

                    b.HasIndex("Mapid");

                    b.HasIndex("Docid", "Vlt", "Bvaid");

                    b.ToTable("bgr", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.BgrDoc", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<byte[]>("Inhoud").IsRequired().HasColumnType("varbinary(max)").HasColumnName("inhoud");
                    b.Property<string>("Naam").IsRequired().HasMaxLength(256).HasColumnType("nvarchar(256)").HasColumnName("naam");

                    b.HasKey("Docid");

                    b.ToTable("bgrdoc", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bva", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<string>("Vlt").HasMaxLength(5).HasColumnType("nvarchar(5)").HasColumnName("vlt");
                    b.Property<int>("Bvaid").HasColumnType("int").HasColumnName("bvaid");
                    b.Property<string>("Datum").HasMaxLength(8).HasColumnType("nvarchar(8)").HasColumnName("datum");
                    b.Property<decimal>("Koers").HasColumnType("decimal(14, 5)").HasColumnName("koers");
                    b.Property<string>("Oms").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("oms");
                    b.Property<string>("Teken").HasMaxLength(5).HasColumnType("nvarchar(5)").HasColumnName("teken");

                    b.HasKey("Docid", "Vlt", "Bvaid");

                    b.HasIndex("Docid", "Bvaid").IsUnique().HasDatabaseName("uqc_docid_bvaid");

                    b.ToTable("bva", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cache", b =>
                {
                    b.Property<int>("Appid").HasColumnType("int").HasColumnName("appid");
                    b.Property<string>("Key").HasMaxLength(20).HasColumnType("nvarchar(20)").HasColumnName("key");
                    b.Property<DateTime>("Crtd").HasColumnType("datetime").HasColumnName("crtd");
                    b.Property<string>("Val").IsRequired().HasColumnType("nvarchar(max)").HasColumnName("val");

                    b.HasKey("Appid", "Key");

                    b.ToTable("cache", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cds", b =>
                {
                    b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("id");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));
                    b.Property<string>("Cat").HasMaxLength(20).HasColumnType("nvarchar(20)").HasColumnName("cat");
                    b.Property<string>("Cde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("cde");
                    b.Property<string>("Oms").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("oms");
                    b.Property<string>("Srt").HasMaxLength(10).HasColumnType("nvarchar(10)").HasColumnName("srt");

                    b.HasKey("Id");

                    b.ToTable("cds", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cmt", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Cmtid").HasColumnType("int").HasColumnName("cmtid");
                    b.Property<string>("Cclcde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("cclcde");
                    b.Property<string>("Loccde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("loccde");
                    b.Property<string>("Plncde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("plncde");
                    b.Property<int>("Stt").HasColumnType("int").HasColumnName("stt");
                    b.Property<string>("Txt").HasColumnType("nvarchar(max)").HasColumnName("txt");

                    b.HasKey("Docid", "Cmtid");

                    b.ToTable("cmt", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Elt", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Eltid").HasColumnType("int").HasColumnName("eltid");
                    b.Property<string>("Altcde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("altcde");
                    b.Property<decimal>("Bgharb").HasColumnType("decimal(16, 5)").HasColumnName("bgharb");
                    b.Property<decimal>("Bghmta").HasColumnType("decimal(16, 5)").HasColumnName("bghmta");
                    b.Property<decimal>("Bghmte").HasColumnType("decimal(16, 5)").HasColumnName("bghmte");
                    b.Property<decimal>("Bghoda").HasColumnType("decimal(16, 5)").HasColumnName("bghoda");
                    b.Property<decimal>("Bghtot").HasColumnType("decimal(16, 5)").HasColumnName("bghtot");
                    b.Property<decimal>("Bglarb").HasColumnType("decimal(16, 5)").HasColumnName("bglarb");
                    b.Property<decimal>("Bglmta").HasColumnType("decimal(16, 5)").HasColumnName("bglmta");
                    b.Property<decimal>("Bglmte").HasColumnType("decimal(16, 5)").HasColumnName("bglmte");
                    b.Property<decimal>("Bgloda").HasColumnType("decimal(16, 5)").HasColumnName("bgloda");
                    b.Property<decimal>("Bgltot").HasColumnType("decimal(16, 5)").HasColumnName("bgltot");
                    b.Property<string>("Bstcde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bstcde");
                    b.Property<decimal>("Btoarb").HasColumnType("decimal(16, 5)").HasColumnName("btoarb");
                    b.Property<decimal>("Btohvh").HasColumnType("decimal(16, 5)").HasColumnName("btohvh");
                    b.Property<decimal>("Btomta").HasColumnType("decimal(16, 5)").HasColumnName("btomta");
                    b.Property<decimal>("Btomte").HasColumnType("decimal(16, 5)").HasColumnName("btomte");
                    b.Property<decimal>("Btooda").HasColumnType("decimal(16, 5)").HasColumnName("btooda");
                    b.Property<decimal>("Btotot").HasColumnType("decimal(16, 5)").HasColumnName("btotot");
                    b.Property<string>("Bwcarb").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcarb");
                    b.Property<string>("Bwcmta").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcmta");
                    b.Property<string>("Bwcmte").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcmte");
                    b.Property<string>("Bwcoda").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcoda");
                    b.Property<string>("Cclcde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("cclcde");
                    b.Property<string>("Dri").IsRequired().HasMaxLength(3).HasColumnType("nvarchar(3)").HasColumnName("dri");
                    b.Property<string>("Eanartcde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("eanartcde");
                    b.Property<string>("Enh").HasMaxLength(20).HasColumnType("nvarchar(20)").HasColumnName("enh");
                    b.Property<decimal>("Enhprs").HasColumnType("decimal(16, 5)").HasColumnName("enhprs");
                    b.Property<string>("Fto").HasColumnType("nvarchar(max)").HasColumnName("fto");
                    b.Property<decimal>("Hvh").HasColumnType("decimal(16, 5)").HasColumnName("hvh");
                    b.Property<string>("Lngtxt").HasColumnType("nvarchar(max)").HasColumnName("lngtxt");
                    b.Property<string>("Loccde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("loccde");
                    b.Property<decimal>("Mpt").HasColumnType("decimal(16, 5)").HasColumnName("mpt");
                    b.Property<int?>("Mstkid").HasColumnType("int").HasColumnName("mstkid");
                    b.Property<Guid>("Mtnguid").HasColumnType("uniqueidentifier").HasColumnName("mtnguid");
                    b.Property<decimal>("Ntoarb").HasColumnType("decimal(16, 5)").HasColumnName("ntoarb");
                    b.Property<decimal>("Ntomta").HasColumnType("decimal(16, 5)").HasColumnName("ntomta");
                    b.Property<decimal>("Ntomte").HasColumnType("decimal(16, 5)").HasColumnName("ntomte");
                    b.Property<decimal>("Ntooda").HasColumnType("decimal(16, 5)").HasColumnName("ntooda");
                    b.Property<decimal>("Ntotot").HasColumnType("decimal(16, 5)").HasColumnName("ntotot");
                    b.Property<int?>("Oid").HasColumnType("int").HasColumnName("oid");
                    b.Property<string>("Oms").HasColumnType("nvarchar(max)").HasColumnName("oms");
                    b.Property<string>("Ondcde").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("ondcde").HasDefaultValueSql("('')");
                    b.Property<string>("Plncde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("plncde");
                    b.Property<decimal>("Prdfact").HasColumnType("decimal(16, 5)").HasColumnName("prdfact");
                    b.Property<string>("Pstaard").ValueGeneratedOnAdd().HasMaxLength(1).IsUnicode(false).HasColumnType("varchar(1)").HasColumnName("pstaard").HasDefaultValueSql("('')");
                    b.Property<string>("Scenario").HasColumnType("nvarchar(max)").HasColumnName("scenario");
                    b.Property<int>("Stt").HasColumnType("int").HasColumnName("stt");
                    b.Property<decimal>("Totuur").HasColumnType("decimal(16, 5)").HasColumnName("totuur");

                    b.HasKey("Docid", "Eltid");

                    b.ToTable("elt", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Functie", b =>
                {
                    b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("id");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));
                    b.Property<int>("Appid").HasColumnType("int").HasColumnName("appid");
                    b.Property<string>("Cd").IsRequired().HasMaxLength(10).HasColumnType("nvarchar(10)").HasColumnName("cd");
                    b.Property<int?>("Fungrpid").HasColumnType("int").HasColumnName("fungrpid");
                    b.Property<string>("Mdl").IsRequired().HasMaxLength(10).HasColumnType("nvarchar(10)").HasColumnName("mdl");
                    b.Property<string>("Oms").IsRequired().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("oms");

                    b.HasKey("Id");

                    b.HasIndex("Fungrpid");

                    b.HasIndex("Appid", "Cd").IsUnique().HasDatabaseName("IX_fun");

                    b.ToTable("functie", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Fungroep", b =>
                {
                    b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("id");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));
                    b.Property<int>("Appid").HasColumnType("int").HasColumnName("appid");
                    b.Property<string>("Cd").IsRequired().HasMaxLength(10).HasColumnType("nvarchar(10)").HasColumnName("cd");
                    b.Property<string>("Oms").IsRequired().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("oms");

                    b.HasKey("Id");

                    b.HasIndex("Appid", "Cd").IsUnique().HasDatabaseName("IX_fungroep");

                    b.ToTable("fungroep", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Funrol", b =>
                {
                    b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("id");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));
                    b.Property<int>("Funid").HasColumnType("int").HasColumnName("funid");
                    b.Property<int>("Rolid").HasColumnType("int").HasColumnName("rolid");

                    b.HasKey("Id");

                    b.HasIndex("Funid");

                    b.HasIndex("Rolid");

                    b.ToTable("funrol", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ktp", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Ktpid").HasColumnType("int").HasColumnName("ktpid");
                    b.Property<string>("Altcde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("altcde");
                    b.Property<string>("Bstcde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bstcde");
                    b.Property<decimal>("Btoarb").HasColumnType("decimal(16, 5)").HasColumnName("btoarb");
                    b.Property<decimal>("Btomta").HasColumnType("decimal(16, 5)").HasColumnName("btomta");
                    b.Property<decimal>("Btomte").HasColumnType("decimal(16, 5)").HasColumnName("btomte");
                    b.Property<decimal>("Btooda").HasColumnType("decimal(16, 5)").HasColumnName("btooda");
                    b.Property<decimal>("Btotot").HasColumnType("decimal(16, 5)").HasColumnName("btotot");
                    b.Property<string>("Btwarb").ValueGeneratedOnAdd().HasMaxLength(1).HasColumnType("nvarchar(1)").HasColumnName("btwarb").HasDefaultValueSql("('')");
                    b.Property<string>("Btwmta").ValueGeneratedOnAdd().HasMaxLength(1).HasColumnType("nvarchar(1)").HasColumnName("btwmta").HasDefaultValueSql("('')");
                    b.Property<string>("Btwmte").ValueGeneratedOnAdd().HasMaxLength(1).HasColumnType("nvarchar(1)").HasColumnName("btwmte").HasDefaultValueSql("('')");
                    b.Property<string>("Btwoda").ValueGeneratedOnAdd().HasMaxLength(1).HasColumnType("nvarchar(1)").HasColumnName("btwoda").HasDefaultValueSql("('')");
                    b.Property<string>("Bwcarb").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcarb");
                    b.Property<string>("Bwcmta").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcmta");
                    b.Property<string>("Bwcmte").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcmte");
                    b.Property<string>("Bwcoda").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcoda");
                    b.Property<string>("Dri").IsRequired().HasMaxLength(3).HasColumnType("nvarchar(3)").HasColumnName("dri");
                    b.Property<decimal>("Enhprs").HasColumnType("decimal(16, 5)").HasColumnName("enhprs");
                    b.Property<decimal>("Fachvh").HasColumnType("decimal(16, 5)").HasColumnName("fachvh");
                    b.Property<decimal>("Hvh").HasColumnType("decimal(16, 5)").HasColumnName("hvh");
                    b.Property<string>("Lngtxt").HasColumnType("nvarchar(max)").HasColumnName("lngtxt");
                    b.Property<string>("Loccde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("loccde");
                    b.Property<int>("Midid").HasColumnType("int").HasColumnName("midid");
                    b.Property<decimal>("Mpt").HasColumnType("decimal(16, 5)").HasColumnName("mpt");
                    b.Property<int>("Mstkid").HasColumnType("int").HasColumnName("mstkid");
                    b.Property<Guid>("Mtnguid").HasColumnType("uniqueidentifier").HasColumnName("mtnguid");
                    b.Property<decimal>("Ntoarb").HasColumnType("decimal(16, 5)").HasColumnName("ntoarb");
                    b.Property<decimal>("Ntomta").HasColumnType("decimal(16, 5)").HasColumnName("ntomta");
                    b.Property<decimal>("Ntomte").HasColumnType("decimal(16, 5)").HasColumnName("ntomte");
                    b.Property<decimal>("Ntooda").HasColumnType("decimal(16, 5)").HasColumnName("ntooda");
                    b.Property<decimal>("Ntotot").HasColumnType("decimal(16, 5)").HasColumnName("ntotot");
                    b.Property<string>("Offertenaam").ValueGeneratedOnAdd().HasMaxLength(100).HasColumnType("nvarchar(100)").HasColumnName("offertenaam").HasDefaultValueSql("('')");
                    b.Property<int?>("Oid").HasColumnType("int").HasColumnName("oid");
                    b.Property<string>("Ondcde").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("ondcde").HasDefaultValueSql("('')");
                    b.Property<string>("Plncde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("plncde");
                    b.Property<decimal>("Prdfact").HasColumnType("decimal(16, 5)").HasColumnName("prdfact");
                    b.Property<string>("Pstaard").ValueGeneratedOnAdd().HasMaxLength(1).IsUnicode(false).HasColumnType("varchar(1)").HasColumnName("pstaard").HasDefaultValueSql("('')");
                    b.Property<string>("Scenario").HasColumnType("nvarchar(max)").HasColumnName("scenario");
                    b.Property<int>("Stt").HasColumnType("int").HasColumnName("stt");
                    b.Property<decimal>("Tij").HasColumnType("decimal(16, 5)").HasColumnName("tij");
                    b.Property<decimal>("Uur").HasColumnType("decimal(16, 5)").HasColumnName("uur");
                    b.Property<string>("Vzpid").IsRequired().HasMaxLength(1).HasColumnType("nvarchar(1)").HasColumnName("vzpid");

                    b.HasKey("Docid", "Ktpid");

                    b.HasIndex("Docid", "Midid").HasDatabaseName("IX_ktp_mid");

                    b.ToTable("ktp", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Map", b =>
                {
                    b.Property<int>("Mapid").HasColumnType("int").HasColumnName("mapid");
                    b.Property<string>("Nme").IsRequired().HasMaxLength(80).HasColumnType("nvarchar(80)").HasColumnName("nme");
                    b.Property<int>("Prtid").HasColumnType("int").HasColumnName("prtid");

                    b.HasKey("Mapid");

                    b.ToTable("map", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mdl", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Mid").HasColumnType("int").HasColumnName("mid");
                    b.Property<string>("Dtm").HasMaxLength(20).HasColumnType("nvarchar(20)").HasColumnName("dtm");
                    b.Property<string>("Nme").IsRequired().HasMaxLength(38).HasColumnType("nvarchar(38)").HasColumnName("nme");
                    b.Property<string>("Oms").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("oms");
                    b.Property<string>("Pom").HasMaxLength(20).HasColumnType("nvarchar(20)").HasColumnName("pom");
                    b.Property<short>("Sgk").HasColumnType("smallint").HasColumnName("sgk");
                    b.Property<string>("Tlt").HasColumnType("nvarchar(max)").HasColumnName("tlt");
                    b.Property<string>("Url").HasColumnType("nvarchar(max)").HasColumnName("url");

                    b.HasKey("Docid", "Mid");

                    b.ToTable("mdl", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mgr", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Mgoid").HasColumnType("int").HasColumnName("mgoid");
                    b.Property<int>("Mstid").HasColumnType("int").HasColumnName("mstid");
                    b.Property<int>("Rglid").HasColumnType("int").HasColumnName("rglid");
                    b.Property<int>("Klmid").HasColumnType("int").HasColumnName("klmid");
                    b.Property<int>("Rglsoort").HasColumnType("int").HasColumnName("rglsoort");

                    b.HasKey("Docid", "Mgoid", "Mstid", "Rglid");

                    b.ToTable("mgr", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mid", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Midid").HasColumnType("int").HasColumnName("midid");
                    b.Property<int?>("Bgrvltid").HasColumnType("int").HasColumnName("bgrvltid");
                    b.Property<string>("Eanartcde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("eanartcde");
                    b.Property<string>("Enh").HasMaxLength(20).HasColumnType("nvarchar(20)").HasColumnName("enh");
                    b.Property<decimal>("Enhprsmta").HasColumnType("decimal(16, 5)").HasColumnName("enhprsmta");
                    b.Property<decimal>("Enhprsmte").HasColumnType("decimal(16, 5)").HasColumnName("enhprsmte");
                    b.Property<decimal>("Enhprsoda").HasColumnType("decimal(16, 5)").HasColumnName("enhprsoda");
                    b.Property<decimal>("Facarb").HasColumnType("decimal(16, 5)").HasColumnName("facarb");
                    b.Property<decimal>("Facmta").HasColumnType("decimal(16, 5)").HasColumnName("facmta");
                    b.Property<decimal>("Facmte").HasColumnType("decimal(16, 5)").HasColumnName("facmte");
                    b.Property<decimal>("Facoda").HasColumnType("decimal(16, 5)").HasColumnName("facoda");
                    b.Property<string>("Fto").HasColumnType("nvarchar(max)").HasColumnName("fto");
                    b.Property<decimal?>("Kltkrtpct").ValueGeneratedOnAdd().HasColumnType("decimal(16, 5)").HasColumnName("kltkrtpct").HasDefaultValueSql("((0))");
                    b.Property<string>("Krtgrpcde").IsRequired().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("krtgrpcde");
                    b.Property<string>("Levartcode").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("levartcode").HasDefaultValueSql("('')");
                    b.Property<string>("Levartprdt").ValueGeneratedOnAdd().HasMaxLength(8).HasColumnType("nvarchar(8)").HasColumnName("levartprdt").HasDefaultValueSql("('')");
                    b.Property<decimal?>("Levbrmatpr").ValueGeneratedOnAdd().HasColumnType("decimal(16, 5)").HasColumnName("levbrmatpr").HasDefaultValueSql("((0))");
                    b.Property<string>("Levgtincde").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("levgtincde").HasDefaultValueSql("('')");
                    b.Property<decimal?>("Levkrtpct").ValueGeneratedOnAdd().HasColumnType("decimal(16, 5)").HasColumnName("levkrtpct").HasDefaultValueSql("((0))");
                    b.Property<string>("Levnaam").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("levnaam").HasDefaultValueSql("('')");
                    b.Property<string>("Midcde").IsRequired().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("midcde");
                    b.Property<string>("Oms").HasColumnType("nvarchar(max)").HasColumnName("oms");
                    b.Property<string>("Tijenh").HasMaxLength(20).HasColumnType("nvarchar(20)").HasColumnName("tijenh");
                    b.Property<string>("Ulncde").IsRequired().HasMaxLength(10).HasColumnType("nvarchar(10)").HasColumnName("ulncde");
                    b.Property<decimal>("Untnrmbb").HasColumnType("decimal(16, 5)").HasColumnName("untnrmbb");
                    b.Property<decimal>("Untnrmbl").HasColumnType("decimal(16, 5)").HasColumnName("untnrmbl");
                    b.Property<decimal>("Untnrmne").HasColumnType("decimal(16, 5)").HasColumnName("untnrmne");
                    b.Property<decimal>("Untnrmnr").HasColumnType("decimal(16, 5)").HasColumnName("untnrmnr");
                    b.Property<string>("Unttaakcde").IsRequired().HasMaxLength(6).HasColumnType("nvarchar(6)").HasColumnName("unttaakcde");
                    b.Property<decimal>("Uurnrm").HasColumnType("decimal(16, 5)").HasColumnName("uurnrm");
                    b.Property<int>("Uurnrmtpe").HasColumnType("int").HasColumnName("uurnrmtpe");
                    b.Property<string>("Wzgdtm").IsRequired().HasMaxLength(8).HasColumnType("nvarchar(8)").HasColumnName("wzgdtm");
                    b.Property<int>("beschsts").HasColumnType("int");
                    b.Property<int>("bloksts").HasColumnType("int");
                    b.Property<string>("ibcode").HasColumnType("nvarchar(max)");

                    b.HasKey("Docid", "Midid");

                    b.HasIndex("Docid", "Bgrvltid");

                    b.ToTable("mid", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmk", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Mid").HasColumnType("int").HasColumnName("mid");
                    b.Property<short>("Mki").HasColumnType("smallint").HasColumnName("mki");
                    b.Property<string>("Dla").HasMaxLength(3).HasColumnType("nvarchar(3)").HasColumnName("dla");
                    b.Property<string>("Fml").HasColumnType("nvarchar(max)").HasColumnName("fml");
                    b.Property<string>("Msk").HasMaxLength(38).HasColumnType("nvarchar(38)").HasColumnName("msk");
                    b.Property<string>("Nme").HasMaxLength(38).HasColumnType("nvarchar(38)").HasColumnName("nme");

                    b.HasKey("Docid", "Mid", "Mki");

                    b.ToTable("mmk", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmv", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Mid").HasColumnType("int").HasColumnName("mid");
                    b.Property<string>("Nme").HasMaxLength(38).HasColumnType("nvarchar(38)").HasColumnName("nme");
                    b.Property<string>("Oms").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("oms");
                    b.Property<decimal>("Wde").HasColumnType("decimal(16, 5)").HasColumnName("wde");

                    b.HasKey("Docid", "Mid", "Nme");

                    b.ToTable("mmv", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Msk", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Kid").HasColumnType("int").HasColumnName("kid");
                    b.Property<int>("Docintid").HasColumnType("int").HasColumnName("docintid");
                    b.Property<int>("Klmid").HasColumnType("int").HasColumnName("klmid");
                    b.Property<int>("Mstid").HasColumnType("int").HasColumnName("mstid");
                    b.Property<int>("Rglid").HasColumnType("int").HasColumnName("rglid");

                    b.HasKey("Docid", "Kid");

                    b.HasIndex("Docid", "Mstid");

                    b.ToTable("msk", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mst", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Mstid").HasColumnType("int").HasColumnName("mstid");
                    b.Property<int>("Mdlid").HasColumnType("int").HasColumnName("mdlid");
                    b.Property<string>("Mstxml").IsRequired().ValueGeneratedOnAdd().HasColumnType("nvarchar(max)").HasColumnName("mstxml").HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mst />')");
                    b.Property<string>("Oms").HasColumnType("nvarchar(max)").HasColumnName("oms");
                    b.Property<string>("Opm").HasMaxLength(20).HasColumnType("nvarchar(20)").HasColumnName("opm");

                    b.HasKey("Docid", "Mstid");

                    b.HasIndex("Docid", "Mdlid");

                    b.ToTable("mst", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mtn", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Mtnid").HasColumnType("int").HasColumnName("mtnid");
                    b.Property<Guid>("Mtnguid").HasColumnType("uniqueidentifier").HasColumnName("mtnguid");
                    b.Property<string>("Mtnxml").IsRequired().ValueGeneratedOnAdd().HasColumnType("nvarchar(max)").HasColumnName("mtnxml").HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mtn />')");
                    b.Property<string>("Provider").HasMaxLength(3).HasColumnType("nvarchar(3)").HasColumnName("provider");
                    b.Property<decimal>("Schaalx").HasColumnType("decimal(16, 5)").HasColumnName("schaalx");
                    b.Property<decimal>("Schaaly").HasColumnType("decimal(16, 5)").HasColumnName("schaaly");

                    b.HasKey("Docid", "Mtnid");

                    b.ToTable("mtn", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ofs", b =>
                {
                    b.Property<int>("Ofsid").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("ofsid");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Ofsid"));
                    b.Property<int>("Incind").HasColumnType("int").HasColumnName("incind");
                    b.Property<int>("Ingind").HasColumnType("int").HasColumnName("ingind");
                    b.Property<int?>("Oftid").HasColumnType("int").HasColumnName("oftid");
                    b.Property<int?>("Onsid").HasColumnType("int").HasColumnName("onsid");
                    b.Property<string>("Opm").HasMaxLength(254).HasColumnType("nvarchar(254)").HasColumnName("opm");
                    b.Property<decimal>("Prijs").HasColumnType("decimal(16, 5)").HasColumnName("prijs");

                    b.HasKey("Ofsid");

                    b.HasIndex("Oftid");

                    b.ToTable("ofs", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Oft", b =>
                {
                    b.Property<int>("Oftid").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("oftid");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Oftid"));
                    b.Property<DateTime?>("Datum").HasColumnType("datetime").HasColumnName("datum");
                    b.Property<string>("Naam").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("naam");
                    b.Property<int>("Oind").HasColumnType("int").HasColumnName("oind");
                    b.Property<int?>("Ondid").HasColumnType("int").HasColumnName("ondid");
                    b.Property<string>("Opm").HasMaxLength(254).HasColumnType("nvarchar(254)").HasColumnName("opm");
                    b.Property<decimal>("Totaal").HasColumnType("decimal(16, 5)").HasColumnName("totaal");

                    b.HasKey("Oftid");

                    b.HasIndex("Ondid");

                    b.ToTable("oft", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ond", b =>
                {
                    b.Property<int>("Ondid").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("ondid");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Ondid"));
                    b.Property<string>("Cd").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("cd");
                    b.Property<string>("Enh").HasMaxLength(20).HasColumnType("nvarchar(20)").HasColumnName("enh");
                    b.Property<decimal>("Hvh").HasColumnType("decimal(16, 5)").HasColumnName("hvh");
                    b.Property<decimal>("Inkbedr").HasColumnType("decimal(16, 5)").HasColumnName("inkbedr");
                    b.Property<string>("Naam").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("naam");
                    b.Property<int>("Oftind").HasColumnType("int").HasColumnName("oftind");
                    b.Property<string>("Oms").HasMaxLength(254).HasColumnType("nvarchar(254)").HasColumnName("oms");
                    b.Property<int?>("Prjid").HasColumnType("int").HasColumnName("prjid");
                    b.Property<int>("Rglnr").HasColumnType("int").HasColumnName("rglnr");
                    b.Property<decimal>("Totaal").HasColumnType("decimal(16, 5)").HasColumnName("totaal");
                    b.Property<string>("Usr").IsRequired().HasMaxLength(22).HasColumnType("nvarchar(22)").HasColumnName("usr");

                    b.HasKey("Ondid");

                    b.HasIndex("Prjid");

                    b.ToTable("ond", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ons", b =>
                {
                    b.Property<int>("Onsid").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("onsid");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Onsid"));
                    b.Property<string>("Altcde").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("altcde").HasDefaultValueSql("('')");
                    b.Property<string>("Bstcde").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bstcde").HasDefaultValueSql("('')");
                    b.Property<string>("Bwcarb").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcarb").HasDefaultValueSql("('')");
                    b.Property<string>("Bwcmta").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcmta").HasDefaultValueSql("('')");
                    b.Property<string>("Bwcmte").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcmte").HasDefaultValueSql("('')");
                    b.Property<string>("Bwcoda").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcoda").HasDefaultValueSql("('')");
                    b.Property<string>("Cd").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("cd");
                    b.Property<int?>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<string>("Eanartcde").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("eanartcde").HasDefaultValueSql("('')");
                    b.Property<string>("Enh").HasMaxLength(20).HasColumnType("nvarchar(20)").HasColumnName("enh");
                    b.Property<decimal>("Hvh").HasColumnType("decimal(16, 5)").HasColumnName("hvh");
                    b.Property<int?>("Ktpid").HasColumnType("int").HasColumnName("ktpid");
                    b.Property<string>("Loccde").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("loccde").HasDefaultValueSql("('')");
                    b.Property<int?>("Mamoind").HasColumnType("int").HasColumnName("mamoind");
                    b.Property<string>("Oms").HasMaxLength(254).HasColumnType("nvarchar(254)").HasColumnName("oms");
                    b.Property<string>("Ondcde").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("ondcde").HasDefaultValueSql("('')");
                    b.Property<int?>("Ondid").HasColumnType("int").HasColumnName("ondid");
                    b.Property<string>("Plncde").ValueGeneratedOnAdd().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("plncde").HasDefaultValueSql("('')");
                    b.Property<decimal>("Prijs").HasColumnType("decimal(16, 5)").HasColumnName("prijs");
                    b.Property<int>("Rglnr").HasColumnType("int").HasColumnName("rglnr");
                    b.Property<string>("Stk").HasMaxLength(1).HasColumnType("nvarchar(1)").HasColumnName("stk");

                    b.HasKey("Onsid");

                    b.HasIndex("Ondid");

                    b.HasIndex("Docid", "Ktpid");

                    b.ToTable("ons", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Osp", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Ospid").HasColumnType("int").HasColumnName("ospid");
                    b.Property<string>("Altcde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("altcde");
                    b.Property<decimal>("Bdraks").HasColumnType("decimal(16, 5)").HasColumnName("bdraks");
                    b.Property<decimal>("Bdrarb").HasColumnType("decimal(16, 5)").HasColumnName("bdrarb");
                    b.Property<decimal>("Bdrmta").HasColumnType("decimal(16, 5)").HasColumnName("bdrmta");
                    b.Property<decimal>("Bdrmte").HasColumnType("decimal(16, 5)").HasColumnName("bdrmte");
                    b.Property<decimal>("Bdroda").HasColumnType("decimal(16, 5)").HasColumnName("bdroda");
                    b.Property<string>("Bwcarb").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcarb");
                    b.Property<string>("Bwcmta").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcmta");
                    b.Property<string>("Bwcmte").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcmte");
                    b.Property<string>("Bwcoda").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("bwcoda");
                    b.Property<string>("Cclcde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("cclcde");
                    b.Property<decimal>("Levbtomta").HasColumnType("decimal(16, 5)").HasColumnName("levbtomta");
                    b.Property<string>("Loccde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("loccde");
                    b.Property<decimal>("Mpt").HasColumnType("decimal(16, 5)").HasColumnName("mpt");
                    b.Property<string>("Oms").HasColumnType("nvarchar(max)").HasColumnName("oms");
                    b.Property<decimal>("Pctaks").HasColumnType("decimal(16, 5)").HasColumnName("pctaks");
                    b.Property<decimal>("Pctarb").HasColumnType("decimal(16, 5)").HasColumnName("pctarb");
                    b.Property<decimal>("Pctmta").HasColumnType("decimal(16, 5)").HasColumnName("pctmta");
                    b.Property<decimal>("Pctmte").HasColumnType("decimal(16, 5)").HasColumnName("pctmte");
                    b.Property<decimal>("Pctoda").HasColumnType("decimal(16, 5)").HasColumnName("pctoda");
                    b.Property<string>("Plncde").HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("plncde");
                    b.Property<int>("Stt").HasColumnType("int").HasColumnName("stt");
                    b.Property<string>("Ulncde").HasMaxLength(10).HasColumnType("nvarchar(10)").HasColumnName("ulncde");

                    b.HasKey("Docid", "Ospid");

                    b.ToTable("osp", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Prj", b =>
                {
                    b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("id");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));
                    b.Property<int?>("Bgrmapid").HasColumnType("int").HasColumnName("bgrmapid");
                    b.Property<string>("Cd").IsRequired().HasMaxLength(12).HasColumnType("nvarchar(12)").HasColumnName("cd");
                    b.Property<int>("Mapid").HasColumnType("int").HasColumnName("mapid");
                    b.Property<DateTime?>("Offdatum").HasColumnType("datetime").HasColumnName("offdatum");
                    b.Property<string>("Offvrs").HasMaxLength(12).HasColumnType("nvarchar(12)").HasColumnName("offvrs");
                    b.Property<string>("Oms").HasMaxLength(254).HasColumnType("nvarchar(254)").HasColumnName("oms");
                    b.Property<DateTime?>("Prjdatum").HasColumnType("datetime").HasColumnName("prjdatum");
                    b.Property<int?>("Totbgrid").HasColumnType("int").HasColumnName("totbgrid");
                    b.Property<string>("Vlt").IsRequired().ValueGeneratedOnAdd().HasMaxLength(5).HasColumnType("nvarchar(5)").HasColumnName("vlt").HasDefaultValueSql("('EUR')");

                    b.HasKey("Id");

                    b.HasIndex("Bgrmapid");

                    b.HasIndex("Cd").IsUnique().HasDatabaseName("IX_PrjCode");

                    b.HasIndex("Mapid");

                    b.HasIndex("Totbgrid");

                    b.ToTable("prj", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rapport", b =>
                {
                    b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("id");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));
                    b.Property<int>("Appid").HasColumnType("int").HasColumnName("appid");
                    b.Property<string>("Hfdrpt").HasMaxLength(255).HasColumnType("nvarchar(255)").HasColumnName("hfdrpt");
                    b.Property<string>("Nme").IsRequired().HasMaxLength(255).HasColumnType("nvarchar(255)").HasColumnName("nme");
                    b.Property<string>("Pth").IsRequired().HasMaxLength(255).HasColumnType("nvarchar(255)").HasColumnName("pth");

                    b.HasKey("Id");

                    b.HasIndex("Appid", "Nme").HasDatabaseName("IX_Table");

                    b.ToTable("rapport", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rol", b =>
                {
                    b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("id");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));
                    b.Property<int>("Appid").HasColumnType("int").HasColumnName("appid");
                    b.Property<string>("Bdr").IsRequired().ValueGeneratedOnAdd().HasMaxLength(1).IsUnicode(false).HasColumnType("varchar(1)").HasColumnName("bdr").HasDefaultValueSql("('J')");
                    b.Property<string>("Oms").IsRequired().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("oms");
                    b.Property<string>("Stn").IsRequired().ValueGeneratedOnAdd().HasMaxLength(1).IsUnicode(false).HasColumnType("varchar(1)").HasColumnName("stn").HasDefaultValueSql("('N')");
                    b.Property<string>("Vw").IsRequired().ValueGeneratedOnAdd().HasMaxLength(1).IsUnicode(false).HasColumnType("varchar(1)").HasColumnName("vw").HasDefaultValueSql("('J')");

                    b.HasKey("Id");

                    b.ToTable("rol", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rptrol", b =>
                {
                    b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("id");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));
                    b.Property<int>("Rolid").HasColumnType("int").HasColumnName("rolid");
                    b.Property<int>("Rptid").HasColumnType("int").HasColumnName("rptid");

                    b.HasKey("Id");

                    b.HasIndex("Rolid");

                    b.HasIndex("Rptid");

                    b.ToTable("rptrol", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Sjb", b =>
                {
                    b.Property<int>("Sjbid").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("sjbid");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Sjbid"));
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<string>("Egsxml").IsRequired().ValueGeneratedOnAdd().HasColumnType("nvarchar(max)").HasColumnName("egsxml").HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><egsvzl />')");
                    b.Property<string>("Nme").IsRequired().HasMaxLength(20).HasColumnType("nvarchar(20)").HasColumnName("nme");
                    b.Property<string>("Oms").IsRequired().HasMaxLength(200).HasColumnType("nvarchar(200)").HasColumnName("oms");
                    b.Property<int>("Snt").HasColumnType("int").HasColumnName("snt");
                    b.Property<string>("Tblnme").IsRequired().HasMaxLength(20).HasColumnType("nvarchar(20)").HasColumnName("tblnme");
                    b.Property<string>("Tblsrt").IsRequired().HasMaxLength(3).HasColumnType("nvarchar(3)").HasColumnName("tblsrt");

                    b.HasKey("Sjbid");

                    b.HasIndex("Docid", "Tblsrt", "Tblnme", "Nme").IsUnique().HasDatabaseName("IX_sjb");

                    b.ToTable("sjb", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Stu", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Rglnr").HasColumnType("int").HasColumnName("rglnr");
                    b.Property<int>("Prtid").HasColumnType("int").HasColumnName("prtid");
                    b.Property<int>("Rglid").HasColumnType("int").HasColumnName("rglid");
                    b.Property<string>("Tpe").IsRequired().HasMaxLength(3).HasColumnType("nvarchar(3)").HasColumnName("tpe");

                    b.HasKey("Docid", "Rglnr");

                    b.HasIndex("Docid", "Prtid").HasDatabaseName("IX_StuPrtid");

                    b.HasIndex("Docid", "Rglid").IsUnique().HasDatabaseName("IX_StuRglid");

                    b.ToTable("stu", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulb", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<string>("Ulncde").HasMaxLength(10).HasColumnType("nvarchar(10)").HasColumnName("ulncde");
                    b.Property<decimal>("Bdr").HasColumnType("decimal(16, 5)").HasColumnName("bdr");
                    b.Property<string>("Oms").HasMaxLength(38).HasColumnType("nvarchar(38)").HasColumnName("oms");
                    b.Property<decimal>("Totuur").HasColumnType("decimal(16, 5)").HasColumnName("totuur");

                    b.HasKey("Docid", "Ulncde");

                    b.ToTable("ulb", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulc", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Eltid").HasColumnType("int").HasColumnName("eltid");
                    b.Property<string>("Ulncde").HasMaxLength(10).HasColumnType("nvarchar(10)").HasColumnName("ulncde");
                    b.Property<decimal>("Totuur").HasColumnType("decimal(16, 5)").HasColumnName("totuur");

                    b.HasKey("Docid", "Eltid", "Ulncde");

                    b.HasIndex("Docid", "Ulncde");

                    b.ToTable("ulc", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.User", b =>
                {
                    b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("id");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));
                    b.Property<string>("Nme").IsRequired().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("nme");
                    b.Property<string>("Oms").IsRequired().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("oms");

                    b.HasKey("Id");

                    b.ToTable("user", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Usrrol", b =>
                {
                    b.Property<int>("Id").ValueGeneratedOnAdd().HasColumnType("int").HasColumnName("id");
                    SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));
                    b.Property<int>("Rolid").HasColumnType("int").HasColumnName("rolid");
                    b.Property<int>("Usrid").HasColumnType("int").HasColumnName("usrid");

                    b.HasKey("Id");

                    b.HasIndex("Rolid");

                    b.HasIndex("Usrid");

                    b.ToTable("usrrol", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Valuta", b =>
                {
                    b.Property<string>("Vlt").HasMaxLength(5).HasColumnType("nvarchar(5)").HasColumnName("vlt");
                    b.Property<string>("Datum").HasMaxLength(8).HasColumnType("nvarchar(8)").HasColumnName("datum");
                    b.Property<decimal>("Koers").HasColumnType("decimal(14, 5)").HasColumnName("koers");
                    b.Property<string>("Oms").IsRequired().HasMaxLength(50).HasColumnType("nvarchar(50)").HasColumnName("oms");
                    b.Property<string>("Teken").IsRequired().HasMaxLength(5).HasColumnType("nvarchar(5)").HasColumnName("teken");

                    b.HasKey("Vlt");

                    b.ToTable("valuta", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Vzp", b =>
                {
                    b.Property<int>("Docid").HasColumnType("int").HasColumnName("docid");
                    b.Property<int>("Eltid").HasColumnType("int").HasColumnName("eltid");
                    b.Property<string>("Vzpid").HasMaxLength(2).HasColumnType("nvarchar(2)").HasColumnName("vzpid");
                    b.Property<decimal>("Bgharb").HasColumnType("decimal(16, 5)").HasColumnName("bgharb");
                    b.Property<decimal>("Bghmta").HasColumnType("decimal(16, 5)").HasColumnName("bghmta");
                    b.Property<decimal>("Bghmte").HasColumnType("decimal(16, 5)").HasColumnName("bghmte");
                    b.Property<decimal>("Bghoda").HasColumnType("decimal(16, 5)").HasColumnName("bghoda");
                    b.Property<decimal>("Bghtot").HasColumnType("decimal(16, 5)").HasColumnName("bghtot");
                    b.Property<decimal>("Bglarb").HasColumnType("decimal(16, 5)").HasColumnName("bglarb");
                    b.Property<decimal>("Bglmta").HasColumnType("decimal(16, 5)").HasColumnName("bglmta");
                    b.Property<decimal>("Bglmte").HasColumnType("decimal(16, 5)").HasColumnName("bglmte");
                    b.Property<decimal>("Bgloda").HasColumnType("decimal(16, 5)").HasColumnName("bgloda");
                    b.Property<decimal>("Bgltot").HasColumnType("decimal(16, 5)").HasColumnName("bgltot");
                    b.Property<decimal>("Btoarb").HasColumnType("decimal(16, 5)").HasColumnName("btoarb");
                    b.Property<decimal>("Btomta").HasColumnType("decimal(16, 5)").HasColumnName("btomta");
                    b.Property<decimal>("Btomte").HasColumnType("decimal(16, 5)").HasColumnName("btomte");
                    b.Property<decimal>("Btooda").HasColumnType("decimal(16, 5)").HasColumnName("btooda");
                    b.Property<decimal>("Btotot").HasColumnType("decimal(16, 5)").HasColumnName("btotot");
                    b.Property<decimal>("Ntoarb").HasColumnType("decimal(16, 5)").HasColumnName("ntoarb");
                    b.Property<string>("Ntobto").IsRequired().HasMaxLength(3).HasColumnType("nvarchar(3)").HasColumnName("ntobto");
                    b.Property<decimal>("Ntomta").HasColumnType("decimal(16, 5)").HasColumnName("ntomta");
                    b.Property<decimal>("Ntomte").HasColumnType("decimal(16, 5)").HasColumnName("ntomte");
                    b.Property<decimal>("Ntooda").HasColumnType("decimal(16, 5)").HasColumnName("ntooda");
                    b.Property<decimal>("Ntotot").HasColumnType("decimal(16, 5)").HasColumnName("ntotot");
                    b.Property<decimal>("Totuur").HasColumnType("decimal(16, 5)").HasColumnName("totuur");

                    b.HasKey("Docid", "Eltid", "Vzpid");

                    b.ToTable("vzp", (string)null);
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Alg", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Alg").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_alg_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bbd", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Bbd").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_bbd_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bgr", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Map", "Map").WithMany("Bgr").HasForeignKey("Mapid").IsRequired().HasConstraintName("FK_bgr_map");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Bva", "Bva").WithMany("Bgr").HasForeignKey("Docid", "Vlt", "Bvaid").OnDelete(DeleteBehavior.Cascade).IsRequired().HasConstraintName("FK_bgr_bva");

                    b.Navigation("Bva");

                    b.Navigation("Map");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cache", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.App", "App").WithMany("Cache").HasForeignKey("Appid").IsRequired().HasConstraintName("FK_cache_app");

                    b.Navigation("App");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cmt", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Cmt").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_cmt_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Elt", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Elt").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_elt_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Functie", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Fungroep", "Fungrp").WithMany("Functie").HasForeignKey("Fungrpid").HasConstraintName("FK_functie_fungroep");

                    b.Navigation("Fungrp");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Funrol", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Functie", "Fun").WithMany("Funrol").HasForeignKey("Funid").IsRequired().HasConstraintName("FK_funrol_functie");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Rol", "Rol").WithMany("Funrol").HasForeignKey("Rolid").IsRequired().HasConstraintName("FK_funrol_rol");

                    b.Navigation("Fun");

                    b.Navigation("Rol");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ktp", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Ktp").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_ktp_bgr");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Mid", "Mid").WithMany("Ktp").HasForeignKey("Docid", "Midid").IsRequired().HasConstraintName("FK_ktp_mid");

                    b.Navigation("Doc");

                    b.Navigation("Mid");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mgr", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Mgr").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_mgr_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mid", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Mid").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_mid_bgr");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Bva", "Bva").WithMany("Mid").HasForeignKey("Docid", "Bgrvltid").HasPrincipalKey("Docid", "Bvaid").HasConstraintName("FK_bva_mid");

                    b.Navigation("Bva");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmk", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Mdl", "Mdl").WithMany("Mmk").HasForeignKey("Docid", "Mid").IsRequired().HasConstraintName("FK_mmk_docmdl");

                    b.Navigation("Mdl");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmv", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Mdl", "Mdl").WithMany("Mmv").HasForeignKey("Docid", "Mid").IsRequired().HasConstraintName("FK_mmv_docmdl");

                    b.Navigation("Mdl");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Msk", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Msk").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_msk_bgr");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Mst", "Mst").WithMany("Msk").HasForeignKey("Docid", "Mstid").IsRequired().HasConstraintName("FK_msk_docmst");

                    b.Navigation("Doc");

                    b.Navigation("Mst");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mst", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Mst").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_mst_bgr");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Mdl", "Mdl").WithMany("Mst").HasForeignKey("Docid", "Mdlid").IsRequired().HasConstraintName("FK_mst_docmdl");

                    b.Navigation("Doc");

                    b.Navigation("Mdl");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mtn", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Mtn").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_mtn_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ofs", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Oft", "Oft").WithMany("Ofs").HasForeignKey("Oftid").HasConstraintName("FK_ofs_oft");

                    b.Navigation("Oft");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Oft", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Ond", "Ond").WithMany("Oft").HasForeignKey("Ondid").HasConstraintName("FK_oft_ond");

                    b.Navigation("Ond");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ond", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Prj", "Prj").WithMany("Ond").HasForeignKey("Prjid").HasConstraintName("FK_ond_prj");

                    b.Navigation("Prj");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ons", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Ond", "Ond").WithMany("Ons").HasForeignKey("Ondid").HasConstraintName("FK_ons_ond");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Ktp", "Ktp").WithMany("Ons").HasForeignKey("Docid", "Ktpid").OnDelete(DeleteBehavior.SetNull).HasConstraintName("FK_ons_ktp");

                    b.Navigation("Ktp");

                    b.Navigation("Ond");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Osp", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Osp").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_osp_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Prj", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Map", "Bgrmap").WithMany("PrjBgrmap").HasForeignKey("Bgrmapid").HasConstraintName("FK_prj_bgrmap");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Map", "Map").WithMany("PrjMap").HasForeignKey("Mapid").IsRequired().HasConstraintName("FK_prj_map");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Totbgr").WithMany("Prj").HasForeignKey("Totbgrid").HasConstraintName("FK_prj_bgr");

                    b.Navigation("Bgrmap");

                    b.Navigation("Map");

                    b.Navigation("Totbgr");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Rptrol", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Rol", "Rol").WithMany("Rptrol").HasForeignKey("Rolid").IsRequired().HasConstraintName("FK_rptrol_rol");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Rapport", "Rpt").WithMany("Rptrol").HasForeignKey("Rptid").IsRequired().HasConstraintName("FK_rptrol_rapport");

                    b.Navigation("Rol");

                    b.Navigation("Rpt");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Stu", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Stu").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_stu_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulb", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Ulb").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_ulb_bgr");

                    b.Navigation("Doc");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulc", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Ulc").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_ulc_bgr");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Elt", "Elt").WithMany("Ulc").HasForeignKey("Docid", "Eltid").IsRequired().HasConstraintName("FK_ulc_elt");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Ulb", "Ulb").WithMany("Ulc").HasForeignKey("Docid", "Ulncde").IsRequired().HasConstraintName("FK_ulc_ulb");

                    b.Navigation("Doc");

                    b.Navigation("Elt");

                    b.Navigation("Ulb");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Usrrol", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Rol", "Rol").WithMany("Usrrol").HasForeignKey("Rolid").IsRequired().HasConstraintName("FK_usrrol_rol");

                    b.HasOne("TalviNix.Data.MSSQL.Models.User", "Usr").WithMany("Usrrol").HasForeignKey("Usrid").IsRequired().HasConstraintName("FK_usrrol_user");

                    b.Navigation("Rol");

                    b.Navigation("Usr");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Vzp", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc").WithMany("Vzp").HasForeignKey("Docid").IsRequired().HasConstraintName("FK_vzp_bgr");

                    b.HasOne("TalviNix.Data.MSSQL.Models.Elt", "Elt").WithMany("Vzp").HasForeignKey("Docid", "Eltid").IsRequired().HasConstraintName("FK_vzp_elt");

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
        }
    }
}
