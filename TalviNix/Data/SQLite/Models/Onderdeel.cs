/*
 * A project part with its quotes and specification lines. Both child lists are read through the
 * lazy-loading delegate when the Action constructor supplied one. Otherwise each falls back to a
 * cached empty List. A specification line can point at a Kostenpost, a Begroting and its
 * Onderdeel, and each of these links is nullable.
 */
using System;
using System.Collections.Generic;

namespace TalviNix.Data.SQLite.Models;

public class Onderdeel
{
	private readonly Action<object, string>? LazyLoader;

	public Onderdeel()
	{
	}
	public Onderdeel(Action<object, string> lazyLoader)
	{
		this.LazyLoader = lazyLoader;
	}
	public int OnderdeelId { get; set; }
	public string Code { get; set; }
	public int Regelnummer { get; set; }
	public string Omschrijving { get; set; }
	public string Eenheid { get; set; }
	public decimal Hoeveelheid { get; set; }
	public string Naam { get; set; }
	/// <summary>
	/// A plain int, so it reads 0 until set; unlike ProjectId it has no null state.
	/// </summary>
	public int LaatsteOfferteId { get; set; }
	public decimal InkoopBedrag { get; set; }
	public int? ProjectId { get; set; } // De kolom is de Id van Project
	/// <summary>
	/// Totaal and InkoopBedrag are stored values; no code in this class derives them from the lists
	/// below.
	/// </summary>
	public decimal Totaal { get; set; }

	/// <summary>
	/// Navigation property voor het bijbehorende Project
	/// </summary>
	public Project Project { get; set; }
	
	private ICollection<Offerte> _offertes;

	public ICollection<Offerte> Offertes 
	{ 
		// Each getter passes only its own backing field to Load and keeps its own fallback List.
		get => LazyLoader?.Load(this, ref _offertes) ?? (_offertes ??= new List<Offerte>());
		set => _offertes = value;
	}

	private ICollection<OnderdeelSpecificatie> _onderdeelSpecificaties;

	public ICollection<OnderdeelSpecificatie> OnderdeelSpecificaties 
	{ 
		get => LazyLoader?.Load(this, ref _onderdeelSpecificaties) ?? (_onderdeelSpecificaties ??= new List<OnderdeelSpecificatie>());
		set => _onderdeelSpecificaties = value;
	}

	public string User { get; set; }
}

public class OnderdeelSpecificatie
{
	public int OnderdeelSpecificatieId { get; set; }
	public string Code { get; set; }
	public int Regelnummer { get; set; }
	public string Stuurcode { get; set; }
	public string Eenheid { get; set; }
	public string Omschrijving { get; set; }
	public decimal Hoeveelheid { get; set; }
	public decimal Prijs { get; set; }
	public int? OnderdeelId { get; set; }
	public int? KostenpostId { get; set; } 
	public int? BegrotingId { get; set; }
	public int? KostensoortIndicatie { get; set; }
	public string EanArtikelCode { get; set; }
	public string BestelCode { get; set; }
	public string BewakingsCodeArbeid { get; set; }
	public string BewakingsCodeMateriaal { get; set; }
	public string BewakingsCodeMaterieel { get; set; }
	public string BewakingsCodeOnderaanneming { get; set; }
	public string AlternatieveCode { get; set; }
	public string PlanCode { get; set; }
	public string LocatieCode { get; set; }
	/// <summary>
	/// This text code sits next to the integer OnderdeelId; the two are separate fields, and
	/// nothing here keeps them in step.
	/// </summary>
	public string OnderdeelCode { get; set; }

	/// <summary>
	/// Navigation property voor de bijbehorende Kostenpost
	/// </summary>
	public Kostenpost Kostenpost { get; set; }
	/// <summary>
	/// Navigation property voor het bijbehorende Onderdeel
	/// </summary>
	public Onderdeel Onderdeel { get; set; }
}
