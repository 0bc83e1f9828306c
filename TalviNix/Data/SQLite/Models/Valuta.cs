/*
 * Currency record: code, sign, exchange rate as a double, and an optional date.
 */
using System;

namespace TalviNix.Data.SQLite.Models;

public class Valuta
{
	public string ValutaCode { get; set; }
	public string Teken { get; set; }
	public double Koers { get; set; }
	public DateTime? Datum { get; set; }
	public string Omschrijving { get; set; }
}
