/*
 * Chainable SqlCommand helpers, each returning the same command after adding parameters, a
 * connection or a timeout.
 */
using System.Collections.Generic;
using Microsoft.Data.SqlClient;

namespace TalviNix.Data.MSSQL.Extensions;

public static class SqlCommandExtensions
{
    /// <summary>
    /// Parameters are added in enumeration order; a null sequence makes the foreach throw.
    /// </summary>
    public static SqlCommand AddParameters(this SqlCommand sqlCommand, IEnumerable<SqlParameter> parameters)
    {
        foreach (SqlParameter parameter in parameters)
        {
            sqlCommand.Parameters.Add(parameter);
        }
        return sqlCommand;
    }

    public static SqlCommand SetSqlConnection(this SqlCommand sqlCommand, SqlConnection sqlConnection)
    {
        // A null connection leaves any connection already set on the command.
        if (sqlConnection != null)
        {
            sqlCommand.Connection = sqlConnection;
        }
        return sqlCommand;
    }

    public static SqlCommand SetCommandTimeout(this SqlCommand sqlCommand, int timeout)
    {
        // Zero or a negative value keeps the command's current timeout.
        if (timeout > 0)
        {
            sqlCommand.CommandTimeout = timeout;
        }
        return sqlCommand;
    }
}
