/*
 * Stores totals for one Element: Netto and Bruto amounts for four cost categories plus a total,
 * and the same five-way split for BtwGrondslagHoog and BtwGrondslagLaag.
 */
namespace TalviNix.Data.SQLite.Models;

public class Verzamelpost
{
	/// <summary>
	/// Id is the integer key; VerzamelpostId is a separate string code.
	/// </summary>
	public int Id { get; set; }
	public string VerzamelpostId { get; set; }
	public bool Netto { get; set; }
	public decimal TotaalUren { get; set; }
	public decimal NettoArbeid { get; set; }
	public decimal NettoMateriaal { get; set; }
	public decimal NettoMaterieel { get; set; }
	public decimal NettoOnderaanneming { get; set; }
	/// <summary>
	/// Each Totaal field is stored alongside its parts; nothing here checks that it equals their
	/// sum.
	/// </summary>
	public decimal NettoTotaal { get; set; }
	public decimal BrutoArbeid { get; set; }
	public decimal BrutoMateriaal { get; set; }
	public decimal BrutoMaterieel { get; set; }
	public decimal BrutoOnderaanneming { get; set; }
	public decimal BrutoTotaal { get; set; }
	public int ElementId { get; set; }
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

	/// <summary>
	/// Navigation property voor het bijbehorende Element
	/// </summary>
	public Element Element { get; set; }
}
