using TalviNix.Data.Kostenbestand;
using TalviNix.Data.Kostenbestand.Models;
using TalviNix.DependencyConfiguration;

namespace TalviNix.UI.BrinkKostenbestand
{
	/// <summary>
	/// UI-side access to the registered cost database model and client, handed to the business layer
	/// as hooks (BAssembly.Init); _sIngelogd is the sign-in state BLogin keeps.
	/// </summary>
	public static class BKostenModel
	{
		internal static bool _sIngelogd;

		public static IKostenDbClient GetKostenDbClient()
		{
			return IoC.Resolve<IKostenDbClient>();
		}

		public static BKostenBestand GeefKostenBestand(Guid kbId)
		{
			return IoC.Resolve<IKostenModel>().GeefKostenBestand(kbId);
		}

		public static ICollection<BKostenBestand> KostenBestandenLezen()
		{
			return IoC.Resolve<IKostenModel>().KostenBestandenLezen();
		}
	}
}
