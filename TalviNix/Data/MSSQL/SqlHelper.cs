/*
 * Runs SqlCommands on a new connection for every call and disposes it when the call returns.
 * Connections get their string from ILanraVan and an exponential retry provider. The generic
 * overloads run the command, then read output values from the first non-Input parameters in
 * collection order.
 */
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.DependencyConfiguration;
using Microsoft.Data.SqlClient;
using System.Data;

namespace TalviNix.Data.MSSQL
{
    public class SqlHelper : ISqlHelper
    {
        /// <summary>
        /// Resolved once through the static container when the helper is built; since SqlHelper is
        /// a singleton, this one ILanraVan is asked for the string on every connection.
        /// </summary>
        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();

        public int UitvoerenNonQuery(SqlCommand sqlCommand)
        {
            using SqlConnection sqlConnection = MaakConnectie();
            sqlConnection.Open();
            sqlCommand.Connection = sqlConnection;

            return sqlCommand.ExecuteNonQuery();
        }

        public T? UitvoerenNonQuery<T>(SqlCommand command)
        {
            UitvoerenNonQuery(command);
            foreach (SqlParameter parameter in command.Parameters)
            {
                // Only the first non-Input parameter counts; DBNull gives default, otherwise the
                // direct cast needs T to match the boxed type exactly. With no output parameters
                // the result is default.
                if (parameter.Direction != ParameterDirection.Input) return parameter.Value == DBNull.Value ? default : (T)parameter.Value;
            }

            return default;
        }

        /// <summary>
        /// Reads the first two non-Input parameters into t and u. Tracing (7, DBNull) gives (7,
        /// default), and (DBNull, 3) gives (default, 3).
        /// </summary>
        public (T?, U?) UitvoerenNonQuery<T, U>(SqlCommand command)
        {
            UitvoerenNonQuery(command);
            T? t = default;
            U? u = default;

            var first = false;
            foreach (SqlParameter parameter in command.Parameters)
            {
                if (parameter.Direction != ParameterDirection.Input)
                    if (parameter.Value == DBNull.Value)
                    {
                        // A second DBNull ends the scan and leaves u at default.
                        if (first) break;
                        first = true;
                    }
                    else if (!first)
                    {
                        t = (T)parameter.Value;
                        first = true;
                    }
                    else
                    {
                        u = (U)parameter.Value;
                        break;
                    }
            }

            return (t, u);
        }

        public int UitvoerenScalar(SqlCommand sqlCommand)
        {
            using SqlConnection sqlConnection = MaakConnectie();
            sqlConnection.Open();
            sqlCommand.Connection = sqlConnection;
            var result = sqlCommand.ExecuteScalar();
            // Any result that is not a boxed int, including null from an empty result set or
            // DBNull, returns 0.
            if (result is int value)
                return value;
            return 0;
        }

        public SqlConnection MaakConnectie()
        {
            // Opening is tried up to 5 times, with waits that grow exponentially from a
            // 500-microsecond delta and are capped at 10 seconds.
            SqlConnection sqlConnection = new(_lanraVan.GeefConnectionString())
            {
                RetryLogicProvider = SqlConfigurableRetryFactory.CreateExponentialRetryProvider(new SqlRetryLogicOption
                {
                    NumberOfTries = 5,
                    MaxTimeInterval = TimeSpan.FromSeconds(10),
                    DeltaTime = TimeSpan.FromMicroseconds(500)
                })
            };
            return sqlConnection;
        }
    }
}
