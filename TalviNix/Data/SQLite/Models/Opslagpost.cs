/*
 * A BegrotingsRegel subtype that adds a percentage and an amount for each of five cost categories,
 * plus codes. The lazy-loading constructor only forwards the delegate to BegrotingsRegel.
 */
using System;

namespace TalviNix.Data.SQLite.Models;

public class Opslagpost : BegrotingsRegel
{
	public Opslagpost() { }
	public Opslagpost(Action<object, string> lazyLoader)
		: base(lazyLoader) { }

	/// <summary>
	/// Percentages and amounts are separate stored fields; nothing here computes a Bedrag from a
	/// Percentage.
	/// </summary>
	public decimal PercentageArbeid { get; set; }
	public decimal PercentageMateriaal { get; set; }
	public decimal PercentageMaterieel { get; set; }
	public decimal PercentageOnderaanneming { get; set; }
	public decimal PercentageAlgemeneKosten { get; set; }
	public decimal BedragArbeid { get; set; }
	public decimal BedragMateriaal { get; set; }
	public decimal BedragMaterieel { get; set; }
	public decimal BedragOnderaanneming { get; set; }
	public decimal BedragAlgemeneKosten { get; set; }
	public string BewakingsCodeArbeid { get; set; }
	public string BewakingsCodeMateriaal { get; set; }
	public string BewakingsCodeMaterieel { get; set; }
	public string BewakingsCodeOnderaanneming { get; set; }
	public string AlternatieveCode { get; set; }
	public string UurloonCode { get; set; }
	public decimal LeverancierBrutoMateriaal { get; set; }
	public string LocatieCode { get; set; }
}
