/*
 * Collects the options for a merge: a reference estimate, a frequency, the code column to merge
 * on, and the sort and meetstaat-copy flags. The constructor builds the controls, fills the
 * code-column list from the given table, then restores the last saved user defaults. That includes
 * reopening the saved reference estimate, reusing an already open window for it when there is one.
 * For a merge started from a project, the reference and frequency controls are hidden and a
 * compress checkbox is added in their place. On OK the choices are stored as user defaults and
 * copied into fields that the caller reads after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using TalviNix.BL;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma.Services;
using TalviNix.DependencyConfiguration;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Bewerkingen
{
	///<summary>Venst er met paramaters van het de funcktie samenvoegen.Het invoeren van de referentiebegroting. en de frekwentie </summary>
	public class TradBegrSamenvoegenDlg : BDialog
	{
		/// <summary>
		/// Stays false unless the project-mode compress checkbox is ticked, because only that
		/// checkbox is wired to cb_CheckedChanged.
		/// </summary>
		internal bool Comprimeren => m_Comprimeren;
		internal bool _MeetstatenKopieren => m_MeetstaatKopieren;
		internal IBegrotingDb ReferentieBegroting => m_RefBgr;
		internal bool Sorteren => m_cbxSorteren.Checked;
		/// <summary>
		/// Holds a table column index, not a combo index. It is -1 when no code column was
		/// selected, and it is only filled when OK succeeds.
		/// </summary>
		internal int SorteerKolom => m_SortKol;

		#region Declaraties

		/// <summary>
		/// Field initialisers resolve these from the container before the constructor body runs, so
		/// they are available in Init.
		/// </summary>
		private readonly ILogger<TradBegrSamenvoegenDlg> _logger = IoC.ResolveLogger<TradBegrSamenvoegenDlg>();
		private readonly IBegrotingFactory _begrotingFactory = IoC.Resolve<IBegrotingFactory>();
		private readonly IOpenBestandService _openBestandService = IoC.Resolve<IOpenBestandService>();

		private Button BtnRefBegr;
		private TextBox TxtRefBgr;
		private Button ButAnnuleren;
		private Button ButOk;
		private NumericUpDown SpFreq;
		private Label LabFreq;

		private bool m_Comprimeren;
		private bool m_MeetstaatKopieren;
		private readonly bool m_PrjBgrSamenvoegen;
		private IBegrotingDb m_RefBgr;
		private int m_SortKol;
		private const string c_Samenvoeg = "samenvoeg";
		private readonly BBegrotingTabel m_Tabel;
        /// <summary>
        /// Its single slot holds the frequency. It stays 0 until BewaarInstellingen runs on OK.
        /// </summary>
        private readonly decimal[] m_DlgInstellingen = new decimal[1];

		/// <summary>
		/// Path of the reference estimate that is saved as a default. An empty value means no
		/// reference is restored next time.
		/// </summary>
		private string m_RefBgrPadEnNaam = string.Empty;

		private System.ComponentModel.Container components;
		private Label label1;
		private ComboBox ComCodekolom1;
		private CheckBox m_cbxMeetstaatKopieren;
		private System.Windows.Forms.CheckBox m_cbxSorteren;

		#endregion

		#region Constructors

		/// <summary>Constructor</summary>
		public TradBegrSamenvoegenDlg(BBegrotingTabel tabel, bool samenvoegenVanuitProject)
		{
			// Must come first: Init and the project-mode branch both use the controls that are
			// created here.
			this.InitializeComponent();

			m_PrjBgrSamenvoegen = samenvoegenVanuitProject;
			// Assigned before Init because Vulcombobox reads the table's columns.
			m_Tabel = tabel;

			this.Init();

			// In project mode no reference estimate is asked for, so ButOk_Click skips its
			// reference check. The compress checkbox is created here in code at a fixed position.
			if (samenvoegenVanuitProject)
			{
				BtnRefBegr.Visible = false;
				TxtRefBgr.Visible = false;
				SpFreq.Visible = false;
				LabFreq.Visible = false;

				//Checkbox Elementen Comprimeren toevoegen
				CheckBox cb = new CheckBox
				{
					Location = new Point(34, 75),
					Name = "elementenComprimeren",
					Text = ProjectResources.TRA015079,
					Size = new Size(200, 24)
				};
				cb.CheckedChanged += this.cb_CheckedChanged;
				this.Controls.Add(cb);
			}		
		}
		private void BewaarInstellingen()
		{
			m_DlgInstellingen[0] = SpFreq.Value;
			// Turns the selected column name back into its table index. The combo is sorted, so
			// its position would not match the column order.
			m_SortKol = ComCodekolom1.SelectedItem != null ? m_Tabel.KolomIndex((string)ComCodekolom1.SelectedItem) : -1;
			m_MeetstaatKopieren = m_cbxMeetstaatKopieren.Checked;
		}

		private void SaveDefaultsInConfiguration()
		{
			// Points the base dialog's settings storage at this dialog's own subkey before any
			// value is written.
			_RegSubKey = c_Samenvoeg;

			_lanraVan.Dialog.MergeDialog.ReferentieBegrotingPath.SetValue(m_RefBgrPadEnNaam, "User");
			_lanraVan.Dialog.MergeDialog.Frequency.SetValue(SpFreq.Value, "User");
			// Stores the position in the sorted list, not the column index.
			// GetDefaultsFromConfiguration restores it by position after the list is refilled.
			_lanraVan.Dialog.MergeDialog.CodeColumn.SetValue(ComCodekolom1.SelectedIndex, "User");
			_lanraVan.Dialog.MergeDialog.SortElements.SetValue(m_cbxSorteren.Checked, "User");
		}

		#region Methoden

		/// <summary>
		/// Retourneert de parameters van deze dialog.
		/// </summary>
		public decimal[] GeefDlgInstellingen()
		{
			// Returns the field itself, so the caller sees the values written by the last OK.
			return m_DlgInstellingen;
		}

		private void GetDefaultsFromConfiguration()
		{
			_RegSubKey = c_Samenvoeg;

			// Without a stored value, sorting defaults to on.
			m_cbxSorteren.Checked = _lanraVan.Dialog.MergeDialog.SortElements.Value ?? true;
			m_RefBgrPadEnNaam = _lanraVan.Dialog.MergeDialog.ReferentieBegrotingPath.Value ?? string.Empty;

			IBegrotingDb? refBgr = null;
			if (!string.IsNullOrEmpty(m_RefBgrPadEnNaam))
			{
				// Loading problems are not raised here. If no estimate comes back, m_RefBgr and
				// the text box keep their initial null and empty values, and OK will ask for a
				// reference.
				refBgr = _begrotingFactory.GeefBegrotingNoException(m_RefBgrPadEnNaam, true, out _);
			}
			
			if (refBgr != null)
			{
				m_RefBgr = null;
				TxtRefBgr.Text = string.Empty;

				// If the estimate is already open in a window, that window's database object is
				// used instead of the freshly loaded one.
				BTradRefChild? gladVenst = _client.ZoekBegrChild(refBgr);
				if (gladVenst != null)
				{
					BBegrotingUi begrUi = gladVenst._BegrotingUi;
					m_RefBgr = begrUi._BegrotingDb;
					TxtRefBgr.Text = m_RefBgr._Begroting?._Naam;
				}
				else if (_openBestandService.OpenTradBegroting(ref refBgr, BGridChild.EBestandMode.AlleenLezen, false))
				{
					TxtRefBgr.Text = refBgr._Begroting?._Naam;
					m_RefBgr = refBgr;
				}
			}

			SpFreq.Value = _lanraVan.Dialog.MergeDialog.Frequency.Value ?? 0;

			var defaultCodeKolom = ComCodekolom1.FindString(BBegrotingsRegel.GeefKolomNaam(0));
			var codeKolom = _lanraVan.Dialog.MergeDialog.CodeColumn.Value ?? defaultCodeKolom;
			// Example: a stored index of 3 with 5 items selects 3. A stored 7 with 5 items falls
			// back to 0. With no items the result is -1. If nothing is stored and FindString
			// returns -1, the selection is also -1.
			ComCodekolom1.SelectedIndex = (ComCodekolom1.Items.Count > codeKolom) ? codeKolom : (ComCodekolom1.Items.Count > 0 ? 0 : -1);
		}

		/// <summary>Verzorgt de initialisatie van dit venster.</summary>
		private void Init()
		{
			Vulcombobox();
			// Runs after Vulcombobox so that the restored code-column index has items to select.
			GetDefaultsFromConfiguration();
		}

		/// <summary>
		/// Vullen combo-boxes alle codekolommen uit de TGV-begroting.
		/// </summary>
		protected void Vulcombobox()
		{
			// vul combo met alle codekolommen van de tgv-begroting
			int kolomAantal = m_Tabel.AantalKolommen();
			for (int kolomindex = 0; kolomindex < kolomAantal; kolomindex++)
			{
				// Columns are added in table order, but the combo's Sorted setting puts the names
				// in alphabetical order.
				if (this.IsSamenvoegCode(kolomindex))
				{
					string codeKolomNaam = m_Tabel.KolomNaam(kolomindex);
					ComCodekolom1.Items.Add(codeKolomNaam);
				}
			}
		}

		/// <summary>
		/// A column qualifies as a merge code only when it holds codes (the estimate table gives its
		/// code columns the Tekst datatype, as the other bulk dialogs read them) and is not one of
		/// the excluded columns listed below.
		/// </summary>
		private bool IsSamenvoegCode(int kolomindex)
		{
			SDatatype kolom = m_Tabel.KolomDatatype(kolomindex);
			// A column is offered only if its datatype is Code or Tekst and it is not in the
			// exclusion list below.
			return (kolom._Datatype is EDatatype.Code or EDatatype.Tekst)
				&& ((kolomindex != BBegrotingsRegel.ID0_Jaar)					// is at 7
				&& (kolomindex != BBegrotingsRegel.ID0_Dimensie1)               // is at 6
				&& (kolomindex != BBegrotingsRegel.ID0_Grootboekrekening)       // is at 13
				&& (kolomindex != BBegrotingsRegel.ID0_Omschrijving1)           // is at 1
				&& (kolomindex != BBegrotingsRegel.ID0_Eenheid)                 // is at 44
                && (kolomindex != BBegrotingsRegel.ID0_Objecten)                // is at 17
				&& (kolomindex != BBegrotingsRegel.ID_RegeleenheidCode)         // is at 47
				&& (kolomindex != BBegrotingsRegel.ID0_Kostengroep)             // is at 53
				&& (kolomindex != BBegrotingsRegel.ID0_Materieelcategorie)      // is at 68
				&& (kolomindex != BBegrotingsRegel.ID0_Meetstaat1)              // is at 69
				&& (kolomindex != BBegrotingsRegel.ID0_Meetstaat2)              // is at 70
				&& (kolomindex != BBegrotingsRegel.ID0_Meetstaat3)              // is at 71			
				&& (kolomindex != BBegrotingsRegel.ID1_TransactieCode)          // is at 62
				&& (kolomindex != BBegrotingsRegel.ID1_Magazijntypecode)        // is at 60
				&& (kolomindex != BBegrotingsRegel.ID1_Meetstaat1)              // is at 63
				&& (kolomindex != BBegrotingsRegel.ID1_Meetstaat2)              // is at 61
				&& (kolomindex != BBegrotingsRegel.ID1_Meetstaat3)              // is at 67
				&& (kolomindex != BBegrotingsRegel.ID1_Winstbepaling)           // is at 81
				&& (kolomindex != BBegrotingsRegel.ID1_Productgroep)            // is at 83
				&& (kolomindex != BBegrotingsRegel.ID1_Projectnummer)           // is at 88
				&& (kolomindex != BBegrotingsRegel.ID1_Kenmerk)                 // is at 89
				&& (kolomindex != BBegrotingsRegel.ID1_Artikel)                 // is at 86
				);
		}

		private void cb_CheckedChanged(object sender, EventArgs e)
		{
			// Cast the sender object to a CheckBox control
			if (sender is CheckBox cb)
			{
				m_Comprimeren = cb.Checked;
			}
		}

		#endregion

		#endregion

		#region Event OnClick handlers

		private void BtnRefBegr_Click(object sender, EventArgs e)
		{
			IBegrotingDb? begr = _openBestandService.OpenReferentieBegroting(false, false);
			// A null result means the user chose nothing, so the previous reference and its saved
			// path are kept.
			if (begr != null)
			{
				m_RefBgr = begr;
				TxtRefBgr.Text = m_RefBgr._Begroting?._Naam;
				// Remembered so that SaveDefaultsInConfiguration can store it on OK.
				m_RefBgrPadEnNaam = m_RefBgr.GeefLocatie();
			}

			// Dieser Dialog hat nicht wirklich ein Elternfenster...
			Activate();
		}

		private void ButOk_Click(object sender, EventArgs e)
		{
			try
			{
				// Outside project mode a reference estimate is required. The message is shown and
				// the dialog stays open.
				if (m_RefBgr == null & !m_PrjBgrSamenvoegen)
				{
					this.ToonMeldingStr(ProjectResources.TRA015012254);
					return;
				}

				// Defaults are saved before the result fields are filled. Any of the caught
				// exceptions leaves DialogResult unset, so the dialog stays open after the
				// message.
				this.SaveDefaultsInConfiguration();
                this.BewaarInstellingen();
                this.DialogResult = DialogResult.OK;
                this.Close();
			}
			catch (OverflowException exc)
			{
                _logger.LogError(exc, "{melding}", exc.Message);
				this.ToonMeldingStr(ProjectResources.TREOverflow);
			}
			catch (FormatException exc)
			{
                _logger.LogError(exc, "{melding}", exc.Message);
                this.ToonMeldingStr(ProjectResources.TREFormat2);
			}
			catch (ArgumentException exc)
			{
                _logger.LogError(exc, "{melding}", exc.Message);
				this.ToonMeldingStr(ProjectResources.TREArgument);
			}
		}

		#endregion

		#region MSVisualStudio Components

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradBegrSamenvoegenDlg));
			this.BtnRefBegr = new Button();
			this.TxtRefBgr = new TextBox();
			this.ButAnnuleren = new Button();
			this.ButOk = new Button();
			this.SpFreq = new NumericUpDown();
			this.LabFreq = new Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ComCodekolom1 = new System.Windows.Forms.ComboBox();
			this.m_cbxMeetstaatKopieren = new System.Windows.Forms.CheckBox();
			this.m_cbxSorteren = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.SpFreq)).BeginInit();
			this.SuspendLayout();
			// 
			// BtnRefBegr
			// 
			resources.ApplyResources(this.BtnRefBegr, "BtnRefBegr");
			this.BtnRefBegr.Name = "BtnRefBegr";
			this.BtnRefBegr.Click += new System.EventHandler(this.BtnRefBegr_Click);
			// 
			// TxtRefBgr
			// 
			resources.ApplyResources(this.TxtRefBgr, "TxtRefBgr");
			this.TxtRefBgr.Name = "TxtRefBgr";
			this.TxtRefBgr.ReadOnly = true;
			// 
			// ButAnnuleren
			// 
			this.ButAnnuleren.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.ButAnnuleren, "ButAnnuleren");
			this.ButAnnuleren.Name = "ButAnnuleren";
			// 
			// ButOk
			// 
			resources.ApplyResources(this.ButOk, "ButOk");
			this.ButOk.Name = "ButOk";
			this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
			// 
			// SpFreq
			// 
			resources.ApplyResources(this.SpFreq, "SpFreq");
			this.SpFreq.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
			this.SpFreq.Minimum = new decimal(new int[] {
            -727379968,
            232,
            0,
            -2147483648});
			this.SpFreq.Name = "SpFreq";
			this.SpFreq.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// LabFreq
			// 
			resources.ApplyResources(this.LabFreq, "LabFreq");
			this.LabFreq.Name = "LabFreq";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// ComCodekolom1
			// 
			this.ComCodekolom1.DropDownStyle = ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.ComCodekolom1, "ComCodekolom1");
			this.ComCodekolom1.Name = "ComCodekolom1";
			this.ComCodekolom1.Sorted = true;
			// 
			// m_cbxMeetstaatKopieren
			// 
			resources.ApplyResources(this.m_cbxMeetstaatKopieren, "m_cbxMeetstaatKopieren");
			this.m_cbxMeetstaatKopieren.Checked = true;
			this.m_cbxMeetstaatKopieren.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_cbxMeetstaatKopieren.Name = "m_cbxMeetstaatKopieren";
			this.m_cbxMeetstaatKopieren.UseVisualStyleBackColor = true;
			// 
			// m_cbxSorteren
			// 
			resources.ApplyResources(this.m_cbxSorteren, "m_cbxSorteren");
			this.m_cbxSorteren.Checked = true;
			this.m_cbxSorteren.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_cbxSorteren.Name = "m_cbxSorteren";
			this.m_cbxSorteren.UseVisualStyleBackColor = true;
			// 
			// TradBegrSamenvoegenDlg
			// 
			this.AcceptButton = this.ButOk;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.ButAnnuleren;
			this.Controls.Add(this.m_cbxSorteren);
			this.Controls.Add(this.m_cbxMeetstaatKopieren);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ComCodekolom1);
			this.Controls.Add(this.LabFreq);
			this.Controls.Add(this.SpFreq);
			this.Controls.Add(this.ButAnnuleren);
			this.Controls.Add(this.ButOk);
			this.Controls.Add(this.BtnRefBegr);
			this.Controls.Add(this.TxtRefBgr);
			this.Name = "TradBegrSamenvoegenDlg";
			((System.ComponentModel.ISupportInitialize)(this.SpFreq)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
