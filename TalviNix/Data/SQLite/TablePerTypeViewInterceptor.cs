/*
 * Before any reader, non-query or scalar command runs, this checks whether its SQL names one of
 * the hierarchy views built for the context's model. If it does and the view is missing, the view
 * and its INSTEAD OF triggers are created on the command's own connection and transaction. The SQL
 * for a model is built once by CreateViewsSql and cached against that model. After that, each
 * command costs only a substring test per view and, on a match, one lookup in sqlite_temp_master.
 */
using System.Data.Common;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Metadata;

namespace TalviNix.Data.SQLite;

/// <summary>
/// Makes, on the connection of a command that uses it, the view that <see cref="SqliteModelCustomizer"/>
/// maps a table-per-type hierarchy onto, with the triggers that write through it: a new line gets
/// its row in the base table and, after that, in the table of its type (a column the program leaves
/// out gets the column's default, as an insert into the table itself would); a change writes both
/// rows; a delete removes the type's row and then the base row. View and triggers are TEMP: they
/// live with the connection and never enter the file, and a connection that only migrates the file
/// (and rebuilds its tables) has none.
/// </summary>
public class TablePerTypeViewInterceptor : DbCommandInterceptor
{
    /// <summary>
    /// One shared instance is enough: the interceptor keeps no per-instance state, only the static
    /// cache below.
    /// </summary>
    public static readonly TablePerTypeViewInterceptor Instance = new();

    /// <summary>
    /// The cache is keyed weakly by model, so an entry goes away together with its model, and
    /// GetValue builds the list on the first lookup for that model.
    /// </summary>
    private static readonly ConditionalWeakTable<IModel, List<(string View, string Sql)>> Views = new();

    /// <summary>
    /// Each of the six overrides only makes sure the views exist, then hands back the unchanged
    /// result so EF Core runs the command as usual.
    /// </summary>
    public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
    {
        EnsureViews(command, eventData);
        return result;
    }

    /// <summary>
    /// The views are still created synchronously here; the task returned is already complete.
    /// </summary>
    public override Task<InterceptionResult<DbDataReader>> ReaderExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result, CancellationToken cancellationToken = default)
    {
        EnsureViews(command, eventData);
        return Task.FromResult(result);
    }

    public override InterceptionResult<int> NonQueryExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<int> result)
    {
        EnsureViews(command, eventData);
        return result;
    }

    public override Task<InterceptionResult<int>> NonQueryExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = default)
    {
        EnsureViews(command, eventData);
        return Task.FromResult(result);
    }

    public override InterceptionResult<object> ScalarExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<object> result)
    {
        EnsureViews(command, eventData);
        return result;
    }

    public override Task<InterceptionResult<object>> ScalarExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<object> result, CancellationToken cancellationToken = default)
    {
        EnsureViews(command, eventData);
        return Task.FromResult(result);
    }

    private static void EnsureViews(DbCommand command, CommandEventData eventData)
    {
        // A command not issued through a DbContext has no model to map, so nothing is created.
        if (eventData.Context == null)
        {
            return;
        }

        foreach (var (view, sql) in Views.GetValue(eventData.Context.Model, CreateViewsSql))
        {
            // Detection is a plain substring test on the double-quoted name; SQL that names the
            // view unquoted does not trigger creation.
            if (!command.CommandText.Contains(Quote(view)))
            {
                continue;
            }

            using var exists = command.Connection.CreateCommand();
            // The check and the creation run inside the command's transaction, on the same
            // connection as the command itself.
            exists.Transaction = command.Transaction;
            // sqlite_temp_master lists only this connection's TEMP objects, so a count above zero
            // means this connection already made the view.
            exists.CommandText = "SELECT count(*) FROM sqlite_temp_master WHERE name = $view";
            var parameter = exists.CreateParameter();
            parameter.ParameterName = "$view";
            parameter.Value = view;
            exists.Parameters.Add(parameter);
            if (Convert.ToInt64(exists.ExecuteScalar()) > 0)
            {
                continue;
            }

            using var create = command.Connection.CreateCommand();
            create.Transaction = command.Transaction;
            create.CommandText = sql;
            // One call runs the whole script: the CREATE VIEW and the three CREATE TRIGGER
            // statements.
            create.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Produces one view name and one creation script per hierarchy root that carries the table
    /// annotation.
    /// </summary>
    private static List<(string View, string Sql)> CreateViewsSql(IModel model)
    {
        var views = new List<(string View, string Sql)>();
        foreach (var root in model.GetEntityTypes().Where(e => e.BaseType == null && e[SqliteModelCustomizer.TableAnnotation] is string))
        {
            var view = root.GetTableName();
            var baseTable = (string)root[SqliteModelCustomizer.TableAnnotation];
            var discriminator = root.GetDiscriminatorProperty();
            // The key columns are shared by the base table and every type table; the first one
            // also tells, in the CASE below, whether a type row exists.
            var keys = root.FindPrimaryKey().Properties.Select(p => p.GetColumnName()).ToList();
            // The discriminator is left out because the view computes it rather than reading it
            // from a table.
            var baseColumns = root.GetDeclaredProperties().Where(p => p != discriminator).ToList();
            // Derived types without the annotation get no join, no column and no trigger
            // statements.
            var types = root.GetDerivedTypes().Where(d => d[SqliteModelCustomizer.TableAnnotation] is string).ToList();

            string Table(IEntityType type) => (string)type[SqliteModelCustomizer.TableAnnotation];
            // A derived property's view column is its type's table name, one character, then the
            // column name in that table: with table Auto, view column Auto_Kleur yields 4 + 1 = 5
            // characters cut, leaving Kleur.
            string Column(IProperty property) => property.DeclaringEntityType == root
                ? property.GetColumnName()
                : property.GetColumnName().Substring(Table(property.DeclaringEntityType).Length + 1);
            // With default SQL, a NULL coming from the program gets the column default; an
            // explicit NULL does too.
            string Value(IProperty property) => property.GetDefaultValueSql() is { } defaultSql
                ? $"COALESCE(NEW.{Quote(property.GetColumnName())}, {defaultSql})"
                : "NEW." + Quote(property.GetColumnName());
            // With keys Id and Nr, KeyMatch("t0.", "b.") gives t0."Id" = b."Id" AND t0."Nr" =
            // b."Nr".
            string KeyMatch(string alias, string other) => string.Join(" AND ", keys.Select(k => $"{alias}{Quote(k)} = {other}{Quote(k)}"));

            var sql = new StringBuilder();
            sql.Append($"CREATE TEMP VIEW {Quote(view)} AS SELECT ");
            sql.Append(string.Join(", ", baseColumns.Select(p => "b." + Quote(p.GetColumnName()))));
            for (var i = 0; i < types.Count; i++)
            {
                foreach (var property in types[i].GetDeclaredProperties())
                {
                    sql.Append($", t{i}.{Quote(Column(property))} AS {Quote(property.GetColumnName())}");
                }
            }
            // The first type whose joined row has a non-NULL first key column supplies the
            // discriminator value; a base row with no type row gets the root's value.
            sql.Append(", CASE");
            for (var i = 0; i < types.Count; i++)
            {
                sql.Append($" WHEN t{i}.{Quote(keys[0])} IS NOT NULL THEN {Literal(types[i].GetDiscriminatorValue())}");
            }
            sql.Append($" ELSE {Literal(root.GetDiscriminatorValue())} END AS {Quote(discriminator.GetColumnName())}");
            sql.Append($" FROM {Quote(baseTable)} AS b");
            for (var i = 0; i < types.Count; i++)
            {
                // A LEFT JOIN keeps base rows that have no row in a type table; their type columns
                // read NULL.
                sql.Append($" LEFT JOIN {Quote(Table(types[i]))} AS t{i} ON {KeyMatch($"t{i}.", "b.")}");
            }
            sql.AppendLine(";");

            sql.AppendLine($"CREATE TEMP TRIGGER {Quote(view + "_insert")} INSTEAD OF INSERT ON {Quote(view)} BEGIN");
            sql.AppendLine($"INSERT INTO {Quote(baseTable)} ({string.Join(", ", baseColumns.Select(p => Quote(Column(p))))}) VALUES ({string.Join(", ", baseColumns.Select(Value))});");
            foreach (var type in types)
            {
                var columns = keys.Select(k => (Column: Quote(k), Value: "NEW." + Quote(k)))
                    .Concat(type.GetDeclaredProperties().Select(p => (Column: Quote(Column(p)), Value: Value(p)))).ToList();
                // INSERT … SELECT with a WHERE clause and no FROM yields one row or none, so only
                // the table whose discriminator value matches NEW gets a row.
                sql.AppendLine($"INSERT INTO {Quote(Table(type))} ({string.Join(", ", columns.Select(c => c.Column))}) SELECT {string.Join(", ", columns.Select(c => c.Value))} WHERE NEW.{Quote(discriminator.GetColumnName())} = {Literal(type.GetDiscriminatorValue())};");
            }
            sql.AppendLine("END;");

            sql.AppendLine($"CREATE TEMP TRIGGER {Quote(view + "_update")} INSTEAD OF UPDATE ON {Quote(view)} BEGIN");
            // Key columns are never SET; every table is matched on the OLD key values. The base
            // table comes first, then each type table.
            foreach (var (table, properties) in new[] { (baseTable, baseColumns.Where(p => !keys.Contains(p.GetColumnName()))) }
                         .Concat(types.Select(t => (Table(t), t.GetDeclaredProperties()))))
            {
                // A table with no settable columns is skipped, because an UPDATE with an empty SET
                // list is not valid SQL.
                if (properties.Any())
                {
                    // A type table that has no row for the key is left unchanged, so changing the
                    // discriminator does not move the row to another table.
                    sql.AppendLine($"UPDATE {Quote(table)} SET {string.Join(", ", properties.Select(p => $"{Quote(Column(p))} = NEW.{Quote(p.GetColumnName())}"))} WHERE {KeyMatch("", "OLD.")};");
                }
            }
            sql.AppendLine("END;");

            sql.AppendLine($"CREATE TEMP TRIGGER {Quote(view + "_delete")} INSTEAD OF DELETE ON {Quote(view)} BEGIN");
            // Every type table is cleared whatever the discriminator is; tables without the key
            // simply lose no rows.
            foreach (var table in types.Select(Table).Append(baseTable))
            {
                sql.AppendLine($"DELETE FROM {Quote(table)} WHERE {KeyMatch("", "OLD.")};");
            }
            sql.AppendLine("END;");

            views.Add((view, sql.ToString()));
        }

        return views;
    }

    /// <summary>
    /// Embedded double quotes are doubled: a"b becomes "a""b".
    /// </summary>
    private static string Quote(string identifier) => "\"" + identifier.Replace("\"", "\"\"") + "\"";

    /// <summary>
    /// Strings are single-quoted with embedded quotes doubled. Other values use the invariant
    /// culture, so 1.5 stays 1.5 and never becomes 1,5. A null value becomes NULL.
    /// </summary>
    private static string Literal(object? value) => value is string text
        ? "'" + text.Replace("'", "''") + "'"
        : Convert.ToString(value, CultureInfo.InvariantCulture) ?? "NULL";
}
