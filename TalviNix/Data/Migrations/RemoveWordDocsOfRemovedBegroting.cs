/*
 * Deletes bgrdoc rows whose docid has no match in bgr, then adds a cascading foreign key from
 * bgrdoc.docid to bgr.docid, so deleting a bgr row also deletes its bgrdoc rows.
 */
#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TalviNix.Data.MSSQL.Models;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace TalviNix.Data.Migrations {
    [DbContext(typeof(TalviNixContext))]
    [Migration("20240308140657_RemoveWordDocsOfRemovedBegroting")]
    public partial class RemoveWordDocsOfRemovedBegroting : Migration {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This must run before AddForeignKey, because existing orphaned rows would make the
            // constraint creation fail.
            migrationBuilder.Sql(
                "DELETE FROM bgrdoc WHERE docid NOT IN (SELECT docid FROM bgr);"
            );

            migrationBuilder.AddForeignKey(
                name: "FK_bgrdoc_bgr",
                table: "bgrdoc",
                column: "docid",
                principalTable: "bgr",
                principalColumn: "docid",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
