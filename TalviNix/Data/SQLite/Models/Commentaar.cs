/*
 * A budget line holding free text, listed through Begroting.Commentaren; both constructors pass
 * straight to BegrotingsRegel.
 */
namespace TalviNix.Data.SQLite.Models;

public class Commentaar : BegrotingsRegel
{
    public Commentaar() : base() { }

    public Commentaar(Action<object, string?> lazyLoader) : base(lazyLoader) { }

    #region Constructor

    public string? Text { get; set; }
    public int RegelStatus { get; set; }
    public string LocatieCode { get; set; }

    #endregion // Constructor
}
