/*
 * A Windows Forms dialog that collects search-and-replace settings for one column, or for all
 * columns, of an IFCTabel. It stores those settings through _lanraVan.Dialog.Replace and performs
 * no replacement itself. The constructor builds the controls, fills the column list with editable
 * columns and then restores the previous settings. The column combo and the all-columns checkbox
 * keep the ignore-case option enabled only where it applies. OK rejects identical search and
 * replace text, saves every setting and closes with DialogResult.OK.
 */
using System;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using LanraVan;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink {
	public class BBwrKlmVervangDlg : BDialog	{
		private System.Windows.Forms.GroupBox											m_gbZoekrichting;
		private System.Windows.Forms.GroupBox											m_gbInstellingen;
		private System.Windows.Forms.Label												m_lblKolom;
		private System.Windows.Forms.TextBox											m_tbZoekenNaar;
		private System.Windows.Forms.Label												m_lblZoekenNaar;
		private System.Windows.Forms.Label												m_lblVervangenDoor;
		private System.Windows.Forms.TextBox											m_tbVervangenDoor;
		private System.Windows.Forms.ComboBox											m_cbKolommen;
		private System.Windows.Forms.Button												m_btnAnnuleren;
		private System.Windows.Forms.Button												m_btnOK;
		private System.Windows.Forms.CheckBox											m_chkAlleenSelectie;
		private System.Windows.Forms.CheckBox											m_chkControlevraag;
		private System.Windows.Forms.CheckBox											m_chkNegeer;
		private System.Windows.Forms.CheckBox											m_chkAllesVerv;
		private System.Windows.Forms.RadioButton										m_rbOmlaag;
		private System.Windows.Forms.RadioButton										m_rbOmhoog;
		private System.Windows.Forms.CheckBox											m_chkAlleKolommen;
		private System.Windows.Forms.CheckBox											m_chkAlleRegels;

		/// <summary>
		/// Table column index currently chosen. It starts as the constructor argument, follows the
		/// combo selection and is saved as ColumnIndex.
		/// </summary>
		private int																		m_TabelKlmIndex;
		private readonly IFCTabel														m_Tabel;
		private readonly int[]															m_TabelKolomNummers;
		private int																		m_Zoekrichting;
		private readonly bool															m_Selectie;
		/// <summary>
		/// Maps a combo item position to a table column index. It is sized to all given columns,
		/// but only the first entries, one per editable column, are filled; the remaining slots
		/// stay 0.
		/// </summary>
		private int[]																	m_cbKolomIndex;
		/// <summary>
		/// Assigned to _RegSubKey before settings are restored and before they are saved.
		/// </summary>
		private const String															c_RegKeyVervangen	= "vervang";
		private System.Windows.Forms.CheckBox											m_chkGetalVolgensOpmaak;
		private System.ComponentModel.Container											components;

#region Locale CompositieRoot
		private readonly ILogger<BBwrKlmVervangDlg>                                     _logger = IoC.ResolveLogger<BBwrKlmVervangDlg>();
#endregion
		/// <summary>
		/// InitializeComponent must run first because VulCombobox and HaalAllesUitdeRegistry use
		/// the controls. The fields must be set before those calls because both read m_Tabel, and
		/// the restore reads m_TabelKlmIndex.
		/// </summary>
		public BBwrKlmVervangDlg(int tabelKlmIndex, IFCTabel tabel, int[] tabelKolomNummers, bool selectie) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//Initialiseer eigen variabelen
			m_Tabel					= tabel;
			m_TabelKlmIndex			= tabelKlmIndex;
			m_TabelKolomNummers		= tabelKolomNummers;
			m_Selectie				= selectie;

			//vul Combo box
			VulCombobox();

			//Haal alles uit de registry
			HaalAllesUitdeRegistry();
		}

		/// <summary>
		/// Adds only editable columns, keeping m_cbKolomIndex aligned with the item order. Example:
		/// with column numbers {3,5,8} and column 5 not editable, the items are the names of 3 and
		/// 8, and m_cbKolomIndex becomes {3,8,0}.
		/// </summary>
		private void VulCombobox() {
			int iAantalKlms			= m_TabelKolomNummers.Length;
			m_cbKolomIndex			= new int[iAantalKlms];
			int arrayIndex			= 0;
			for (int i = 0; i < iAantalKlms; i++) {
				int kolomIndex		= m_TabelKolomNummers[i];
				if (m_Tabel.KolomWijzigbaar(kolomIndex)) {
					m_cbKolomIndex[arrayIndex++] = kolomIndex;
					m_cbKolommen.Items.Add(m_Tabel.KolomNaam(kolomIndex));
				}
			}
			// On this DropDownList combo, a Text that matches an item selects that item, which
			// raises Kolommen_SelectedIndexChanged.
			m_cbKolommen.Text		= m_Tabel.KolomNaam(m_TabelKlmIndex);
		}

		private void Kolommen_SelectedIndexChanged(object sender, EventArgs e) {
			// Translates the combo position back to a table column index; position 1 in the
			// example above gives column 8.
			m_TabelKlmIndex			= m_cbKolomIndex[m_cbKolommen.SelectedIndex];
			// Ignore-case is enabled only when all columns are searched or the chosen column is
			// not numeric.
			m_chkNegeer.Enabled		= m_chkAlleKolommen.Checked || !m_Tabel.KolomDatatype(m_TabelKlmIndex).IsNumeriek();
		}

		private void BewaarAllesInRegistry() {
			// constructie om iets te bewaren in de registry...
			this._RegSubKey			= c_RegKeyVervangen;

			// haal eerst de tabpage bewaarsettings uit het object....
			m_Zoekrichting = m_rbOmlaag.Checked ? 0 : 1;

			_lanraVan.Dialog.Replace.ColumnIndex.SetValue(m_TabelKlmIndex);
			_lanraVan.Dialog.Replace.SearchDown.SetValue( m_Zoekrichting == 0);
			_lanraVan.Dialog.Replace.AskToReplace.SetValue(m_chkControlevraag.Checked);
			_lanraVan.Dialog.Replace.IgnoreCasing.SetValue(m_chkNegeer.Checked);
			_lanraVan.Dialog.Replace.ReplaceAll.SetValue(m_chkAllesVerv.Checked);
			_lanraVan.Dialog.Replace.SearchSelectedRows.SetValue(m_chkAlleenSelectie.Checked);
			_lanraVan.Dialog.Replace.SearchAllColumns.SetValue(m_chkAlleKolommen.Checked);
			_lanraVan.Dialog.Replace.SearchAllRows.SetValue(m_chkAlleRegels.Checked);
			_lanraVan.Dialog.Replace.ReplaceText.SetValue(m_tbVervangenDoor.Text);
			_lanraVan.Dialog.Replace.SearchText.SetValue(m_tbZoekenNaar.Text);
			_lanraVan.Dialog.Replace.Search.SetValue(false);
			_lanraVan.Dialog.Replace.UseOpmaakDecimals.SetValue(m_chkGetalVolgensOpmaak.Checked);
		}

		private void HaalAllesUitdeRegistry() {
			//	haal eerst de tabpage herstelsettings uit het object....
			this._RegSubKey = c_RegKeyVervangen;
			// A missing SearchDown value counts as true, so the direction defaults to downward.
			m_Zoekrichting = !(_lanraVan.Dialog.Replace.SearchDown.Value ?? true) ? 1 : 0;    // m_Zoekrichting = 0 indien omlaag gezocht wordt, 1 indien omhoog gezocht wordt
			if (m_Zoekrichting == 0) {
				m_rbOmlaag.Checked			= true;
			} else if (m_Zoekrichting == 1) {
				m_rbOmhoog.Checked			= true;
			}
				m_chkControlevraag.Checked	= _lanraVan.Dialog.Replace.AskToReplace.Value ?? false;
				m_chkNegeer.Checked			= _lanraVan.Dialog.Replace.IgnoreCasing.Value ?? false;
				m_chkAllesVerv.Checked		= _lanraVan.Dialog.Replace.ReplaceAll.Value ?? false;
				m_chkAlleenSelectie.Checked	= _lanraVan.Dialog.Replace.SearchSelectedRows.Value ?? false;
				m_chkAlleKolommen.Checked	= _lanraVan.Dialog.Replace.SearchAllColumns.Value ?? false;
				m_chkAlleRegels.Checked		= _lanraVan.Dialog.Replace.SearchAllRows.Value ?? false;
				m_tbVervangenDoor.Text		= _lanraVan.Dialog.Replace.ReplaceText.Value ?? string.Empty;
				m_tbZoekenNaar.Text			= _lanraVan.Dialog.Replace.SearchText.Value ?? string.Empty;
				// Recomputed here because setting Checked on the all-columns box raises its
				// handler only when the value actually changes.
				m_chkNegeer.Enabled			= m_chkAlleKolommen.Checked || !m_Tabel.KolomDatatype(m_TabelKlmIndex).IsNumeriek();
				// Unlike the other options, a missing value defaults to checked.
				m_chkGetalVolgensOpmaak.Checked = _lanraVan.Dialog.Replace.UseOpmaakDecimals.Value ?? true;
		}

		private void OnOkClicked(object sender, System.EventArgs e) {
			// The comparison is ordinal and case-sensitive, so "a" to "A" is accepted, while two
			// empty boxes are rejected. The dialog stays open.
			if (m_tbVervangenDoor.Text == m_tbZoekenNaar.Text) {
				ToonMeldingStr(String.Format(ProjectResources.BRB0709, m_tbZoekenNaar.Text));
				return;
			}
			// DialogResult is set only after saving succeeds. If saving throws one of the caught
			// exceptions, the error is logged, a message is shown and the dialog stays open.
			try {
				BewaarAllesInRegistry();
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			} catch (OverflowException ex) {
				_logger.LogExceptionWithMessage(ex);
				ToonMeldingStr(ProjectResources.BREOverflow);
			} catch (FormatException ex) {
				_logger.LogExceptionWithMessage(ex);
				ToonMeldingStr(ProjectResources.BREFormat2);
			} catch (ArgumentException ex) {
				_logger.LogExceptionWithMessage(ex);
				ToonMeldingStr(ProjectResources.BREArgument2);
			}
		}

		private void BBwrKlmvervangDlg_Load(object sender, System.EventArgs e) {
			// Load runs after the constructor, so this overrides the restored SearchSelectedRows
			// value with the selection state passed in.
			m_chkAlleenSelectie.Enabled = m_Selectie;
			m_chkAlleenSelectie.Checked = m_Selectie;
		}

		private void ChkInAlleKol_CheckedChanged(object sender, System.EventArgs e) {
			// The single-column choice is irrelevant while all columns are searched, so the combo
			// is disabled.
			m_cbKolommen.Enabled		= !m_chkAlleKolommen.Checked;
			m_chkNegeer.Enabled			= m_chkAlleKolommen.Checked || !m_Tabel.KolomDatatype(m_TabelKlmIndex).IsNumeriek();
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BBwrKlmVervangDlg));
			this.m_lblKolom = new System.Windows.Forms.Label();
			this.m_cbKolommen = new System.Windows.Forms.ComboBox();
			this.m_btnAnnuleren = new System.Windows.Forms.Button();
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_tbZoekenNaar = new System.Windows.Forms.TextBox();
			this.m_lblZoekenNaar = new System.Windows.Forms.Label();
			this.m_rbOmlaag = new System.Windows.Forms.RadioButton();
			this.m_gbZoekrichting = new System.Windows.Forms.GroupBox();
			this.m_rbOmhoog = new System.Windows.Forms.RadioButton();
			this.m_chkAlleenSelectie = new System.Windows.Forms.CheckBox();
			this.m_chkControlevraag = new System.Windows.Forms.CheckBox();
			this.m_chkNegeer = new System.Windows.Forms.CheckBox();
			this.m_chkAllesVerv = new System.Windows.Forms.CheckBox();
			this.m_chkAlleKolommen = new System.Windows.Forms.CheckBox();
			this.m_gbInstellingen = new System.Windows.Forms.GroupBox();
			this.m_chkGetalVolgensOpmaak = new System.Windows.Forms.CheckBox();
			this.m_chkAlleRegels = new System.Windows.Forms.CheckBox();
			this.m_lblVervangenDoor = new System.Windows.Forms.Label();
			this.m_tbVervangenDoor = new System.Windows.Forms.TextBox();
			this.m_gbZoekrichting.SuspendLayout();
			this.m_gbInstellingen.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_lblKolom
			// 
			resources.ApplyResources(this.m_lblKolom, "m_lblKolom");
			this.m_lblKolom.Name = "m_lblKolom";
			// 
			// m_cbKolommen
			// 
			this.m_cbKolommen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.m_cbKolommen, "m_cbKolommen");
			this.m_cbKolommen.Name = "m_cbKolommen";
			this.m_cbKolommen.SelectedIndexChanged += new System.EventHandler(this.Kolommen_SelectedIndexChanged);
			// 
			// m_btnAnnuleren
			// 
			resources.ApplyResources(this.m_btnAnnuleren, "m_btnAnnuleren");
			this.m_btnAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnAnnuleren.Name = "m_btnAnnuleren";
			// 
			// m_btnOK
			// 
			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.Click += new System.EventHandler(this.OnOkClicked);
			// 
			// m_tbZoekenNaar
			// 
			resources.ApplyResources(this.m_tbZoekenNaar, "m_tbZoekenNaar");
			this.m_tbZoekenNaar.Name = "m_tbZoekenNaar";
			// 
			// m_lblZoekenNaar
			// 
			resources.ApplyResources(this.m_lblZoekenNaar, "m_lblZoekenNaar");
			this.m_lblZoekenNaar.Name = "m_lblZoekenNaar";
			// 
			// m_rbOmlaag
			// 
			this.m_rbOmlaag.Checked = true;
			resources.ApplyResources(this.m_rbOmlaag, "m_rbOmlaag");
			this.m_rbOmlaag.Name = "m_rbOmlaag";
			this.m_rbOmlaag.TabStop = true;
			// 
			// m_gbZoekrichting
			// 
			this.m_gbZoekrichting.Controls.Add(this.m_rbOmhoog);
			this.m_gbZoekrichting.Controls.Add(this.m_rbOmlaag);
			resources.ApplyResources(this.m_gbZoekrichting, "m_gbZoekrichting");
			this.m_gbZoekrichting.Name = "m_gbZoekrichting";
			this.m_gbZoekrichting.TabStop = false;
			// 
			// m_rbOmhoog
			// 
			resources.ApplyResources(this.m_rbOmhoog, "m_rbOmhoog");
			this.m_rbOmhoog.Name = "m_rbOmhoog";
			// 
			// m_chkAlleenSelectie
			// 
			resources.ApplyResources(this.m_chkAlleenSelectie, "m_chkAlleenSelectie");
			this.m_chkAlleenSelectie.Name = "m_chkAlleenSelectie";
			// 
			// m_chkControlevraag
			// 
			resources.ApplyResources(this.m_chkControlevraag, "m_chkControlevraag");
			this.m_chkControlevraag.Name = "m_chkControlevraag";
			// 
			// m_chkNegeer
			// 
			resources.ApplyResources(this.m_chkNegeer, "m_chkNegeer");
			this.m_chkNegeer.Name = "m_chkNegeer";
			// 
			// m_chkAllesVerv
			// 
			resources.ApplyResources(this.m_chkAllesVerv, "m_chkAllesVerv");
			this.m_chkAllesVerv.Name = "m_chkAllesVerv";
			// 
			// m_chkAlleKolommen
			// 
			resources.ApplyResources(this.m_chkAlleKolommen, "m_chkAlleKolommen");
			this.m_chkAlleKolommen.Name = "m_chkAlleKolommen";
			this.m_chkAlleKolommen.CheckedChanged += new System.EventHandler(this.ChkInAlleKol_CheckedChanged);
			// 
			// m_gbInstellingen
			// 
			resources.ApplyResources(this.m_gbInstellingen, "m_gbInstellingen");
			this.m_gbInstellingen.Controls.Add(this.m_chkGetalVolgensOpmaak);
			this.m_gbInstellingen.Controls.Add(this.m_chkControlevraag);
			this.m_gbInstellingen.Controls.Add(this.m_chkAlleKolommen);
			this.m_gbInstellingen.Controls.Add(this.m_chkAllesVerv);
			this.m_gbInstellingen.Controls.Add(this.m_chkNegeer);
			this.m_gbInstellingen.Controls.Add(this.m_chkAlleenSelectie);
			this.m_gbInstellingen.Controls.Add(this.m_chkAlleRegels);
			this.m_gbInstellingen.Name = "m_gbInstellingen";
			this.m_gbInstellingen.TabStop = false;
			// 
			// m_chkGetalVolgensOpmaak
			// 
			resources.ApplyResources(this.m_chkGetalVolgensOpmaak, "m_chkGetalVolgensOpmaak");
			this.m_chkGetalVolgensOpmaak.Name = "m_chkGetalVolgensOpmaak";
			// 
			// m_chkAlleRegels
			// 
			resources.ApplyResources(this.m_chkAlleRegels, "m_chkAlleRegels");
			this.m_chkAlleRegels.Name = "m_chkAlleRegels";
			// 
			// m_lblVervangenDoor
			// 
			resources.ApplyResources(this.m_lblVervangenDoor, "m_lblVervangenDoor");
			this.m_lblVervangenDoor.Name = "m_lblVervangenDoor";
			// 
			// m_tbVervangenDoor
			// 
			resources.ApplyResources(this.m_tbVervangenDoor, "m_tbVervangenDoor");
			this.m_tbVervangenDoor.Name = "m_tbVervangenDoor";
			// 
			// BBwrKlmVervangDlg
			// 
			this.AcceptButton = this.m_btnOK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.m_btnAnnuleren;
			this.Controls.Add(this.m_tbVervangenDoor);
			this.Controls.Add(this.m_tbZoekenNaar);
			this.Controls.Add(this.m_lblVervangenDoor);
			this.Controls.Add(this.m_gbZoekrichting);
			this.Controls.Add(this.m_lblKolom);
			this.Controls.Add(this.m_cbKolommen);
			this.Controls.Add(this.m_btnAnnuleren);
			this.Controls.Add(this.m_btnOK);
			this.Controls.Add(this.m_lblZoekenNaar);
			this.Controls.Add(this.m_gbInstellingen);
			this.Name = "BBwrKlmVervangDlg";
			this.Load += new System.EventHandler(this.BBwrKlmvervangDlg_Load);
			this.m_gbZoekrichting.ResumeLayout(false);
			this.m_gbInstellingen.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
