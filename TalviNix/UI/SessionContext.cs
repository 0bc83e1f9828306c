/*
 * Exposes the current license's company, user and manager data behind ISessionContext. The
 * properties read the license instance captured at construction, while the Get methods fetch the
 * instance again on every call.
 */
using TalviNix.Configuratie;
using TalviNix.UI.Identity;

namespace TalviNix.UI
{
	internal class SessionContext : ISessionContext
	{
		private readonly B2CLicentie Licentie;

		public string CompanyId => Licentie.CompanyId;

		public string UserId => Licentie.UserId;

		public string UserName => Licentie.Username;

		public bool IsApplicationManager => Licentie.IsApplicatiebeheerder;

		public SessionContext()
		{
			Licentie = B2CLicentie.GeefInstance();
		}

		public string GetCompanyId()
		{
			return B2CLicentie.GeefInstance().CompanyId;
		}

		public string GetUserId()
		{
			return B2CLicentie.GeefInstance().UserId;
		}

		public string GetUserName()
		{
			return B2CLicentie.GeefInstance().Username;
		}
	}
}
