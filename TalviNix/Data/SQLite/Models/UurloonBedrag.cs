using System;
using System.Collections.Generic;

namespace TalviNix.Data.SQLite.Models;

/// <summary>
/// Hourly wage rate of one wage code within a quote, with the total hours booked at that code.
/// </summary>
public class UurloonBedrag
{
	private readonly Action<object, string>? LazyLoader;

	public UurloonBedrag() { }
	/// <summary>
	/// Chains to the parameterless constructor, then stores the loader for the lazy list below.
	/// </summary>
	public UurloonBedrag(Action<object, string> lazyLoader)
		: this() => this.LazyLoader = lazyLoader;

	public int Id { get; set; }				// Naam in DB: UURLOONCODES_BEDRAG_ID
	
	public int BegrotingId { get; set; }	// Verwijst naar Begroting (int)
	
	public string UurloonCode { get; set; } // Verwijst naar UURLOONCODES_TABEL (nvarchar(10))
	
	public string Omschrijving { get; set; }
	
	public decimal Bedrag { get; set; }		// Naam in DB: BEDRAGPERUUR
	
	public decimal TotaalUren { get; set; } // Naam in DB: TOTAALUREN

	/// <summary>
	/// Navigation property voor de bijbehorende Begroting
	/// </summary>
	public Begroting Begroting { get; set; }

	private ICollection<UurloonCumulatief> _uurloonCumulatieven;

	/// <summary>
	/// Without a loader, the first read creates an empty list and keeps it.
	/// </summary>
	public ICollection<UurloonCumulatief> UurloonCumulatieven 
	{
		get => LazyLoader?.Load(this, ref _uurloonCumulatieven) ?? (_uurloonCumulatieven ??= new List<UurloonCumulatief>());
		set => _uurloonCumulatieven = value;
	}
}

/// <summary>
/// Total hours for one wage code on an Element.
/// </summary>
public class UurloonCumulatief
{
	private readonly Action<object, string>? LazyLoader;

	private string _code;

	public UurloonCumulatief() { }
	public UurloonCumulatief(Action<object, string> lazyLoader)
	{
		this.LazyLoader = lazyLoader;
	}

	public int Id { get; set; }

	/// <summary>
	/// de Code is de UurloonCode (waarde in Element)
	/// </summary>
	public string Code
	{
		get => _code;
		// Assigns only on a real change; the result matches a plain setter because no other side
		// effect exists.
		set
		{
			if (_code != value)
			{
				_code = value;
			}
		}
	}

	public decimal TotaalUren { get; set; }

	/// <summary>
	/// Navigation property voor het bijbehorende Element
	/// </summary>
	public Element Element { get; set; }
}
