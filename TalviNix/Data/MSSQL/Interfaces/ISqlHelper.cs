/*
 * Contract for running SqlCommand objects and creating connections with Microsoft.Data.SqlClient.
 */
using Microsoft.Data.SqlClient;

namespace TalviNix.Data.MSSQL.Interfaces;
public interface ISqlHelper
{
    int UitvoerenNonQuery(SqlCommand sqlCommand);
    /// <summary>
    /// The generic overloads return a typed result, or a pair in the two-type form.
    /// </summary>
    T UitvoerenNonQuery<T>(SqlCommand command);
    (T, U) UitvoerenNonQuery<T, U>(SqlCommand command);
    int UitvoerenScalar(SqlCommand sqlCommand);
    SqlConnection MaakConnectie();
}
