/*
 * Parent module that hosts one ApplicationControl under the empty key and docks it to fill the
 * module area.
 */
using TalviNix.Configuratiebeheer.UI.Controls;

namespace Ixtavo.Configuratiebeheer.UI.Modules;

public class ApplicatieModule : ConfiguratieModuleBase
{
    public ApplicatieModule()
    {
        Controls.Add(string.Empty, new ApplicationControl());
    }

    public override bool IsParent => true;

    public override string Key => "ibiscalculatie";

    public override string Naam => "TalviNix";

    public override string Titel => Properties.Resources.ApplicatieModuleTitel;

    public override string Omschrijving => Properties.Resources.ApplicatieModuleOmschrijving;

    public override string ImageSmallResourceName => "Ixtavo.Configuratiebeheer.Resources.ibiscalculatie 16x16.png";

    public override string ImageLargeResourceName => "Ixtavo.Configuratiebeheer.Resources.ibiscalculatie 32x32.png";

    public override void AfterControlsAdded(bool disableNodeSelection = false)
    {
        // Replaces the base behaviour: only the empty-key control is docked and Initialize is not
        // called. The Count check protects the lookup when no control is present.
        if (Controls.Count > 0)
        {
            Controls[string.Empty].Dock = System.Windows.Forms.DockStyle.Fill;
        }
    }
}
