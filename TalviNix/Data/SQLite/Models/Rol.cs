/*
 * Role record linked to functions, reports and users through three join-entity collections.
 */
using System.Collections.Generic;

#nullable disable

namespace TalviNix.Data.SQLite.Models
{
	public class Rol
	{
		/// <summary>
		/// All three sets are created here, so a new Rol never exposes a null collection unless a
		/// setter assigns one.
		/// </summary>
		public Rol()
		{
			FunctieRollen = new HashSet<FunctieRol>();
			RapportRollen = new HashSet<RapportRol>();
			UserRollen = new HashSet<UserRol>();
		}

		public int RolId { get; set; }
		public int ApplicatieId { get; set; }
		public string Omschrijving { get; set; }
		public string MagBedragenZien { get; set; }
		public string MagAlleenZien { get; set; }
		public string Standaard { get; set; }

		public ICollection<FunctieRol> FunctieRollen { get; set; }
		public ICollection<RapportRol> RapportRollen { get; set; }
		public ICollection<UserRol> UserRollen { get; set; }
	}
}
