/*
 * Adds SQL to an Entity Framework Core migration that grants a fixed role rights on every object
 * of one kind in the dbo schema. Each public extension supplies a catalog query that lists object
 * names, plus the rights to grant: EXECUTE on procedures, SELECT on table-valued functions,
 * SELECT/INSERT/UPDATE/DELETE on tables, and EXECUTE on user-defined table types. The two private
 * builders wrap that query in a cursor that issues one dynamic GRANT per name. They differ only in
 * the TYPE:: prefix that table types need.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace TalviNix.Data.MSSQL.Helpers
{
    internal static class GrantHelpers
    {
        const string ROLENAME = "IxtavoDbTrad";
        const string SELECT_GRANT = "SELECT";
        const string EXECUTE_GRANT = "EXECUTE";
        const string CRUD_GRANT = "SELECT,INSERT,UPDATE,DELETE";

        public static void ApplyExecuteGrantForStoredProcedures(this MigrationBuilder builder)
        {
            BuildGrantQuery(builder, "SELECT [name] FROM sys.procedures WHERE schema_id = SCHEMA_ID('dbo')", EXECUTE_GRANT);
        }

        public static void ApplySelectGrantForUserDefinedFunctions(this MigrationBuilder builder)
        {
            // Only objects of type 'TF' are listed, so other kinds of function receive no grant
            // from this call.
            BuildGrantQuery(builder, "SELECT [name] FROM sys.objects WHERE type = 'TF' AND schema_id = SCHEMA_ID('dbo')", SELECT_GRANT);
        }

        public static void ApplyCrudGrantsForTables(this MigrationBuilder builder)
        {
            BuildGrantQuery(builder, "SELECT [name] FROM sys.tables WHERE schema_id = SCHEMA_ID('dbo')", CRUD_GRANT);
        }

        public static void ApplyExecuteGrantForUserDefinedTableTypes(this MigrationBuilder builder)
        {
            BuildTypeGrantQuery(builder, "SELECT name FROM sys.types WHERE is_user_defined = 1 AND is_table_type = 1 AND schema_id = SCHEMA_ID('dbo')", EXECUTE_GRANT);
        }

        private static void BuildTypeGrantQuery(MigrationBuilder builder, string objectQuery, string grantName)
        {
            // The grant is built as a string and run with EXEC because GRANT cannot take an object
            // name from a variable. For a type named X it becomes GRANT EXECUTE ON TYPE::dbo.[X]
            // TO the role.
            builder.Sql(
                $@"BEGIN
                            DECLARE leesProcedures_cursor CURSOR LOCAL FORWARD_ONLY STATIC
                            FOR {objectQuery}

                            DECLARE @procedureNaam NVARCHAR(128)
                            OPEN leesProcedures_cursor
                            FETCH NEXT FROM leesProcedures_cursor INTO @procedureNaam
                            WHILE @@FETCH_STATUS = 0
                                BEGIN
                                EXEC ('GRANT {grantName} ON TYPE::dbo.[' + @procedureNaam + '] TO {ROLENAME};');
                                FETCH NEXT FROM leesProcedures_cursor INTO @procedureNaam
                                END
                            CLOSE leesProcedures_cursor

                            DEALLOCATE leesProcedures_cursor
                            END
                            GO",
                suppressTransaction: false
                );
        }

        private static void BuildGrantQuery(MigrationBuilder builder, string objectQuery, string grantName)
        {
            // The cursor is STATIC, so it walks a snapshot of the names. The statement runs inside
            // the migration's transaction because suppressTransaction is false.
            builder.Sql(
                $@"BEGIN
                            DECLARE leesProcedures_cursor CURSOR LOCAL FORWARD_ONLY STATIC
                            FOR {objectQuery}

                            DECLARE @procedureNaam NVARCHAR(128)
                            OPEN leesProcedures_cursor
                            FETCH NEXT FROM leesProcedures_cursor INTO @procedureNaam
                            WHILE @@FETCH_STATUS = 0
                                BEGIN
                                EXEC ('GRANT {grantName} ON dbo.[' + @procedureNaam + '] TO {ROLENAME};');
                                FETCH NEXT FROM leesProcedures_cursor INTO @procedureNaam
                                END
                            CLOSE leesProcedures_cursor

                            DEALLOCATE leesProcedures_cursor
                            END
                            GO",
                suppressTransaction: false
                );
        }
    }
}
