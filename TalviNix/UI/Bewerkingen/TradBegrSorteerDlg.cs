/*
 * Windows Forms dialog that collects sort options for a column-based table: the column to sort on,
 * the ascending or descending direction, a level choice, a mask, case handling and whether only
 * selected rows count. Building the dialog fills the column list from the table, then loads the
 * last-used options from the application configuration. The Meetstaat variant keeps those options
 * under a separate set of keys and hides the level and mask controls. Pressing OK copies the
 * controls into fields the caller reads back, then writes them to configuration before closing.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using LanraVan;
using Microsoft.Extensions.Logging;
using System;
using System.Windows.Forms;

namespace TalviNix.UI.Bewerkingen
{
	/// <summary>
	///   Dialoogvenster voor het sorteren van een IROTabel object.
	/// </summary>
	public class TradBegrSorteerDlg : BDialog
	{
        /// <summary>
        /// Registry subkey for the general constructor; the Meetstaat constructor uses the next
        /// constant.
        /// </summary>
        private const string c_Sorteer = "sorteer";
        private const string c_SorteerMeetstaat = "SorteerMeetstaat";

        private readonly Microsoft.Extensions.Logging.ILogger<TradBegrSorteerDlg> _logger = DependencyConfiguration.IoC.ResolveLogger<TradBegrSorteerDlg>();
        private readonly IBStatics _statics = DependencyConfiguration.IoC.Resolve<IBStatics>();

        /// <summary>
        /// Eight flags filled by BewaarInstellingen: 0 to 3 are the level radio buttons, 4 ignore
        /// case, 5 selected rows only, 6 the empty-fields box, 7 ascending.
        /// </summary>
        private readonly bool[] m_DlgInstellingen = new bool[8];

        private string m_Masker;
        private bool m_AlleenSelectie;
        protected IFCTabel m_Tabel;
        private int m_SorteerKolom;
        private readonly int m_KlmIndex;
        private readonly bool m_SortKolom;
        private readonly bool m_ToonLegeVelden = true;
        private readonly bool m_TekstKolom;
        private readonly bool m_IsMeetstaat;

        private CheckBox Chkuitslgese;
        private Button ButAnnuleren;
        private Button ButOk;
        private GroupBox grpBSorteer;
        private CheckBox ChkLegeV;
        private CheckBox ChkNegeer;
        private Label LabCodekolom;
        private ComboBox ComCodekolom;
        private TextBox TxtMasker;
        private RadioButton radioButton4;
        private RadioButton RadEl;
        private RadioButton RadKp;
        private RadioButton RadHNiv;
        private RadioButton RadAlles;
        private Label LabUitlijn;
        private Label Labsortkolom;
        private Label LabMasker;
        private GroupBox grpBOplAfl;
        private RadioButton RadOpl;
        private RadioButton RadAfl;
        private System.ComponentModel.Container components;

		#region Public properties

		/// <summary>
		/// TradBegrSorteerDlg constructor
		/// </summary>
		/// <param name="klmindex"></param>
		/// <param name="tabel"></param>
		/// <param name="selAan"></param>
		public TradBegrSorteerDlg(int klmindex, IFCTabel tabel, bool selAan)
		{
			InitializeComponent();
            this._RegSubKey = c_Sorteer;
            m_Tabel = tabel;
            Chkuitslgese.Checked = selAan;
            Chkuitslgese.Enabled = selAan;
            m_KlmIndex = klmindex;
			this.Init();
		}
        /// <summary>
        /// Meetstaat variant: turns on column-sort mode, always hides the empty-fields checkbox and
        /// uses the Meetstaat configuration keys; btekst keeps the mask controls visible.
        /// </summary>
        public TradBegrSorteerDlg(int klmindex, IFCTabel tabel, bool selAan, bool btekst)
        {
            InitializeComponent();
            this._RegSubKey = c_SorteerMeetstaat;
            m_Tabel = tabel;
            Chkuitslgese.Checked = selAan;
            Chkuitslgese.Enabled = selAan;
            m_KlmIndex = klmindex;
            m_SortKolom = true;
            m_IsMeetstaat = true;
            m_TekstKolom = btekst;
            m_ToonLegeVelden = false;
            Init();
        }

        /// <summary>
        /// Returns the settings array itself, so it is only meaningful after OK has run
        /// BewaarInstellingen.
        /// </summary>
        public bool[] GeefDlgInstellingen()
		{
			return m_DlgInstellingen;
		}

		public bool _AlleenSelectie { get => m_AlleenSelectie; set => m_AlleenSelectie = value; }
		public string _Masker => m_Masker;
		public int _SorteerKolom => m_SorteerKolom;

		#endregion Public properties

		/// <summary>
		/// init
		/// </summary>
		private void Init()
		{
			// Column-sort mode is only set by the Meetstaat constructor, which also clears
			// m_ToonLegeVelden, so ChkLegeV always ends up hidden and disabled here.
			if (m_SortKolom)
			{
				this.Text = ProjectResources.TRA015080;
                radioButton4.Visible = false;
                RadEl.Visible = false;
                RadKp.Visible = false;
                RadHNiv.Visible = false;
                RadAlles.Visible = false;
                grpBSorteer.Visible = false;
                if (m_TekstKolom)
                {
                    Labsortkolom.Visible = true;
                }

                ChkLegeV.Enabled = ChkLegeV.Visible = m_ToonLegeVelden;
            }
            if (m_SortKolom && m_TekstKolom == false )
            {
                TxtMasker.Visible = false;
                LabMasker.Visible = false;
                LabUitlijn.Visible = false;
            }
            // The combo must be filled before the defaults load; configuration does not set the
            // column, only the klmindex passed in does.
            this.Vulcombobox();
            GetDefaultsFromConfiguration();
            // Runs after the configuration load, so in column-sort mode any stored level is
            // overridden by Alles.
            if (m_SortKolom)
            {
                RadAlles.Checked = true;
                ChkLegeV.Text = ProjectResources.TRA015081;
            }
        }

        /// <summary>
        /// Writes each option to either the Meetstaat keys or the general keys, depending on
        /// m_IsMeetstaat.
        /// </summary>
        private void SaveDefaultsToConfiguration()
        {
            if (m_IsMeetstaat)
            {
                this._lanraVan.Dialog.SortDialog.MeetstaatMask.SetValue(this.TxtMasker.Text);
                this._lanraVan.Dialog.SortDialog.MeetstaatSelectedRowsOnly.SetValue(this.Chkuitslgese.Checked);
                this._lanraVan.Dialog.SortDialog.MeetstaatIgnoreCase.SetValue(this.ChkNegeer.Checked);
                // The empty-fields value is only saved when its checkbox was shown, so the stored
                // value is left alone otherwise.
                if (m_ToonLegeVelden)
                {
                    this._lanraVan.Dialog.SortDialog.MeetstaatCommentRowsKostenpost.SetValue( this.ChkLegeV.Checked);
                }
                // The first checked level button wins; if none is checked, -1 is stored.
                var sort = this.RadAlles.Checked
                ? ESorteer.Alles
                : this.RadHNiv.Checked
                    ? ESorteer.HoofdNiveau
                    : this.RadEl.Checked
                        ? ESorteer.Element
                        : this.RadKp.Checked ? ESorteer.Kostenpost : (ESorteer)(-1);
                this._lanraVan.Dialog.SortDialog.MeetstaatSortLevel.SetValue((int)sort);
                // Stores the index into the alphabetically sorted combo, not the table's own
                // column index.
                this._lanraVan.Dialog.SortDialog.MeetstaatCodeColumn.SetValue(this.ComCodekolom.SelectedIndex);
                this._lanraVan.Dialog.SortDialog.MeetstaatSortAssending.SetValue(this.RadOpl.Checked);

            }
            else
            {
                this._lanraVan.Dialog.SortDialog.Mask.SetValue(this.TxtMasker.Text);
                this._lanraVan.Dialog.SortDialog.SelectedRowsOnly.SetValue(this.Chkuitslgese.Checked);
                this._lanraVan.Dialog.SortDialog.IgnoreCase.SetValue(this.ChkNegeer.Checked);
                if (m_ToonLegeVelden)
                {
                    this._lanraVan.Dialog.SortDialog.CommentRowsKostenpost.SetValue( this.ChkLegeV.Checked);
                }
                var sort = this.RadAlles.Checked
                    ? ESorteer.Alles
                    : this.RadHNiv.Checked
                        ? ESorteer.HoofdNiveau
                        : this.RadEl.Checked
                            ? ESorteer.Element
                            : this.RadKp.Checked ? ESorteer.Kostenpost : (ESorteer)(-1);
                this._lanraVan.Dialog.SortDialog.SortLevel.SetValue((int)sort);
                this._lanraVan.Dialog.SortDialog.CodeColumn.SetValue( this.ComCodekolom.SelectedIndex);
                this._lanraVan.Dialog.SortDialog.SortAssending.SetValue(this.RadOpl.Checked);
            }
        }

        /// <summary>
        /// Copies the control state into the fields the caller reads after the dialog closes.
        /// </summary>
        private void BewaarInstellingen()
		{
			m_DlgInstellingen[0] = this.RadAlles.Checked;
			m_DlgInstellingen[1] = this.RadHNiv.Checked;
			m_DlgInstellingen[2] = this.RadEl.Checked;
			m_DlgInstellingen[3] = this.RadKp.Checked;
            m_DlgInstellingen[7] = this.RadOpl.Checked;
            // Slot 6 is only written when the checkbox is shown; otherwise it keeps its earlier
            // value, false on a new dialog.
            if (m_ToonLegeVelden)
			{
				m_DlgInstellingen[6] = this.ChkLegeV.Checked;
			}
			m_DlgInstellingen[4] = this.ChkNegeer.Checked;
			m_DlgInstellingen[5] = this.Chkuitslgese.Checked;

			m_Masker = this.TxtMasker.Text;
			// Turns the chosen column name back into the table's column index, because the combo
			// is sorted and its indices differ from the table's.
			m_SorteerKolom = m_Tabel.KolomIndex(this.ComCodekolom.SelectedItem.ToString());
			m_AlleenSelectie = this.Chkuitslgese.Checked;
		}

		private void GetDefaultsFromConfiguration()
		{
            this._RegSubKey = this._RegSubKey;
            
            // Missing values fall back to an empty mask and to true for every checkbox and for
            // ascending.
            if (m_IsMeetstaat)
            {
                this.TxtMasker.Text = this._lanraVan.Dialog.SortDialog.MeetstaatMask.Value ?? string.Empty;
                this.Chkuitslgese.Checked = this._lanraVan.Dialog.SortDialog.MeetstaatSelectedRowsOnly.Value ?? true;
                this.ChkNegeer.Checked = this._lanraVan.Dialog.SortDialog.MeetstaatIgnoreCase.Value ?? true;
                if (m_ToonLegeVelden)
                {
                    this.ChkLegeV.Checked = this._lanraVan.Dialog.SortDialog.MeetstaatCommentRowsKostenpost.Value ?? true;
                }
                this.RadOpl.Checked = this._lanraVan.Dialog.SortDialog.MeetstaatSortAssending.Value ?? true;
                // The direction buttons are set as a pair so that exactly one of them is checked.
                this.RadAfl.Checked = this.RadOpl.Checked == false;
                // A missing level becomes 0 cast to ESorteer; a value matching no case below
                // leaves the designer default, RadAlles, checked.
                var sort = (ESorteer)this._lanraVan.Dialog.SortDialog.MeetstaatSortLevel.Value.GetValueOrDefault();

                switch (sort)
                {
                    case ESorteer.Alles:
                        this.RadAlles.Checked = true;
                        break;

                    case ESorteer.HoofdNiveau:
                        this.RadHNiv.Checked = true;
                        break;

                    case ESorteer.Element:
                        this.RadEl.Checked = true;
                        break;

                    case ESorteer.Kostenpost:
                        this.RadKp.Checked = true;
                        break;
                }
            }
            else 
            { 
                this.TxtMasker.Text = this._lanraVan.Dialog.SortDialog.Mask.Value ?? string.Empty;
                this.Chkuitslgese.Checked = this._lanraVan.Dialog.SortDialog.SelectedRowsOnly.Value ?? true;
                this.ChkNegeer.Checked = this._lanraVan.Dialog.SortDialog.IgnoreCase.Value ?? true;
                if (m_ToonLegeVelden)
                {
                    this.ChkLegeV.Checked = this._lanraVan.Dialog.SortDialog.CommentRowsKostenpost.Value ?? true;
                }
                this.RadOpl.Checked = this._lanraVan.Dialog.SortDialog.SortAssending.Value ?? true;
                this.RadAfl.Checked = this.RadOpl.Checked == false;
                var sort = (ESorteer)this._lanraVan.Dialog.SortDialog.SortLevel.Value.GetValueOrDefault();

                switch (sort)
			    {
				    case ESorteer.Alles:
					    this.RadAlles.Checked = true;
					    break;

				    case ESorteer.HoofdNiveau:
					    this.RadHNiv.Checked = true;
					    break;

				    case ESorteer.Element:
					    this.RadEl.Checked = true;
					    break;

				    case ESorteer.Kostenpost:
					    this.RadKp.Checked = true;
					    break;
			    }
            }
        }

        /// <summary>
        /// Adds every table column except those that "staart" or the Stuurcode resource occurs in,
        /// then preselects the column at m_KlmIndex.
        /// </summary>
        protected void Vulcombobox()
		{
			for (int i = 0; i < m_Tabel.AantalKolommen(); i++)
			{
				string colName = m_Tabel.KolomNaam(i);
				if ("staart".Occurs(colName) == 0 &&
					  ProjectResources.TRStuurcode.Occurs(colName) == 0)
				{
					this.ComCodekolom.Items.Add(m_Tabel.KolomNaam(i));
				}
			}
			// FindStringExact returns -1 when the preselected column was filtered out, which
			// leaves no item selected; the Load handler deals with that case.
			this.ComCodekolom.SelectedIndex = this.ComCodekolom.FindStringExact(m_Tabel.KolomNaam(m_KlmIndex));
		}

		private void TradBegrSorteer_Load(object sender, EventArgs e)
		{
			// Overwrites the checkbox state set by the constructor and configuration with
			// _AlleenSelectie, so a caller must set that property before showing the dialog.
			this.Chkuitslgese.Checked = m_AlleenSelectie;
			this.Chkuitslgese.Enabled = m_AlleenSelectie;
			// With no column chosen, OK stays disabled until the user picks one in the combo.
			if (this.ComCodekolom.SelectedItem == null)
			{
				this.ButOk.Enabled = false;
				var applicationName = this._lanraVan.GeefApplicatieNaam();
				MessageBox.Show(ProjectResources.TRA015082, applicationName);
			}
		}

		/// <summary>
		/// ButOk has DialogResult.None, so the dialog closes only here, after both steps succeed.
		/// </summary>
		private void ButOk_Click(object sender, EventArgs e)
		{
			try
			{
				// Fields are filled first; if either step throws one of the exceptions below, the
				// error is logged, a message is shown and the dialog stays open.
				this.BewaarInstellingen();
                this.SaveDefaultsToConfiguration();
                DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (OverflowException ex)
			{
                this._logger.LogError(ex, "{melding}", ex.Message);
				this.ToonMeldingStr(ProjectResources.TREOverflow);
			}
			catch (FormatException ex)
			{
                this._logger.LogError(ex, "{melding}", ex.Message);
                this.ToonMeldingStr(ProjectResources.TREFormat2);
			}
			catch (ArgumentException ex)
			{
                this._logger.LogError(ex, "{melding}", ex.Message);
                this.ToonMeldingStr(ProjectResources.TREArgument);
			}
		}

		/// <summary>
		/// Re-enables OK after the Load handler disabled it, once any column is selected.
		/// </summary>
		private void ComCodekolom_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.ComCodekolom.SelectedItem != null) 
				this.ButOk.Enabled = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. RadAlles and RadOpl start checked, the combo is a sorted drop-down
		/// list, and OK is the accept button so Enter runs ButOk_Click.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradBegrSorteerDlg));
			this.Chkuitslgese = new CheckBox();
			this.ButAnnuleren = new Button();
			this.ButOk = new Button();
			this.RadEl = new RadioButton();
			this.RadKp = new RadioButton();
			this.grpBSorteer = new GroupBox();
			this.RadHNiv = new RadioButton();
			this.RadAlles = new RadioButton();
			this.ChkNegeer = new CheckBox();
			this.ChkLegeV = new CheckBox();
			this.LabUitlijn = new Label();
			this.Labsortkolom = new Label();
			this.LabCodekolom = new Label();
			this.ComCodekolom = new ComboBox();
			this.TxtMasker = new TextBox();
			this.LabMasker = new Label();
			this.grpBOplAfl = new GroupBox();
			this.RadAfl = new RadioButton();
			this.RadOpl = new RadioButton();
			this.radioButton4 = new RadioButton();
			this.grpBSorteer.SuspendLayout();
			this.grpBOplAfl.SuspendLayout();
			this.SuspendLayout();
			//
			// Chkuitslgese
			//
			resources.ApplyResources(this.Chkuitslgese, "Chkuitslgese");
			this.Chkuitslgese.Name = "Chkuitslgese";
			//
			// ButAnnuleren
			//
			this.ButAnnuleren.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.ButAnnuleren, "ButAnnuleren");
			this.ButAnnuleren.Name = "ButAnnuleren";
			//
			// ButOk
			//
			this.ButOk.DialogResult = DialogResult.None;
			resources.ApplyResources(this.ButOk, "ButOk");
			this.ButOk.Name = "ButOk";
			this.ButOk.Click += new EventHandler(this.ButOk_Click);
			//
			// RadEl
			//
			resources.ApplyResources(this.RadEl, "RadEl");
			this.RadEl.Name = "RadEl";
			//
			// RadKp
			//
			resources.ApplyResources(this.RadKp, "RadKp");
			this.RadKp.Name = "RadKp";
			//
			// grpBSorteer
			//
			this.grpBSorteer.Controls.Add(this.RadHNiv);
			this.grpBSorteer.Controls.Add(this.RadAlles);
			this.grpBSorteer.Controls.Add(this.RadEl);
			this.grpBSorteer.Controls.Add(this.RadKp);
			resources.ApplyResources(this.grpBSorteer, "grpBSorteer");
			this.grpBSorteer.Name = "grpBSorteer";
			this.grpBSorteer.TabStop = false;
			//
			// RadHNiv
			//
			resources.ApplyResources(this.RadHNiv, "RadHNiv");
			this.RadHNiv.Name = "RadHNiv";
			//
			// RadAlles
			//
			this.RadAlles.Checked = true;
			resources.ApplyResources(this.RadAlles, "RadAlles");
			this.RadAlles.Name = "RadAlles";
			this.RadAlles.TabStop = true;
			//
			// ChkNegeer
			//
			resources.ApplyResources(this.ChkNegeer, "ChkNegeer");
			this.ChkNegeer.Name = "ChkNegeer";
			//
			// ChkLegeV
			//
			resources.ApplyResources(this.ChkLegeV, "ChkLegeV");
			this.ChkLegeV.Name = "ChkLegeV";
			//
			// LabUitlijn
			//
			resources.ApplyResources(this.LabUitlijn, "LabUitlijn");
			this.LabUitlijn.Name = "LabUitlijn";
			//
			// Labsortkolom
			//
			resources.ApplyResources(this.Labsortkolom, "Labsortkolom");
			this.Labsortkolom.Name = "Labsortkolom";
			//
			// LabCodekolom
			//
			resources.ApplyResources(this.LabCodekolom, "LabCodekolom");
			this.LabCodekolom.Name = "LabCodekolom";
			//
			// ComCodekolom
			//
			this.ComCodekolom.DropDownStyle = ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.ComCodekolom, "ComCodekolom");
			this.ComCodekolom.Name = "ComCodekolom";
			this.ComCodekolom.Sorted = true;
			this.ComCodekolom.SelectedIndexChanged += new EventHandler(this.ComCodekolom_SelectedIndexChanged);
			//
			// TxtMasker
			//
			resources.ApplyResources(this.TxtMasker, "TxtMasker");
			this.TxtMasker.Name = "TxtMasker";
			//
			// LabMasker
			//
			resources.ApplyResources(this.LabMasker, "LabMasker");
			this.LabMasker.Name = "LabMasker";
			//
			// grpBOplAfl
			//
			this.grpBOplAfl.Controls.Add(this.RadAfl);
			this.grpBOplAfl.Controls.Add(this.RadOpl);
			resources.ApplyResources(this.grpBOplAfl, "grpBOplAfl");
			this.grpBOplAfl.Name = "grpBOplAfl";
			this.grpBOplAfl.TabStop = false;
			//
			// RadAfl
			//
			resources.ApplyResources(this.RadAfl, "RadAfl");
			this.RadAfl.Name = "RadAfl";
			//
			// RadOpl
			//
			this.RadOpl.Checked = true;
			resources.ApplyResources(this.RadOpl, "RadOpl");
			this.RadOpl.Name = "RadOpl";
			this.RadOpl.TabStop = true;
			//
			// radioButton4
			//
			resources.ApplyResources(this.radioButton4, "radioButton4");
			this.radioButton4.Name = "radioButton4";
			//
			// TradBegrSorteerDlg
			//
			this.AcceptButton = this.ButOk;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.ButAnnuleren;
			this.Controls.Add(this.TxtMasker);
			this.Controls.Add(this.LabMasker);
			this.Controls.Add(this.LabUitlijn);
			this.Controls.Add(this.Labsortkolom);
			this.Controls.Add(this.LabCodekolom);
			this.Controls.Add(this.ComCodekolom);
			this.Controls.Add(this.ChkLegeV);
			this.Controls.Add(this.ChkNegeer);
			this.Controls.Add(this.grpBSorteer);
			this.Controls.Add(this.Chkuitslgese);
			this.Controls.Add(this.ButAnnuleren);
			this.Controls.Add(this.ButOk);
			this.Controls.Add(this.grpBOplAfl);
			this.Name = "TradBegrSorteerDlg";
			this.Load += new EventHandler(this.TradBegrSorteer_Load);
			this.grpBSorteer.ResumeLayout(false);
			this.grpBOplAfl.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
