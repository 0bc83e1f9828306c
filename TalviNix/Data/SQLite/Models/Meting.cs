/*
 * Stores one measurement of a Begroting: a provider code, X and Y scale, a Guid and the payload
 * string.
 */
using System;

namespace TalviNix.Data.SQLite.Models;

public class Meting
{
	/// <summary>
	/// Provider is a plain string; nothing here limits it to these four codes.
	/// </summary>
	public const string ProviderDigit = "DGT";
	public const string ProviderBim = "BIM";
	public const string Provider2DMeten = "M2D";
	public const string Provider3DMeten = "M3D";

	public int BegrotingId { get; set; }
	public int MetingId { get; set; }
	public double SchaalX { get; set; }
	public double SchaalY { get; set; }
	public string Provider { get; set; }
	public string MetingXml { get; set; }
	public Guid MetingGuid { get; set; }

	/// <summary>
	/// Navigation property voor de bijbehorende Begroting
	/// </summary>
	public Begroting Begroting { get; set; }
}
