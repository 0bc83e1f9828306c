/*
 * Remembers, for each budget UI, the control last registered while that budget was active, so that
 * focus can later be returned to it. Both methods read the active budget from the shared context
 * resolved from the IoC container. Each call therefore acts on whichever budget is active at that
 * moment. While the back-menu flag is set, registrations are ignored.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TalviNix.UI.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.UI;

namespace TalviNix.UI.Begroting;

public class FocusControle : IFocusControle
{
    private readonly IActieveBegrotingContext _actieveBegrotingContext = TalviNix.DependencyConfiguration.IoC.Resolve<IActieveBegrotingContext>();
    /// <summary>
    /// An entry is added only when none exists yet for the active budget; otherwise the existing
    /// entry is updated. This keeps at most one entry per budget, which SingleOrDefault needs in
    /// order not to throw.
    /// </summary>
    private readonly List<ActiefControlVanBegroting> _actieveControlsPerBegroting = new List<ActiefControlVanBegroting>();

    private bool _achtermenuActief = false;

    private class ActiefControlVanBegroting
    {
        public BBegrotingUi BegrotingUi { get; private set; }
        public BucGrid Grid { get; private set; }   
        public Control BgrControl { get; set; }

        public ActiefControlVanBegroting(BBegrotingUi begrotingUi, BucGrid ucGrid)
        {
            BegrotingUi = begrotingUi;
            Grid = ucGrid;
        }

        public ActiefControlVanBegroting(BBegrotingUi begrotingUi, Control bgrControl)
        {
            BegrotingUi = begrotingUi;
            BgrControl = bgrControl;
        }
    }

    public void AchtermenuActief(bool actief)
    {
        _achtermenuActief = actief;
    }

    public void BgrControlRegistreren(Control bgrControl)
    {
        if (bgrControl == null)
        {
            return;
        }

        // While this flag is set, a registration is dropped, so the control stored earlier stays
        // the focus target for this budget.
        if (_achtermenuActief)
        {
            return;
        }

        var activeBgr = _actieveBegrotingContext.BegrotingUi;

        var gridOpBeide = _actieveControlsPerBegroting.SingleOrDefault(g => g.BegrotingUi == activeBgr);

        if (gridOpBeide == null)
        {
            gridOpBeide = new ActiefControlVanBegroting(activeBgr, bgrControl);
            _actieveControlsPerBegroting.Add(gridOpBeide);
        }
        else
        {
            gridOpBeide.BgrControl = bgrControl;
        }
    }

    public void FocusInstellen()
    {
        var activeBgr = _actieveBegrotingContext.BegrotingUi;
        var ucGridCombi = _actieveControlsPerBegroting.SingleOrDefault(g => g.BegrotingUi == activeBgr);

        if (ucGridCombi != null && ucGridCombi.BgrControl != null)
        {
            ucGridCombi.BgrControl.Focus();
        }
    }
}
