/*
 * Builds a begroting database's whole SQLite schema in one step and removes it again. Up creates
 * the tables in an order where every referenced table already exists, starting with Begrotingen,
 * to which most tables point through BegrotingId. It then adds indexes on the foreign-key and
 * lookup columns, some of them unique. BegrotingsRegels forms a tree through ParentId, and
 * Elementen, Kommentaren's table Commentaren, Kostenposten and Opslagposten reuse a
 * BegrotingsRegels row's Id as their own key. Down drops the tables again.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace TalviNix.Data.SQLite.Migrations.BegrotingDb
{
 /// <inheritdoc />
 public partial class Initial : Migration
 {
  /// <inheritdoc />
  protected override void Up(MigrationBuilder migrationBuilder)
  {
   // Root table. The Sqlite:Autoincrement annotation gives BegrotingId the AUTOINCREMENT keyword,
   // so SQLite hands out ascending ids and never reuses one after a delete. MapId, ProjectId and
   // BegrotingValutaId are nullable integers with no foreign key, so the database does not check
   // them. Columns typed nvarchar(n) get SQLite text affinity, and n is not enforced, so the
   // lengths are declarations only. The decimal totals are NOT NULL without a default, so every
   // insert must supply them.
   migrationBuilder.CreateTable(
    name: "Begrotingen",
    columns: table => new
    {
     BegrotingId = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     ActualisatieIndicatie = table.Column<int>(type: "INTEGER", nullable: true),
     BegrotingValutaId = table.Column<int>(type: "INTEGER", nullable: true),
     BrutoArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoStaart = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoTotaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Datum = table.Column<string>(type: "nvarchar(29)", nullable: false),
     ExternalId = table.Column<Guid>(type: "TEXT", nullable: false),
     Frequentie = table.Column<int>(type: "INTEGER", nullable: true),
     Gebruiker = table.Column<string>(type: "nvarchar(22)", nullable: false),
     InschrijfBiljet = table.Column<string>(type: "TEXT", nullable: true),
     InvoegIndicatie = table.Column<int>(type: "INTEGER", nullable: true),
     MapId = table.Column<int>(type: "INTEGER", nullable: true),
     Naam = table.Column<string>(type: "nvarchar(255)", nullable: false),
     NettoArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoStaart = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoTotaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Omschrijving = table.Column<string>(type: "TEXT", nullable: true),
     ProjectId = table.Column<int>(type: "INTEGER", nullable: true),
     ReserveKopie = table.Column<string>(type: "TEXT", nullable: true),
     TotaalUren = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Type = table.Column<int>(type: "INTEGER", nullable: false),
     Valuta = table.Column<string>(type: "nvarchar(5)", nullable: true),
     Versie = table.Column<int>(type: "INTEGER", nullable: false),
     Voorblad = table.Column<string>(type: "TEXT", nullable: true),
    },
    constraints: table =>
    {
     // Begrotingen has no foreign keys of its own, which is why it can be created first.
     table.PrimaryKey("PK_Begrotingen", x => x.BegrotingId);
    });

   // Each blad belongs to one begroting through its required BegrotingId. MeetstaatKoppelingId and
   // SectieId are required integers without a foreign key, so nothing checks what they point to.
   migrationBuilder.CreateTable(
    name: "BegrotingBladen",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     Afdrukken = table.Column<int>(type: "INTEGER", nullable: false),
     BegrotingId = table.Column<int>(type: "INTEGER", nullable: false),
     CalculatieCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     FunctieSoort = table.Column<string>(type: "nvarchar(3)", nullable: true),
     Kostensoort = table.Column<string>(type: "nvarchar(3)", nullable: false),
     MeetstaatKoppelingId = table.Column<int>(type: "INTEGER", nullable: false),
     Omschrijving = table.Column<string>(type: "TEXT", nullable: true),
     SectieId = table.Column<int>(type: "INTEGER", nullable: false),
     Verzamelpost = table.Column<string>(type: "nvarchar(2)", nullable: true),
     Volgnummer = table.Column<int>(type: "INTEGER", nullable: false),
     Waarde = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_BegrotingBladen", x => x.Id);
     // No onDelete is given, so the action is NoAction. With foreign keys enforced, deleting a
     // Begrotingen row that a blad still references is refused, and the bladen must be deleted
     // first. The same holds for every other foreign key in this migration.
     table.ForeignKey(
      name: "FK_BegrotingBladen_Begrotingen_BegrotingId",
      column: x => x.BegrotingId,
      principalTable: "Begrotingen",
      principalColumn: "BegrotingId");
    });

   // Stores the document bytes inline as a required BLOB, next to a required name declared up to
   // 256 characters.
   migrationBuilder.CreateTable(
    name: "BegrotingDocumenten",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     BegrotingId = table.Column<int>(type: "INTEGER", nullable: false),
     Content = table.Column<byte[]>(type: "BLOB", nullable: false),
     Naam = table.Column<string>(type: "nvarchar(256)", nullable: false),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_BegrotingDocumenten", x => x.Id);
     // Ties each document to an existing begroting.
     table.ForeignKey(
      name: "FK_BegrotingDocumenten_Begrotingen_BegrotingId",
      column: x => x.BegrotingId,
      principalTable: "Begrotingen",
      principalColumn: "BegrotingId");
    });

   // Name/value rows per begroting. Waarde is always text, whatever Type holds, and it is
   // required, so an absent value must be written as some string rather than NULL.
   migrationBuilder.CreateTable(
    name: "BegrotingGegevens",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     BegrotingId = table.Column<int>(type: "INTEGER", nullable: false),
     Categorie = table.Column<string>(type: "nvarchar(20)", nullable: true),
     Discriminator = table.Column<int>(type: "INTEGER", nullable: false),
     MeetstaatKoppelingId = table.Column<int>(type: "INTEGER", nullable: false),
     Naam = table.Column<string>(type: "nvarchar(80)", nullable: false),
     Omschrijving = table.Column<string>(type: "nvarchar(80)", nullable: false),
     Regelnummer = table.Column<int>(type: "INTEGER", nullable: true),
     Type = table.Column<int>(type: "INTEGER", nullable: false),
     Waarde = table.Column<string>(type: "nvarchar(1024)", nullable: false),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_BegrotingGegevens", x => x.Id);
     // Ties each gegeven to an existing begroting.
     table.ForeignKey(
      name: "FK_BegrotingGegevens_Begrotingen_BegrotingId",
      column: x => x.BegrotingId,
      principalTable: "Begrotingen",
      principalColumn: "BegrotingId");
    });

   // The lines of a begroting. A null ParentId marks a top-level line, and any other value nests
   // the line under another row of this table. Elementen, Kostenposten, Opslagposten and
   // Commentaren use a line's Id as their own key.
   migrationBuilder.CreateTable(
    name: "BegrotingsRegels",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     BegrotingId = table.Column<int>(type: "INTEGER", nullable: false),
     CalculatieCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     Multipliciteit = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Omschrijving = table.Column<string>(type: "TEXT", nullable: true),
     ParentId = table.Column<int>(type: "INTEGER", nullable: true),
     PlanCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     Regelnummer = table.Column<int>(type: "INTEGER", nullable: false),
     Status = table.Column<int>(type: "INTEGER", nullable: false),
     Type = table.Column<int>(type: "INTEGER", nullable: false),
    },
    constraints: table =>
    {
     // Regels are referenced by their Id, both from this table's ParentId and from the tables that
     // share the key.
     table.PrimaryKey("PK_BegrotingsRegels", x => x.Id);
     table.ForeignKey(
      name: "FK_BegrotingsRegels_Begrotingen_BegrotingId",
      column: x => x.BegrotingId,
      principalTable: "Begrotingen",
      principalColumn: "BegrotingId");
     // This self-reference means a parent must already exist when a child is inserted. Under
     // NoAction, a parent that still has children cannot be deleted, so a tree must be removed
     // bottom-up.
     table.ForeignKey(
      name: "FK_BegrotingsRegels_BegrotingsRegels_ParentId",
      column: x => x.ParentId,
      principalTable: "BegrotingsRegels",
      principalColumn: "Id");
    });

   // Currencies per begroting, with Koers at decimal(14, 5). Middelen points here through
   // BegrotingValutaId. The BegrotingValutaId column on Begrotingen has no foreign key to this
   // table.
   migrationBuilder.CreateTable(
    name: "BegrotingValutas",
    columns: table => new
    {
     BegrotingValutaId = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     BegrotingId = table.Column<int>(type: "INTEGER", nullable: false),
     Datum = table.Column<string>(type: "nvarchar(8)", nullable: true),
     Koers = table.Column<decimal>(type: "decimal(14, 5)", nullable: false),
     Omschrijving = table.Column<string>(type: "nvarchar(50)", nullable: true),
     Teken = table.Column<string>(type: "nvarchar(5)", nullable: true),
     Valuta = table.Column<string>(type: "nvarchar(5)", nullable: false),
    },
    constraints: table =>
    {
     // BegrotingValutaId is the key that Middelen references.
     table.PrimaryKey("PK_BegrotingValutas", x => x.BegrotingValutaId);
     table.ForeignKey(
      name: "FK_BegrotingValutas_Begrotingen_BegrotingId",
      column: x => x.BegrotingId,
      principalTable: "Begrotingen",
      principalColumn: "BegrotingId");
    });

   // A standalone lookup table with no BegrotingId and no foreign keys. All columns apart from the
   // key are nullable, so a row with only a CodeId is accepted.
   migrationBuilder.CreateTable(
    name: "Codes",
    columns: table => new
    {
     CodeId = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     Categorie = table.Column<string>(type: "nvarchar(20)", nullable: true),
     Code = table.Column<string>(type: "nvarchar(50)", nullable: true),
     Omschrijving = table.Column<string>(type: "nvarchar(50)", nullable: true),
     Soort = table.Column<string>(type: "nvarchar(10)", nullable: true),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_Codes", x => x.CodeId);
    });

   // Models per begroting. Meetstaten, MeetstaatModelKolommen, MeetstaatModelVariabelen and
   // Opmaken reference them. StandaardGekoppeldeKolomId is required but is not a foreign key.
   migrationBuilder.CreateTable(
    name: "MeetstaatModellen",
    columns: table => new
    {
     MeetstaatModelId = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     BegrotingId = table.Column<int>(type: "INTEGER", nullable: false),
     Datum = table.Column<string>(type: "nvarchar(20)", nullable: true),
     Naam = table.Column<string>(type: "nvarchar(38)", nullable: false),
     Omschrijving = table.Column<string>(type: "nvarchar(50)", nullable: true),
     PrintOpmaak = table.Column<string>(type: "nvarchar(20)", nullable: true),
     StandaardGekoppeldeKolomId = table.Column<int>(type: "INTEGER", nullable: false),
     Toelichting = table.Column<string>(type: "TEXT", nullable: true),
     Url = table.Column<string>(type: "TEXT", nullable: true),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_MeetstaatModellen", x => x.MeetstaatModelId);
     // Ties each model to an existing begroting.
     table.ForeignKey(
      name: "FK_MeetstaatModellen_Begrotingen_BegrotingId",
      column: x => x.BegrotingId,
      principalTable: "Begrotingen",
      principalColumn: "BegrotingId");
    });

   // MeetstaatXml is NOT NULL with a SQL default. An INSERT that omits the column stores a small
   // XML document with an empty root element instead of failing, while an explicit NULL is still
   // rejected.
   migrationBuilder.CreateTable(
    name: "Meetstaten",
    columns: table => new
    {
     MeetstaatId = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     MeetstaatModelId = table.Column<int>(type: "INTEGER", nullable: false),
     MeetstaatXml = table.Column<string>(type: "TEXT", nullable: false, defaultValueSql: "('<?xml version=\"1.0\" encoding=\"utf-16\"?><mst />')"),
     Omschrijving = table.Column<string>(type: "TEXT", nullable: true),
     OpmaakNaam = table.Column<string>(type: "nvarchar(20)", nullable: true),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_Meetstaten", x => x.MeetstaatId);
     // Each meetstaat must belong to an existing model. MeetstaatModellen is created earlier for
     // this reason.
     table.ForeignKey(
      name: "FK_Meetstaten_MeetstaatModellen_MeetstaatModelId",
      column: x => x.MeetstaatModelId,
      principalTable: "MeetstaatModellen",
      principalColumn: "MeetstaatModelId");
    });

   // Only BegrotingId is a foreign key here. MeetstaatId, RegelId, KolomId and
   // MeetstaatGrafischObjectId are plain required integers that the database does not check, and
   // they are found through the composite index created later.
   migrationBuilder.CreateTable(
    name: "MeetstaatGrafischeObjecten",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     BegrotingId = table.Column<int>(type: "INTEGER", nullable: false),
     KolomId = table.Column<int>(type: "INTEGER", nullable: false),
     MeetstaatGrafischObjectId = table.Column<int>(type: "INTEGER", nullable: false),
     MeetstaatId = table.Column<int>(type: "INTEGER", nullable: false),
     RegelId = table.Column<int>(type: "INTEGER", nullable: false),
     RegelSoort = table.Column<int>(type: "INTEGER", nullable: false),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_MeetstaatGrafischeObjecten", x => x.Id);
     table.ForeignKey(
      name: "FK_MeetstaatGrafischeObjecten_Begrotingen_BegrotingId",
      column: x => x.BegrotingId,
      principalTable: "Begrotingen",
      principalColumn: "BegrotingId");
    });

   // Links one BegrotingsRegels row to one Meetstaten row. RegelId and KolomId add plain integers
   // that are not foreign keys. It is created after both referenced tables, and its unique index
   // limits each regel to one link.
   migrationBuilder.CreateTable(
    name: "MeetstaatKoppelingen",
    columns: table => new
    {
     MeetstaatKoppelingId = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     BegrotingsRegelId = table.Column<int>(type: "INTEGER", nullable: false),
     KolomId = table.Column<int>(type: "INTEGER", nullable: false),
     MeetstaatId = table.Column<int>(type: "INTEGER", nullable: false),
     RegelId = table.Column<int>(type: "INTEGER", nullable: false),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_MeetstaatKoppelingen", x => x.MeetstaatKoppelingId);
     // A link cannot outlive its regel. Under NoAction, the regel cannot be deleted while the link
     // exists.
     table.ForeignKey(
      name: "FK_MeetstaatKoppelingen_BegrotingsRegels_BegrotingsRegelId",
      column: x => x.BegrotingsRegelId,
      principalTable: "BegrotingsRegels",
      principalColumn: "Id");
     // A meetstaat that still has links cannot be deleted, so the links are removed first.
     table.ForeignKey(
      name: "FK_MeetstaatKoppelingen_Meetstaten_MeetstaatId",
      column: x => x.MeetstaatId,
      principalTable: "Meetstaten",
      principalColumn: "MeetstaatId");
    });

   // Columns of a meetstaat model. Number and KolomType are required, while FormaatCode, Formule,
   // Masker and Naam may be null.
   migrationBuilder.CreateTable(
    name: "MeetstaatModelKolommen",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     FormaatCode = table.Column<string>(type: "nvarchar(3)", nullable: true),
     Formule = table.Column<string>(type: "TEXT", nullable: true),
     KolomType = table.Column<int>(type: "INTEGER", nullable: false),
     Masker = table.Column<string>(type: "nvarchar(38)", nullable: true),
     MeetstaatModelId = table.Column<int>(type: "INTEGER", nullable: false),
     Naam = table.Column<string>(type: "nvarchar(38)", nullable: true),
     Number = table.Column<int>(type: "INTEGER", nullable: false),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_MeetstaatModelKolommen", x => x.Id);
     // Each column must belong to an existing model.
     table.ForeignKey(
      name: "FK_MeetstaatModelKolommen_MeetstaatModellen_MeetstaatModelId",
      column: x => x.MeetstaatModelId,
      principalTable: "MeetstaatModellen",
      principalColumn: "MeetstaatModelId");
    });

   // Named decimal values per model, with a separate StandaardWaarde and Waarde, both required.
   migrationBuilder.CreateTable(
    name: "MeetstaatModelVariabelen",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     MeetstaatModelId = table.Column<int>(type: "INTEGER", nullable: false),
     Naam = table.Column<string>(type: "nvarchar(38)", nullable: false),
     Omschrijving = table.Column<string>(type: "nvarchar(50)", nullable: true),
     StandaardWaarde = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Waarde = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_MeetstaatModelVariabelen", x => x.Id);
     // Each variable must belong to an existing model.
     table.ForeignKey(
      name: "FK_MeetstaatModelVariabelen_MeetstaatModellen_MeetstaatModelId",
      column: x => x.MeetstaatModelId,
      principalTable: "MeetstaatModellen",
      principalColumn: "MeetstaatModelId");
    });

   // Measurements per begroting. MetingGuid is a Guid stored as TEXT, and MetingXml defaults to a
   // document with an empty root element when an INSERT omits it. SchaalX and SchaalY are REAL
   // doubles, unlike the decimal columns elsewhere. Elementen and Kostenposten point here through
   // MetingId.
   migrationBuilder.CreateTable(
    name: "Metingen",
    columns: table => new
    {
     MetingId = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     BegrotingId = table.Column<int>(type: "INTEGER", nullable: false),
     MetingGuid = table.Column<Guid>(type: "TEXT", nullable: false),
     MetingXml = table.Column<string>(type: "TEXT", nullable: false, defaultValueSql: "('<?xml version=\"1.0\" encoding=\"utf-16\"?><mtn />')"),
     Provider = table.Column<string>(type: "nvarchar(3)", nullable: true),
     SchaalX = table.Column<double>(type: "REAL", nullable: false),
     SchaalY = table.Column<double>(type: "REAL", nullable: false),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_Metingen", x => x.MetingId);
     // Ties each meting to an existing begroting.
     table.ForeignKey(
      name: "FK_Metingen_Begrotingen_BegrotingId",
      column: x => x.BegrotingId,
      principalTable: "Begrotingen",
      principalColumn: "BegrotingId");
    });

   // Resources per begroting, created after BegrotingValutas because of the currency foreign key.
   // The nullable Leverancier and Klant columns carry SQL defaults of an empty string or zero,
   // which apply only when an INSERT omits the column, so an explicit NULL still stores NULL.
   // WijzigDatum is a required DateTime stored as TEXT.
   migrationBuilder.CreateTable(
    name: "Middelen",
    columns: table => new
    {
     MiddelId = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     BegrotingId = table.Column<int>(type: "INTEGER", nullable: false),
     BegrotingValutaId = table.Column<int>(type: "INTEGER", nullable: true),
     BeschikbaarheidsStatus = table.Column<int>(type: "INTEGER", nullable: false),
     BlokkeerStatus = table.Column<int>(type: "INTEGER", nullable: false),
     EanArtikelCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     Eenheid = table.Column<string>(type: "nvarchar(20)", nullable: true),
     EenheidsprijsMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     EenheidsprijsMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     EenheidsprijsOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Eenheidstijd = table.Column<string>(type: "nvarchar(20)", nullable: true),
     FactorArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     FactorMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     FactorMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     FactorOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Foto = table.Column<string>(type: "TEXT", nullable: true),
     IBCode = table.Column<string>(type: "TEXT", nullable: true),
     KlantMateriaalprijsKortingspercentage = table.Column<decimal>(type: "decimal(16, 5)", nullable: true, defaultValueSql: "((0))"),
     KortingGroepscode = table.Column<string>(type: "nvarchar(50)", nullable: false),
     LeverancierArtikelCode = table.Column<string>(type: "nvarchar(50)", nullable: true, defaultValueSql: "('')"),
     LeverancierArtikelDatum = table.Column<string>(type: "nvarchar(8)", nullable: true, defaultValueSql: "('')"),
     LeverancierBrutoMateriaalPrijs = table.Column<decimal>(type: "decimal(16, 5)", nullable: true, defaultValueSql: "((0))"),
     LeverancierGLNCode = table.Column<string>(type: "nvarchar(50)", nullable: true, defaultValueSql: "('')"),
     LeverancierKortingPercentage = table.Column<decimal>(type: "decimal(16, 5)", nullable: true, defaultValueSql: "((0))"),
     LeverancierNaam = table.Column<string>(type: "nvarchar(50)", nullable: true, defaultValueSql: "('')"),
     MiddelCode = table.Column<string>(type: "nvarchar(50)", nullable: false),
     NormUren = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Omschrijving = table.Column<string>(type: "TEXT", nullable: true),
     UnetoTaakcode = table.Column<string>(type: "nvarchar(6)", nullable: false),
     UnetoTijdnormBestaandBewoond = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     UnetoTijdnormBestaandLeegstaand = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     UnetoTijdnormNieuwEenmalig = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     UnetoTijdnormNieuwRepeterend = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     UurNormType = table.Column<int>(type: "INTEGER", nullable: false),
     UurloonCode = table.Column<string>(type: "nvarchar(10)", nullable: false),
     WijzigDatum = table.Column<DateTime>(type: "TEXT", nullable: false),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_Middelen", x => x.MiddelId);
     // Ties each middel to an existing begroting.
     table.ForeignKey(
      name: "FK_Middelen_Begrotingen_BegrotingId",
      column: x => x.BegrotingId,
      principalTable: "Begrotingen",
      principalColumn: "BegrotingId");
     // The link is optional: a NULL BegrotingValutaId is accepted unchecked, and any other value
     // must match an existing BegrotingValutas row.
     table.ForeignKey(
      name: "FK_Middelen_BegrotingValutas_BegrotingValutaId",
      column: x => x.BegrotingValutaId,
      principalTable: "BegrotingValutas",
      principalColumn: "BegrotingValutaId");
    });

   // Has no BegrotingId, and links to a model only through the optional MeetstaatModelId.
   // EigenschappenXml is required and defaults to an empty XML array document when an INSERT omits
   // it. Discriminator here is required text, whereas the one in BegrotingGegevens is an integer.
   migrationBuilder.CreateTable(
    name: "Opmaken",
    columns: table => new
    {
     OpmaakId = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     Discriminator = table.Column<string>(type: "TEXT", nullable: false),
     EigenschappenXml = table.Column<string>(type: "TEXT", nullable: false, defaultValueSql: "'<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfGridEigenschap xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />'"),
     Naam = table.Column<string>(type: "nvarchar(20)", nullable: true),
     Omschrijving = table.Column<string>(type: "nvarchar(200)", nullable: true),
     Sneltoets = table.Column<int>(type: "INTEGER", nullable: false),
     TabelNaam = table.Column<string>(type: "nvarchar(20)", nullable: true),
     TabelSoort = table.Column<string>(type: "nvarchar(3)", nullable: false),
     MeetstaatModelId = table.Column<int>(type: "INTEGER", nullable: true),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_Opmaken", x => x.OpmaakId);
     // MeetstaatModelId is nullable, so an opmaak without a model is allowed. A non-null value
     // must name an existing model.
     table.ForeignKey(
      name: "FK_Opmaken_MeetstaatModellen_MeetstaatModelId",
      column: x => x.MeetstaatModelId,
      principalTable: "MeetstaatModellen",
      principalColumn: "MeetstaatModelId");
    });

   // Amounts and hours per begroting and UurloonCode. The index on that pair is not unique, so the
   // same code may appear twice for one begroting.
   migrationBuilder.CreateTable(
    name: "UurloonBedragen",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     Bedrag = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BegrotingId = table.Column<int>(type: "INTEGER", nullable: false),
     Omschrijving = table.Column<string>(type: "nvarchar(38)", nullable: true),
     TotaalUren = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     UurloonCode = table.Column<string>(type: "nvarchar(10)", nullable: false),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_UurloonBedragen", x => x.Id);
     // Ties each bedrag to an existing begroting. UurloonCumulativen can refer to these rows.
     table.ForeignKey(
      name: "FK_UurloonBedragen_Begrotingen_BegrotingId",
      column: x => x.BegrotingId,
      principalTable: "Begrotingen",
      principalColumn: "BegrotingId");
    });

   // Every amount appears both bruto and netto, and again as high and low BTW bases, each split
   // into Arbeid, Materiaal, Materieel and Onderaanneming plus a Totaal. The schema does not tie a
   // Totaal to the sum of its parts. MetingGuid is required while MetingId is optional.
   migrationBuilder.CreateTable(
    name: "Elementen",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     AlternatieveCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BestekCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BewakingsCodeArbeid = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BewakingsCodeMateriaal = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BewakingsCodeMaterieel = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BewakingsCodeOnderaanneming = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BrutoArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoHoeveelheid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoTotaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagHoogArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagHoogMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagHoogMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagHoogOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagHoogTotaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagLaagArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagLaagMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagLaagMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagLaagOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagLaagTotaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     DoorrekenIndicatie = table.Column<int>(type: "nvarchar(3)", nullable: false),
     EanArtikelCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     Eenheid = table.Column<string>(type: "nvarchar(20)", nullable: true),
     Eenheidsprijs = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Foto = table.Column<string>(type: "TEXT", nullable: true),
     Hoeveelheid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     LangTekst = table.Column<string>(type: "TEXT", nullable: true),
     LocatieCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     MeetstaatWaardeOverschreven = table.Column<int>(type: "INTEGER", nullable: false),
     MetingGuid = table.Column<Guid>(type: "TEXT", nullable: false),
     MetingId = table.Column<int>(type: "INTEGER", nullable: true),
     NettoArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoTotaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Onderhoudscode = table.Column<string>(type: "nvarchar(50)", nullable: true, defaultValueSql: "('')"),
     Postaard = table.Column<string>(type: "nvarchar(1)", unicode: false, nullable: true, defaultValueSql: "('')"),
     Productiefactor = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Scenario = table.Column<string>(type: "TEXT", nullable: true),
     TotaalUur = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
    },
    constraints: table =>
    {
     // Id is both the primary key and the foreign key below, so an element row carries the same Id
     // as the BegrotingsRegels row it extends.
     table.PrimaryKey("PK_Elementen", x => x.Id);
     // Insert the BegrotingsRegels row first. An element whose Id has no matching regel is
     // refused, and the regel cannot be deleted while the element exists.
     table.ForeignKey(
      name: "FK_Elementen_BegrotingsRegels_Id",
      column: x => x.Id,
      principalTable: "BegrotingsRegels",
      principalColumn: "Id");
     // Optional link to a meting. Together with the unique index on MetingId, no two elements can
     // point to the same meting.
     table.ForeignKey(
      name: "FK_Elementen_Metingen_MetingId",
      column: x => x.MetingId,
      principalTable: "Metingen",
      principalColumn: "MetingId");
    });

   // Hour totals per element and code. Code is required text and is not a foreign key.
   migrationBuilder.CreateTable(
    name: "UurloonCumulativen",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     Code = table.Column<string>(type: "nvarchar(10)", nullable: false),
     ElementId = table.Column<int>(type: "INTEGER", nullable: false),
     TotaalUren = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     UurloonBedragId = table.Column<int>(type: "INTEGER", nullable: true),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_UurloonCumulativen", x => x.Id);
     // Each cumulatief needs an existing element, so it is created after Elementen.
     table.ForeignKey(
      name: "FK_UurloonCumulativen_Elementen_ElementId",
      column: x => x.ElementId,
      principalTable: "Elementen",
      principalColumn: "Id");
     // UurloonBedragId is nullable: NULL leaves a cumulatief unlinked, and any other value must
     // match an UurloonBedragen row.
     table.ForeignKey(
      name: "FK_UurloonCumulativen_UurloonBedragen_UurloonBedragId",
      column: x => x.UurloonBedragId,
      principalTable: "UurloonBedragen",
      principalColumn: "Id");
    });

   // Collection-post totals per element, keyed by a two-character VerzamelpostId that is not a
   // foreign key. Netto is a bool stored as an INTEGER, 0 or 1.
   migrationBuilder.CreateTable(
    name: "Verzamelposten",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     BrutoArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoTotaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagHoogArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagHoogMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagHoogMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagHoogOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagHoogTotaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagLaagArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagLaagMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagLaagMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagLaagOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwGrondslagLaagTotaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     ElementId = table.Column<int>(type: "INTEGER", nullable: false),
     Netto = table.Column<bool>(type: "INTEGER", nullable: false),
     NettoArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoTotaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     TotaalUren = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     VerzamelpostId = table.Column<string>(type: "nvarchar(2)", nullable: false),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_Verzamelposten", x => x.Id);
     // Ties each verzamelpost to an existing element.
     table.ForeignKey(
      name: "FK_Verzamelposten_Elementen_ElementId",
      column: x => x.ElementId,
      principalTable: "Elementen",
      principalColumn: "Id");
    });

   // A comment line that extends a BegrotingsRegels row through the shared Id, holding only
   // LocatieCode, RegelStatus and Text.
   migrationBuilder.CreateTable(
    name: "Commentaren",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     LocatieCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     RegelStatus = table.Column<int>(type: "INTEGER", nullable: false),
     Text = table.Column<string>(type: "TEXT", nullable: true),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_Commentaren", x => x.Id);
     // The comment's Id must match an existing regel's Id.
     table.ForeignKey(
      name: "FK_Commentaren_BegrotingsRegels_Id",
      column: x => x.Id,
      principalTable: "BegrotingsRegels",
      principalColumn: "Id");
    });

   // Cost lines that extend a BegrotingsRegels row through the shared Id. They are created after
   // Middelen and Metingen because they reference both. MiddelId is required, so every kostenpost
   // needs a Middelen row, while MetingId is optional and unique across kostenposten.
   migrationBuilder.CreateTable(
    name: "Kostenposten",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     AlternatieveCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BestelCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BewakingsCodeArbeid = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BewakingsCodeMateriaal = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BewakingsCodeMaterieel = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BewakingsCodeOnderaanneming = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BrutoArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BrutoTotaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BtwArbeid = table.Column<string>(type: "nvarchar(1)", nullable: true, defaultValueSql: "('')"),
     BtwMateriaal = table.Column<string>(type: "nvarchar(1)", nullable: true, defaultValueSql: "('')"),
     BtwMaterieel = table.Column<string>(type: "nvarchar(1)", nullable: true, defaultValueSql: "('')"),
     BtwOnderaanneming = table.Column<string>(type: "nvarchar(1)", nullable: true, defaultValueSql: "('')"),
     DoorrekenIndicatie = table.Column<string>(type: "nvarchar(3)", nullable: false),
     Eenheidsprijs = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     FactorHoeveelheid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Hoeveelheid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     LangeTekst = table.Column<string>(type: "TEXT", nullable: true),
     LocatieCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     MeetstaatWaardeOverschreven = table.Column<int>(type: "INTEGER", nullable: false),
     MetingGuid = table.Column<Guid>(type: "TEXT", nullable: false),
     MetingId = table.Column<int>(type: "INTEGER", nullable: true),
     MiddelId = table.Column<int>(type: "INTEGER", nullable: false),
     NettoArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     NettoTotaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     OfferteNaam = table.Column<string>(type: "nvarchar(100)", nullable: true, defaultValueSql: "('')"),
     Onderhoudscode = table.Column<string>(type: "nvarchar(50)", nullable: true, defaultValueSql: "('')"),
     Postaard = table.Column<string>(type: "nvarchar(1)", unicode: false, nullable: true, defaultValueSql: "('')"),
     ProductieFactor = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Scenario = table.Column<string>(type: "TEXT", nullable: true),
     Tijdsduur = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     Uren = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     VerzamelpostId = table.Column<string>(type: "nvarchar(1)", nullable: false),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_Kostenposten", x => x.Id);
     // Shares the key with BegrotingsRegels, as Elementen does, so the regel row must exist first.
     table.ForeignKey(
      name: "FK_Kostenposten_BegrotingsRegels_Id",
      column: x => x.Id,
      principalTable: "BegrotingsRegels",
      principalColumn: "Id");
     // Optional link to a meting. A NULL is accepted unchecked.
     table.ForeignKey(
      name: "FK_Kostenposten_Metingen_MetingId",
      column: x => x.MetingId,
      principalTable: "Metingen",
      principalColumn: "MetingId");
     // Required link: a Middelen row cannot be deleted while any kostenpost still refers to it.
     table.ForeignKey(
      name: "FK_Kostenposten_Middelen_MiddelId",
      column: x => x.MiddelId,
      principalTable: "Middelen",
      principalColumn: "MiddelId");
    });

   // Surcharge lines that extend a BegrotingsRegels row through the shared Id, holding a
   // percentage and an amount per cost kind plus algemene kosten. They have no other foreign keys.
   migrationBuilder.CreateTable(
    name: "Opslagposten",
    columns: table => new
    {
     Id = table.Column<int>(type: "INTEGER", nullable: false)
      .Annotation("Sqlite:Autoincrement", true),
     AlternatieveCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BedragAlgemeneKosten = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BedragArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BedragMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BedragMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BedragOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     BewakingsCodeArbeid = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BewakingsCodeMateriaal = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BewakingsCodeMaterieel = table.Column<string>(type: "nvarchar(50)", nullable: true),
     BewakingsCodeOnderaanneming = table.Column<string>(type: "nvarchar(50)", nullable: true),
     LeverancierBrutoMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     LocatieCode = table.Column<string>(type: "nvarchar(50)", nullable: true),
     PercentageAlgemeneKosten = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     PercentageArbeid = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     PercentageMateriaal = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     PercentageMaterieel = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     PercentageOnderaanneming = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
     UurloonCode = table.Column<string>(type: "nvarchar(10)", nullable: true),
    },
    constraints: table =>
    {
     table.PrimaryKey("PK_Opslagposten", x => x.Id);
     // The opslagpost's Id must match an existing regel's Id.
     table.ForeignKey(
      name: "FK_Opslagposten_BegrotingsRegels_Id",
      column: x => x.Id,
      principalTable: "BegrotingsRegels",
      principalColumn: "Id");
    });

   // Speeds up finding a begroting's bladen, and the foreign-key check when a begroting row is
   // deleted.
   migrationBuilder.CreateIndex(
    name: "IX_BegrotingBladen_BegrotingId",
    table: "BegrotingBladen",
    column: "BegrotingId");

   migrationBuilder.CreateIndex(
    name: "IX_BegrotingDocumenten_BegrotingId",
    table: "BegrotingDocumenten",
    column: "BegrotingId");

   // The composite index is not unique, so the same BegrotingId, Categorie and Naam may occur
   // twice. Because BegrotingId leads, the index also serves lookups on BegrotingId alone.
   migrationBuilder.CreateIndex(
    name: "IX_BegrotingGegevens_BegrotingId_Categorie_Naam",
    table: "BegrotingGegevens",
    columns: new[] { "BegrotingId", "Categorie", "Naam" });

   // Index for finding all regels of one begroting.
   migrationBuilder.CreateIndex(
    name: "IX_BegrotingsRegels_BegrotingId",
    table: "BegrotingsRegels",
    column: "BegrotingId");

   // Index for finding a regel's children, which a bottom-up delete of a tree needs.
   migrationBuilder.CreateIndex(
    name: "IX_BegrotingsRegels_ParentId",
    table: "BegrotingsRegels",
    column: "ParentId");

   migrationBuilder.CreateIndex(
    name: "IX_BegrotingValutas_BegrotingId",
    table: "BegrotingValutas",
    column: "BegrotingId");

   // Index for finding the models of one begroting.
   migrationBuilder.CreateIndex(
    name: "IX_MeetstaatModellen_BegrotingId",
    table: "MeetstaatModellen",
    column: "BegrotingId");

   // Index for finding the meetstaten of one model.
   migrationBuilder.CreateIndex(
    name: "IX_Meetstaten_MeetstaatModelId",
    table: "Meetstaten",
    column: "MeetstaatModelId");

   // Not unique. It serves lookups that fix BegrotingId first and then narrow by object, meetstaat
   // and regel, in that column order.
   migrationBuilder.CreateIndex(
    name: "IX_MeetstaatGrafischeObjecten_BegrotingId_MeetstaatGrafischObjectId_MeetstaatId_RegelId",
    table: "MeetstaatGrafischeObjecten",
    columns: new[] { "BegrotingId", "MeetstaatGrafischObjectId", "MeetstaatId", "RegelId" });

   // Unique, so inserting a second link for the same BegrotingsRegelId fails.
   migrationBuilder.CreateIndex(
    name: "IX_MeetstaatKoppelingen_BegrotingsRegelId",
    table: "MeetstaatKoppelingen",
    column: "BegrotingsRegelId",
    unique: true);

   // Index for finding the links of one meetstaat.
   migrationBuilder.CreateIndex(
    name: "IX_MeetstaatKoppelingen_MeetstaatId",
    table: "MeetstaatKoppelingen",
    column: "MeetstaatId");

   migrationBuilder.CreateIndex(
    name: "IX_MeetstaatModelKolommen_MeetstaatModelId",
    table: "MeetstaatModelKolommen",
    column: "MeetstaatModelId");

   migrationBuilder.CreateIndex(
    name: "IX_MeetstaatModelVariabelen_MeetstaatModelId",
    table: "MeetstaatModelVariabelen",
    column: "MeetstaatModelId");

   // Index for finding the metingen of one begroting.
   migrationBuilder.CreateIndex(
    name: "IX_Metingen_BegrotingId",
    table: "Metingen",
    column: "BegrotingId");

   migrationBuilder.CreateIndex(
    name: "IX_Middelen_BegrotingId",
    table: "Middelen",
    column: "BegrotingId");

   // Index for finding the middelen that use one currency.
   migrationBuilder.CreateIndex(
    name: "IX_Middelen_BegrotingValutaId",
    table: "Middelen",
    column: "BegrotingValutaId");

   // Unique across the pair. SQLite treats NULLs as distinct, so two opmaken with model 3 and name
   // A are refused, while two with a NULL model and name A are both accepted.
   migrationBuilder.CreateIndex(
    name: "IX_Opmaken_MeetstaatModelId_Naam",
    table: "Opmaken",
    columns: new[] { "MeetstaatModelId", "Naam" },
    unique: true);

   // Lookup on begroting plus code, without uniqueness.
   migrationBuilder.CreateIndex(
    name: "IX_UurloonBedragen_BegrotingId_UurloonCode",
    table: "UurloonBedragen",
    columns: new[] { "BegrotingId", "UurloonCode" });

   // Unique on a nullable column: any number of elements may have a NULL MetingId, but a second
   // element with MetingId 5 is refused.
   migrationBuilder.CreateIndex(
    name: "IX_Elementen_MetingId",
    table: "Elementen",
    column: "MetingId",
    unique: true);

   // Index for finding the cumulatieven of one element.
   migrationBuilder.CreateIndex(
    name: "IX_UurloonCumulativen_ElementId",
    table: "UurloonCumulativen",
    column: "ElementId");

   migrationBuilder.CreateIndex(
    name: "IX_UurloonCumulativen_UurloonBedragId",
    table: "UurloonCumulativen",
    column: "UurloonBedragId");

   // Index for finding the verzamelposten of one element.
   migrationBuilder.CreateIndex(
    name: "IX_Verzamelposten_ElementId",
    table: "Verzamelposten",
    column: "ElementId");

   // Works the same way as the Elementen index, but stands apart from it, so an element and a
   // kostenpost may still point to the same meting.
   migrationBuilder.CreateIndex(
    name: "IX_Kostenposten_MetingId",
    table: "Kostenposten",
    column: "MetingId",
    unique: true);

   // Index for finding the kostenposten of one middel, and for the foreign-key check when a middel
   // is deleted.
   migrationBuilder.CreateIndex(
    name: "IX_Kostenposten_MiddelId",
    table: "Kostenposten",
    column: "MiddelId");

  }

 /// <inheritdoc />
  protected override void Down(MigrationBuilder migrationBuilder)
  {
   // Tables are dropped dependents first: rows in these early tables can reference ones dropped
   // later, such as Begrotingen last, so reordering can fail on a foreign key.
   migrationBuilder.DropTable(
       name: "BegrotingBladen");

   // No table references BegrotingDocumenten.
   migrationBuilder.DropTable(
       name: "BegrotingDocumenten");

   // No table references BegrotingGegevens.
   migrationBuilder.DropTable(
       name: "BegrotingGegevens");

   // Codes has no foreign keys in either direction.
   migrationBuilder.DropTable(
       name: "Codes");

   // Commentaren references BegrotingsRegels, so it must go before that table.
   migrationBuilder.DropTable(
       name: "Commentaren");

   // Kostenposten references Middelen, Metingen and BegrotingsRegels, so it must go before all
   // three.
   migrationBuilder.DropTable(
       name: "Kostenposten");

   // MeetstaatGrafischeObjecten references only Begrotingen.
   migrationBuilder.DropTable(
       name: "MeetstaatGrafischeObjecten");

   // MeetstaatKoppelingen must go before Meetstaten and BegrotingsRegels, which it references.
   migrationBuilder.DropTable(
       name: "MeetstaatKoppelingen");

   // MeetstaatModelKolommen must go before MeetstaatModellen.
   migrationBuilder.DropTable(
       name: "MeetstaatModelKolommen");

   // MeetstaatModelVariabelen must go before MeetstaatModellen.
   migrationBuilder.DropTable(
       name: "MeetstaatModelVariabelen");

   // Opmaken must go before MeetstaatModellen.
   migrationBuilder.DropTable(
       name: "Opmaken");

   // Opslagposten must go before BegrotingsRegels.
   migrationBuilder.DropTable(
       name: "Opslagposten");

   // UurloonCumulativen must go before both Elementen and UurloonBedragen.
   migrationBuilder.DropTable(
       name: "UurloonCumulativen");

   // Verzamelposten must go before Elementen.
   migrationBuilder.DropTable(
       name: "Verzamelposten");

   // From here on come the referenced tables, each dropped only after every table above that can
   // point to it.
   migrationBuilder.DropTable(
       name: "Middelen");

   // Meetstaten is dropped only after MeetstaatKoppelingen, and must go before MeetstaatModellen.
   migrationBuilder.DropTable(
       name: "Meetstaten");

   // UurloonBedragen is dropped only after UurloonCumulativen.
   migrationBuilder.DropTable(
       name: "UurloonBedragen");

   // Elementen is dropped after UurloonCumulativen and Verzamelposten, and must go before
   // BegrotingsRegels and Metingen.
   migrationBuilder.DropTable(
       name: "Elementen");

   // BegrotingValutas is dropped only after Middelen.
   migrationBuilder.DropTable(
       name: "BegrotingValutas");

   // MeetstaatModellen is dropped after Meetstaten, MeetstaatModelKolommen,
   // MeetstaatModelVariabelen and Opmaken.
   migrationBuilder.DropTable(
       name: "MeetstaatModellen");

   // BegrotingsRegels is dropped after Elementen, Commentaren, Kostenposten, Opslagposten and
   // MeetstaatKoppelingen. Its ParentId reference to itself goes with it.
   migrationBuilder.DropTable(
       name: "BegrotingsRegels");

   // Metingen is dropped only after Elementen and Kostenposten.
   migrationBuilder.DropTable(
       name: "Metingen");

   // Begrotingen goes last because the other tables hang off it; dropping it earlier would leave
   // rows referencing a missing table.
   migrationBuilder.DropTable(
       name: "Begrotingen");
  }
 }
}
