/*
 * Replaces any existing primary key on the autobjrol table with one named PK_AutObjRol_Id on its
 * Id column.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TalviNix.Data.MSSQL.Models;

#nullable disable

namespace TalviNix.Data.Migrations
{
    [DbContext(typeof(TalviNixContext))]
    [Migration("20240307101759_ToevoegenAutObjRolPrimaryKey")]
    public partial class ToevoegenAutObjRolPrimaryKey : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The current key's name is read from sys.objects and dropped through dynamic SQL,
            // since ALTER TABLE cannot take the constraint name from a variable; when the table
            // has no key, nothing is dropped.
            migrationBuilder.Sql(@"
                DECLARE @pk_name AS NVARCHAR(50) = (SELECT [name] FROM sys.objects WHERE type = 'PK' AND parent_object_id = OBJECT_ID ('autobjrol'));
                IF NOT (@pk_name IS NULL)
                  EXECUTE ('ALTER TABLE [dbo].[autobjrol] DROP CONSTRAINT ' + @pk_name + ' WITH ( ONLINE = OFF )');
                ");

            // Must follow the drop, because a table holds only one primary key.
            migrationBuilder.AddPrimaryKey(
                name: "PK_AutObjRol_Id",
                table: "autobjrol",
                column: "Id");
        }
    }
}
