/*
 * Returns the KeepMiddelInUMCBegroting choice. When UMCBegrotingAskOnCopy is true or unset, the
 * user picks it in BMiddelOptieDlg. Otherwise the stored setting is used, with unset meaning true.
 */
using TalviNix.Configuratie.Interfaces;
using TalviNix.UI.Begroting.Dialogs;

namespace TalviNix.UI.Extensions;

public static class FunctionsConfigurationExtensions
{
    public static bool? VraagMiddelOptie(this IFunctionsConfiguration functionsConfiguration, System.Windows.Forms.Control? parent = null)
    {
        if (functionsConfiguration.UMCBegrotingAskOnCopy.Value ?? true)
        {
            return ToonVraagMiddelOptieDlg(parent, functionsConfiguration);
        }

        return functionsConfiguration.KeepMiddelInUMCBegroting.Value ?? true;
    }

    private static bool? ToonVraagMiddelOptieDlg(
        System.Windows.Forms.Control? parent,
        IFunctionsConfiguration functionsConfiguration)
    {
        // Stays null when the dialog closes without OK, so the caller gets null instead of a
        // choice.
        bool? retVal = null;
        using (BMiddelOptieDlg frm = new BMiddelOptieDlg())
        {
            // The dialog is preset from the stored setting, but an unset value shows as false
            // here, unlike the true default used without a dialog.
            frm._Optie = functionsConfiguration.KeepMiddelInUMCBegroting.Value ?? false;
            if (frm.ShowDialog(parent) == System.Windows.Forms.DialogResult.OK)
            {
                retVal = frm._Optie;
            }
        }

        return retVal;
    }
}
