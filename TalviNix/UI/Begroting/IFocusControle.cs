using System.Windows.Forms;

namespace TalviNix.UI.Begroting
{
    /// <summary>
    /// Bepaalt het actieve Menu obv de focus
    /// </summary>
    public interface IFocusControle
    {
        /// <summary>
        /// Zimuleer ActivateControl()
        /// </summary>
        void AchtermenuActief(bool actief);

        /// <summary>
        /// Registreer de controls van de implementatie
        /// </summary>
        /// <param name="bgrControl">Het control die als focus komt te gelden.</param>
        void BgrControlRegistreren(Control bgrControl);

        /// <summary>
        /// Bepaalt actief menu obv toestand van de controls én zet de focus zelf...
        /// </summary>
        void FocusInstellen();

    }
}
