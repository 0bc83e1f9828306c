/*
 * Creates the Afbeeldingen table when applied and drops it on rollback, matching the model
 * snapshot in the other half of this partial class.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable

namespace TalviNix.Data.SQLite.Migrations.LocalDb
{
    /// <inheritdoc />
    [DbContext(typeof(LocalDbContext))]
    [Migration("20240701102011_AddAfbeeldingen")]
    public partial class AddAfbeeldingen : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Naam is the required key of at most 256 characters, while Inhoud stores raw bytes
            // and may be null.
            migrationBuilder.CreateTable(
                name: "Afbeeldingen",
                columns: table => new
                {
                    Naam = table.Column<string>(type: "TEXT", maxLength: 256, nullable: false),
                    Inhoud = table.Column<byte[]>(type: "blob", nullable: true)
                },
                constraints: table =>
                {
                    // Because Naam is the primary key, storing two images under one name fails.
                    table.PrimaryKey("PK_Afbeeldingen", x => x.Naam);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored image along with the table.
            migrationBuilder.DropTable(
                name: "Afbeeldingen");
        }
    }
}
