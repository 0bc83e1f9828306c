/*
 * Shows the running application's version and its user folder version in two read-only text boxes.
 */
namespace TalviNix.Configuratiebeheer.UI.Controls
{
    using System;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Interfaces;
    using DependencyConfiguration = TalviNix.DependencyConfiguration;

    public partial class ApplicationControl : UserControl
    {
        private readonly IApplicatie _applicatie = DependencyConfiguration.IoC.Resolve<IApplicatie>();

        public ApplicationControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the text boxes.
            InstellenControls();
        }

        private void InstellenControls()
        {
            utxtApplicatieVersie.Text = ActueleVersie(Application.ProductVersion);
            utxtApplicatieUserFolder.Text = _applicatie.UserFolderVersie;
        }

        /// <summary>
        /// Cuts the version at the first hyphen. For example, "2.4.1-beta.3" becomes "2.4.1", and a
        /// version without a hyphen is returned as is.
        /// </summary>
        internal static string ActueleVersie(string completeVersie)
        {
            var k = completeVersie.IndexOf("-", StringComparison.CurrentCulture);
            return k >= 0 ? completeVersie.Substring(0, k) : completeVersie;
        }
    }
}
