using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;

using Infragistics.Win.UltraWinEditors;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.Data.MSSQL;
using TalviNix.DependencyConfiguration;
using TalviNix.UI;
using LanraVan;

namespace TalviNix.UI.Brink
{
	public partial class BBwrKlmInitialiseerDlg : BDialog
	{
		private System.Windows.Forms.Label LbStartwaarde;
		private System.Windows.Forms.Button ButAnnuleren;
		private System.Windows.Forms.Button ButOk;
		private System.Windows.Forms.TextBox TxtMasker;
		private System.Windows.Forms.Label LbStapwaarde;
		private System.Windows.Forms.CheckBox ChkUitsluitendGeselecteerdeRegelsInitialiseren;
		private System.Windows.Forms.Label LabCodekolom;
		private System.Windows.Forms.ComboBox ComCodekolom;
		private System.Windows.Forms.GroupBox GrbInitmet;
		private System.Windows.Forms.RadioButton RbGetal;
		private System.Windows.Forms.RadioButton RbTekst;
		private System.Windows.Forms.GroupBox GrbInitStap;
		private System.Windows.Forms.GroupBox GrbInitTekst;
		private BucEdit TxtStartwaarde;
		private BucEdit TxtStapwaarde;
		private System.Windows.Forms.CheckBox m_chkGetalStartwaardeElement;
		private System.Windows.Forms.Label m_lblGetalOf;
		private System.Windows.Forms.CheckBox m_chkTekstStartwaardeElement;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label m_lblTekstOf;
		private bool m_AlleenSelectie;
		private readonly ControlState controlState;
		private int m_KmlIndex;
		private readonly IFCTabel m_Tabel;
		private readonly int[] m_Kolindextabel;
		private bool m_Laatstecheck = false;
		private System.ComponentModel.Container components;
		private System.Windows.Forms.GroupBox GrbInitDatum;
		private System.Windows.Forms.Label m_lblDatumOf;
		private System.Windows.Forms.CheckBox m_chkDatumStartwaardeElement;
		private System.Windows.Forms.Label label3;
		private UltraDateTimeEditor DatDatumWaarde;
		private System.Windows.Forms.RadioButton RbDatum;

        /// <summary>
        /// Geeft de index van de te initialiseren kolom terug
        /// </summary>
        public int _KolomIndex => m_KmlIndex;

        /// <summary>
        /// Geeft terug of uitsluitend de geselecteerde regels geïnitialiseerd worden
        /// </summary>
		public bool _AlleenSelectie => m_AlleenSelectie;

        /// <summary>
        /// When the number option is not checked, the text-mode checkbox decides the result.
        /// </summary>
        public bool _InitialiseerVanuitElement => RbGetal.Checked
            ? m_chkGetalStartwaardeElement.Checked
            : m_chkTekstStartwaardeElement.Checked;

        public BBwrKlmInitialiseerDlg(int kmlindex, IFCTabel tabel, int[] kolindextabel, bool selectie)
		{
            _logger = IoC.ResolveLogger<BBwrKlmInitialiseerDlg>();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_Tabel = tabel;
			m_KmlIndex = kmlindex;
			m_Kolindextabel = kolindextabel;
			m_AlleenSelectie = selectie;
            // The state helper must exist before the two calls below, because filling the combo
            // box selects an item. That raises SelectedIndexChanged, which calls
            // controlState.InitializeFor.
            controlState = ControlState.Create(this, m_Tabel is IInitialiseerHierarchie, m_AlleenSelectie);

			// Defaults are loaded before the combo box is filled, so the saved number-or-text
			// choice is already in controlState when the first column selection lays out the
			// controls.
			GetAllDefaultsFromConfiguration();
			FillCombobox();
		}

        private readonly ILogger<BBwrKlmInitialiseerDlg> _logger;

       
        /// <summary>
        /// Deze routine slaat de opgegeven velden op in de configuratie<br />
        /// Initialiseerwaarden voor tekst, getal en datum
        /// </summary>
        private void SaveAllDefaultsInConfiguration()
		{
			var numberFormatInfo = NumberFormatInfo.CurrentInfo;

			_RegSubKey = "initialiseer";
            // Start and step are parsed with the current culture, matching how they are shown on
            // load. A parse failure throws before DialogResult is set, so the dialog stays open
            // and ButOk_Click shows a message.
            _lanraVan.Dialog.InitializeDialog.StartValue.SetValue(double.Parse(TxtStartwaarde._Text, numberFormatInfo), "User");
            _lanraVan.Dialog.InitializeDialog.StepValue.SetValue(double.Parse(TxtStapwaarde._Text, numberFormatInfo), "User");
            // An empty date is stored as DateTime.MinValue. On load that value is turned back into
            // an empty editor.
            _lanraVan.Dialog.InitializeDialog.Date.SetValue(DatDatumWaarde.Value == null ? DateTime.MinValue : DatDatumWaarde.DateTime, "User");
            _lanraVan.Dialog.InitializeDialog.Mask.SetValue(TxtMasker.Text, "User");
            // This setting is always written as false.
            _lanraVan.Dialog.InitializeDialog.IgnoreCase.SetValue(false, "User");
            _lanraVan.Dialog.InitializeDialog.InitNumericValue.SetValue(RbGetal.Checked, "User");
            _lanraVan.Dialog.InitializeDialog.InitText.SetValue(RbTekst.Checked, "User");
            // The values above are already written to the configuration when this check throws.
            var dataType = AssertDataType();
            if (!dataType.HasValue)
            {
                throw new InvalidOperationException("Could not assert a valid datatype");
            }

            _lanraVan.Dialog.InitializeDialog.DataType.SetValue((int)dataType.Value, "User");
        }

        private EDatatype? AssertDataType()
        {
            if (RbGetal.Checked)
            {
                return EDatatype.Double;
            }

            if (RbTekst.Checked)
            {
                return EDatatype.Tekst;
            }

            if (RbDatum.Checked)
            {
                return EDatatype.Datum;
            }

            return null;
        }

        private void FillCombobox()
		{
			var bijzondereTabel = m_Tabel as IBijzondereTabel;

			foreach (var tabelKolomNr in m_Kolindextabel)
			{
				if (IsAllowedToInitializeColumn(bijzondereTabel, tabelKolomNr))
				{
                    ComCodekolom.Items.Add(m_Tabel.KolomNaam(tabelKolomNr));
				}
			}

            // The combo box is sorted, so its positions do not follow m_Kolindextabel. The
            // requested column is found by name. If that column is not offered, the first entry is
            // used. If the list is empty, the index stays -1 and no column is chosen.
            var index = ComCodekolom.FindStringExact(m_Tabel.KolomNaam(m_KmlIndex));
			if (index < 0 && ComCodekolom.Items.Count > 0)
			{
                ComCodekolom.SelectedIndex = 0;
			}
			else
			{
                ComCodekolom.SelectedIndex = index;
			}
		}

		private bool IsAllowedToInitializeColumn(IBijzondereTabel bijzondereTabel, int tabelKolomNr)
		{
			return m_Tabel.KolomWijzigbaar(tabelKolomNr) 
				&& (bijzondereTabel == null 
					|| bijzondereTabel.BijzondereKolom("initialiseren", tabelKolomNr) != tabelKolomNr);
		}

        private void GetAllDefaultsFromConfiguration()
        {
            _RegSubKey = "initialiseer";
            // Missing settings show as 0, formatted in the current culture so the same text parses
            // again on save.
            TxtStartwaarde._Text = (_lanraVan.Dialog.InitializeDialog.StartValue.Value ?? 0).ToString(NumberFormatInfo.CurrentInfo);
            TxtStapwaarde._Text = (_lanraVan.Dialog.InitializeDialog.StepValue.Value ?? 0).ToString(NumberFormatInfo.CurrentInfo);
            TxtMasker.Text = _lanraVan.Dialog.InitializeDialog.Mask.Value ?? string.Empty;
            // Both null and DateTime.MinValue mean that no date was chosen.
            DatDatumWaarde.Value = (_lanraVan.Dialog.InitializeDialog.Date.Value == null || _lanraVan.Dialog.InitializeDialog.Date.Value == DateTime.MinValue)
                ? null
                : _lanraVan.Dialog.InitializeDialog.Date.Value;

            var initNumeric = _lanraVan.Dialog.InitializeDialog.InitNumericValue.Value ?? false;
            var initText = _lanraVan.Dialog.InitializeDialog.InitText.Value ?? false;
            // The flag is set only when one of the two choices was saved as true. With no saved
            // settings it keeps its default of false, so text columns start in text mode.
            if (initNumeric || initText)
            {
                controlState.SetUserLastInitForTextColumnWasNumeric(initNumeric);
            }
        }


		private void Initialiseer_Load(object sender, System.EventArgs e)
		{
			if (m_Tabel is IInitialiseerHierarchie)
			{
				m_chkGetalStartwaardeElement.Text = m_chkTekstStartwaardeElement.Text = ((IInitialiseerHierarchie)m_Tabel).OvernemenTekst();
			}
			else
			{
				// Without a hierarchy table the checkbox rows are hidden, so each group box
				// shrinks by the distance from the bottom of the mask box to the bottom of the
				// checkbox. Example: mask at Y=30 with height 20 and checkbox at Y=60 with height
				// 17 gives 77 - 50 = 27 pixels less.
				var extraArea = m_chkTekstStartwaardeElement.Location.Y + m_chkTekstStartwaardeElement.Size.Height - TxtMasker.Location.Y -
				                TxtMasker.Size.Height;
				GrbInitStap.Height -= extraArea;
				GrbInitTekst.Height -= extraArea;
                GrbInitDatum.Height -= extraArea;
			}
		}

		private void ButOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Settings are saved before the result is set, so any input error leaves the
				// dialog open with the user's values intact.
				SaveAllDefaultsInConfiguration();
				DialogResult = DialogResult.OK;
				Close();
			}
			catch(OverflowException exp)
			{
				_logger.LogExceptionWithMessage(exp);
                ToonMeldingStr(ProjectResources.BREOverflow);
			}
			catch(FormatException exp)
			{
				_logger.LogExceptionWithMessage(exp);
                ToonMeldingStr(ProjectResources.BREFormat2);
			}
			catch(ArgumentException exp)
			{
				_logger.LogExceptionWithMessage(exp);
                ToonMeldingStr(ProjectResources.BREArgument);
			}
		}

		private void ButAnnuleren_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void TxtMasker_Leave(object sender, System.EventArgs e)
		{
			TxtMasker.SelectAll();
		}

        private void ComCodekolom_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The selection is mapped back to a table index by column name, because the sorted
            // list order cannot be used as an index.
            m_KmlIndex = m_Tabel.KolomIndex(ComCodekolom.Text);

            var datatype = m_Tabel.KolomDatatype(m_KmlIndex)._Datatype;
            controlState.InitializeFor(datatype);
		}

        private void RbGetal_Click(object sender, System.EventArgs e)
		{
            controlState.UserChangedSelection(EDatatype.Double);
        }

        private void RbTekst_Click(object sender, System.EventArgs e)
		{
            controlState.UserChangedSelection(EDatatype.Tekst);
        }

        private void ChkUitsluitendGeselecteerdeRegelsInitialiseren_CheckedChanged(object sender, System.EventArgs e)
        {
            m_AlleenSelectie = ChkUitsluitendGeselecteerdeRegelsInitialiseren.Checked;
        }

        private void m_chkGetalStartwaardeElement_CheckedChanged(object sender, EventArgs e)
        {
            controlState.GetalStartwaardeElement_CheckedChanged();
        }

        private void m_chkTekstStartwaardeElement_CheckedChanged(object sender, EventArgs e)
		{
            controlState.TekstStartwaardeElement_CheckedChanged();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BBwrKlmInitialiseerDlg));
            this.LbStartwaarde = new System.Windows.Forms.Label();
            this.ButAnnuleren = new System.Windows.Forms.Button();
            this.ButOk = new System.Windows.Forms.Button();
            this.TxtMasker = new System.Windows.Forms.TextBox();
            this.LbStapwaarde = new System.Windows.Forms.Label();
            this.ChkUitsluitendGeselecteerdeRegelsInitialiseren = new System.Windows.Forms.CheckBox();
            this.LabCodekolom = new System.Windows.Forms.Label();
            this.ComCodekolom = new System.Windows.Forms.ComboBox();
            this.GrbInitStap = new System.Windows.Forms.GroupBox();
            this.m_chkGetalStartwaardeElement = new System.Windows.Forms.CheckBox();
            this.m_lblGetalOf = new System.Windows.Forms.Label();
            this.TxtStartwaarde = new BucEdit();
            this.TxtStapwaarde = new BucEdit();
            this.GrbInitmet = new System.Windows.Forms.GroupBox();
            this.RbDatum = new System.Windows.Forms.RadioButton();
            this.RbGetal = new System.Windows.Forms.RadioButton();
            this.RbTekst = new System.Windows.Forms.RadioButton();
            this.GrbInitTekst = new System.Windows.Forms.GroupBox();
            this.m_lblTekstOf = new System.Windows.Forms.Label();
            this.m_chkTekstStartwaardeElement = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GrbInitDatum = new System.Windows.Forms.GroupBox();
            this.DatDatumWaarde = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.m_lblDatumOf = new System.Windows.Forms.Label();
            this.m_chkDatumStartwaardeElement = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.GrbInitStap.SuspendLayout();
            this.GrbInitmet.SuspendLayout();
            this.GrbInitTekst.SuspendLayout();
            this.GrbInitDatum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DatDatumWaarde)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.LbStartwaarde, "LbStartwaarde");
            this.LbStartwaarde.Name = "LbStartwaarde";

            resources.ApplyResources(this.ButAnnuleren, "ButAnnuleren");
            this.ButAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButAnnuleren.Name = "ButAnnuleren";
            this.ButAnnuleren.Click += new System.EventHandler(this.ButAnnuleren_Click);

            resources.ApplyResources(this.ButOk, "ButOk");
            this.ButOk.Name = "ButOk";
            this.ButOk.Click += new System.EventHandler(this.ButOk_Click);

            resources.ApplyResources(this.TxtMasker, "TxtMasker");
            this.TxtMasker.Name = "TxtMasker";
            this.TxtMasker.Leave += new System.EventHandler(this.TxtMasker_Leave);

            resources.ApplyResources(this.LbStapwaarde, "LbStapwaarde");
            this.LbStapwaarde.Name = "LbStapwaarde";

            resources.ApplyResources(this.ChkUitsluitendGeselecteerdeRegelsInitialiseren, "ChkUitsluitendGeselecteerdeRegelsInitialiseren");
            this.ChkUitsluitendGeselecteerdeRegelsInitialiseren.BackColor = System.Drawing.SystemColors.Control;
            this.ChkUitsluitendGeselecteerdeRegelsInitialiseren.Name = "ChkUitsluitendGeselecteerdeRegelsInitialiseren";
            this.ChkUitsluitendGeselecteerdeRegelsInitialiseren.UseVisualStyleBackColor = false;
            this.ChkUitsluitendGeselecteerdeRegelsInitialiseren.CheckedChanged += new System.EventHandler(this.ChkUitsluitendGeselecteerdeRegelsInitialiseren_CheckedChanged);

            resources.ApplyResources(this.LabCodekolom, "LabCodekolom");
            this.LabCodekolom.Name = "LabCodekolom";

            resources.ApplyResources(this.ComCodekolom, "ComCodekolom");
            this.ComCodekolom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComCodekolom.Name = "ComCodekolom";
            this.ComCodekolom.Sorted = true;
            this.ComCodekolom.SelectedIndexChanged += new System.EventHandler(this.ComCodekolom_SelectedIndexChanged);

            resources.ApplyResources(this.GrbInitStap, "GrbInitStap");
            this.GrbInitStap.Controls.Add(this.m_chkGetalStartwaardeElement);
            this.GrbInitStap.Controls.Add(this.m_lblGetalOf);
            this.GrbInitStap.Controls.Add(this.LbStartwaarde);
            this.GrbInitStap.Controls.Add(this.LbStapwaarde);
            this.GrbInitStap.Controls.Add(this.TxtStartwaarde);
            this.GrbInitStap.Controls.Add(this.TxtStapwaarde);
            this.GrbInitStap.Name = "GrbInitStap";
            this.GrbInitStap.TabStop = false;

            resources.ApplyResources(this.m_chkGetalStartwaardeElement, "m_chkGetalStartwaardeElement");
            this.m_chkGetalStartwaardeElement.Name = "m_chkGetalStartwaardeElement";
            this.m_chkGetalStartwaardeElement.UseVisualStyleBackColor = true;
            this.m_chkGetalStartwaardeElement.CheckedChanged += new System.EventHandler(this.m_chkGetalStartwaardeElement_CheckedChanged);

            resources.ApplyResources(this.m_lblGetalOf, "m_lblGetalOf");
            this.m_lblGetalOf.Name = "m_lblGetalOf";

            this.TxtStartwaarde._Text = "0";
            this.TxtStartwaarde._Visible = true;
            resources.ApplyResources(this.TxtStartwaarde, "TxtStartwaarde");
            this.TxtStartwaarde.Name = "TxtStartwaarde";

            this.TxtStapwaarde._Text = "0";
            this.TxtStapwaarde._Visible = true;
            resources.ApplyResources(this.TxtStapwaarde, "TxtStapwaarde");
            this.TxtStapwaarde.Name = "TxtStapwaarde";

            resources.ApplyResources(this.GrbInitmet, "GrbInitmet");
            this.GrbInitmet.Controls.Add(this.RbDatum);
            this.GrbInitmet.Controls.Add(this.RbGetal);
            this.GrbInitmet.Controls.Add(this.RbTekst);
            this.GrbInitmet.Name = "GrbInitmet";
            this.GrbInitmet.TabStop = false;

            resources.ApplyResources(this.RbDatum, "RbDatum");
            this.RbDatum.Name = "RbDatum";
            this.RbDatum.TabStop = true;

            resources.ApplyResources(this.RbGetal, "RbGetal");
            this.RbGetal.Name = "RbGetal";
            this.RbGetal.Click += new System.EventHandler(this.RbGetal_Click);

            resources.ApplyResources(this.RbTekst, "RbTekst");
            this.RbTekst.Name = "RbTekst";
            this.RbTekst.TabStop = true;
            this.RbTekst.Click += new System.EventHandler(this.RbTekst_Click);

            this.GrbInitTekst.Controls.Add(this.m_lblTekstOf);
            this.GrbInitTekst.Controls.Add(this.m_chkTekstStartwaardeElement);
            this.GrbInitTekst.Controls.Add(this.label2);
            this.GrbInitTekst.Controls.Add(this.TxtMasker);
            resources.ApplyResources(this.GrbInitTekst, "GrbInitTekst");
            this.GrbInitTekst.Name = "GrbInitTekst";
            this.GrbInitTekst.TabStop = false;

            resources.ApplyResources(this.m_lblTekstOf, "m_lblTekstOf");
            this.m_lblTekstOf.Name = "m_lblTekstOf";

            resources.ApplyResources(this.m_chkTekstStartwaardeElement, "m_chkTekstStartwaardeElement");
            this.m_chkTekstStartwaardeElement.Name = "m_chkTekstStartwaardeElement";
            this.m_chkTekstStartwaardeElement.UseVisualStyleBackColor = true;
            this.m_chkTekstStartwaardeElement.CheckedChanged += new System.EventHandler(this.m_chkTekstStartwaardeElement_CheckedChanged);

            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";

            this.GrbInitDatum.Controls.Add(this.DatDatumWaarde);
            this.GrbInitDatum.Controls.Add(this.m_lblDatumOf);
            this.GrbInitDatum.Controls.Add(this.m_chkDatumStartwaardeElement);
            this.GrbInitDatum.Controls.Add(this.label3);
            resources.ApplyResources(this.GrbInitDatum, "GrbInitDatum");
            this.GrbInitDatum.Name = "GrbInitDatum";
            this.GrbInitDatum.TabStop = false;

            this.DatDatumWaarde.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            resources.ApplyResources(this.DatDatumWaarde, "DatDatumWaarde");
            this.DatDatumWaarde.Name = "DatDatumWaarde";
            this.DatDatumWaarde.Value = null;

            resources.ApplyResources(this.m_lblDatumOf, "m_lblDatumOf");
            this.m_lblDatumOf.Name = "m_lblDatumOf";

            resources.ApplyResources(this.m_chkDatumStartwaardeElement, "m_chkDatumStartwaardeElement");
            this.m_chkDatumStartwaardeElement.Name = "m_chkDatumStartwaardeElement";
            this.m_chkDatumStartwaardeElement.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";

            this.AcceptButton = this.ButOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.ButAnnuleren;
            this.Controls.Add(this.GrbInitmet);
            this.Controls.Add(this.LabCodekolom);
            this.Controls.Add(this.ComCodekolom);
            this.Controls.Add(this.ChkUitsluitendGeselecteerdeRegelsInitialiseren);
            this.Controls.Add(this.ButAnnuleren);
            this.Controls.Add(this.ButOk);
            this.Controls.Add(this.GrbInitDatum);
            this.Controls.Add(this.GrbInitStap);
            this.Controls.Add(this.GrbInitTekst);
            this.Name = "BBwrKlmInitialiseerDlg";
            this.Load += new System.EventHandler(this.Initialiseer_Load);
            this.GrbInitStap.ResumeLayout(false);
            this.GrbInitStap.PerformLayout();
            this.GrbInitmet.ResumeLayout(false);
            this.GrbInitmet.PerformLayout();
            this.GrbInitTekst.ResumeLayout(false);
            this.GrbInitTekst.PerformLayout();
            this.GrbInitDatum.ResumeLayout(false);
            this.GrbInitDatum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DatDatumWaarde)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private partial class ControlState
        {
            private readonly BBwrKlmInitialiseerDlg control;
            private bool userLastInitForTextColumnWasNumeric;
            private EDatatype currentDataType = EDatatype.Onbekend;

            private ControlState(BBwrKlmInitialiseerDlg control, bool hasHierarchy, bool allowSelectionOnly)
            {
                this.control = control;
                this.SetInitialState(allowSelectionOnly, hasHierarchy);
            }

            internal static ControlState Create(BBwrKlmInitialiseerDlg control, bool supportsIInitialiseerHierarchie, bool allowSelectionOnly)
            {
                return new ControlState(control, supportsIInitialiseerHierarchie, allowSelectionOnly);
            }

            private void SetInitialState(bool allowSelectionOnly, bool supportsIInitialiseerHierarchie)
            {
                control.ChkUitsluitendGeselecteerdeRegelsInitialiseren.Checked = allowSelectionOnly;
                // The checkbox starts checked and can only be used when the caller passed a
                // selection. The user can then clear it to fill all rows, but can never turn it on
                // without a selection.
                control.ChkUitsluitendGeselecteerdeRegelsInitialiseren.Enabled = allowSelectionOnly;

            if (supportsIInitialiseerHierarchie)
            {
                return;
            }

            this.HideControlsForNonHierarchy();
            }

            private void HideControlsForNonHierarchy()
            {
                // These controls belong to the hierarchy option, and nothing in this class shows
                // them again once hidden.
                control.m_lblGetalOf.Visible = false;
                control.m_lblTekstOf.Visible = false;
                control.m_lblDatumOf.Visible = false;
                control.m_chkGetalStartwaardeElement.Visible = false;
                control.m_chkTekstStartwaardeElement.Visible = false;
                control.m_chkDatumStartwaardeElement.Visible = false;
            }

            internal void InitializeFor(EDatatype datatype)
            {
                // Kept as the column type of the current selection.
                currentDataType = datatype;
                this.HideControls();
                switch (datatype)
                {
                    case EDatatype.Tekst:
                        control.RbTekst.Visible = true;
                        // A text column can be filled either with numbers or with a text mask. The
                        // remembered choice decides which radio button is checked and which group
                        // box is shown.
                        control.RbTekst.Checked = !this.userLastInitForTextColumnWasNumeric;
                        control.GrbInitTekst.Visible = !this.userLastInitForTextColumnWasNumeric;
                        control.RbGetal.Visible = true;
                        control.RbGetal.Checked = this.userLastInitForTextColumnWasNumeric;
                        control.GrbInitStap.Visible = this.userLastInitForTextColumnWasNumeric;
                        break;
                    case EDatatype.Integer:
                    case EDatatype.Double:
                        control.RbGetal.Visible = true;
                        control.RbGetal.Checked = true;
                        control.GrbInitStap.Visible = true;
                        break;
                    case EDatatype.Datum:
                        control.RbDatum.Visible = true;
                        control.RbDatum.Checked = true;
                        control.GrbInitDatum.Visible = true;
                        break;
                    default:
                        // Only text, integer, real and date columns are supported. Any other
                        // column type, including Undefined, throws from the selection-changed
                        // handler.
                        throw new NotImplementedException($"Value {datatype} for {nameof(EDatatype)} not implemented");
                }
            }

            private void HideControls()
            {
                // Every group box and radio button is hidden first, so only the controls for the
                // new column type show up.
                control.GrbInitDatum.Visible = false;
                control.GrbInitTekst.Visible = false;
                control.GrbInitStap.Visible = false;
                control.RbDatum.Visible = false;
                control.RbTekst.Visible = false;
                control.RbGetal.Visible = false;
            }

          
            internal void GetalStartwaardeElement_CheckedChanged()
            {
                // Checking the element option only disables the start value field. Its text is
                // still parsed and saved on OK, so it must still hold a valid number.
                control.TxtStartwaarde.Enabled = !control.m_chkGetalStartwaardeElement.Checked;
            }

            internal void TekstStartwaardeElement_CheckedChanged()
            {
                // Checking the element option only disables the mask field. Its text is still
                // saved on OK.
                control.TxtMasker.Enabled = !control.m_chkTekstStartwaardeElement.Checked;
            }

            internal void SetUserLastInitForTextColumnWasNumeric(bool value)
            {
                this.userLastInitForTextColumnWasNumeric = value;
            }
        }

    }
}
