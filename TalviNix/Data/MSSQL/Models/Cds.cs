/*
 * Holds one Cds record: Cde, Srt and Cat strings, optional Oms, and Id.
 */
namespace TalviNix.Data.MSSQL.Models;

public class Cds
{
    public string Srt { get; set; } = null!;

    public string Cat { get; set; } = null!;

    public string? Oms { get; set; }

    public string Cde { get; set; } = null!;

    public int Id { get; set; }
}
