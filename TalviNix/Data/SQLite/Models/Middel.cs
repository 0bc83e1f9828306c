/*
 * Resource record of a Begroting, with unit prices, norm hours and factors for each cost category,
 * supplier data and a lazily filled list of its Kostenposten.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using System;
using System.Collections.Generic;

namespace TalviNix.Data.SQLite.Models;

public class Middel
{
	/// <summary>
	/// Null when the parameterless constructor is used; Kostenposten then falls back to its own
	/// empty List.
	/// </summary>
	private readonly Action<object, string>? LazyLoader;

	public Middel()
	{
	}
	public Middel(Action<object, string> lazyLoader)
	{
		this.LazyLoader = lazyLoader;
	}

	public int BegrotingId { get; set; }
	public int MiddelId { get; set; }
	public string MiddelCode { get; set; }
	public string Omschrijving { get; set; }
	public string Eenheid { get; set; }
	public decimal NormUren { get; set; }
	public decimal EenheidsprijsMateriaal { get; set; }
	public decimal EenheidsprijsMaterieel { get; set; }
	public decimal EenheidsprijsOnderaanneming { get; set; }
	public string Eenheidstijd { get; set; }
	public string EanArtikelCode { get; set; }
	public string Foto { get; set; }
	/// <summary>
	/// Not nullable, so a Middel created in code that is never given a date holds
	/// DateTime.MinValue.
	/// </summary>
	public DateTime WijzigDatum { get; set; }
	public string UurloonCode { get; set; }
	/// <summary>
	/// There is one factor per cost category, next to the matching unit prices; nothing in this
	/// class multiplies them.
	/// </summary>
	public decimal FactorArbeid { get; set; }
	public decimal FactorMateriaal { get; set; }
	public decimal FactorMaterieel { get; set; }
	public decimal FactorOnderaanneming { get; set; }

	/// <summary>
	/// Navigation property voor de bijbehorende BegrotingValuta
	/// </summary>
	public BegrotingValuta BegrotingValuta { get; set; }
	/// <summary>
	/// Navigation property voor de bijbehorende Begroting
	/// </summary>
	public Begroting Begroting { get; set; }

	/// <summary>
	/// Nullable key for BegrotingValuta: null means no currency is linked, while BegrotingId is
	/// required.
	/// </summary>
	public int? BegrotingValutaId { get; set; }
	public string LeverancierGLNCode { get; set; }
	public string LeverancierNaam { get; set; }
	public string LeverancierArtikelCode { get; set; }
	public string LeverancierArtikelDatum { get; set; }
	/// <summary>
	/// Both supplier price fields are nullable, so a missing value stays distinct from 0.
	/// </summary>
	public decimal? LeverancierBrutoMateriaalPrijs { get; set; }
	public decimal? LeverancierKortingPercentage { get; set; }
	public decimal UnetoTijdnormBestaandBewoond { get; set; }
	public decimal UnetoTijdnormBestaandLeegstaand { get; set; }
	public decimal UnetoTijdnormNieuwEenmalig { get; set; }
	public decimal UnetoTijdnormNieuwRepeterend { get; set; }
	public EUurnrmtpe UurNormType { get; set; }
	public string KortingGroepscode { get; set; }
	public string UnetoTaakcode { get; set; }
	public decimal? KlantMateriaalprijsKortingspercentage { get; set; }
	public string IBCode { get; set; }
	public int BlokkeerStatus { get; set; }
	public int BeschikbaarheidsStatus { get; set; }

	private ICollection<Kostenpost> _kostenposten;

	public ICollection<Kostenpost> Kostenposten
	{
		// Returns what Load yields for _kostenposten; otherwise it creates one List and keeps it,
		// so reading the property never gives null.
		get => LazyLoader?.Load(this, ref _kostenposten) ?? (_kostenposten ??= new List<Kostenpost>());
		set => _kostenposten = value;
	}

	/// <summary>
	/// Equals is not overridden, so equality stays reference-based; the hash follows that identity
	/// and stays stable when the id is assigned on save.
	/// </summary>
	public override int GetHashCode() => base.GetHashCode();
}
