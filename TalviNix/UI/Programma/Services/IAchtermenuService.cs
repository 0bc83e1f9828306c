/*
 * Contract through which callers refresh the application menu: the full recompute from the active
 * children, a single group toggle, the import entries alone, and a settable AchterMenuActie flag.
 */
#region

using System.Windows.Forms;
using TalviNix.UI.Begroting;
using TalviNix.UI.Modulen.Project;
using Infragistics.Win.UltraWinToolbars;

#endregion

namespace TalviNix.UI.Programma.Services
{
	public interface IAchtermenuService
	{
		bool AchterMenuActie { get; set; }
		void AchtermenuImporterenVerversen(bool isDemo, UltraToolbarsManager toolbarsManager);
		void SetAchterMenuStatus(string key, bool mode, UltraToolbarsManager? toolbarsManager);

		void ZetAchtermenuAanUit(Form? activeMdiChild, BTradRefChild? actiefTradRefChild, BTradProjectChild actiefTradProjectChild,
			BTradBegrChild? actiefTradBegrChild, UltraToolbarsManager? toolbarsManager);
	}
}
