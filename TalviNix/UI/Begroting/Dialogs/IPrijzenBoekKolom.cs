/*
 * Per-column settings: name, title, Infragistics horizontal alignment, width units, visibility and
 * search flag.
 */
using Infragistics.Win;

namespace TalviNix.UI.Begroting.Dialogs
{
    internal interface IPrijzenBoekKolom
    {
        string Naam { get; set; }
        string Titel { get; set; }
        HAlign Align { get; set; }
        float BasisUnits { get; set; }
        bool Visible { get; set; }
        bool ZoekItem { get; set; }
    }
}
