/*
 * Lets the user pick a numeric column for a formula, edit that formula in a BucRekenmachine, and
 * choose whether to apply it to the selection only. The list offers only columns named in the
 * index array passed in that also have the Double data type and are editable. The constructor
 * fills the sorted combobox, loads the calculator's saved settings and then calls InitExtern on
 * it. Picking a column turns its name back into m_KmlIndex. OK stores that column index in the
 * configuration first, then the calculator's settings, and closes with DialogResult.OK. If an
 * overflow, format or argument exception occurs, it is logged and shown and the dialog stays open.
 */
using System;
using System.Windows.Forms;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using LanraVan;
using Microsoft.Extensions.Logging;

#pragma warning disable 1591  // Xml documentation is missing

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Dialoog voor kolom ontdekken
    /// </summary>
    public class BBwrKlmFormuleDlg : BDialog
    {
        private readonly ILogger<BBwrKlmFormuleDlg> _logger = IoC.ResolveLogger<BBwrKlmFormuleDlg>();
        /// <summary>
        /// Holds the starting column passed in. CbKolom_SelectedIndexChanged replaces it with
        /// whichever column the combobox selects, and OK saves it.
        /// </summary>
        private int m_KmlIndex;
        private readonly IFCTabel m_Tabel;
        /// <summary>
        /// Indexes of the columns that may be offered; the table's other columns never appear in
        /// the list.
        /// </summary>
        private readonly int[] m_Kolindextabel;
        private BucRekenmachine m_ucRekenmachine;
        private System.Windows.Forms.CheckBox m_ckSelectie;
        private System.Windows.Forms.ComboBox m_cbKolom;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Button m_btnAnnuleren;
        private System.Windows.Forms.Label m_lbKolom;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public BBwrKlmFormuleDlg(int kmlindex, IFCTabel tabel, int[] kolindextabel, bool selectie)
        {
            InitializeComponent();
            m_Tabel = tabel;
            m_KmlIndex = kmlindex;
            m_Kolindextabel = kolindextabel;
            // Stored here and copied into the checkbox on Load. That copy also decides whether the
            // box can be changed.
            AlleenSelectie = selectie;

            VulCombobox();
            GetAllFromConfiguration();
            StelDialogIn();
        }

        /// <summary>
        /// Alleen selectie?
        /// </summary>
        public bool AlleenSelectie
        {
            get;
            set;
        }

        /// <summary>
        /// Vul de combobox
        /// </summary>
        private void VulCombobox()
        {
            foreach (var k in m_Kolindextabel)
                if (m_Tabel.KolomDatatype(k)._Datatype == EDatatype.Double && m_Tabel.KolomWijzigbaar(k) == true)
                    m_cbKolom.Items.Add(m_Tabel.KolomNaam(k));

            // The starting column is preselected only when it is itself numeric and editable. If
            // it is not in m_Kolindextabel, FindStringExact gives -1 and nothing is selected.
            // Otherwise the first entry in sorted order is taken, which resets m_KmlIndex through
            // the selection event.
            if (m_Tabel.KolomDatatype(m_KmlIndex)._Datatype == EDatatype.Double && m_Tabel.KolomWijzigbaar(m_KmlIndex) == true)
                m_cbKolom.SelectedIndex = m_cbKolom.FindStringExact(m_Tabel.KolomNaam(m_KmlIndex));
            else if (m_cbKolom.Items.Count > 0)
                m_cbKolom.SelectedIndex = 0;
            else
            {
                // With no numeric editable column, a notice takes the place of a selection and OK
                // is disabled, so the dialog can only be cancelled.
                m_cbKolom.Text = ProjectResources.BRB0695;
                m_btnOk.Enabled = false;
            }
        }

        /// <summary>
        /// Stel dialoog in
        /// </summary>
        private void StelDialogIn()
        {
            m_ucRekenmachine.InitExtern();
        }

        /// <summary>
        /// Startvoorbereiding
        /// </summary>
        /// <param name="sender">Verzender.</param>
        /// <param name="e">Parameters.</param>
        private void BBwrKlmFormuleDlg_Load(object sender, EventArgs e)
        {
            m_ckSelectie.Checked = AlleenSelectie;
            // Disabled when the caller passed false, so selection only can then never be switched
            // on.
            m_ckSelectie.Enabled = AlleenSelectie;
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
            // The column index is written before the calculator's settings. If the calculator's
            // save throws, the index is already stored even though the dialog stays open.
            _lanraVan.Dialog.KlmFormuleVeld.SetValue(m_KmlIndex, "User");

            m_ucRekenmachine.SaveAllToConfiguration();
        }

        /// <summary>
        /// Klik op OK
        /// </summary>
        /// <param name="sender">Verzender.</param>
        /// <param name="e">Parameters.</param>
        private void ButOk_Click(object sender, EventArgs e)
        {
            // Any exception other than the three caught below leaves the handler uncaught.
            try
            {
                SaveAllToConfiguration();

                DialogResult = DialogResult.OK;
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
        /// Kolomindex ophalen
        /// </summary>
        /// <param name="sender">Verzender.</param>
        /// <param name="e">Parameters.</param>
        private void CbKolom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the displayed name back to an index with KolomIndex. The saved index is
            // therefore the table's own index, not the position in the sorted list.
            m_KmlIndex = m_Tabel.KolomIndex(m_cbKolom.Text);
        }

        /// <summary>
        /// Controle bij selectie checkbox
        /// </summary>
        /// <param name="sender">Verzender.</param>
        /// <param name="e">Parameters.</param>
        private void CkSelectie_CheckedChanged(object sender, EventArgs e)
        {
            AlleenSelectie = m_ckSelectie.Checked;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(BBwrKlmFormuleDlg));
            this.m_ucRekenmachine = new TalviNix.UI.Brink.BucRekenmachine();
            this.m_ckSelectie = new System.Windows.Forms.CheckBox();
            this.m_cbKolom = new System.Windows.Forms.ComboBox();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_btnAnnuleren = new System.Windows.Forms.Button();
            this.m_lbKolom = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_ucRekenmachine
            // 
            this.m_ucRekenmachine._Formule = "";
            resources.ApplyResources(this.m_ucRekenmachine, "m_ucRekenmachine");
            this.m_ucRekenmachine.Name = "m_ucRekenmachine";
            // 
            // m_ckSelectie
            // 
            resources.ApplyResources(this.m_ckSelectie, "m_ckSelectie");
            this.m_ckSelectie.BackColor = System.Drawing.SystemColors.Control;
            this.m_ckSelectie.Name = "m_ckSelectie";
            this.m_ckSelectie.UseVisualStyleBackColor = false;
            this.m_ckSelectie.CheckedChanged += new System.EventHandler(this.CkSelectie_CheckedChanged);
            // 
            // m_cbKolom
            // 
            resources.ApplyResources(this.m_cbKolom, "m_cbKolom");
            this.m_cbKolom.Name = "m_cbKolom";
            this.m_cbKolom.Sorted = true;
            this.m_cbKolom.SelectedIndexChanged += new System.EventHandler(this.CbKolom_SelectedIndexChanged);
            // 
            // m_btnOk
            // 
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Click += new System.EventHandler(this.ButOk_Click);
            // 
            // m_btnAnnuleren
            // 
            resources.ApplyResources(this.m_btnAnnuleren, "m_btnAnnuleren");
            this.m_btnAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnAnnuleren.Name = "m_btnAnnuleren";
            // 
            // m_lbKolom
            // 
            resources.ApplyResources(this.m_lbKolom, "m_lbKolom");
            this.m_lbKolom.Name = "m_lbKolom";
            // 
            // BBwrKlmFormuleDlg
            // 
            this.AcceptButton = this.m_btnOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.m_btnAnnuleren;
            this.Controls.Add(this.m_lbKolom);
            this.Controls.Add(this.m_btnAnnuleren);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_ckSelectie);
            this.Controls.Add(this.m_cbKolom);
            this.Controls.Add(this.m_ucRekenmachine);
            this.Name = "BBwrKlmFormuleDlg";
            this.Load += new System.EventHandler(this.BBwrKlmFormuleDlg_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
