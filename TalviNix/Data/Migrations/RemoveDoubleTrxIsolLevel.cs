/*
 * Brings a set of stored procedures up to date as an Entity Framework Core migration: Up drops
 * each procedure by name and then runs the CREATE script that InitialCreate returns for it.
 * DropProcedure builds the guarded drop text that each pair starts with. Every Sql call passes
 * suppressTransaction: false, so each step runs inside the migration's transaction rather than
 * outside it.
 */
using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace TalviNix.Data.Migrations
{
    [DbContext(typeof(TalviNixContext))]
    [Migration("20241119093425_RemoveDoubleTrxIsolLevel")]
    public partial class RemoveDoubleTrxIsolLevel : Migration
    {
        /// <summary>
        /// Runs the statements in the order written; there is no shared state beyond the order of
        /// the migrationBuilder.Sql calls.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            #region procedures
            // Each drop must come before its matching create, because CREATE PROCEDURE fails when
            // a procedure of that name already exists; swapping the two lines of a pair would
            // break the migration on any database that has it.
            migrationBuilder.Sql(DropProcedure("herschrijfPrjIdInBgr"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.HerschrijfPrjIdInBgrProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("schrijfMgr"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.SchrijfMgrProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("herschrijfElt"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.HerschrijfEltProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("herschrijfCmt"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.HerschrijfCmtProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("herschrijfMtn"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.HerschrijfMtnProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("herschrijfUlb"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.HerschrijfUlbProcedure(), suppressTransaction: false);

            // The pairs are independent of one another in this method, so a new procedure is added
            // by appending another drop-then-create pair.
            migrationBuilder.Sql(DropProcedure("kopieerUlb"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.KopieerUlbProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("herschrijfMst"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.HerschrijfMstProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("gebruikBgr"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.GebruikBgrProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("schrijfBgr"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.SchrijfBgrProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("verplaatsBgr"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.VerplaatsBgrProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("verplaatsMap"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.VerplaatsMapProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("verwijderBgr"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.VerwijderBgrProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("herschrijfBgr"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.HerschrijfBgrProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("hernoemBgr"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.HernoemBgrProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("verwijderMap"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.VerwijderMapProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("herschrijfMap"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.HerschrijfMapProcedure(), suppressTransaction: false);
            
            migrationBuilder.Sql(DropProcedure("herschrijfMdl"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.HerschrijfMdlProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("verplaatsProjecten"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.VerplaatsProjectenProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("herschrijfBgrPrjGegInBgr"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.HerschrijfBgrPrjGegInBgrProcedure(), suppressTransaction: false);

            migrationBuilder.Sql(DropProcedure("hernoemPrj"), suppressTransaction: false);
            migrationBuilder.Sql(InitialCreate.HernoemPrjProcedure(), suppressTransaction: false);

            // Unlike the pairs above, this call runs without a preceding DropProcedure, so
            // whatever it creates is not removed first by this method.
            migrationBuilder.Sql(InitialCreate.MachtegingenStoredProcedures(), suppressTransaction: false);
            #endregion
        }

        /// <summary>
        /// Builds guarded T-SQL that removes dbo.procedureName only if it exists as a stored
        /// procedure, so a database that lacks it does not fail the migration. For example,
        /// "schrijfMgr" yields IF NOT (OBJECT_ID('dbo.schrijfMgr', 'P') IS NULL) DROP PROCEDURE
        /// dbo.schrijfMgr; followed by GO.
        /// </summary>
        private static string DropProcedure(string procedureName)
        {
            // The name is placed into the SQL text as it is given, with no quoting. The GO line
            // ends the batch, which matters because SQL Server requires CREATE PROCEDURE to be the
            // first statement in its batch, and the create script comes right after this one.
            return $@"
                IF NOT (OBJECT_ID('dbo.{procedureName}', 'P') IS NULL)
                    DROP PROCEDURE dbo.{procedureName}; 
                GO
            ";
        }
    }
}
