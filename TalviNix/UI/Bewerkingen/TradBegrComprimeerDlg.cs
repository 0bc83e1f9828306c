/*
 * Shows a modal dialog that collects options for a compress operation on a table: three check
 * boxes and two code-column drop-downs. Construction fills the drop-downs from the table's text
 * columns and then restores the last choices from configuration. On OK, the choices are first
 * written back to user configuration and then copied into a flag array and a column-index array,
 * which the caller reads through the two getters after the dialog closes. Any exception on that
 * path is logged and shown as a message, and the dialog stays open. Ticking the within-element box
 * disables the other two boxes.
 */
using System;
using TalviNix.UI.Brink;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LanraVan;
using LanraVan.UI.WinForms;
using Microsoft.Extensions.DependencyInjection;
using TalviNix.DependencyConfiguration;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Bewerkingen
{
    public class TradBegrComprimeerDlg : BDialog
    {
        private readonly ILogger<TradBegrComprimeerDlg> _logger = IoC.ResolveLogger<TradBegrComprimeerDlg>();

        protected TalviNix.Interfaces.IFCTabel m_Tabel;
        /// <summary>
        /// When true, Vulcombobox also leaves column 82 out of both drop-downs.
        /// </summary>
        readonly bool m_Umc;
        /// <summary>
        /// Only indexes 2 to 8 are written, by BewaarInstellingen; the other indexes keep their
        /// default false.
        /// </summary>
        readonly bool[] m_DlgInstellingen = new bool[9];
        /// <summary>
        /// Holds the table column indexes that m_Tabel.KolomIndex returns for the texts selected in
        /// the two drop-downs.
        /// </summary>
        readonly int[] m_DlgSortInstellingen = new int[2];

        private System.Windows.Forms.Label LabCodekolom;
        private System.Windows.Forms.Button ButAnnuleren;
        private System.Windows.Forms.Button ButOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ComCodekolom2;
        private System.Windows.Forms.ComboBox ComCodekolom1;
        private System.Windows.Forms.CheckBox m_cbxVerwLegeEl;
        private System.Windows.Forms.CheckBox m_cbxVerwComm;
        private System.Windows.Forms.CheckBox m_cbxBinnenElement;
        private System.ComponentModel.Container components;

        #region Constructor
        public TradBegrComprimeerDlg(TalviNix.Interfaces.IFCTabel tabel, bool umc)
        {
            _RegSubKey = "comprimeer";

            m_Tabel = tabel;
            m_Umc = umc;
            // Init must run after InitializeComponent, because it fills and selects the combo
            // boxes created there.
            InitializeComponent();
            Init();
        }
        #endregion

        #region Protected functions
        protected void Vulcombobox()
        {
            // Both combo boxes are Sorted, so an item's position follows its text rather than the
            // order in which it is added here.
            ComCodekolom1.Items.Add(ProjectResources.TRE7135);
            ComCodekolom2.Items.Add("_" + ProjectResources.TRE7134);
            ComCodekolom2.Items.Add(ProjectResources.TRE7135);

            for (int i = 0; i < m_Tabel.AantalKolommen(); i++)
            {
                string kolNaam = m_Tabel.KolomNaam(i);
                if (m_Tabel.KolomDatatype(i)._Datatype == TalviNix.Interfaces.EDatatype.Tekst)
                {
                    // Only text-type columns are offered, and columns 17, 81 and 83 are always
                    // skipped.
                    if (i != 17 && (i != 81 && i != 83))
                    {
                        if (!m_Umc)
                        {
                            ComCodekolom1.Items.Add(kolNaam);
                            ComCodekolom2.Items.Add(kolNaam);
                        }
                        else
                        {
                            if (i != 82)
                            {
                                ComCodekolom1.Items.Add(kolNaam);
                                ComCodekolom2.Items.Add(kolNaam);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Public functions
        public bool[] GeefDlgInstellingen()
        {
            // Returns the instance's own array, which holds the user's choices only after OK has
            // succeeded.
            return m_DlgInstellingen;
        }

        public int[] GeefDlgSortInstellingen()
        {
            return m_DlgSortInstellingen;
        }
        #endregion

        #region Private functions

        private void Init()
        {
            Vulcombobox();

            GetDefaultsFromConfiguration();

            // The enabled state must follow the restored check, because the Click handler only
            // runs when the user clicks.
            m_cbxVerwLegeEl.Enabled = !m_cbxBinnenElement.Checked;
            m_cbxVerwComm.Enabled = !m_cbxBinnenElement.Checked;
        }
        private void BewaarInstellingen()
        {
            m_DlgInstellingen[2] = m_cbxVerwComm.Checked;
            m_DlgInstellingen[3] = m_cbxVerwLegeEl.Checked;
            m_DlgInstellingen[4] = m_cbxBinnenElement.Checked;

            // These flags are only ever set to true, so a flag stays false unless its special
            // entry is the current selection. If a drop-down has no selection, SelectedItem is
            // null and ToString throws, and ButOk_Click reports that through its general catch.
            if (ComCodekolom1.SelectedItem.ToString() == "_" + ProjectResources.TRE7134) { m_DlgInstellingen[5] = true; }
            if (ComCodekolom2.SelectedItem.ToString() == "_" + ProjectResources.TRE7134) { m_DlgInstellingen[6] = true; }
            if (ComCodekolom1.SelectedItem.ToString() == ProjectResources.TRE7135) { m_DlgInstellingen[7] = true; }
            if (ComCodekolom2.SelectedItem.ToString() == ProjectResources.TRE7135) { m_DlgInstellingen[8] = true; }

            m_DlgSortInstellingen[0] = m_Tabel.KolomIndex(ComCodekolom1.SelectedItem.ToString());
            m_DlgSortInstellingen[1] = m_Tabel.KolomIndex(ComCodekolom2.SelectedItem.ToString());
            
        }

        private void GetDefaultsFromConfiguration()
        {
            m_cbxBinnenElement.Checked = _lanraVan.Dialog.CompressDialog.WithinElementOnly.Value.GetValueOrDefault();
            m_cbxVerwComm.Checked = _lanraVan.Dialog.CompressDialog.RemoveComment.Value.GetValueOrDefault(true);
            m_cbxVerwLegeEl.Checked = _lanraVan.Dialog.CompressDialog.RemoveEmptyElement.Value.GetValueOrDefault(true);

            int defaultCodeColumn1 = 0;
            string kolomNaam = m_Tabel.KolomNaam(0);
            // If column 0 is not a listed text column, IndexOf gives -1 and the first drop-down
            // starts with no selection.
            if (!string.IsNullOrEmpty(kolomNaam))
            {
                defaultCodeColumn1 = ComCodekolom1.Items.IndexOf(kolomNaam);
            }
            int defaultCodeColumn2 = ComCodekolom2.Items.IndexOf("_" + ProjectResources.TRE7134);

            // The saved value is a combo position, not a column name. If the column list changes
            // (for example umc toggles column 82) the same index can select another column, and an
            // index outside the item count falls back to the default.
            int codeColumn1 = _lanraVan.Dialog.CompressDialog.CodeColumn1.Value.GetValueOrDefault(defaultCodeColumn1);
            // The check lets -1 (no selection) through but rejects any other out-of-range value.
            // For example, a saved 12 with 10 items falls back to the default.
            if (codeColumn1 < -1 || codeColumn1 >= ComCodekolom1.Items.Count) { codeColumn1 = defaultCodeColumn1; }
            ComCodekolom1.SelectedIndex = codeColumn1;
            int codeColumn2 = _lanraVan.Dialog.CompressDialog.CodeColumn2.Value.GetValueOrDefault(defaultCodeColumn2);
            if (codeColumn2 < -1 || codeColumn2 >= ComCodekolom2.Items.Count) { codeColumn2 = defaultCodeColumn2; }
            ComCodekolom2.SelectedIndex = codeColumn2;
        }

        private void SaveDefaultsInConfiguration()
        {
            // The values are stored under the "User" level, and combo positions are stored rather
            // than column names.
            _lanraVan.Dialog.CompressDialog.WithinElementOnly.SetValue(m_cbxBinnenElement.Checked, "User");
            _lanraVan.Dialog.CompressDialog.RemoveComment.SetValue(m_cbxVerwComm.Checked, "User");
            _lanraVan.Dialog.CompressDialog.RemoveEmptyElement.SetValue(m_cbxVerwLegeEl.Checked, "User");
            _lanraVan.Dialog.CompressDialog.CodeColumn1.SetValue(ComCodekolom1.SelectedIndex, "User");
            _lanraVan.Dialog.CompressDialog.CodeColumn2.SetValue(ComCodekolom2.SelectedIndex, "User");
        }
        #endregion

        #region Events
        private void ButOk_Click(object sender, EventArgs e)
        {
            // Configuration is saved before BewaarInstellingen runs, so the defaults are already
            // written even when that step throws and the dialog stays open.
            try
            {
                SaveDefaultsInConfiguration(); 
                BewaarInstellingen();                
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (OverflowException oe)
            {
                _logger.LogError(oe, "{melding}", oe.Message);
                ToonMeldingStr(ProjectResources.TREOverflow);
            }
            catch (FormatException fe)
            {
                _logger.LogError(fe, "{melding}", fe.Message);
                ToonMeldingStr(ProjectResources.TREFormat2);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "{melding}", ex.Message);
                ToonMeldingStr(ProjectResources.TREArgument);
            }
        }

        /// <summary>
        /// This also runs for keyboard toggling, because WinForms raises Click on a CheckBox for
        /// both mouse and space-bar changes.
        /// </summary>
        private void m_cbxBinnenElement_Click(object sender, EventArgs e)
        {
            m_cbxVerwLegeEl.Enabled = !m_cbxBinnenElement.Checked;
            m_cbxVerwComm.Enabled = !m_cbxBinnenElement.Checked;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the controls added to Controls are
            // disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Cancel closes the dialog through its DialogResult without saving anything, while OK has
        /// no DialogResult of its own and closes only when ButOk_Click succeeds.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradBegrComprimeerDlg));
            this.LabCodekolom = new System.Windows.Forms.Label();
            this.ComCodekolom2 = new System.Windows.Forms.ComboBox();
            this.ButAnnuleren = new System.Windows.Forms.Button();
            this.ButOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.ComCodekolom1 = new System.Windows.Forms.ComboBox();
            this.m_cbxVerwLegeEl = new System.Windows.Forms.CheckBox();
            this.m_cbxVerwComm = new System.Windows.Forms.CheckBox();
            this.m_cbxBinnenElement = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // LabCodekolom
            // 
            resources.ApplyResources(this.LabCodekolom, "LabCodekolom");
            this.LabCodekolom.Name = "LabCodekolom";
            // 
            // ComCodekolom2
            // 
            resources.ApplyResources(this.ComCodekolom2, "ComCodekolom2");
            this.ComCodekolom2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComCodekolom2.Name = "ComCodekolom2";
            this.ComCodekolom2.Sorted = true;
            // 
            // ButAnnuleren
            // 
            resources.ApplyResources(this.ButAnnuleren, "ButAnnuleren");
            this.ButAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButAnnuleren.Name = "ButAnnuleren";
            // 
            // ButOk
            // 
            resources.ApplyResources(this.ButOk, "ButOk");
            this.ButOk.Name = "ButOk";
            this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ComCodekolom1
            // 
            resources.ApplyResources(this.ComCodekolom1, "ComCodekolom1");
            this.ComCodekolom1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComCodekolom1.Name = "ComCodekolom1";
            this.ComCodekolom1.Sorted = true;
            // 
            // m_cbxVerwLegeEl
            // 
            resources.ApplyResources(this.m_cbxVerwLegeEl, "m_cbxVerwLegeEl");
            this.m_cbxVerwLegeEl.Name = "m_cbxVerwLegeEl";
            // 
            // m_cbxVerwComm
            // 
            resources.ApplyResources(this.m_cbxVerwComm, "m_cbxVerwComm");
            this.m_cbxVerwComm.Name = "m_cbxVerwComm";
            // 
            // m_cbxBinnenElement
            // 
            resources.ApplyResources(this.m_cbxBinnenElement, "m_cbxBinnenElement");
            this.m_cbxBinnenElement.Name = "m_cbxBinnenElement";
            this.m_cbxBinnenElement.Click += new System.EventHandler(this.m_cbxBinnenElement_Click);
            // 
            // TradBegrComprimeerDlg
            // 
            this.AcceptButton = this.ButOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.ButAnnuleren;
            this.Controls.Add(this.m_cbxBinnenElement);
            this.Controls.Add(this.m_cbxVerwComm);
            this.Controls.Add(this.m_cbxVerwLegeEl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ComCodekolom1);
            this.Controls.Add(this.LabCodekolom);
            this.Controls.Add(this.ComCodekolom2);
            this.Controls.Add(this.ButAnnuleren);
            this.Controls.Add(this.ButOk);
            this.Name = "TradBegrComprimeerDlg";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
