/*
 * A budget line holding a quantity with a unit, a link to a Meting, several code fields, and
 * Netto, Bruto and BtwGrondslag amounts split per cost kind. It uses the loader inherited from
 * BegrotingsRegel to fill its two keyed child collections on demand, in the same way Begroting
 * fills its children. Instances are listed through Begroting.Elementen.
 */
using TalviNix.BL;
using System.Collections.ObjectModel;

namespace TalviNix.Data.SQLite.Models;

public class Element : BegrotingsRegel
{
    public Element() : base() { }

    public Element(Action<object, string?> lazyLoader) : base(lazyLoader) { }

    #region Constructor

    public string? LangTekst { get; set; }
    public EDri DoorrekenIndicatie { get; set; }
    public decimal Hoeveelheid { get; set; }
    public string? Eenheid { get; set; }
    public int? MetingId { get; set; }
    /// <summary>
    /// A plain navigation property that is not routed through the loader, so it stays null until
    /// something assigns it, even when MetingId is set.
    /// </summary>
    public Meting? Meting { get; set; }
    public string? BestekCode { get; set; }
    public string? BewakingsCodeArbeid { get; set; }
    public string? BewakingsCodeMateriaal { get; set; }
    public string? BewakingsCodeMaterieel { get; set; }
    public string? BewakingsCodeOnderaanneming { get; set; }
    public string? AlternatieveCode { get; set; }
    public string? EanArtikelCode { get; set; }
    public string? Foto { get; set; }
    public decimal TotaalUur { get; set; }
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
    public decimal Productiefactor { get; set; }
    public string Postaard { get; set; }
    public string Onderhoudscode { get; set; }
    public decimal BtwGrondslagHoogArbeid { get; set; }
    public decimal BtwGrondslagHoogMateriaal { get; set; }
    public decimal BtwGrondslagHoogMaterieel { get; set; }
    public decimal BtwGrondslagHoogOnderaanneming { get; set; }
    public decimal BtwGrondslagHoogTotaal { get; set; }
    public decimal BtwGrondslagLaagArbeid { get; set; }
    public decimal BtwGrondslagLaagMateriaal { get; set; }
    public decimal BtwGrondslagLaagMaterieel { get; set; }
    public decimal BtwGrondslagLaagOnderaanneming { get; set; }
    public decimal BtwGrondslagLaagTotaal { get; set; }
    public string Scenario { get; set; }
    public Guid MetingGuid { get; set; }
    public decimal BrutoHoeveelheid { get; set; }
    public int MeetstaatWaardeOverschreven { get; set; }

    #endregion // Constructor

    #region Collections

    /// <summary>
    /// Keyed on Code, so each code appears once per line; adding a duplicate throws
    /// ArgumentException.
    /// </summary>
    public class UurloonCumulatiefCollection : KeyedCollection<string, UurloonCumulatief>
    {
        protected override string GetKeyForItem(UurloonCumulatief item) => item.Code;
    }

    /// <summary>
    /// Keyed on VerzamelpostId, the same string id that Kostenpost carries in its VerzamelpostId
    /// field.
    /// </summary>
    public class VerzamelpostCollection : KeyedCollection<string, Verzamelpost>
    {
        protected override string GetKeyForItem(Verzamelpost item) => item.VerzamelpostId;
    }

    #endregion // Collections

    #region Children

    /// <summary>
    /// Both getters call Load on the inherited loader, or create and keep an empty collection when
    /// there is no loader, so they never return null.
    /// </summary>
    private UurloonCumulatiefCollection _uurloonCumulatieven;
    public UurloonCumulatiefCollection UurloonCumulatieven
    {
        get => LazyLoader?.Load(this, ref _uurloonCumulatieven) ?? (_uurloonCumulatieven ??= new());
        set => _uurloonCumulatieven = value;
    }

    private VerzamelpostCollection _verzamelposten;
    public VerzamelpostCollection Verzamelposten
    {
        get => LazyLoader?.Load(this, ref _verzamelposten) ?? (_verzamelposten ??= new());
        set => _verzamelposten = value;
    }

    #endregion // Children
}
