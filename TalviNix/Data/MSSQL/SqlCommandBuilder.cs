/*
 * Builds stored-procedure SqlCommands fluently: each Met call mutates the builder and returns it,
 * and Build copies the collected text, type, connection, parameters and timeout onto a new
 * SqlCommand. Parameters keep the order in which they were added, which the output readers in
 * SqlHelper depend on.
 */
using System.Data;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using Microsoft.Data.SqlClient;

namespace TalviNix.Data.MSSQL;

public class SqlCommandBuilder
{
    private string _commandText = string.Empty;
    private readonly List<SqlParameter> _parameters = [];
    /// <summary>
    /// -1 is handed to SetCommandTimeout whenever MetCommandTimeout is never called.
    /// </summary>
    private int _timeout = -1;
    private CommandType _commandType = CommandType.Text;
    /// <summary>
    /// Stays null unless MetConnectie is called; Build passes it on unchanged.
    /// </summary>
    private SqlConnection? _sqlConnection;

    public static SqlCommandBuilder StoredProcedure(string commandText)
    {
        return new()
        {
            _commandText = commandText, _commandType = CommandType.StoredProcedure
        };
    }

    /// <summary>
    /// With the constructor private, StoredProcedure is the only way in, so MetCommandText can
    /// change the text but the type stays StoredProcedure.
    /// </summary>
    private SqlCommandBuilder()
    {
    }

    public SqlCommandBuilder MetCommandText(string commandText)
    {
        _commandText = commandText;
        return this;
    }

    public SqlCommandBuilder MetCommandTimeout(int timeout)
    {
        _timeout = timeout;
        return this;
    }

    public SqlCommandBuilder SelecteerBegroting(IDocIdBepaler docIdBepaler)
    {
        return MetParameter("@docid", SqlDbType.Int, docIdBepaler._DocId);
    }

    public SqlCommandBuilder MetOutputParameter(string naam, SqlDbType dbType)
    {
        // Size 0 means the overload below leaves Size unset.
        var sqlParameter = MetOutputParameter(naam, dbType, 0);
        return sqlParameter;
    }

    public SqlCommandBuilder MetOutputParameter(string naam, SqlDbType dbType, int size)
    {
        var sqlParameter = new SqlParameter(naam, dbType)
        {
            Direction = ParameterDirection.Output,
            Size = size
        };
        _parameters.Add(sqlParameter);
        return this;
    }

    /// <summary>
    /// Null and empty strings both become DBNull, e.g. "" is sent as NULL while "A" is sent as "A".
    /// </summary>
    public SqlCommandBuilder MetNullParameter(string naam, SqlDbType dbType, int size, string waarde)
    {
        return MetParameter(
            naam,
            dbType,
            size,
            !string.IsNullOrEmpty(waarde)
                ? waarde
                : DBNull.Value
        );
    }

    public SqlCommandBuilder MetParameter(string naam, SqlDbType dbType, object waarde)
    {
        return MetParameter(naam, dbType, 0, waarde);
    }

    public SqlCommandBuilder MetParameter(string naam, SqlDbType dbType, int size, object waarde)
    {
        var sqlParameter = new SqlParameter(naam, dbType);
        // 0 is the "not given" marker, so the parameter keeps SqlClient's default size, which it
        // infers from the value.
        if (size != 0)
            sqlParameter.Size = size;
        sqlParameter.Direction = ParameterDirection.Input;
        sqlParameter.Value = waarde;
        _parameters.Add(sqlParameter);
        return this;
    }

    public SqlCommandBuilder MetParameters(IEnumerable<SqlParameter> sqlParameters)
    {
        // The parameters are appended after any added earlier, in the order the sequence yields
        // them.
        _parameters.AddRange(sqlParameters);
        return this;
    }

    public SqlCommandBuilder MetConnectie(SqlConnection sqlConnection)
    {
        _sqlConnection = sqlConnection;
        return this;
    }

    public SqlCommand Build()
    {
        return new SqlCommand
        {
            CommandText = _commandText,
            CommandType = _commandType
        }
            .SetSqlConnection(_sqlConnection)
            .AddParameters(_parameters)
            .SetCommandTimeout(_timeout);
    }
}
