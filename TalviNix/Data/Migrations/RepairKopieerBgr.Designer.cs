using System;
using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace TalviNix.Data.Migrations
{
    [DbContext(typeof(TalviNixContext))]
    [Migration("20230613112217_RepairKopieerBgr")]
    partial class RepairKopieerBgr
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.28")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Alg", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid")
                        .HasColumnType("int");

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

                    b.Property<string>("Oms")
                        .IsRequired()
                        .HasColumnName("oms")
                        .HasColumnType("nvarchar(80)")
                        .HasMaxLength(80);

                    b.Property<int?>("Rglnr")
                        .HasColumnName("rglnr")
                        .HasColumnType("int");

                    b.Property<string>("Tpe")
                        .IsRequired()
                        .HasColumnName("tpe")
                        .HasColumnType("nvarchar(3)")
                        .HasMaxLength(3);

                    b.Property<string>("Wde")
                        .IsRequired()
                        .HasColumnName("wde")
                        .HasColumnType("nvarchar(1024)")
                        .HasMaxLength(1024);

                    b.HasKey("Docid", "Cat", "Nme");

                    b.ToTable("alg");
                });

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

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bgr", b =>
                {
                    b.Property<int>("Docid")
                        .HasColumnName("docid")
                        .HasColumnType("int");

                    b.Property<int?>("Aclind")
                        .HasColumnName("aclind")
                        .HasColumnType("int");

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

                    b.Property<string>("Usr")
                        .IsRequired()
                        .HasColumnName("usr")
                        .HasColumnType("nvarchar(22)")
                        .HasMaxLength(22);

                    b.Property<string>("Vbld")
                        .HasColumnName("vbld")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Vlt")
                        .IsRequired()
                        .HasColumnName("vlt")
                        .HasColumnType("nvarchar(5)")
                        .HasMaxLength(5);

                    b.Property<int>("Vrs")
                        .HasColumnName("vrs")
                        .HasColumnType("int");

                    b.HasKey("Docid");

                    b.HasIndex("Mapid");

                    b.HasIndex("Docid", "Vlt", "Bvaid");

                    b.ToTable("bgr");
                });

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

                    b.Property<string>("Datum")
                        .HasColumnName("datum")
                        .HasColumnType("nvarchar(8)")
                        .HasMaxLength(8);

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

                    b.HasIndex("Docid", "Bvaid")
                        .IsUnique()
                        .HasName("uqc_docid_bvaid");

                    b.ToTable("bva");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cache", b =>
                {
                    b.Property<int>("Appid")
                        .HasColumnName("appid")
                        .HasColumnType("int");

                    b.Property<string>("Key")
                        .HasColumnName("key")
                        .HasColumnType("nvarchar(20)")
                        .HasMaxLength(20);

                    b.Property<DateTime>("Crtd")
                        .HasColumnName("crtd")
                        .HasColumnType("datetime");

                    b.Property<string>("Val")
                        .IsRequired()
                        .HasColumnName("val")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Appid", "Key");

                    b.ToTable("cache");
                });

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
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(1)
                        .IsUnicode(false);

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

                    b.HasIndex("Fungrpid");

                    b.HasIndex("Appid", "Cd")
                        .IsUnique()
                        .HasName("IX_fun");

                    b.ToTable("functie");
                });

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
                        .HasDefaultValueSql("('')")
                        .HasMaxLength(1)
                        .IsUnicode(false);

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

                    b.Property<string>("Vzpid")
                        .IsRequired()
                        .HasColumnName("vzpid")
                        .HasColumnType("nvarchar(1)")
                        .HasMaxLength(1);

                    b.HasKey("Docid", "Ktpid");

                    b.HasIndex("Docid", "Midid")
                        .HasName("IX_ktp_mid");

                    b.ToTable("ktp");
                });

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

                    b.Property<int>("beschsts")
                        .HasColumnType("int");

                    b.Property<int>("bloksts")
                        .HasColumnType("int");

                    b.Property<string>("ibcode")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("Docid", "Midid");

                    b.HasIndex("Docid", "Bgrvltid");

                    b.ToTable("mid");
                });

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

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ons", b =>
                {
                    b.Property<int>("Onsid")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("onsid")
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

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

                    b.HasIndex("Docid", "Ktpid");

                    b.ToTable("ons");
                });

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

                    b.Property<string>("Vlt")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("vlt")
                        .HasColumnType("nvarchar(5)")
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

                    b.Property<string>("Bdr")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("bdr")
                        .HasColumnType("varchar(1)")
                        .HasDefaultValueSql("('J')")
                        .HasMaxLength(1)
                        .IsUnicode(false);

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
                        .HasDefaultValueSql("('N')")
                        .HasMaxLength(1)
                        .IsUnicode(false);

                    b.Property<string>("Vw")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnName("vw")
                        .HasColumnType("varchar(1)")
                        .HasDefaultValueSql("('J')")
                        .HasMaxLength(1)
                        .IsUnicode(false);

                    b.HasKey("Id");

                    b.ToTable("rol");
                });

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

                    b.HasIndex("Docid", "Rglid")
                        .IsUnique()
                        .HasName("IX_StuRglid");

                    b.ToTable("stu");
                });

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

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Alg", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Alg")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_alg_bgr");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Bbd", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Bbd")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_bbd_bgr");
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
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cache", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.App", "App")
                        .WithMany("Cache")
                        .HasForeignKey("Appid")
                        .IsRequired()
                        .HasConstraintName("FK_cache_app");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Cmt", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Cmt")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_cmt_bgr");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Elt", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Elt")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_elt_bgr");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Functie", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Fungroep", "Fungrp")
                        .WithMany("Functie")
                        .HasForeignKey("Fungrpid")
                        .HasConstraintName("FK_functie_fungroep");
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
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mgr", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Mgr")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_mgr_bgr");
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
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmk", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Mdl", "Mdl")
                        .WithMany("Mmk")
                        .HasForeignKey("Docid", "Mid")
                        .IsRequired()
                        .HasConstraintName("FK_mmk_docmdl");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mmv", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Mdl", "Mdl")
                        .WithMany("Mmv")
                        .HasForeignKey("Docid", "Mid")
                        .IsRequired()
                        .HasConstraintName("FK_mmv_docmdl");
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
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Mtn", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Mtn")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_mtn_bgr");
                });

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
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Osp", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Osp")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_osp_bgr");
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
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Stu", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Stu")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_stu_bgr");
                });

            modelBuilder.Entity("TalviNix.Data.MSSQL.Models.Ulb", b =>
                {
                    b.HasOne("TalviNix.Data.MSSQL.Models.Bgr", "Doc")
                        .WithMany("Ulb")
                        .HasForeignKey("Docid")
                        .IsRequired()
                        .HasConstraintName("FK_ulb_bgr");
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
                });
#pragma warning restore 612, 618
        }
    }
}
