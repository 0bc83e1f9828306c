/*
 * Describes one currency of a budget with its rate Koers, and exposes the Middel items linked to
 * it through a loader.
 */
namespace TalviNix.Data.SQLite.Models;

public class BegrotingValuta
    {
        public BegrotingValuta()
        {

        }

        public BegrotingValuta(Action<object, string?> lazyLoader) : this()
        {
            LazyLoader = lazyLoader;
        }

        private Action<object, string?> LazyLoader { get; }

        #region Constructor

        public int BegrotingId { get; set; }
        public string? Valuta { get; set; }
        /// <summary>
        /// The BasisValuta setter on Begroting copies this id into Begroting.BegrotingValutaId when
        /// this entry is assigned.
        /// </summary>
        public int BegrotingValutaId { get; set; }
        public string? Teken { get; set; }
        public decimal Koers { get; set; }
        public string? Datum { get; set; }
        public string? Omschrijving { get; set; }

        #endregion // Constructor

        #region Parents

        public Begroting? Begroting { get; set; }

        #endregion // Parents

        #region Children

        /// <summary>
        /// Follows the same loader-or-empty pattern as the budget's children, but falls back to a
        /// List, so Middelen has no key and can hold duplicates.
        /// </summary>
        private ICollection<Middel> _middelen;
        public ICollection<Middel> Middelen
        {
            get => LazyLoader?.Load(this, ref _middelen) ?? (_middelen ??= new List<Middel>());
            set => _middelen = value;
        }

        #endregion // Children
    }
