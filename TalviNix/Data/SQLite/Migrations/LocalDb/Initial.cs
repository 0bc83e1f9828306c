/*
 * Builds and removes the local SQLite schema through EF Core's migration builder. Up creates six
 * tables and three indexes, and Down drops the six tables again. MeetstaatModellen is created
 * before the three tables whose foreign keys name it: MeetstaatModelKolommen,
 * MeetstaatModelVariabelen and Opmaken. Down removes those three before MeetstaatModellen. The
 * attributes tie the migration to LocalDbContext and give the id that EF Core records in its
 * history table once Up has run.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable

namespace TalviNix.Data.SQLite.Migrations.LocalDb
{
    /// <summary>
    /// Creates the local database's tables as AddAfbeeldingen's model finds them: codes, currencies,
    /// measurement-sheet models with their columns, variables and layouts, and the table layouts.
    /// </summary>
    [DbContext(typeof(LocalDbContext))]
    [Migration("20240701102010_Initial")]
    public partial class Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Sqlite:Autoincrement annotation makes CodeId an INTEGER PRIMARY KEY
            // AUTOINCREMENT, so SQLite never reuses the id of a deleted row. nvarchar(n) only
            // gives TEXT affinity in SQLite and its length is not enforced, so the sizes here
            // record the model's limits rather than check them.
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

            // BegrotingId and StandaardGekoppeldeKolomId are required integers with no foreign
            // key. The database therefore never checks that they match a row anywhere, not even a
            // column in MeetstaatModelKolommen. Datum is stored as a plain string, unlike
            // Valutas.Datum, which is mapped from a DateTime.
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
                });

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
                    // Cascade means deleting a model row also deletes all of its column rows when
                    // SQLite is enforcing foreign keys. Number has no unique constraint, so two
                    // columns of one model may share a number.
                    table.ForeignKey(
                        name: "FK_MeetstaatModelKolommen_MeetstaatModellen_MeetstaatModelId",
                        column: x => x.MeetstaatModelId,
                        principalTable: "MeetstaatModellen",
                        principalColumn: "MeetstaatModelId",
                        onDelete: ReferentialAction.Cascade);
                });

            // The decimal(16, 5) columns get NUMERIC affinity in SQLite, which does not hold them
            // to that precision or scale.
            migrationBuilder.CreateTable(
                name: "MeetstaatModelVariabelen",
                columns: table => new
                {
                    MeetstaatModelId = table.Column<int>(type: "INTEGER", nullable: false),
                    Naam = table.Column<string>(type: "nvarchar(38)", nullable: false),
                    Id = table.Column<int>(type: "INTEGER", nullable: false),
                    Omschrijving = table.Column<string>(type: "nvarchar(50)", nullable: true),
                    StandaardWaarde = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
                    Waarde = table.Column<decimal>(type: "decimal(16, 5)", nullable: false),
                },
                constraints: table =>
                {
                    // The composite key makes a variable name unique within one model. For
                    // example, (3, "L") and (4, "L") may coexist, but a second (3, "L") is
                    // rejected. Id is not part of the key and has no autoincrement, so its value
                    // comes entirely from the inserting code. Because the key starts with
                    // MeetstaatModelId, it also serves lookups by model, so this table gets no
                    // separate index on that column.
                    table.PrimaryKey("PK_MeetstaatModelVariabelen", x => new { x.MeetstaatModelId, x.Naam });
                    table.ForeignKey(
                        name: "FK_MeetstaatModelVariabelen_MeetstaatModellen_MeetstaatModelId",
                        column: x => x.MeetstaatModelId,
                        principalTable: "MeetstaatModellen",
                        principalColumn: "MeetstaatModelId",
                        onDelete: ReferentialAction.Cascade);
                });

            // Discriminator lets several entity types share this one table, with each row naming
            // its type. EigenschappenXml is required, but rows inserted without it get the default
            // XML document, whose ArrayOfGridEigenschap root element is empty, meaning no grid
            // properties.
            migrationBuilder.CreateTable(
                name: "Opmaken",
                columns: table => new
                {
                    OpmaakId = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Discriminator = table.Column<string>(type: "TEXT", maxLength: 21, nullable: false),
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
                    // MeetstaatModelId is nullable, so a layout may belong to no model. Such rows
                    // are untouched when models are deleted, while layouts tied to a model are
                    // deleted along with it.
                    table.ForeignKey(
                        name: "FK_Opmaken_MeetstaatModellen_MeetstaatModelId",
                        column: x => x.MeetstaatModelId,
                        principalTable: "MeetstaatModellen",
                        principalColumn: "MeetstaatModelId",
                        onDelete: ReferentialAction.Cascade);
                });

            // The key is the currency code string itself, so there is no autoincrement and the
            // caller must always supply it. Koers is a double on the model side, while its
            // decimal(14, 5) type only gives NUMERIC affinity. Datum holds a DateTime written as
            // TEXT.
            migrationBuilder.CreateTable(
                name: "Valutas",
                columns: table => new
                {
                    ValutaCode = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                    Datum = table.Column<DateTime>(type: "TEXT", nullable: true),
                    Koers = table.Column<double>(type: "decimal(14, 5)", nullable: false),
                    Omschrijving = table.Column<string>(type: "TEXT", maxLength: 50, nullable: false),
                    Teken = table.Column<string>(type: "TEXT", maxLength: 5, nullable: false),
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Valutas", x => x.ValutaCode);
                });

            // This index is not unique, so many codes may share one Soort; it speeds filtering by
            // that column.
            migrationBuilder.CreateIndex(
                name: "IX_Codes_Soort",
                table: "Codes",
                column: "Soort");

            // This index serves joins from a model to its columns and the scan a cascade delete
            // makes for child rows.
            migrationBuilder.CreateIndex(
                name: "IX_MeetstaatModelKolommen_MeetstaatModelId",
                table: "MeetstaatModelKolommen",
                column: "MeetstaatModelId");

            // SQLite treats NULLs as distinct in a unique index. Two layouts with MeetstaatModelId
            // NULL and the same Naam are therefore both allowed, as are two rows of one model
            // whose Naam is NULL. Two named "X" under model 5 are rejected.
            migrationBuilder.CreateIndex(
                name: "IX_Opmaken_MeetstaatModelId_Naam",
                table: "Opmaken",
                columns: new[] { "MeetstaatModelId", "Naam" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The tables that refer to MeetstaatModellen go before it.
            migrationBuilder.DropTable(
                name: "Codes");

            migrationBuilder.DropTable(
                name: "MeetstaatModelKolommen");

            migrationBuilder.DropTable(
                name: "MeetstaatModelVariabelen");

            migrationBuilder.DropTable(
                name: "Opmaken");

            // Codes and Valutas have no foreign keys in either direction, so their place in this
            // order does not matter.
            migrationBuilder.DropTable(
                name: "Valutas");

            // After this drop, none of the six tables from Up remains, so running Up again starts
            // without any of these names in the schema.
            migrationBuilder.DropTable(
                name: "MeetstaatModellen");
        }
    }
}
