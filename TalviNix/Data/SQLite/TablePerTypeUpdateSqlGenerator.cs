using System.Text;
using Microsoft.EntityFrameworkCore.Sqlite.Update.Internal;
using Microsoft.EntityFrameworkCore.Update;

#pragma warning disable EF1001 // SqliteUpdateSqlGenerator is the provider's own generator, extended here

namespace TalviNix.Data.SQLite;

/// <summary>
/// Writes to a table-per-type view (<see cref="SqliteModelCustomizer"/>) are carried out by
/// its INSTEAD OF triggers, and SQLite's changes() does not count rows that triggers change: after
/// such a write, values the database gave a new row are read back by its key alone, and the row
/// counts as written.
/// </summary>
public class TablePerTypeUpdateSqlGenerator : SqliteUpdateSqlGenerator
{
    public TablePerTypeUpdateSqlGenerator(UpdateSqlGeneratorDependencies dependencies) : base(dependencies)
    {
    }

    protected override ResultSetMapping AppendSelectAffectedCommand(StringBuilder commandStringBuilder, string name, string schema,
        IReadOnlyList<ColumnModification> readOperations, IReadOnlyList<ColumnModification> conditionOperations, int commandPosition)
    {
        if (!name.EndsWith(SqliteModelCustomizer.ViewSuffix, StringComparison.Ordinal))
        {
            return base.AppendSelectAffectedCommand(commandStringBuilder, name, schema, readOperations, conditionOperations, commandPosition);
        }

        AppendSelectCommandHeader(commandStringBuilder, readOperations);
        AppendFromClause(commandStringBuilder, name, schema);
        AppendWhereClause(commandStringBuilder, conditionOperations);
        commandStringBuilder.AppendLine(SqlGenerationHelper.StatementTerminator).AppendLine();
        return ResultSetMapping.LastInResultSet;
    }

    protected override ResultSetMapping AppendSelectAffectedCountCommand(StringBuilder commandStringBuilder, string name, string schema, int commandPosition)
    {
        if (!name.EndsWith(SqliteModelCustomizer.ViewSuffix, StringComparison.Ordinal))
        {
            return base.AppendSelectAffectedCountCommand(commandStringBuilder, name, schema, commandPosition);
        }

        commandStringBuilder.Append("SELECT 1").AppendLine(SqlGenerationHelper.StatementTerminator).AppendLine();
        return ResultSetMapping.LastInResultSet;
    }
}
