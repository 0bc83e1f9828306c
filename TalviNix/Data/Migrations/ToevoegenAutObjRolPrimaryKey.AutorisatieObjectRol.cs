/*
 * Restructures the AUTORISATIEOBJECTROL table as an Entity Framework Core migration. Up deletes
 * some IOAR and IOAF rows, drops the old primary key and index, and removes the identity setting
 * from AutorisatieNummer. It then rebuilds the primary key with AutorisatieNummer first, adds two
 * indexes, and links (RolCode, ObjectType, ObjectROlCode) to OBJECTROL. Down reverses these schema
 * steps in the opposite order but does not re-insert the deleted rows.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TalviNix.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(TalviNix.Data.MSSQL.Models.TalviNixContext))]
    [Migration("20240307101759_ToevoegenAutObjRolPrimaryKey")]
    public partial class ToevoegenAutObjRolPrimaryKey : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // verwijderen duplicaat ongeldige records
            migrationBuilder.Sql(@"
delete from AUTORISATIEOBJECTROL where RolCode in ('IOAR', 'IOAF')
and not exists(select 1 from OBJECTROL where OBJECTROL.ObjectType = 'REGELGROEP' and ObjectType = AUTORISATIEOBJECTROL.ObjectType and ObjectRolCode = AUTORISATIEOBJECTROL.ObjectRolCode)
");

            migrationBuilder.DropPrimaryKey(
                name: "PK_AUTORISATIEOBJECTROL",
                table: "AUTORISATIEOBJECTROL");

            migrationBuilder.DropIndex(
                name: "IX_AUTORISATIEOBJECTROL_ObjectType_ObjectROlCode",
                table: "AUTORISATIEOBJECTROL");

            // Removing the identity annotation means AutorisatieNummer values are no longer
            // generated and must be supplied on insert.
            migrationBuilder.AlterColumn<int>(
                name: "AutorisatieNummer",
                table: "AUTORISATIEOBJECTROL",
                type: "int",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "int")
                .OldAnnotation("SqlServer:Identity", "1, 1");

            // The key now leads with AutorisatieNummer, so lookups by AutorisatieNummer can use
            // its leading column.
            migrationBuilder.AddPrimaryKey(
                name: "PK_AUTORISATIEOBJECTROL",
                table: "AUTORISATIEOBJECTROL",
                columns: new[] { "AutorisatieNummer", "RolCode", "ObjectType", "ObjectROlCode" });

            migrationBuilder.CreateIndex(
                name: "IX_AUTORISATIEOBJECTROL_AutorisatieNummer",
                table: "AUTORISATIEOBJECTROL",
                column: "AutorisatieNummer");

            // This index covers the foreign key columns in their key order, because the primary
            // key no longer starts with RolCode.
            migrationBuilder.CreateIndex(
                name: "IX_AUTORISATIEOBJECTROL_RolCode_ObjectType_ObjectROlCode",
                table: "AUTORISATIEOBJECTROL",
                columns: new[] { "RolCode", "ObjectType", "ObjectROlCode" });

            // Restrict blocks deleting an OBJECTROL row while authorisation rows still reference
            // it.
            migrationBuilder.AddForeignKey(
                name: "FK_AUTORISATIEOBJECTROL_OBJECTROL_ObjectType_ObjectROlCode",
                table: "AUTORISATIEOBJECTROL",
                columns: new[] { "RolCode", "ObjectType", "ObjectROlCode" },
                principalTable: "OBJECTROL",
                principalColumns: new[] { "ROlCode", "ObjectType", "ObjectRolCode" },
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first, before the indexes and key on its columns are
            // removed.
            migrationBuilder.DropForeignKey(
                name: "FK_AUTORISATIEOBJECTROL_OBJECTROL_ObjectType_ObjectROlCode",
                table: "AUTORISATIEOBJECTROL");

            migrationBuilder.DropPrimaryKey(
                name: "PK_AUTORISATIEOBJECTROL",
                table: "AUTORISATIEOBJECTROL");

            migrationBuilder.DropIndex(
                name: "IX_AUTORISATIEOBJECTROL_AutorisatieNummer",
                table: "AUTORISATIEOBJECTROL");

            migrationBuilder.DropIndex(
                name: "IX_AUTORISATIEOBJECTROL_RolCode_ObjectType_ObjectROlCode",
                table: "AUTORISATIEOBJECTROL");

            // This restores identity generation, seeded at 1 and incremented by 1.
            migrationBuilder.AlterColumn<int>(
                name: "AutorisatieNummer",
                table: "AUTORISATIEOBJECTROL",
                type: "int",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "int")
                .Annotation("SqlServer:Identity", "1, 1");

            migrationBuilder.AddPrimaryKey(
                name: "PK_AUTORISATIEOBJECTROL",
                table: "AUTORISATIEOBJECTROL",
                columns: new[] { "RolCode", "ObjectType", "ObjectROlCode", "AutorisatieNummer" });

            migrationBuilder.CreateIndex(
                name: "IX_AUTORISATIEOBJECTROL_ObjectType_ObjectROlCode",
                table: "AUTORISATIEOBJECTROL",
                columns: new[] { "ObjectType", "ObjectROlCode" });
        }
    }
}
