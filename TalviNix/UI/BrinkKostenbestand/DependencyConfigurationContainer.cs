/*
 * Registers KostenDbClient and KostenDbHttpClient as singletons for their interfaces, so a
 * provider built from this collection hands out one shared instance of each.
 */
using TalviNix.UI.Identity;
using Microsoft.Extensions.DependencyInjection;

namespace TalviNix.UI.BrinkKostenbestand
{
	public static class DependencyConfigurationContainer
	{
		public static void Register(ServiceCollection services)
		{
			services.AddSingleton<BL.BrinkKostenbestand.IKostenDbClient, KostenDbClient>();
			services.AddSingleton<IKostenDbHttpClient, KostenDbHttpClient>();
		}
	}
}
