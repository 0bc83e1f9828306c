/*
 * Base type for the budget lines Commentaar, Element and Kostenpost, holding their shared fields.
 * Rows live in Begroting.BegrotingsRegels, keyed by Id, so Id must be unique within one budget's
 * collection.
 */
using TalviNix.BL;

namespace TalviNix.Data.SQLite.Models;

public class BegrotingsRegel
{
    public BegrotingsRegel()
    {
    }

    public BegrotingsRegel(Action<object, string?> lazyLoader) : this()
    {
        LazyLoader = lazyLoader;
    }

    /// <summary>
    /// Protected so that derived lines can pass the same loader to Load for their own children.
    /// </summary>
    protected Action<object, string?> LazyLoader { get; }

    public int BegrotingId { get; set; }
    public Begroting? Begroting { get; set; }
    public int Id{ get; set; }
    public int Regelnummer { get; set; }
    public int? ParentId { get; set; }
    public string? CalculatieCode { get; set; }
    public string? Omschrijving { get; set; }
    public EOnderbouwing Type { get; set; }
    public string? PlanCode { get; set; }
    public ERegelStatus Status { get; set; }
    public decimal Multipliciteit { get; set; }
    public MeetstaatKoppeling? MeetstaatKoppeling { get; set; }
}
