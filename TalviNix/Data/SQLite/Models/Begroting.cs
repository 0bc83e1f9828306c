/*
 * Models a budget record with its cost totals and its child collections. Each child collection is
 * exposed through a getter that either passes its backing field to a loader delegate or creates an
 * empty collection on first use. Most child collections derive from KeyedCollection, so each child
 * can be looked up by a key built from its own fields, and a second child with the same key cannot
 * be added. BasisValuta ties the scalar Valuta code to one entry of BegrotingValutas. The four
 * typed views at the end filter BegrotingsRegels by runtime subclass.
 */
using TalviNix.BL;
using System.Collections.ObjectModel;

namespace TalviNix.Data.SQLite.Models;

public class Begroting
{
    public Begroting()
    {

    }

    /// <summary>
    /// Stores the delegate that every child getter passes to Load. An instance made with the
    /// parameterless constructor has no loader, so its getters fall back to empty collections.
    /// </summary>
    public Begroting(Action<object, string?> lazyLoader) : this()
    {
        LazyLoader = lazyLoader;
    }

    private Action<object, string?> LazyLoader { get; }

    #region Constructor

    /// <summary>
    /// Nullable, so a budget need not belong to a Map.
    /// </summary>
    public int? MapId { get; set; }
    public int BegrotingId { get; set; }
    public string Naam { get; set; }
    public int Versie { get; set; }
    public string? Datum { get; set; }
    public EBgrTpe Type { get; set; }
    public string? Valuta { get; set; }
    /// <summary>
    /// Reading returns the entry in BegrotingValutas whose Valuta equals this budget's Valuta, or
    /// null when none matches. Both reading and writing go through the BegrotingValutas getter and
    /// any loading behind it.
    /// </summary>
    public BegrotingValuta? BasisValuta
    {
        get => BegrotingValutas.FirstOrDefault(bv => bv.Valuta == Valuta);
        set
        {
            // Setting null clears only the Valuta code: BegrotingValutaId keeps its old value and
            // the currency entry stays in BegrotingValutas.
            if (value == null)
            {
                Valuta = null;
                return;
            }
            var start = BegrotingValutas.FirstOrDefault(bv => bv.Valuta == value.Valuta);
            // When this exact instance is already stored under its currency code, the setter
            // returns at once, without copying its Valuta or BegrotingValutaId into this budget.
            if (ReferenceEquals(start, value))
                return;
            // The entry with the same currency code is removed first, because the collection is
            // keyed by Valuta and Add would throw on a duplicate key. For example, assigning a new
            // EUR entry replaces the stored EUR entry instead of failing.
            if (start != null)
                BegrotingValutas.Remove(start);

            BegrotingValutas.Add(value);
            // Copying the code here lets the getter find the newly added entry on the next read.
            Valuta = value.Valuta;
            BegrotingValutaId = value.BegrotingValutaId;
        }
    }
    public string? Omschrijving { get; set; }
    public string? ReserveKopie { get; set; }
    public decimal TotaalUren { get; set; }
    public decimal NettoArbeid { get; set; }
    public decimal NettoMateriaal { get; set; }
    public decimal NettoMaterieel { get; set; }
    public decimal NettoOnderaanneming { get; set; }
    public decimal NettoStaart { get; set; }
    public decimal NettoTotaal { get; set; }
    public decimal BrutoArbeid { get; set; }
    public decimal BrutoMateriaal { get; set; }
    public decimal BrutoMaterieel { get; set; }
    public decimal BrutoOnderaanneming { get; set; }
    public decimal BrutoStaart { get; set; }
    public decimal BrutoTotaal { get; set; }
    public string? Gebruiker { get; set; }
    public int? ProjectId { get; set; }
    public int? Frequentie { get; set; }
    public int? InvoegIndicatie { get; set; }
    public int? ActualisatieIndicatie { get; set; }
    public string? Voorblad { get; set; }
    public string? InschrijfBiljet { get; set; }
    /// <summary>
    /// Only the BasisValuta setter keeps this in step, by copying the chosen entry's id here.
    /// </summary>
    public int? BegrotingValutaId { get; set; }
    public Guid ExternalId { get; set; }

    #endregion // Constructor

    #region Children

    /// <summary>
    /// Every child getter below follows one pattern. With a loader, it calls Load with this entity
    /// and the backing field by reference and returns the result. Without a loader, or when Load
    /// yields null, it creates and keeps an empty collection, so the getter never returns null. The
    /// setter replaces the backing field and leaves the loader alone.
    /// </summary>
    private BegrotingValutaCollection _begrotingValutas;
    public BegrotingValutaCollection BegrotingValutas
    {
        get => LazyLoader?.Load(this, ref _begrotingValutas) ?? (_begrotingValutas ??= new());
        set => _begrotingValutas = value;
    }

    private BegrotingGegevenCollection _begrotingGegevens;
    public BegrotingGegevenCollection BegrotingGegevens
    {
        get => LazyLoader?.Load(this, ref _begrotingGegevens) ?? (_begrotingGegevens ??= new());
        set => _begrotingGegevens = value;
    }

    private BegrotingBladCollection _begrotingBladen;
    public BegrotingBladCollection BegrotingBladen
    {
        get => LazyLoader?.Load(this, ref _begrotingBladen) ?? (_begrotingBladen ??= new());
        set => _begrotingBladen = value;
    }

    private BegrotingsRegelCollection _begrotingsRegels;
    public BegrotingsRegelCollection BegrotingsRegels {
        get => LazyLoader?.Load(this, ref _begrotingsRegels) ?? (_begrotingsRegels ??= new());
        set => _begrotingsRegels = value;
    }

    private MeetstaatGrafischObjectCollection _meetstaatGrafischeObjecten;
    public MeetstaatGrafischObjectCollection MeetstaatGrafischeObjecten
    {
        get => LazyLoader?.Load(this, ref _meetstaatGrafischeObjecten) ?? (_meetstaatGrafischeObjecten ??= new());
        set => _meetstaatGrafischeObjecten = value;
    }

    private MiddelCollection _middelen;
    public MiddelCollection Middelen
    {
        get => LazyLoader?.Load(this, ref _middelen) ?? (_middelen ??= new());
        set => _middelen = value;
    }

    private MeetstaatModelCollection _meetstaatModellen;
    public MeetstaatModelCollection MeetstaatModellen
    {
        get => LazyLoader?.Load(this, ref _meetstaatModellen) ?? (_meetstaatModellen ??= new());
        set => _meetstaatModellen = value;
    }

    /// <summary>
    /// Unlike the other children, Metingen is a plain Collection without a key, so duplicates are
    /// allowed and items are found only by scanning.
    /// </summary>
    private Collection<Meting> _metingen;
    public Collection<Meting> Metingen
    {
        get => LazyLoader?.Load(this, ref _metingen) ?? (_metingen ??= new());
        set => _metingen = value;
    }

    private UurloonBedragCollection _uurloonBedragen;
    public UurloonBedragCollection UurloonBedragen
    {
        get => LazyLoader?.Load(this, ref _uurloonBedragen) ?? (_uurloonBedragen ??= new());
        set => _uurloonBedragen = value;
    }

    private BegrotingDocumentCollection _begrotingDocumenten;
    public BegrotingDocumentCollection BegrotingDocumenten
    {
        get => LazyLoader?.Load(this, ref _begrotingDocumenten) ?? (_begrotingDocumenten ??= new());
        set => _begrotingDocumenten = value;
    }

    /// <summary>
    /// These four views re-run OfType over BegrotingsRegels on every enumeration, so they always
    /// reflect the current rows and offer no way to add. A row appears in a view only when its
    /// runtime type is that subclass or derives from it.
    /// </summary>
    public IEnumerable<Opslagpost>      Opslagposten => BegrotingsRegels.OfType<Opslagpost>();
    public IEnumerable<Commentaar>      Commentaren => BegrotingsRegels.OfType<Commentaar>();
    public IEnumerable<Element>         Elementen => BegrotingsRegels.OfType<Element>();
    public IEnumerable<Kostenpost>      Kostenposten => BegrotingsRegels.OfType<Kostenpost>();

    #endregion // Children

    #region Collections

    /// <summary>
    /// Each nested collection keys its items on fields of the item. Changing such a field after the
    /// item is added leaves the internal lookup on the old key, and adding a second item with an
    /// existing key throws ArgumentException.
    /// </summary>
    public class MiddelCollection : KeyedCollection<int,Middel>
    {
        protected override int GetKeyForItem(Middel item) => item.MiddelId;
    }

    public class BegrotingsRegelCollection : KeyedCollection<int, BegrotingsRegel>
    {
        protected override int GetKeyForItem(BegrotingsRegel item) => item.Id;
    }

    public class BegrotingValutaCollection : KeyedCollection<string, BegrotingValuta>
    {
        protected override string GetKeyForItem(BegrotingValuta item) => item.Valuta;
    }

    public class BegrotingGegevenCollection : KeyedCollection<string, BegrotingGegeven>
    {
        public BegrotingGegevenCollection() { }

        /// <summary>
        /// Adds the given items one by one; a duplicate key throws ArgumentException and the
        /// constructor fails.
        /// </summary>
        public BegrotingGegevenCollection(IEnumerable<BegrotingGegeven> begrotingGegevens)
        {
            foreach(var begrotingGegeven in begrotingGegevens)
            {
                Add(begrotingGegeven);
            }
        }

        /// <summary>
        /// Joins Categorie and Naam with a bar, so Categorie Algemeen with Naam Datum gives
        /// Algemeen|Datum. The same Naam may therefore appear once per category.
        /// </summary>
        protected override string GetKeyForItem(BegrotingGegeven item) => $"{item.Categorie}|{item.Naam}";
    }

    public class BegrotingBladCollection : KeyedCollection<string, BegrotingBlad>
    {
        /// <summary>
        /// Puts a bar after SectieId, then appends Volgnummer and Kostensoort with no separator.
        /// For example, SectieId 3, Volgnummer 12 and Kostensoort A give 3|12A.
        /// </summary>
        protected override string GetKeyForItem(BegrotingBlad item) => $"{item.SectieId}|{item.Volgnummer}{item.Kostensoort}";
    }

    public class MeetstaatGrafischObjectCollection : KeyedCollection<string, MeetstaatGrafischObject>
    {
        /// <summary>
        /// Keyed on the RegelId and MeetstaatId pair, so RegelId 7 with MeetstaatId 2 gives 7|2,
        /// and only one object per pair fits.
        /// </summary>
        protected override string GetKeyForItem(MeetstaatGrafischObject item) => $"{item.RegelId}|{item.MeetstaatId}";
    }

    public class MeetstaatModelCollection : KeyedCollection<int, MeetstaatModel>
    {
        protected override int GetKeyForItem(MeetstaatModel item) => item.MeetstaatModelId;
    }

    public class UurloonBedragCollection : KeyedCollection<string, UurloonBedrag>
    {
        protected override string GetKeyForItem(UurloonBedrag item) => item.UurloonCode;
    }

    public class BegrotingDocumentCollection : KeyedCollection<string, BegrotingDocument>
    {
        protected override string GetKeyForItem(BegrotingDocument item) => item.Naam;
    }

    #endregion // Collections
}
