using System.Windows.Forms;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using TalviNix.UI.LicenseModule;

namespace TalviNix.UI.Programma;

public partial class TradClient
{
    /// <summary>
    /// Of de relatie met de meetstaat altijd getoond wordt (instelling "RelatieAltijdTonen"),
    /// zoals het instellingenvenster die het laatst heeft opgeslagen.
    /// </summary>
    public static bool s_ToonMeetstaatRelatie;

    /// <summary>
    /// Of de module met deze letter in licentie is, zoals het instellingenvenster vraagt: 'B' de
    /// module meten (de pagina "Meten"), 'F' de module SQL Server (de keuze van het databasetype).
    /// </summary>
    public static bool ControleerModule(char moduleLetter)
    {
        var licenseProvider = IoC.Resolve<ILicenseProvider>();
        return moduleLetter switch
        {
            'B' => licenseProvider.HeeftModuleMeten(),
            'F' => licenseProvider.HeeftModuleSQL(),
            _ => false
        };
    }

    /// <summary>
    /// F9 voegt een nieuwe regel in: boven de actieve regel als <see cref="BucGridEgsVerdeler._sProgFntRegelBijBoven"/>
    /// dat zegt, anders eronder. De sneltoets komt op de bijbehorende knop van het lint.
    /// </summary>
    public static void InstellenNieuweRegelShortcuts()
    {
        var tools = IoC.Resolve<ITradClient>().ToolbarsManager.Tools;
        bool erboven = BucGridEgsVerdeler._sProgFntRegelBijBoven;

        if (tools.Exists("Nieuwe regel erboven"))
        {
            tools["Nieuwe regel erboven"].SharedProps.Shortcut = erboven ? Shortcut.F9 : Shortcut.None;
        }
        if (tools.Exists("Nieuwe regel eronder"))
        {
            tools["Nieuwe regel eronder"].SharedProps.Shortcut = erboven ? Shortcut.None : Shortcut.F9;
        }
    }
}
