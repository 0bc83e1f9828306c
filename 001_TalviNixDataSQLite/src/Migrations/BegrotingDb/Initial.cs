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
  protected override void Down(MigrationBuilder migrationBuilder)
  {
   // Tables are dropped dependents first: rows in these early tables can reference ones dropped
   // later, such as Begrotingen last, so reordering can fail on a foreign key.
   migrationBuilder.DropTable(
       name: "BegrotingBladen");

   migrationBuilder.DropTable(
       name: "BegrotingDocumenten");

   migrationBuilder.DropTable(
       name: "BegrotingGegevens");

   migrationBuilder.DropTable(
       name: "Codes");

   migrationBuilder.DropTable(
       name: "Commentaren");

   migrationBuilder.DropTable(
       name: "Kostenposten");

   migrationBuilder.DropTable(
       name: "MeetstaatGrafischeObjecten");

   migrationBuilder.DropTable(
       name: "MeetstaatKoppelingen");

   migrationBuilder.DropTable(
       name: "MeetstaatModelKolommen");

   migrationBuilder.DropTable(
       name: "MeetstaatModelVariabelen");

   migrationBuilder.DropTable(
       name: "Opmaken");

   migrationBuilder.DropTable(
       name: "Opslagposten");

   migrationBuilder.DropTable(
       name: "UurloonCumulativen");

   migrationBuilder.DropTable(
       name: "Verzamelposten");

   // From here on come the referenced tables, each dropped only after every table above that can
   // point to it.
   migrationBuilder.DropTable(
       name: "Middelen");

   migrationBuilder.DropTable(
       name: "Meetstaten");

   migrationBuilder.DropTable(
       name: "UurloonBedragen");

   migrationBuilder.DropTable(
       name: "Elementen");

   migrationBuilder.DropTable(
       name: "BegrotingValutas");

   migrationBuilder.DropTable(
       name: "MeetstaatModellen");

   migrationBuilder.DropTable(
       name: "BegrotingsRegels");

   migrationBuilder.DropTable(
       name: "Metingen");

   // Begrotingen goes last because the other tables hang off it; dropping it earlier would leave
   // rows referencing a missing table.
   migrationBuilder.DropTable(
       name: "Begrotingen");
  }
 }
}
