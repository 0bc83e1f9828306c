/*
 * Quote for an Onderdeel, with a stored Totaal and its lines as OfferteSpecificatie entries,
 * loaded through the delegate when one is given.
 */
using System;
using System.Collections.Generic;

namespace TalviNix.Data.SQLite.Models;

public class Offerte
{
	private readonly Action<object, string>? LazyLoader;

	public Offerte()
	{
	}
	public Offerte(Action<object, string> lazyLoader)
	{
		this.LazyLoader = lazyLoader;
	}
	public int OfferteId { get; set; }
	public DateTime? Datum { get; set; }
	/// <summary>
	/// De Naam is de deelnemer
	/// </summary>
	public string Naam { get; set; }      // De deelnemer
	public int Oind { get; set; }
	public string Opmerking { get; set; }
	public int? OnderdeelId { get; set; }

	/// <summary>
	/// Navigation property voor het bijbehorende Onderdeel
	/// </summary>
	public Onderdeel Onderdeel { get; set; }

	/// <summary>
	/// A stored field; nothing here sums the Prijs values of OfferteSpecificaties into it.
	/// </summary>
	public decimal Totaal { get; set; }
	
	private ICollection<OfferteSpecificatie> _offerteSpecificaties;

	public ICollection<OfferteSpecificatie> OfferteSpecificaties 
	{
		// Uses the delegate's result if it is not null, else one cached empty List.
		get => LazyLoader?.Load(this, ref _offerteSpecificaties) ?? (_offerteSpecificaties ??= new List<OfferteSpecificatie>());
		set => _offerteSpecificaties = value;
	}
}

/// <summary>
/// OnderdeelSpecificatieId and OfferteId are nullable, so a line can exist without either link.
/// </summary>
public class OfferteSpecificatie
{
	public int OfferteSpecificatieId { get; set; }
	public decimal Prijs { get; set; }
	public int IndicatieIngevoerd { get; set; }
	public int IndicatieInclusief { get; set; }
	public string Opmerking { get; set; }
	public int? OnderdeelSpecificatieId { get; set; }
	public int? OfferteId { get; set; }
	
	/// <summary>
	/// Navigation property voor de bijbehorende Offerte
	/// </summary>
	public Offerte Offerte { get; set; }
}
