/*
 * Shows a calculator control for one value and column name, and stores the calculator's settings
 * when the user confirms. The constructor builds the buttons, then creates the BucRekenmachine in
 * code and adds it to the form. It reads the calculator's saved settings and only then passes in
 * the caller's starting value and column name. OK saves the settings and closes with
 * DialogResult.OK. If saving throws an overflow, format or argument exception, the error is logged
 * and shown and the dialog stays open. Cancel closes the dialog through the designer's
 * DialogResult.Cancel button.
 */
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Dialoog voor Rekenmachine
    /// </summary>
    public class BBwrCalcFormuleDlg : BDialog
    {
        private readonly ILogger<BBwrCalcFormuleDlg> _logger = IoC.ResolveLogger<BBwrCalcFormuleDlg>();
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, so it gets none of the
        /// form's resource settings.
        /// </summary>
        private readonly BucRekenmachine m_ucRekenmachine;
        private System.Windows.Forms.Button m_btnAnnuleren;
        private System.Windows.Forms.Button m_btnOk;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public BBwrCalcFormuleDlg(string waarde, string naam)
        {
            InitializeComponent();

            m_ucRekenmachine = new BucRekenmachine();
            Controls.Add(m_ucRekenmachine);
            // Tab index 0 puts the calculator at the start of the tab order.
            m_ucRekenmachine.TabIndex = 0;

            // Settings are read before the caller's value and column name are set, so those two
            // are applied last.
            GetAllFromConfiguration();
            ToonGridgegevens(waarde, naam);
        }

        /// <summary>
        /// Haal instellingen uit configuratie
        /// </summary>
        private void GetAllFromConfiguration()
        {
            m_ucRekenmachine.GetAllFromConfiguration();
        }

        /// <summary>
        /// Sla instellingen op in configuratie
        /// </summary>
        private void SaveAllToConfiguration()
        {
            m_ucRekenmachine.SaveAllToConfiguration();
        }

        /// <summary>
        /// Bepaal de eigenschappen
        /// </summary>
        /// <param name="sender">Verzender.</param>
        /// <param name="e">Parameters.</param>
        private void ButOk_Click(object sender, System.EventArgs e)
        {
            // Only the three exception types below are caught; any other leaves this handler
            // uncaught.
            try
            {
                SaveAllToConfiguration();

                // Reached only when saving succeeded. An exception skips both setting the result
                // and the Close.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (System.OverflowException ex)
            {
                _logger.LogExceptionWithMessage(ex);
                ToonMeldingStr(ProjectResources.BREOverflow);
            }
            catch (System.FormatException ex)
            {
                _logger.LogExceptionWithMessage(ex);
                ToonMeldingStr(ProjectResources.BREFormat2);
            }
            catch (System.ArgumentException ex)
            {
                _logger.LogExceptionWithMessage(ex);
                ToonMeldingStr(ProjectResources.BREArgument);
            }
        }

        /// <summary>
        /// Initialiseer in de constructor.
        /// </summary>
        /// <param name="waarde">Beginwaarde.</param>
        /// <param name="naam">Naam van de kolom.</param>
        private void ToonGridgegevens(string waarde, string naam)
        {
            m_ucRekenmachine._Waarde = waarde;
            m_ucRekenmachine._KolomNaam = naam;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(BBwrCalcFormuleDlg));
            this.m_btnAnnuleren = new System.Windows.Forms.Button();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_btnAnnuleren
            // 
            this.m_btnAnnuleren.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_btnAnnuleren, "m_btnAnnuleren");
            this.m_btnAnnuleren.Name = "m_btnAnnuleren";
            this.m_btnAnnuleren.UseVisualStyleBackColor = false;
            // 
            // m_btnOk
            // 
            this.m_btnOk.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.UseVisualStyleBackColor = false;
            this.m_btnOk.Click += new System.EventHandler(this.ButOk_Click);
            // 
            // BBwrCalcFormuleDlg
            // 
            this.AcceptButton = this.m_btnOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_btnAnnuleren;
            this.Controls.Add(this.m_btnAnnuleren);
            this.Controls.Add(this.m_btnOk);
            this.Name = "BBwrCalcFormuleDlg";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
