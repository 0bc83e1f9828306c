using TalviNix.Data.Interfaces;

namespace TalviNix.UI.Begroting
{
    /// <summary>
    /// Interface voor de export menu
    /// </summary>
    public interface ITradExportXML
    {
        /// <summary>
        /// Runs the chosen export for the given estimate database; startPad is the starting folder.
        /// </summary>
        void VoerMenukeuzeUit(BTradRefChild tradrefChild, IBegrotingDb begrotingDb, string startPad);
    }
}
