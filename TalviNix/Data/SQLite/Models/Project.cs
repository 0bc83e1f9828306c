using System;
using System.Collections.Generic;

namespace TalviNix.Data.SQLite.Models;

/// <summary>
/// Project in a folder, with parts and an optional link to a total quote.
/// </summary>
public class Project
{
	private readonly Action<object, string>? LazyLoader;

	public Project()
	{
	}
	public Project(Action<object, string> lazyLoader)
	{
		this.LazyLoader = lazyLoader;
	}

	/// <summary>
	/// Not nullable, so every project sits in a folder, while BegrotingMapId may be empty.
	/// </summary>
	public int MapId { get; set; }
	public int ProjectId { get; set; }
	public string Code { get; set; }
	public string Omschrijving { get; set; }
	public int? BegrotingMapId { get; set; }
	public DateTime? ProjectDatum { get; set; }
	public string Valuta { get; set; }

	/// <summary>
	/// Navigation property voor de bijbehorende BegrotingsMap
	/// </summary>
	public Map BegrotingsMap { get; set; }
	/// <summary>
	/// Navigation property voor het bijbehorende Map
	/// </summary>
	public Map Map { get; set; }
	/// <summary>
	/// Navigation property voor de bijbehorende TotaalBegroting
	/// </summary>
	public Begroting TotaalBegroting { get; set; }
	
	private ICollection<Onderdeel> _onderdelen;

	/// <summary>
	/// Loaded on first read with a loader; without one, a new empty list that is kept.
	/// </summary>
	public ICollection<Onderdeel> Onderdelen 
	{ 
		get => LazyLoader?.Load(this, ref _onderdelen) ?? (_onderdelen ??= new List<Onderdeel>());
		set => _onderdelen = value;
	}
	public string OfferteVersie { get; set; }
	public DateTime? OfferteDatum { get; set; }
	/// <summary>
	/// Foreign key for TotaalBegroting; null means no total quote is linked.
	/// </summary>
	public int? TotaalBegrotingId { get; set; }
}
