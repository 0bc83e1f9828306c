/*
 * Takes the SQLite AUTOINCREMENT flag off the integer primary keys of nine tables in Up and puts
 * it back in Down. Each column stays INTEGER and not null. The partial Designer class builds the
 * target model, where these keys have no ValueGeneratedOnAdd, so after Up the application, not the
 * database, supplies their values on insert. Up and Down alter the same columns in the same order,
 * and the only difference between a pair of calls is Annotation versus OldAnnotation.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using TalviNix.Data.SQLite;
using Microsoft.EntityFrameworkCore;

#nullable disable

namespace TalviNix.Data.SQLite.Migrations.BegrotingDb
{
    [DbContext(typeof(BegrotingDbContext))]
    [Migration("20231205130017_UpdateAutonumbers")]
    public partial class UpdateAutonumbers : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // OldAnnotation only records that the column used to be autoincrement, and the new
            // definition has no such annotation, so the flag is removed. SQLite's ALTER TABLE
            // cannot change this flag, so EF Core's SQLite provider carries out each of these
            // calls by rebuilding the table. In the model, Opslagposten.Id is also the foreign key
            // to BegrotingsRegels.Id, so its value must equal the Id of an existing parent row.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "Opslagposten",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .OldAnnotation("Sqlite:Autoincrement", true);

            // Kostenposten rows point to MiddelId with cascade delete, so every supplied MiddelId
            // must be unique within Middelen.
            migrationBuilder.AlterColumn<int>(
                name: "MiddelId",
                table: "Middelen",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .OldAnnotation("Sqlite:Autoincrement", true);

            migrationBuilder.AlterColumn<int>(
                name: "MeetstaatModelId",
                table: "MeetstaatModellen",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .OldAnnotation("Sqlite:Autoincrement", true);

            // MeetstaatKoppelingId becomes a plain key, and BegrotingsRegelId keeps its unique
            // index, so each BegrotingsRegel can still have at most one koppeling.
            migrationBuilder.AlterColumn<int>(
                name: "MeetstaatKoppelingId",
                table: "MeetstaatKoppelingen",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .OldAnnotation("Sqlite:Autoincrement", true);

            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "Kostenposten",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .OldAnnotation("Sqlite:Autoincrement", true);

            // Elementen.Id, like Kostenposten.Id and Commentaren.Id, is the same value as the
            // BegrotingsRegels.Id of its base row, with cascade delete from that row.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "Elementen",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .OldAnnotation("Sqlite:Autoincrement", true);

            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "Commentaren",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .OldAnnotation("Sqlite:Autoincrement", true);

            // Middelen.BegrotingValutaId is an optional reference to this key, so a supplied id
            // has to match before a Middel can point to it.
            migrationBuilder.AlterColumn<int>(
                name: "BegrotingValutaId",
                table: "BegrotingValutas",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .OldAnnotation("Sqlite:Autoincrement", true);

            // The base table comes last. After this call, the database generates no key in the
            // BegrotingsRegel hierarchy, and new rows must come with an Id.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "BegrotingsRegels",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .OldAnnotation("Sqlite:Autoincrement", true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down undoes Up one call at a time: Annotation restores AUTOINCREMENT, so SQLite
            // again picks each new key above the largest value the table has ever held.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "Opslagposten",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .Annotation("Sqlite:Autoincrement", true);

            migrationBuilder.AlterColumn<int>(
                name: "MiddelId",
                table: "Middelen",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .Annotation("Sqlite:Autoincrement", true);

            migrationBuilder.AlterColumn<int>(
                name: "MeetstaatModelId",
                table: "MeetstaatModellen",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .Annotation("Sqlite:Autoincrement", true);

            migrationBuilder.AlterColumn<int>(
                name: "MeetstaatKoppelingId",
                table: "MeetstaatKoppelingen",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .Annotation("Sqlite:Autoincrement", true);

            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "Kostenposten",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .Annotation("Sqlite:Autoincrement", true);

            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "Elementen",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .Annotation("Sqlite:Autoincrement", true);

            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "Commentaren",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .Annotation("Sqlite:Autoincrement", true);

            migrationBuilder.AlterColumn<int>(
                name: "BegrotingValutaId",
                table: "BegrotingValutas",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .Annotation("Sqlite:Autoincrement", true);

            // This restores database-assigned Ids for BegrotingsRegels, which are the Ids its
            // derived tables share through their one-to-one foreign keys.
            migrationBuilder.AlterColumn<int>(
                name: "Id",
                table: "BegrotingsRegels",
                type: "INTEGER",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "INTEGER")
                .Annotation("Sqlite:Autoincrement", true);
        }
    }
}
