/*
 * User record whose UserRollen set is created in the constructor, so it starts empty rather than
 * null.
 */
using System.Collections.Generic;

#nullable disable

namespace TalviNix.Data.SQLite.Models
{
	public class User
	{
		public User()
		{
			UserRollen = new HashSet<UserRol>();
		}

		public int UserId { get; set; }
		public string Naam { get; set; }
		public string Omschrijving { get; set; }

		public ICollection<UserRol> UserRollen { get; set; }
	}
}
