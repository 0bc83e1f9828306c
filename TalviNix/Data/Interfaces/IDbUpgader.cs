/*
 * Declares one operation that updates a database, given its connection string.
 */
namespace TalviNix.Data.Interfaces;

public interface IDbUpgader
{
    void Update(string connectionString);
}
