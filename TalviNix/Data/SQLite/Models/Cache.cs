/*
 * Holds one cached text value under a key per application, with its creation time.
 */
namespace TalviNix.Data.SQLite.Models;

public class Cache
{
    public int ApplicationId { get; set; }
    public string Key { get; set; } = null!;
    public string Value { get; set; } = null!;
    public DateTime Created { get; set; }
    public Applicatie Applicatie { get; set; }
}
