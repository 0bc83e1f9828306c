/*
 * Lets the user pick the text column that holds codes and choose whether to work on the selection
 * only, and returns both through _KolomIndex and _AlleenSelectie. The constructor stores the table
 * and starting values and fills the sorted combobox. Picking an entry there turns the shown name
 * back into a column index, and this includes the preselection made while filling the list. The
 * selection checkbox starts in the state passed in and can be changed only when that state was
 * true. OK and Cancel only close the dialog; the caller reads the two properties afterwards.
 */
using System;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Dialoog voor klaarmaken
    /// </summary>
    public class BBwrKlmControleerCodesDlg : BDialog
    {
        private readonly ILogger<BBwrKlmControleerCodesDlg> _logger = IoC.ResolveLogger<BBwrKlmControleerCodesDlg>();
        /// <summary>
        /// Starts from the constructor argument and follows the checkbox afterwards.
        /// </summary>
        private bool m_AlleenSelectie;
        /// <summary>
        /// Holds the column index passed in. It is replaced by the index of whichever column the
        /// combobox selects.
        /// </summary>
        private int m_KmlIndex;
        private readonly IFCTabel m_Tabel;
        private System.Windows.Forms.Button ButAnnuleren;
        private System.Windows.Forms.Button ButOk;
        private System.Windows.Forms.CheckBox Chkuitslgese;
        private System.Windows.Forms.Label LabCodekolom;
        private System.Windows.Forms.ComboBox ComCodekolom;
        /// <summary>
        /// Kolomindex
        /// </summary>
        public int _KolomIndex
        {
            get { return m_KmlIndex; }
        }

        /// <summary>
        /// Alleen met codes
        /// </summary>
        public bool _AlleenSelectie
        {
            get { return m_AlleenSelectie; }
        }

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public BBwrKlmControleerCodesDlg(int kmlindex, IFCTabel tabel, bool selectie)
        {
            InitializeComponent();
            m_Tabel = tabel;
            m_KmlIndex = kmlindex;
            m_AlleenSelectie = selectie;

            VulCombobox();
        }

        /// <summary>
        /// Startvoorbereiding
        /// </summary>
        /// <param name="sender">Verzender.</param>
        /// <param name="e">Parameters.</param>
        private void Initialiseer_Load(object sender, EventArgs e)
        {
            Chkuitslgese.Checked = m_AlleenSelectie;
            // Enabled only when the caller passed true, so a dialog started with false can never
            // switch to selection only.
            Chkuitslgese.Enabled = m_AlleenSelectie;
        }

        /// <summary>
        /// Vul de combobox
        /// </summary>
        private void VulCombobox()
        {
            // Null when the table is not an IBijzondereTabel. In that case no column is left out
            // as the control code column.
            var bt = m_Tabel as IBijzondereTabel;
            // Alleen stringkolommen
            for (int f = 0; f < m_Tabel.AantalKolommen(); f++)
                if (m_Tabel.KolomWijzigbaar(f) == true)
                    if (m_Tabel.KolomDatatype(f)._Datatype == EDatatype.Tekst)
                        if (bt == null || bt.BijzondereKolom("controlecode", f) != f)
                            ComCodekolom.Items.Add(m_Tabel.KolomNaam(f));

            // FindStringExact gives -1 when the starting column is not in the list, for example a
            // numeric or read-only column. The first entry in sorted order is then chosen instead.
            // With an empty list the index stays -1 and nothing is selected. Each selection here
            // that changes the index fires ComCodekolom_SelectedIndexChanged and so resets
            // m_KmlIndex.
            int index = ComCodekolom.FindStringExact(m_Tabel.KolomNaam(m_KmlIndex));
            if (index < 0 && ComCodekolom.Items.Count > 0)
                ComCodekolom.SelectedIndex = 0;
            else
                ComCodekolom.SelectedIndex = index;
        }

        /// <summary>
        /// Klik op Ok
        /// </summary>
        /// <param name="sender">Verzender.</param>
        /// <param name="e">Parameters.</param>
        private void ButOk_Click(object sender, EventArgs e)
        {
            // Exceptions of the three types below are logged and shown as a message instead of
            // leaving the handler.
            try
            {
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
        /// Klik op annuleren
        /// </summary>
        /// <param name="sender">Verzender.</param>
        /// <param name="e">Parameters.</param>
        private void ButAnnuleren_Click(object sender, EventArgs e)
        {
            // The button's DialogResult.Cancel is the result the caller sees.
            Close();
        }

        /// <summary>
        /// Kolomindex ophalen
        /// </summary>
        /// <param name="sender">Verzender.</param>
        /// <param name="e">Parameters.</param>
        private void ComCodekolom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the shown name back to a column index with KolomIndex. If two columns share a
            // name, KolomIndex decides which index is returned.
            m_KmlIndex = m_Tabel.KolomIndex(ComCodekolom.Text);
        }

        /// <summary>
        /// Controle bij selectie checkbox
        /// </summary>
        /// <param name="sender">Verzender.</param>
        /// <param name="e">Parameters.</param>
        private void Chkuitslgese_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the field in step with the box, including when Initialiseer_Load sets it.
            m_AlleenSelectie = Chkuitslgese.Checked;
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(BBwrKlmControleerCodesDlg));
            this.ButAnnuleren = new System.Windows.Forms.Button();
            this.ButOk = new System.Windows.Forms.Button();
            this.Chkuitslgese = new System.Windows.Forms.CheckBox();
            this.LabCodekolom = new System.Windows.Forms.Label();
            this.ComCodekolom = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // ButAnnuleren
            // 
            this.ButAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.ButAnnuleren, "ButAnnuleren");
            this.ButAnnuleren.Name = "ButAnnuleren";
            this.ButAnnuleren.Click += new System.EventHandler(this.ButAnnuleren_Click);
            // 
            // ButOk
            // 
            resources.ApplyResources(this.ButOk, "ButOk");
            this.ButOk.Name = "ButOk";
            this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
            // 
            // Chkuitslgese
            // 
            resources.ApplyResources(this.Chkuitslgese, "Chkuitslgese");
            this.Chkuitslgese.BackColor = System.Drawing.SystemColors.Control;
            this.Chkuitslgese.Name = "Chkuitslgese";
            this.Chkuitslgese.UseVisualStyleBackColor = false;
            this.Chkuitslgese.CheckedChanged += new System.EventHandler(this.Chkuitslgese_CheckedChanged);
            // 
            // LabCodekolom
            // 
            resources.ApplyResources(this.LabCodekolom, "LabCodekolom");
            this.LabCodekolom.Name = "LabCodekolom";
            // 
            // ComCodekolom
            // 
            this.ComCodekolom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ComCodekolom, "ComCodekolom");
            this.ComCodekolom.Name = "ComCodekolom";
            this.ComCodekolom.Sorted = true;
            this.ComCodekolom.SelectedIndexChanged += new System.EventHandler(this.ComCodekolom_SelectedIndexChanged);
            // 
            // BBwrKlmControleerCodesDlg
            // 
            this.AcceptButton = this.ButOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.ButAnnuleren;
            this.Controls.Add(this.LabCodekolom);
            this.Controls.Add(this.ComCodekolom);
            this.Controls.Add(this.Chkuitslgese);
            this.Controls.Add(this.ButAnnuleren);
            this.Controls.Add(this.ButOk);
            this.Name = "BBwrKlmControleerCodesDlg";
            this.Load += new System.EventHandler(this.Initialiseer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
