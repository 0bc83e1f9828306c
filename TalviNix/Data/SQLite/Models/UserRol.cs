#nullable disable

namespace TalviNix.Data.SQLite.Models
{
	/// <summary>
	/// Join row between a user and a role.
	/// </summary>
	public class UserRol
	{
		public int Id { get; set; }
		/// <summary>
		/// Together with RolId, links one user to one role.
		/// </summary>
		public int UserId { get; set; }
		public int RolId { get; set; }

		/// <summary>
		/// Navigation property voor het bijbehorende Rol
		/// </summary>
		public Rol Rol { get; set; }

		/// <summary>
		/// Navigation property voor de bijbehorende User
		/// </summary>
		public User User { get; set; }
	}
}
