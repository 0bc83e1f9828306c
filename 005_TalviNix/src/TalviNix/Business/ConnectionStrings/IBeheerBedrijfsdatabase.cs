namespace TalviNix.Business.ConnectionStrings;

/// <summary>
/// Chooses the company database the application works with, by connection string or by server
/// and database name, and tells whether a database is the current one.
/// </summary>
public interface IBeheerBedrijfsdatabase
{
    bool InstellenHuidigeBedrijfsdatabase(string connectionString);

    bool InstellenHuidigeBedrijfsdatabase(string serverNaam, string databaseNaam);

    bool IsHuidigeBedrijfsdatabase(string connectionString);

    bool IsHuidigeBedrijfsdatabase(string serverNaam, string databaseNaam);
}
