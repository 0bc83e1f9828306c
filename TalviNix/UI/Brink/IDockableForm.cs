using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Implemented by forms whose panes are managed by an UltraDockManager. DockFileIdentifier
    /// names the stored layout for the form.
    /// </summary>
    public interface IDockableForm
    {
        // ReSharper disable once InconsistentNaming
        // ReSharper disable once UnusedMemberInSuper.Global
    UltraDockManager DockManager { get; }
        // ReSharper disable once InconsistentNaming
        // ReSharper disable once UnusedMemberInSuper.Global
    string DockFileIdentifier { get; }

        /// <summary>
        /// Occurs when the form is closing.
        /// </summary>
        // ReSharper disable once EventNeverSubscribedTo.Global
    event FormClosingEventHandler FormClosing;
    }
}
