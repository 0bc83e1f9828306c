/*
 * Holds one Key/Val entry with its creation time Crtd, belonging to an App.
 */
using System;

namespace TalviNix.Data.MSSQL.Models;

public class Cache
{
    public int Appid { get; set; }

    public string Key { get; set; } = null!;

    public string? Val { get; set; }

    public DateTime Crtd { get; set; }

    public App App { get; set; } = null!;
}
