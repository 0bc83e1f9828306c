/*
 * A cost line of a budget, tied to one Middel through MiddelId and to a Verzamelpost through a
 * string id, with quantity, duration, hour and amount fields. Only OnderdeelSpecificaties goes
 * through the inherited loader. The Middel and Meting navigations are plain properties. Instances
 * are listed through Begroting.Kostenposten.
 */
namespace TalviNix.Data.SQLite.Models;

public class Kostenpost : BegrotingsRegel
{
    public Kostenpost() : base() { }

    public Kostenpost(Action<object, string?> lazyLoader) : base(lazyLoader) { }

    #region Constructor

    public int MiddelId { get; set; }
    public string VerzamelpostId { get; set; }
    public string LangeTekst { get; set; }
    /// <summary>
    /// Stored as a string here, whereas Element types its DoorrekenIndicatie as EDri.
    /// </summary>
    public string DoorrekenIndicatie { get; set; }
    public decimal Hoeveelheid { get; set; }
    public decimal FactorHoeveelheid { get; set; }
    public decimal Tijdsduur { get; set; }
    public int? MetingId { get; set; }
    public string BestelCode { get; set; }
    public string BewakingsCodeArbeid { get; set; }
    public string BewakingsCodeMateriaal { get; set; }
    public string BewakingsCodeMaterieel { get; set; }
    public string BewakingsCodeOnderaanneming { get; set; }
    public string AlternatieveCode { get; set; }
    public decimal Uren { get; set; }
    public decimal NettoArbeid { get; set; }
    public decimal NettoMateriaal { get; set; }
    public decimal NettoMaterieel { get; set; }
    public decimal NettoOnderaanneming { get; set; }
    public decimal NettoTotaal { get; set; }
    public decimal BrutoArbeid { get; set; }
    public decimal BrutoMateriaal { get; set; }
    public decimal BrutoMaterieel { get; set; }
    public decimal BrutoOnderaanneming { get; set; }
    public decimal BrutoTotaal { get; set; }
    public decimal Eenheidsprijs { get; set; }
    public string LocatieCode { get; set; }
    public decimal ProductieFactor { get; set; }
    public string Postaard { get; set; }
    public string Onderhoudscode { get; set; }
    public string OfferteNaam { get; set; }
    /// <summary>
    /// These Btw fields are strings, while Element stores its BtwGrondslag fields as decimals.
    /// </summary>
    public string BtwArbeid { get; set; }
    public string BtwMateriaal { get; set; }
    public string BtwMaterieel { get; set; }
    public string BtwOnderaanneming { get; set; }
    public string Scenario { get; set; }
    public Guid MetingGuid { get; set; }
    public int MeetstaatWaardeOverschreven { get; set; }

    #endregion // Constructor

    #region Parents

    /// <summary>
    /// A plain backing field with no loader call, so Middel stays null after construction until
    /// something assigns it, even when MiddelId is set.
    /// </summary>
    private Middel _middel;
    public Middel Middel
    {
        get => _middel;
        set => _middel = value;
    }


    #endregion // Parents

    #region Children

    /// <summary>
    /// Uses the inherited loader like the other children and falls back to a List. The collection
    /// therefore has no key, allows duplicates, and its getter never returns null.
    /// </summary>
    private ICollection<OnderdeelSpecificatie> _onderdeelSpecificaties;
    public ICollection<OnderdeelSpecificatie> OnderdeelSpecificaties
    {
        get => LazyLoader?.Load(this, ref _onderdeelSpecificaties) ?? (_onderdeelSpecificaties ??= new List<OnderdeelSpecificatie>());
        set => _onderdeelSpecificaties = value;
    }

    public Meting? Meting { get; set; }
    #endregion // Children
}
