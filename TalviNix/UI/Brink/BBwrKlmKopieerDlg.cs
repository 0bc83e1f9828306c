/*
 * Shows a dialog where the user picks a source column of an IFCTabel, a different editable target
 * column, and one of three copy actions, two of which are enabled only when the column checked is
 * text. Selecting the source name in the source list fires its change handler, which refills the
 * target list, and selecting a target sets m_NaarKmlIndex and re-checks the action options against
 * that target's type. On OK the two indexes and the action are saved as user settings, and the
 * saved action is preselected the next time the dialog opens. Only the selection checkbox is
 * exposed as a property.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;

using TalviNix.BL.Brink;
using TalviNix.BL;
using TalviNix.Configuratie;
using TalviNix.Interfaces.Extensions;
using LanraVan;

using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
    public class BBwrKlmKopieerDlg : BDialog
    {
        /// <summary>
        /// Action codes written to and read from ReplaceAction; they must match between
        /// SaveDefaultsToConfiguration and GetDefaultsFromConfiguration.
        /// </summary>
        private const int KopieerVervang = 0;
        private const int KopieerToevoegenErvoor = 1;
        private const int KopieerToevoegenErna = 2;

        private readonly bool m_AlleenSelectie;
        private int m_VanKmlIndex;
        /// <summary>
        /// Set only by ComCodekolom_SelectedIndexChanged, so it keeps its default of 0 when the
        /// target list is empty.
        /// </summary>
        private int m_NaarKmlIndex;

        private readonly Interfaces.IFCTabel m_Tabel;

        private ComboBox ComCodekolom;
        private CheckBox Chkuitslgese;
        private RadioButton RbVerv;
        private RadioButton RbToeErn;
        private RadioButton RbToeErv;
        private ComboBox ComOorsprCodekolom;
        private Container components;
        private readonly ILogger<BBwrKlmKopieerDlg> _logger = DependencyConfiguration.IoC.ResolveLogger<BBwrKlmKopieerDlg>();

        public BBwrKlmKopieerDlg(int vanKmlIndex, Interfaces.IFCTabel tabel, bool selectie)
        {
            InitializeComponent();
            m_Tabel = tabel;
            m_VanKmlIndex = vanKmlIndex;
            m_AlleenSelectie = selectie;
            VulComboboxOorsprKolom();
            VulComboboxComCodeKolom();
            // Runs last because each StelDialogIn call resets the choice to RbVerv, which would
            // otherwise overwrite the saved action.
            GetDefaultsFromConfiguration();
        }

        /// <summary>
        /// Reads the checkbox rather than m_AlleenSelectie, but the Load handler unchecks and
        /// disables the box when the constructor got false, so the result can only be true if
        /// selectie was true.
        /// </summary>
        public bool _AlleenSelectie
        {
            get
            {
                return Chkuitslgese.Checked;
            }
        }

        /// <summary>
        /// Enables the two add options only for text columns and always falls back to RbVerv.
        /// </summary>
        private void StelDialogIn(bool tekstKolom)
        {
            RbToeErn.Enabled = tekstKolom;
            RbToeErv.Enabled = tekstKolom;
            RbVerv.Checked = true;
        }

        private void VulComboboxOorsprKolom()
        {
            for (int kolomIndex = 0; kolomIndex < m_Tabel.AantalKolommen(); kolomIndex++)
            {
                // Columns whose "kopieer" special column maps back to themselves are left out;
                // tables that are not IBijzondereTabel list every column.
                if (!(m_Tabel is IBijzondereTabel ibt) || (ibt.BijzondereKolom("kopieer", kolomIndex) != kolomIndex))
                {
                    ComOorsprCodekolom.Items.Add(m_Tabel.KolomNaam(kolomIndex));
                }
            }
            // Looks up by name because the sorted list's positions differ from column indexes; if
            // the name isn't listed, FindStringExact gives -1 and no change handler runs.
            ComOorsprCodekolom.SelectedIndex = ComOorsprCodekolom.FindStringExact(m_Tabel.KolomNaam(m_VanKmlIndex));
        }

        private void VulComboboxComCodeKolom()
        {
            Interfaces.SDatatype teKopierenKmlDatatype = m_Tabel.KolomDatatype(m_VanKmlIndex);
            ComCodekolom.Items.Clear();
            StelDialogIn(teKopierenKmlDatatype._Datatype == Interfaces.EDatatype.Tekst);

            IBijzondereTabel ibt = m_Tabel as IBijzondereTabel;

            for (var krtIndex = 0; krtIndex < m_Tabel.AantalKolommen(); krtIndex++)
            {
                // The source column and read-only columns can never be targets.
                if (m_Tabel.KolomWijzigbaar(krtIndex) && krtIndex != m_VanKmlIndex)
                {
                        if ((ibt == null) || (((ibt.BijzondereKolom("kopieer", krtIndex) != krtIndex))))
                        {
                            ComCodekolom.Items.Add(m_Tabel.KolomNaam(krtIndex));
                        }
                }
            }
            // Sorted is true, so index 0 is the alphabetically first name, not the first column.
            // This also fires ComCodekolom_SelectedIndexChanged, which sets m_NaarKmlIndex and
            // re-enables the options by the target's type. With an empty list, nothing is
            // selected.
            if (ComCodekolom.Items.Count > 0)
            {
                ComCodekolom.SelectedIndex = 0;
            }
        }

        private void ComCodekolom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the shown name back to a column index, so it relies on column names being
            // unique.
            m_NaarKmlIndex = m_Tabel.KolomIndex(ComCodekolom.Text);
            Interfaces.SDatatype teKopierenKmlDatatype = m_Tabel.KolomDatatype(m_NaarKmlIndex);
            StelDialogIn(teKopierenKmlDatatype._Datatype == Interfaces.EDatatype.Tekst);
        }

        private void SaveDefaultsToConfiguration()
        {
            _lanraVan.Dialog.CopyColumnDialog.ToColumnIndex.SetValue(m_NaarKmlIndex, "User");
            _lanraVan.Dialog.CopyColumnDialog.FromColumnIndex.SetValue(m_VanKmlIndex, "User");

            // For example, RbToeErv checked gives 1, RbToeErn gives 2, and RbVerv overrides both
            // with 0.
            int actionType = (RbToeErv.Checked) ? KopieerToevoegenErvoor : KopieerToevoegenErna;
            int kopieerAktieTekst = (RbVerv.Checked) ? KopieerVervang : actionType;
            _lanraVan.Dialog.CopyColumnDialog.ReplaceAction.SetValue(kopieerAktieTekst, "User");
        }

        private void GetDefaultsFromConfiguration()
        {
            // A missing value falls back to replace; a value outside 0 to 2 leaves the choice made
            // by StelDialogIn.
            var result = _lanraVan.Dialog.CopyColumnDialog.ReplaceAction.Value ?? KopieerVervang;
            switch (result)
            {
                case KopieerVervang:
                    RbVerv.Checked = true;
                    break;
                case KopieerToevoegenErvoor:
                    RbToeErv.Checked = true;
                    break;
                case KopieerToevoegenErna:
                    RbToeErn.Checked = true;
                    break;
            }
        }

        private void ButOk_Click(object sender, EventArgs e)
        {
            try
            {
                // If saving throws one of the caught exceptions, DialogResult stays unset and the
                // dialog stays open after the message.
                SaveDefaultsToConfiguration();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (OverflowException exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMeldingStr(ProjectResources.BREOverflow);
            }
            catch (FormatException exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMeldingStr(ProjectResources.BREFormat2);
            }
            catch (ArgumentException exc)
            {
                _logger.LogExceptionWithMessage(exc);
                ToonMeldingStr(ProjectResources.BREArgument);
            }
        }

        private void ButAnnuleren_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BBwrKlmKopieerDlg_Load(object sender, EventArgs e)
        {
            Chkuitslgese.Checked = m_AlleenSelectie;
            Chkuitslgese.Enabled = m_AlleenSelectie;
        }

        private void ComOorsprCodekolom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the source rebuilds the target list, which also drops the earlier target
            // choice.
            m_VanKmlIndex = m_Tabel.KolomIndex(ComOorsprCodekolom.Text);
            VulComboboxComCodeKolom();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BBwrKlmKopieerDlg));
            RbToeErn = new RadioButton();
            RbToeErv = new RadioButton();
            RbVerv = new RadioButton();
            ComCodekolom = new ComboBox();
            Chkuitslgese = new CheckBox();
            ComOorsprCodekolom = new ComboBox();
            Label LabCodekolom = new Label();
            Button ButAnnuleren = new Button();
            Button ButOk = new Button();
            Label LabKopieerkolom = new Label();
            GroupBox groupBox1 = new GroupBox();
            groupBox1.SuspendLayout();
            SuspendLayout();
            //
            // LabCodekolom
            //
            resources.ApplyResources(LabCodekolom, "LabCodekolom");
            LabCodekolom.Name = "LabCodekolom";
            //
            // ButAnnuleren
            //
            ButAnnuleren.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(ButAnnuleren, "ButAnnuleren");
            ButAnnuleren.Name = "ButAnnuleren";
            ButAnnuleren.Click += new EventHandler(ButAnnuleren_Click);
            //
            // ButOk
            //
            resources.ApplyResources(ButOk, "ButOk");
            ButOk.Name = "ButOk";
            ButOk.Click += new EventHandler(ButOk_Click);
            //
            // LabKopieerkolom
            //
            resources.ApplyResources(LabKopieerkolom, "LabKopieerkolom");
            LabKopieerkolom.Name = "LabKopieerkolom";
            //
            // groupBox1
            //
            groupBox1.Controls.Add(RbToeErn);
            groupBox1.Controls.Add(RbToeErv);
            groupBox1.Controls.Add(RbVerv);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            //
            // RbToeErn
            //
            resources.ApplyResources(RbToeErn, "RbToeErn");
            RbToeErn.Name = "RbToeErn";
            //
            // RbToeErv
            //
            resources.ApplyResources(RbToeErv, "RbToeErv");
            RbToeErv.Name = "RbToeErv";
            //
            // RbVerv
            //
            RbVerv.Checked = true;
            resources.ApplyResources(RbVerv, "RbVerv");
            RbVerv.Name = "RbVerv";
            RbVerv.TabStop = true;
            //
            // ComCodekolom
            //
            ComCodekolom.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(ComCodekolom, "ComCodekolom");
            ComCodekolom.Name = "ComCodekolom";
            ComCodekolom.Sorted = true;
            ComCodekolom.SelectedIndexChanged += new EventHandler(ComCodekolom_SelectedIndexChanged);
            //
            // Chkuitslgese
            //
            resources.ApplyResources(Chkuitslgese, "Chkuitslgese");
            Chkuitslgese.Name = "Chkuitslgese";
            //
            // ComOorsprCodekolom
            //
            ComOorsprCodekolom.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(ComOorsprCodekolom, "ComOorsprCodekolom");
            ComOorsprCodekolom.Name = "ComOorsprCodekolom";
            ComOorsprCodekolom.Sorted = true;
            ComOorsprCodekolom.SelectedIndexChanged += new EventHandler(ComOorsprCodekolom_SelectedIndexChanged);
            //
            // BBwrKlmKopieerDlg
            //
            AcceptButton = ButOk;
            resources.ApplyResources(this, "$this");
            CancelButton = ButAnnuleren;
            Controls.Add(ComOorsprCodekolom);
            Controls.Add(Chkuitslgese);
            Controls.Add(groupBox1);
            Controls.Add(LabCodekolom);
            Controls.Add(ComCodekolom);
            Controls.Add(ButAnnuleren);
            Controls.Add(ButOk);
            Controls.Add(LabKopieerkolom);
            Name = "BBwrKlmKopieerDlg";
            Load += new EventHandler(BBwrKlmKopieerDlg_Load);
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
