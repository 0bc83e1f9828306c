/*
 * On every call, checks the external-app connection of each open BTradRefChild MDI child. For the
 * active grid child, it also syncs the "DigitaalMeten" toolbar toggle with
 * BTradRefChild.IxtavoMetenVisible. File locks are refreshed only in periods divisible by 360.
 */
using TalviNix.UI.Begroting;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using System.Linq;
using Infragistics.Win.UltraWinToolbars;

namespace TalviNix.UI.Programma.Background;

/// <summary>
/// De klasse voert de volgende taken bij elke noodzakelijke wake-up uit:
///     - IXTAVO-Metenstatus verversen
///     - Bestandslocking verversen.
/// </summary>
public class ExtraCorveeTimerAction : ITimerAction
{
    private readonly ITradClient _client = DependencyConfiguration.IoC.Resolve<ITradClient>();

    public void Execute(int periode)
    {
        foreach (var child in _client.MdiChildren.Where(child => child is BTradRefChild))
        {
            var uitvoerendChild = (BTradRefChild)child;
            uitvoerendChild.ControleerVerbindingExtApp();

            if (_client.ActiefGridChild == uitvoerendChild)
                ((StateButtonTool)_client.ToolbarsManager.Tools["DigitaalMeten"]).InitializeChecked(
                    BTradRefChild.IxtavoMetenVisible);
            if (IsUurVoorbij(periode))
            {
                uitvoerendChild.FileLockVerversen();
            }
        }
    }

    private static bool IsUurVoorbij(int periode)
    {
        // Periods 0, 360, 720 and so on qualify, so the first call with period 0 already refreshes
        // locks.
        return (periode % 360) == 0;
    }
}
