/*
 * Holds an App record with Id, Nme, optional Oms and a Cache set that starts empty.
 */
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models;

public class App
{
    public int Id { get; set; }

    public string Nme { get; set; } = null!;

    public string? Oms { get; set; }

    public ICollection<Cache> Cache { get; set; } = new HashSet<Cache>();
}
