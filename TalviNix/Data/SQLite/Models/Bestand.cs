/*
 * Entity classes for measurement sheets. A MeetstaatModel owns its columns, variables, layouts and
 * the Meetstaat instances made from it. Each Meetstaat owns MeetstaatKoppeling rows that tie a
 * KolomId/RegelId pair to a BegrotingsRegel. With a lazy-loading delegate, a getter fills its
 * child collection on first read; without one, it creates and keeps an empty collection, so a
 * getter never returns null. Child collections are KeyedCollections, whose keys are taken when an
 * item is added and must be unique.
 */
using System;
using System.Collections.ObjectModel;
using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.SQLite.Models;

public class Meetstaat
{
	/// <summary>
	/// Null when the parameterless constructor is used; the getter below then skips loading and
	/// uses a local empty collection.
	/// </summary>
	private readonly Action<object, string>? LazyLoader;

	public Meetstaat() { }
	public Meetstaat(Action<object, string> lazyLoader)
	{
		this.LazyLoader = lazyLoader;
	}
	public int MeetstaatId { get; set; }
	public int MeetstaatModelId { get; set; }
	public string Omschrijving { get; set; }
	public string OpmaakNaam { get; set; }
	public string MeetstaatXml { get; set; }

	/// <summary>
	/// Navigation property voor het bijbehorende MeetstaatModel
	/// </summary>
	public MeetstaatModel MeetstaatModel { get; set; }

	private MeetstaatKoppelingCollection _meetstaatKoppelingen;

	public MeetstaatKoppelingCollection MeetstaatKoppelingen
	{
		// Load gets this entity and the backing field by reference; if it yields null, or there is
		// no delegate, the field is set to one new collection that later reads keep returning.
		get => LazyLoader?.Load(this, ref _meetstaatKoppelingen) ?? (_meetstaatKoppelingen ??= new MeetstaatKoppelingCollection());
		set => _meetstaatKoppelingen = value;
	}

	public class MeetstaatKoppelingCollection : KeyedCollection<int, MeetstaatKoppeling>
	{
		/// <summary>
		/// The key is the id at the moment of Add; changing it afterwards does not update the
		/// lookup. Two unsaved links that both still have id 0 collide, and the second Add throws
		/// ArgumentException.
		/// </summary>
		protected override int GetKeyForItem(MeetstaatKoppeling item) => item.MeetstaatKoppelingId;
	}
}

public class MeetstaatGrafischObject
{
	public int Id { get; set; }
	public int BegrotingId { get; set; }
	public int MeetstaatGrafischObjectId { get; set; }
	public int MeetstaatId { get; set; }
	public EMetingRegelSoort RegelSoort { get; set; }
	public int RegelId { get; set; }
	public int KolomId { get; set; }

	/// <summary>
	/// Navigation property voor de bijbehorende Begroting
	/// </summary>
	public Begroting Begroting { get; set; }
}

/// <summary>
/// Meetstaat.MeetstaatKoppelingen looks these rows up by MeetstaatKoppelingId.
/// </summary>
public class MeetstaatKoppeling
{
	public int MeetstaatKoppelingId { get; set; }
	public int KolomId { get; set; }
	public int RegelId { get; set; }
	/// <summary>
	/// Id van de BegrotingsRegel waarin de waarde van de kolom terugkomt
	/// </summary>
	public int BegrotingsRegelId { get; set; }
	public int MeetstaatId { get; set; }

	/// <summary>
	/// Navigation property voor de bijbehorende Meetstaat
	/// </summary>
	public Meetstaat Meetstaat { get; set; }
	/// <summary>
	/// Navigation property voor de bijbehorende BegrotingsRegel
	/// </summary>
	public BegrotingsRegel BegrotingsRegel { get; set; }
}

public class MeetstaatModel
{
	/// <summary>
	/// Has no nullable mark, yet the parameterless constructor leaves it null; every getter reaches
	/// it through ?. so that case still gives empty collections.
	/// </summary>
	private readonly Action<object, string> LazyLoader;

	public MeetstaatModel() { }
	public MeetstaatModel(Action<object, string> lazyLoader)
	{
		this.LazyLoader = lazyLoader;
	}
	public int BegrotingId { get; set; }
	public int MeetstaatModelId { get; set; }
	public string Naam { get; set; }
	public string Omschrijving { get; set; }
	public string Toelichting { get; set; }
	public string Url { get; set; }
	public int StandaardGekoppeldeKolomId { get; set; }
	/// <summary>
	/// De Naam van het in te laden Opmaak object, deze wordt gevuld bij import van een meetstaatmodel
	/// </summary>
	public string PrintOpmaak { get; set; }
	public string Datum { get; set; }

	private MeetstaatModelKolomCollection _meetstaatModelKolommen;

	public MeetstaatModelKolomCollection MeetstaatModelKolommen
	{
		get => LazyLoader?.Load(this, ref _meetstaatModelKolommen) ?? (_meetstaatModelKolommen ??= new MeetstaatModelKolomCollection());
		set => _meetstaatModelKolommen = value;
	}

	private MeetstaatModelVariabeleCollection _meetstaatModelVariabelen;

	public MeetstaatModelVariabeleCollection MeetstaatModelVariabelen
	{
		get => LazyLoader?.Load(this, ref _meetstaatModelVariabelen) ?? (_meetstaatModelVariabelen ??= new MeetstaatModelVariabeleCollection());
		set => _meetstaatModelVariabelen = value;
	}

	private MeetstaatCollection _meetstaten;

	/// <summary>
	/// Zodra wordt gevuld is het MeetstaatModel gekoppeld aan een Meetstaat object
	/// </summary>
	public MeetstaatCollection Meetstaten
	{
		get => LazyLoader?.Load(this, ref _meetstaten) ?? (_meetstaten ??= new MeetstaatCollection());
		set => _meetstaten = value;
	}

	private MeetstaatOpmaakCollection _meetstaatOpmaken;

	public MeetstaatOpmaakCollection MeetstaatOpmaken
	{
		get => LazyLoader?.Load(this, ref _meetstaatOpmaken) ?? (_meetstaatOpmaken ??= new MeetstaatOpmaakCollection());
		set => _meetstaatOpmaken = value;
	}

	public class MeetstaatModelKolomCollection : KeyedCollection<string, MeetstaatModelKolom>
	{
		/// <summary>
		/// A column with a null Naam gets the empty string as its key, so only one unnamed column
		/// fits. Keys compare case-sensitively, so "A" and "a" are two different columns.
		/// </summary>
		protected override string GetKeyForItem(MeetstaatModelKolom item) => item.Naam ?? string.Empty;
	}

	public class MeetstaatModelVariabeleCollection : KeyedCollection<string, MeetstaatModelVariabele>
	{
		/// <summary>
		/// Has no empty-string fallback: KeyedCollection stores an item whose Naam is null but
		/// leaves it out of the key lookup, so it can be reached by index only.
		/// </summary>
		protected override string GetKeyForItem(MeetstaatModelVariabele item) => item.Naam;
	}

	public class MeetstaatCollection : KeyedCollection<int, Meetstaat>
	{
		/// <summary>
		/// Sheets that have no id yet all have key 0, so only the first of them can be added.
		/// </summary>
		protected override int GetKeyForItem(Meetstaat item) => item.MeetstaatId;
	}

	public class MeetstaatOpmaakCollection : KeyedCollection<string, MeetstaatOpmaak>
	{
		/// <summary>
		/// Same rule as the columns: null Naam maps to the empty string, and names must be unique
		/// within one model.
		/// </summary>
		protected override string GetKeyForItem(MeetstaatOpmaak item) => item.Naam ?? string.Empty;
	}
}

public class MeetstaatModelKolom
{
	public int MeetstaatModelId { get; set; }
	public int Id { get; set; }
	public EMeetstaatDatatype KolomType { get; set; }
	public int Number { get; set; }
	public string Naam { get; set; }
	public string FormaatCode { get; set; }
	public string Masker { get; set; }
	/// <summary>
	/// nu nog niet in gebruik
	/// </summary>
	public string Formule { get; set; }

	/// <summary>
	/// Navigation property voor het bijbehorende MeetstaatModel
	/// </summary>
	public MeetstaatModel MeetstaatModel { get; set; }
}

/// <summary>
/// Waarde and StandaardWaarde are stored separately; nothing here copies one into the other.
/// </summary>
public class MeetstaatModelVariabele
{
	public int Id { get; set; }
	public int MeetstaatModelId { get; set; }
	public string Naam { get; set; }
	public string Omschrijving { get; set; }
	public decimal Waarde { get; set; }
	public decimal StandaardWaarde { get; set; }

	/// <summary>
	/// Navigation property voor het bijbehorende MeetstaatModel
	/// </summary>
	public MeetstaatModel MeetstaatModel { get; set; }
}

public class MeetstaatOpmaak : Opmaak
{
	private readonly Action<object, string>? LazyLoader;

	public MeetstaatOpmaak() { }
	public MeetstaatOpmaak(Action<object, string> lazyLoader)
		: this() => this.LazyLoader = lazyLoader;

	public int MeetstaatModelId { get; set; }

	/// <summary>
	/// Navigation property voor het bijbehorende MeetstaatModel
	/// </summary>
	public MeetstaatModel MeetstaatModel { get; set; }
}

/// <summary>
/// Base layout record; MeetstaatOpmaak adds the link to a model.
/// </summary>
public class Opmaak
{
	public int OpmaakId { get; set; }
	public string Naam { get; set; }
	
	public string Omschrijving { get; set; }
	
	public string TabelSoort { get; set; }
	
	public string TabelNaam { get; set; }
	
	public int Sneltoets { get; set; }
	
	public string EigenschappenXml { get; set; } 
}
