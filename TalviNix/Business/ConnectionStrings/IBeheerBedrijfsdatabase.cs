namespace TalviNix.Business.ConnectionStrings;

/// <summary>
/// The company database: the SQL Server database the company's settings connect to.
/// </summary>
public interface IBeheerBedrijfsdatabase
{
    bool IsHuidigeBedrijfsdatabase(string connectionString);

    bool IsHuidigeBedrijfsdatabase(string server, string database);

    /// <summary>
    /// Makes this database the company database; true when it was stored.
    /// </summary>
    bool InstellenHuidigeBedrijfsdatabase(string connectionString);

    bool InstellenHuidigeBedrijfsdatabase(string server, string database);
}
