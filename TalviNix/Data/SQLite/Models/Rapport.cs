using System.Collections.Generic;

namespace TalviNix.Data.SQLite.Models;

/// <summary>
/// Report definition; roles get access to it through RapportRol rows.
/// </summary>
public class Rapport
{
	public Rapport()
	{
		// Set up front so a new report can take roles before it is saved.
		RapportRollen = new HashSet<RapportRol>();
	}

	public int RapportId { get; set; }
	public int ApplicatieId { get; set; }
	public string Naam { get; set; }
	public string Folder { get; set; }
	public string HoofdRapport { get; set; }
	
	public ICollection<RapportRol> RapportRollen { get; set; }
}

/// <summary>
/// Join row between a report and a role.
/// </summary>
public class RapportRol
{
	public int Id { get; set; }
	public int RapportId { get; set; }
	public int RolId { get; set; }
	
	/// <summary>
	/// Navigation property voor het bijbehorende Rol
	/// </summary>
	public Rol Rol { get; set; }

	/// <summary>
	/// Navigation property voor het bijbehorende Rapport
	/// </summary>
	public Rapport Rapport { get; set; }
}
