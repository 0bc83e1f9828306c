using TalviNix.BL;
using TalviNix.Data.MSSQL.Models;

namespace TalviNix.Data.MSSQL.Extensions;

/// <summary>
/// Turns stored user records into business objects.
/// </summary>
internal static class UserExtensions {
	public static BGebruiker AsBGebruiker(this User user) {
		BGebruiker result = new(user.Id, user.Nme, user.Oms);
		// The result is marked as stored, so a later save does not insert it a second time.
		result.ZetMutatieStatus(TalviNix.BL.Brink.BewaarItemMutatieStatus.Origineel);
		return result;
	}
}
