/*
 * Prepares the UI assembly at startup. Init loads the string resources once, then plugs UI
 * implementations into lower layers by assigning static delegates and registrations. These cover
 * the background worker, sample-table lookup, cost-file login and loading, hidden-form runs and
 * access-token retrieval. The lower layers can then call into the UI without referencing it.
 * GetString depends on Init having run first, because the resource manager is only created there.
 */
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using TalviNix.BL.MetenInBim;
using TalviNix.Data;
using TalviNix.UI.Asynchroon;
using TalviNix.UI.Begroting.Dialogs;
using TalviNix.UI.Brink;
using TalviNix.UI.Identity;
using TalviNix.UI.Programma.Background;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI
{
	public sealed class BAssembly
	{
		private static ResourceManager s_Res;

		private BAssembly()
		{
		}

		public static void Init()
		{
			// The resource manager is created only on the first Init. The delegate assignments
			// below run again on every call and simply overwrite the previous ones.
			if (s_Res == null)
			{
				s_Res = new ResourceManager("Brink.Trad.ui.Tradui", typeof(BAssembly).Assembly);
			}

			BAchtergrondwerkBureau.Achtergrondwerker(new BAchtergrondWerker());
			// Hands MaakVoorbeeldTabel to the business layer as the callback that supplies sample
			// tables by kind and name.
			BL.Brink.BAssembly.MaakVoorbeeldTabelFie(MaakVoorbeeldTabel);

			BL.BrinkKostenbestand.KostenbestandFuncties.LoginFunction = BrinkKostenbestand.BLogin.KostenbestandLogin;
			BL.BrinkKostenbestand.KostenbestandFuncties.KostenDbClientFunction = BrinkKostenbestand.BKostenModel.GetKostenDbClient;
			BL.BrinkKostenbestand.KostenbestandFuncties.KostenBestandFunction = BrinkKostenbestand.BKostenModel.GeefKostenBestand;
			BL.BrinkKostenbestand.KostenbestandFuncties.BestandenLezenFunction = BrinkKostenbestand.BKostenModel.KostenBestandenLezen;

			HiddenFormFuncties.HiddenRunFunction = HiddenFormSynchronizer.Run;

			IdentityFuncties.AccessTokenFunction = IdentityClient.AcquireAccessToken;
		}

		public static void Exit()
		{
			// Opruimen brink form caches
			BChild.Exit();
		}

		public static string GetString(string name)
		{
			// s_Res is null until Init runs, so calling this earlier throws a
			// NullReferenceException.
			return s_Res.GetString(name, CultureInfo.CurrentCulture);
		}

		public static string GetString(string name, CultureInfo culture)
		{
			return s_Res.GetString(name, culture);
		}

		/// <summary>
		/// Tries each sample table in a fixed order and returns the first one whose TabelNaam and
		/// TabelSoort both match. If two candidates share name and kind, the earlier one wins.
		/// </summary>
		private static IFCTabel MaakVoorbeeldTabel(string tabelSoort, string tabelNaam)
		{
			IFCTabel tabel = BBegrotingTabel.VoorbeeldTabel();
			if (tabel.TabelNaam() == tabelNaam && tabel.TabelSoort() == tabelSoort) return tabel;

			tabel = BMiddelen.VoorbeeldTabel();
			if (tabel.TabelNaam() == tabelNaam && tabel.TabelSoort() == tabelSoort) return tabel;

			tabel = BBgrBladTabel.VoorbeeldTabel();
			if (tabel.TabelNaam() == tabelNaam && tabel.TabelSoort() == tabelSoort) return tabel;

			tabel = BUurlonenTabel.VoorbeeldTabel();
			if (tabel.TabelNaam() == tabelNaam && tabel.TabelSoort() == tabelSoort) return tabel;

			tabel = BProjectBegrotingTabel.VoorbeeldTabel();
			if (tabel.TabelNaam() == tabelNaam && tabel.TabelSoort() == tabelSoort) return tabel;

			tabel = BOfferteOverzichtTabel.VoorbeeldTabel();
			if (tabel.TabelNaam() == tabelNaam && tabel.TabelSoort() == tabelSoort) return tabel;

			tabel = BOfferteSpiegelTabel.VoorbeeldTabel();
			if (tabel.TabelNaam() == tabelNaam && tabel.TabelSoort() == tabelSoort) return tabel;

			tabel = BValutaTabel.VoorbeeldTabel();
			if (tabel.TabelNaam() == tabelNaam && tabel.TabelSoort() == tabelSoort) return tabel;

			// The code-change sample table is only a candidate when the code-list read delegate
			// has been set.
			if (BCodeBeheer.GeefInstance()._LeesCodeLijstDlgte != null)
			{
				tabel = BCodeWijzigTabel.VoorbeeldTabel();
				if (tabel.TabelNaam() == tabelNaam && tabel.TabelSoort() == tabelSoort) return tabel;
			}

			// Null tells the caller that no sample table matches the requested kind and name.
			return null;
		}
	}
}
