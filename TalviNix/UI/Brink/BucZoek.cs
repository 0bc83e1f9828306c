/*
 * Provides a search panel docked at the bottom of a grid's parent. Tonen binds it to a table and
 * grid through Init, which builds a BZoekVensterContainer and a BZoekvenster over it and refills
 * the column combo box. The search button or Enter runs Ververs: it copies the check boxes and the
 * chosen column into the container's search parameters and lets the BZoekvenster fill
 * GevondenItems. It then lists those hits and can select the matching grid rows. Picking a hit
 * scrolls the grid to its row. A static ActiefZoekControl lets static clipboard helpers route Cut,
 * Copy and Paste to the right search box, and the check box states are kept in configuration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


using TalviNix.Interfaces;
using TalviNix.UI.Misc;
using TalviNix.BL.Brink;
using TalviNix.UI;



namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Zoekvenster onder een grid.
	/// </summary>
	[ToolboxItemAttribute(true)]
	public class BucZoek : BUserControl
	{
		#region delen

		#region fields

		/// <summary>
		/// The control passed to Tonen. The static helpers compare it with their parent argument to
		/// decide whether this instance is the one addressed.
		/// </summary>
		private Control m_Parent;
		private BucGrid m_Grid;
		private BZoekvenster m_ZV;
		private BZoekVensterContainer m_ZVC;

		/// <summary>
		/// List index of the last chosen result, or -1 after a new search.
		/// </summary>
		private int m_SelectedIndex;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox m_ChkAlleenHeelWoord;
		private System.Windows.Forms.CheckBox m_ChkHfdKl;
		private System.Windows.Forms.CheckBox m_ChkSelecteren;
		private System.Windows.Forms.CheckBox m_chkAlleenSelectie;
		private System.Windows.Forms.Label m_LabResultaten;
		private System.Windows.Forms.Label m_LabVraag;
		private System.Windows.Forms.ComboBox m_CbKolommen;
		private System.Windows.Forms.Button m_Zoek;
		private System.Windows.Forms.TextBox m_ZoekGegeven;
		private System.Windows.Forms.Panel ContainerPanel;
		private Infragistics.Win.UltraWinListView.UltraListView ListViewGevonden;
		#endregion

		/// <summary>
		/// Set in OnEnter and when Tonen asks for focus, and never reset here, so it keeps pointing
		/// at the last such instance.
		/// </summary>
		private static BucZoek ActiefZoekControl 
			// Het ActiefZoekControl wordt gebruikt om de clipboard-opdrachten Cut, Copy en Paste 
			// te implementeren.
		
		{ 
			get;
			set;
		}

		public static bool TransportNaarNietMdi
		{
			get; 
			set;
		}

		#region const

		#region properties

		private static string AlleKolommen { get { return ProjectResources.BRB0690; } }

		private string ZoekTekst
		{
			get { return m_ZoekGegeven.Text; }
			set { m_ZoekGegeven.Text = value; }
		}

		/// <summary>
		/// Reads as an empty string when nothing is selected. Setting null or empty clears the
		/// selection, while a name missing from the list leaves the current selection as it is.
		/// </summary>
		private string KolomNaam
		{
			get
			{
				if (m_CbKolommen.SelectedItem == null)
				{
					return String.Empty;
				}
				else
				{
					return (String)m_CbKolommen.SelectedItem;
				}
			}
			set
			{
				if (String.IsNullOrEmpty(value))
				{
					m_CbKolommen.SelectedItem = null;
				}
				else
				{
					int i = m_CbKolommen.Items.IndexOf(value);
					if (i != -1)
					{
						m_CbKolommen.SelectedIndex = i;
					}
				}
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Both services are resolved from the IoC container once per instance, when the field
		/// initializers run.
		/// </summary>
		private readonly TalviNix.Configuratie.Interfaces.ILanraVan _lanraVan = DependencyConfiguration.IoC.Resolve<TalviNix.Configuratie.Interfaces.ILanraVan>();
		private readonly BL.Brink.IBStatics _statics = DependencyConfiguration.IoC.Resolve<BL.Brink.IBStatics>();

		#endregion

		#region c'tor and d'tor

		public BucZoek()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
#pragma warning disable 618
			// Replaces the Font scaling set in InitializeComponent, so the panel is not rescaled
			// automatically.
			AutoScaleMode = AutoScaleMode.None;
#pragma warning restore 618
		}

		#endregion

		#region init

		private void Init(Control parent, IROTabel tabel, BucGrid grid, bool focusOpZoekvenster, bool wasBucZoekVisible)
		{
			// A different grid discards the old text and hits, whose row numbers refer to the
			// previous grid. Reinitialising with the same grid keeps them.
			if (m_Grid != grid)
			{
				m_ZoekGegeven.Clear(); 
				ListViewGevonden.Items.Clear();
			}
			m_Parent = parent;
			m_Grid = grid;
			BackColor = SystemColors.Control;
			Dock = DockStyle.Bottom;
			TabStop = true;
			TabIndex = 0;

			// A new container and BZoekvenster replace the previous ones on every call, and
			// GeefCelTekst becomes the container's cell text callback.
			m_ZVC = new BZoekVensterContainer(tabel);
			m_ZVC.Opmaak = grid._Opmaak;
			m_ZVC.GeefCelTekst = new BZoekVensterContainer.GeefCelTekstFunctie(GeefCelTekst);

			m_ZV = new BZoekvenster(m_ZVC);

			// The combo box is filled when the panel is already visible or is about to be shown,
			// checked before Visible is set from wasBucZoekVisible.
			if (Visible || wasBucZoekVisible)
			{
				VulComboBox();
			}

			Visible = wasBucZoekVisible;

			// Selecting all text before focusing the box lets the user type straight over the
			// previous query.
			if (focusOpZoekvenster)
			{
				Focus();
				m_ZoekGegeven.SelectAll();
				m_ZoekGegeven.Focus();
				ActiefZoekControl = this; // Dit zorgt ervoor dat de zoekknop de functionaliteit instelt op deze instantie.
			}
		}

		/// <summary>
		/// Non-numeric columns are read from the table by the layout column's table column number.
		/// Numeric columns take the grid's text at layout column kolomNr. The result is null when
		/// the container or grid is not set.
		/// </summary>
		private string GeefCelTekst(int rijNr, int kolomNr, BOpmaakKolom opmaakKolom)
		{
			if (!opmaakKolom._Datatype.IsNumeriek())
			{
				// We kunnen niet direct aan het Grid vragen om de celtekst omdat
				// dat de presentatie teksten opbouwt.
				return m_ZVC?.Tabel.VeldString(opmaakKolom._TabelKolomNr, rijNr);
			}
			else
			{
				return m_Grid?.BGetText(kolomNr, rijNr);
			}
		}

		#endregion

		#region cut/ copy/ paste helpers

		/// <summary>
		/// True when the last active search control belongs to parent, whether or not its text box
		/// has focus.
		/// </summary>
		public static bool ZoekActief(Control parent)
		{
			return (ActiefZoekControl != null) && (ActiefZoekControl.m_Parent == parent);
		}

		/// <summary>
		/// Narrower than ZoekActief, because the search text box must also hold focus.
		/// </summary>
		private static bool HeeftFocus(Control parent)
		{
			return (ActiefZoekControl != null) 
				&& (ActiefZoekControl.m_Parent == parent)
				&& ActiefZoekControl.m_ZoekGegeven.Focused;
		}

		/// <summary>
		/// With uitvoeren false, a caller can ask whether the search box would take the paste
		/// without doing it. The return value is the same either way.
		/// </summary>
		public static bool DoelVoorPlakken(Control parent, bool uitvoeren)
		{
			bool hf = HeeftFocus(parent);
			if (hf && uitvoeren)
			{
				if (ActiefZoekControl != null)
				{
					ActiefZoekControl.m_ZoekGegeven.Paste();
				}
			}
			return hf;
		}

		/// <summary>
		/// Same pattern as DoelVoorPlakken, applying Cut to the search box.
		/// </summary>
		public static bool BronVoorKnippen(Control parent, bool uitvoeren)
		{
			bool hf = HeeftFocus(parent);
			if (hf && uitvoeren)
			{
				if (ActiefZoekControl != null)
				{
					ActiefZoekControl.m_ZoekGegeven.Cut();
				}
			}
			return hf;
		}

		public static bool BronVoorKopieren(Control parent, bool uitvoeren)
		{
			bool hf = HeeftFocus(parent);
			if (hf && uitvoeren)
			{
				if (ActiefZoekControl != null)
				{
					ActiefZoekControl.m_ZoekGegeven.Copy();
				}
			}
			return hf;
		}

		#endregion

		#region oproep van buiten

		/// <summary>
		/// Returns at once when table or grid is null. A non-empty zoekTekst first clears the text
		/// and column, so Init's combo box refill cannot restore the old column. After Init the new
		/// text is put in, the grid's active column is chosen (or none if absent), and the text is
		/// selected. Init gets true, so the panel always becomes visible. The stored check box
		/// defaults are applied last.
		/// </summary>
		public void Tonen(Control parent, IROTabel tabel, BucGrid grid, bool focusOpZoekVenster, string zoekTekst)
		{
			if (tabel == null || grid == null)
			{
				return;
			}
			bool newZoekTekst = !String.IsNullOrEmpty(zoekTekst);
			if (newZoekTekst)
			{
				ZoekTekst = String.Empty;
				KolomNaam = null;
			}
			Init(parent, tabel, grid, focusOpZoekVenster, true);
			if (newZoekTekst)
			{
				ZoekTekst = zoekTekst;
				KolomNaam = grid._ActieveKolom?._Naam ?? String.Empty;
				m_ZoekGegeven.SelectAll();
			}
			ReadDefaultsFromConfiguration();
		}
		#endregion

		#region ververs

		/// <summary>
		/// Does nothing until Init has run.
		/// </summary>
		private void Ververs()
		{
			if (m_Grid == null || m_ZVC == null || m_ZV == null)
			{
				return;
			}
			// With no grid rows selected, the selection-only option is cleared. If it was checked,
			// its CheckedChanged handler also stores false.
			if (m_Grid.BGetSelectedRows() == 0)
			{
				m_chkAlleenSelectie.Checked = false;
			}

			m_ZVC.ZoekParameters.AlleenHeleWoorden = m_ChkAlleenHeelWoord.Checked;
			m_ZVC.ZoekParameters.HoofdlettersKleineLetters = m_ChkHfdKl.Checked;
			m_ZVC.ZoekParameters.AlleenSelectie = m_chkAlleenSelectie.Checked;
			m_ZVC.ZoekParameters.Selecteren = m_ChkSelecteren.Checked;
			// The all-columns entry gives KolomIndex -1, and any other text is looked up as a
			// table column index.
			if (AlleKolommen == m_CbKolommen.Text)
			{
				m_ZVC.ZoekParameters.KolomIndex = -1;
			}
			else
			{
				m_ZVC.ZoekParameters.KolomIndex = m_ZVC.Tabel.KolomIndex((string)m_CbKolommen.Text);
			}
			if (m_ZVC.ZoekParameters.AlleenSelectie)
			{
				// Passes the grid's IsRegelGeselecteerd method as a delegate, so the search can
				// test rows against the grid selection.
				m_ZVC.ZoekParameters.IsRegelGeselecteerd = m_Grid.IsRegelGeselecteerd;
			}

			m_ZVC.Tabel = m_Grid._Tabel; // Gebruik expliciet de grid._Tabel.
			m_ZVC.Zoekgegeven = ZoekTekst;

			// geen cijfers
			double d;
			// GeenCijfers is true when the query does not parse through Str2Dbl_NL. The parsed
			// value itself is discarded.
			m_ZVC.GeenCijfers = !_statics.Str2Dbl_NL(ZoekTekst, out d);
			
			// clear oude resultaten
			m_ZVC.GevondenItems.Clear();

			// nu alles zoeken
			m_ZV.ZoekResultaat();

			// vul GevondenListView met resultaten
			VulListviewGevonden(m_ZVC.GevondenItems);

			// toon kolom 'Gevonden' indien het om een particuliere kolom gaat
			ToonGevondenKolom();

			// clear grid selectie
			m_Grid.BClearSelection();

			// stel grid in, afhankelijk van ckSelecteren
			if (m_ChkSelecteren.Checked)
			{
				// Each found row is added to the grid selection, which was cleared just before.
				// The status bar is then asked to show the selected rows.
				foreach (GevondenItem item in m_ZVC.GevondenItems)
				{
					m_Grid.BAddSelection(-1, item.RijNr, -1, 1);
				}
				m_Grid.StatusBarToonSelectieRijen(this);
			}
		}

		/// <summary>
		/// The Found column is hidden first and shown again only when the searched column is
		/// neither the container's code column nor its description column. With KolomIndex -1 its
		/// header becomes "...".
		/// </summary>
		private void ToonGevondenKolom()
		{
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn column = ListViewGevonden.SubItemColumns["SubItemColumnGevonden"];
			column.VisibleInDetailsView = Infragistics.Win.DefaultableBoolean.False;

			if (m_ZVC == null)
			{
				return;
			}

			int kolomIndex = m_ZVC.ZoekParameters.KolomIndex;
			if (kolomIndex != m_ZVC.CodeKolomNr && kolomIndex != m_ZVC.OmsKolomNr)
			{
				// Het gaat om een particuliere kolom waarop gezocht is.
				column.VisibleInDetailsView = Infragistics.Win.DefaultableBoolean.True;
				string kolomNaam = kolomIndex < 0 ? "..." : m_ZVC.Tabel.KolomNaam(kolomIndex);
				ListViewGevonden.SubItemColumns["SubItemColumnGevonden"].Text = kolomNaam;
			}
		}

		/// <summary>
		/// The displayed row number is one-based, so table row 0 shows as 1. Tag keeps the
		/// zero-based row, which the selection handler passes back to the grid.
		/// </summary>
		private void VulListviewGevonden(IList<GevondenItem> gevondenItems)
		{
			ListViewGevonden.Items.Clear();
			foreach (GevondenItem item in gevondenItems)
			{
				int rijNr = item.RijNr;
				ListViewGevonden.Items.Add(
					new Infragistics.Win.UltraWinListView.UltraListViewItem(
						rijNr + 1,
						new string[] {
							item.Code,
							item.Omschrijving,
							item.Gevonden
						}) { Tag = rijNr });
			}
		}

		/// <summary>
		/// The current column name is saved before clearing and restored after the refill, so a
		/// choice survives if that column still exists. The all-columns entry is added even when
		/// container, table or layout is missing. The combo box is Sorted, so entries appear
		/// alphabetically rather than in layout order.
		/// </summary>
		private void VulComboBox()
		{
			string naam = KolomNaam;
			// Vul ComboBox in met omschrijvingen
			m_CbKolommen.Items.Clear();
			m_CbKolommen.Items.Add(AlleKolommen);
			if (m_ZVC == null)
			{
				return;
			}

			IROTabel tabel = m_ZVC.Tabel;
			BTabelOpmaak opmaak = m_ZVC.Opmaak;
			if (tabel == null || opmaak == null)
			{
				return;
			}

			for (int i = 0; i < opmaak.AantalKolommen(); i++)
			{
				BOpmaakKolom opmaakKolom = opmaak.GeefKolom(i);
				string kolomNaam = m_ZVC.Tabel.KolomNaam(opmaakKolom._TabelKolomNr);
				m_CbKolommen.Items.Add(kolomNaam);
			}
			KolomNaam = naam;
		}

		/// <summary>
		/// Resetting m_SelectedIndex to -1 makes the first hit clicked after a new search act, even
		/// if it has the same index as before.
		/// </summary>
		private void VerversEnSelecteer()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			Ververs();

			m_SelectedIndex = -1;
			ListViewGevonden.Focus();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		#endregion

		#region events van de components

		/// <summary>
		/// Focus entering the panel makes this instance the clipboard target and restores the
		/// previously chosen hit in the list.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			ActiefZoekControl = this; // behelpsmatig om grid.Cut()\Copy()\Paste() ipv BucZoekWindow.Cut()
			SetSelectedListViewItem();
			base.OnEnter(e);
		}

		/// <summary>
		/// Returns early for an empty selection, an item without a row Tag, or the same index as
		/// before. The last check also stops a repeat if SetSelectedListViewItem re-adding the item
		/// raises this event again. Otherwise the row is made visible, scrolled to the top and made
		/// active, and focus goes back to the list.
		/// </summary>
		private void ListViewGevonden_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
		{
			if (e.SelectedItems.Count == 0)
			{
				return;
			}
			var item = e.SelectedItems[0];
			if (item.Tag == null)
			{
				return;
			}
			int index = item.Index;
			if (m_SelectedIndex == index) 
			{
				return;
			}
			m_SelectedIndex = index;
			if (m_ZVC == null || m_Grid == null)
			{
				return;
			}
			m_ZVC.Tabel = m_Grid._Tabel;
			int rijNr = (int)item.Tag;
			if (!m_Grid.BGetRowVisible(rijNr))
			{
				m_Grid.BSetRowVisible(rijNr, true);
			}
			m_Grid.BSetTopRow(rijNr);
			m_Grid.BSetActiveRowIndex(rijNr);
			m_Grid.ToonAktieveRijKleur(rijNr);
			Focus();
			ListViewGevonden.Select();
			SetSelectedListViewItem();
		}

		/// <summary>
		/// Reselects m_SelectedIndex only when it is in range. So -1, or an index past a shorter
		/// hit list, leaves nothing selected.
		/// </summary>
		private void SetSelectedListViewItem()
		{
			ListViewGevonden.SelectedItems.Clear();
			if (m_SelectedIndex >= 0 && m_SelectedIndex < ListViewGevonden.Items.Count)
			{
				var item = ListViewGevonden.Items[m_SelectedIndex];
				ListViewGevonden.SelectedItems.Add(item);
			}
		}

		private void Zoek_Click(object sender, EventArgs e)
		{
			using (BZandloper zandloper = new BZandloper())
			{
				VerversEnSelecteer();
			}
		}

		/// <summary>
		/// Only Enter starts a search, and other keys are left to the text box.
		/// </summary>
		private void ZoekGegeven_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				using (BZandloper zandloper = new BZandloper())
				{
					VerversEnSelecteer();
				}
			}
		}

		#region Implentatie van persisteren van bepaalde zoekcondities als default
		
		/// <summary>
		/// Lees preferences voor zoeken
		/// </summary>
		private void ReadDefaultsFromConfiguration()
		{
			// Setting Checked raises CheckedChanged only when the value changes. Those handlers
			// then write the same value back to configuration.
			m_ChkAlleenHeelWoord.Checked = _lanraVan.Dialog.SearchDialog.OnlyWholeWords.Value ?? false;
			m_ChkHfdKl.Checked = _lanraVan.Dialog.SearchDialog.IgnoreCapitals.Value ?? false;
			m_ChkSelecteren.Checked = _lanraVan.Dialog.SearchDialog.SelectResults.Value ?? false;
			m_chkAlleenSelectie.Checked = _lanraVan.Dialog.SearchDialog.OnlySelected.Value ?? false;
		}

		/// <summary>
		/// Persisteer de zoekvoorkeuren.
		/// </summary>
		private void ChkAlleenHeelWoord_CheckedChanged(object sender, EventArgs e)
		{
			// Every change is stored at once with the "User" argument, whether it comes from the
			// user, from ReadDefaultsFromConfiguration or from Ververs.
			_lanraVan.Dialog.SearchDialog.OnlyWholeWords.SetValue(m_ChkAlleenHeelWoord.Checked, "User");
		}

		private void ChkHfdKl_CheckedChanged(object sender, EventArgs e)
		{
			_lanraVan.Dialog.SearchDialog.IgnoreCapitals.SetValue(m_ChkHfdKl.Checked, "User");
		}

		private void ChkSelecteren_CheckedChanged(object sender, EventArgs e)
		{
			_lanraVan.Dialog.SearchDialog.SelectResults.SetValue(m_ChkSelecteren.Checked, "User");
		}

		private void ChkAlleenSelectie_CheckedChanged(object sender, EventArgs e)
		{
			_lanraVan.Dialog.SearchDialog.OnlySelected.SetValue(m_chkAlleenSelectie.Checked, "User");
		}
		#endregion

		private void ZoekGegeven_Enter(object sender, EventArgs e)
		{
			// Altijd selectie aanbrengen
			if (!String.IsNullOrEmpty(ZoekTekst))
			{
				m_ZoekGegeven.SelectAll();
			}
		}
		#endregion

		#region Extra events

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

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// The Found sub-column starts hidden and is shown only by ToonGevondenKolom. The main
		/// column holds the int row number, followed by the Code and Omschrijving sub-columns.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BucZoek));
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumnCode");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumnOmschrijving");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumnGevonden");
			this.m_LabVraag = new System.Windows.Forms.Label();
			this.m_CbKolommen = new System.Windows.Forms.ComboBox();
			this.m_ChkAlleenHeelWoord = new System.Windows.Forms.CheckBox();
			this.m_ChkHfdKl = new System.Windows.Forms.CheckBox();
			this.m_ChkSelecteren = new System.Windows.Forms.CheckBox();
			this.m_LabResultaten = new System.Windows.Forms.Label();
			this.m_Zoek = new System.Windows.Forms.Button();
			this.m_ZoekGegeven = new System.Windows.Forms.TextBox();
			this.m_chkAlleenSelectie = new System.Windows.Forms.CheckBox();
			this.ContainerPanel = new System.Windows.Forms.Panel();
			this.ListViewGevonden = new Infragistics.Win.UltraWinListView.UltraListView();
			this.ContainerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ListViewGevonden)).BeginInit();
			this.SuspendLayout();
			// 
			// m_LabVraag
			// 
			resources.ApplyResources(this.m_LabVraag, "m_LabVraag");
			this.m_LabVraag.Name = "m_LabVraag";
			// 
			// m_CbKolommen
			// 
			resources.ApplyResources(this.m_CbKolommen, "m_CbKolommen");
			this.m_CbKolommen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_CbKolommen.Name = "m_CbKolommen";
			this.m_CbKolommen.Sorted = true;
			// 
			// m_ChkAlleenHeelWoord
			// 
			resources.ApplyResources(this.m_ChkAlleenHeelWoord, "m_ChkAlleenHeelWoord");
			this.m_ChkAlleenHeelWoord.Name = "m_ChkAlleenHeelWoord";
			this.m_ChkAlleenHeelWoord.CheckedChanged += new System.EventHandler(this.ChkAlleenHeelWoord_CheckedChanged);
			// 
			// m_ChkHfdKl
			// 
			resources.ApplyResources(this.m_ChkHfdKl, "m_ChkHfdKl");
			this.m_ChkHfdKl.Name = "m_ChkHfdKl";
			this.m_ChkHfdKl.CheckedChanged += new System.EventHandler(this.ChkHfdKl_CheckedChanged);
			// 
			// m_ChkSelecteren
			// 
			resources.ApplyResources(this.m_ChkSelecteren, "m_ChkSelecteren");
			this.m_ChkSelecteren.Name = "m_ChkSelecteren";
			this.m_ChkSelecteren.CheckedChanged += new System.EventHandler(this.ChkSelecteren_CheckedChanged);
			// 
			// m_LabResultaten
			// 
			resources.ApplyResources(this.m_LabResultaten, "m_LabResultaten");
			this.m_LabResultaten.Name = "m_LabResultaten";
			// 
			// m_Zoek
			// 
			resources.ApplyResources(this.m_Zoek, "m_Zoek");
			this.m_Zoek.Name = "m_Zoek";
			this.m_Zoek.Click += new System.EventHandler(this.Zoek_Click);
			// 
			// m_ZoekGegeven
			// 
			resources.ApplyResources(this.m_ZoekGegeven, "m_ZoekGegeven");
			this.m_ZoekGegeven.HideSelection = false;
			this.m_ZoekGegeven.Name = "m_ZoekGegeven";
			this.m_ZoekGegeven.Enter += new System.EventHandler(this.ZoekGegeven_Enter);
			this.m_ZoekGegeven.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ZoekGegeven_KeyDown);
			// 
			// m_chkAlleenSelectie
			// 
			resources.ApplyResources(this.m_chkAlleenSelectie, "m_chkAlleenSelectie");
			this.m_chkAlleenSelectie.Name = "m_chkAlleenSelectie";
			this.m_chkAlleenSelectie.CheckedChanged += new System.EventHandler(this.ChkAlleenSelectie_CheckedChanged);
			// 
			// ContainerPanel
			// 
			this.ContainerPanel.Controls.Add(this.ListViewGevonden);
			this.ContainerPanel.Controls.Add(this.m_Zoek);
			this.ContainerPanel.Controls.Add(this.m_ZoekGegeven);
			this.ContainerPanel.Controls.Add(this.m_LabVraag);
			this.ContainerPanel.Controls.Add(this.m_CbKolommen);
			this.ContainerPanel.Controls.Add(this.m_LabResultaten);
			this.ContainerPanel.Controls.Add(this.m_ChkAlleenHeelWoord);
			this.ContainerPanel.Controls.Add(this.m_ChkHfdKl);
			this.ContainerPanel.Controls.Add(this.m_chkAlleenSelectie);
			this.ContainerPanel.Controls.Add(this.m_ChkSelecteren);
			resources.ApplyResources(this.ContainerPanel, "ContainerPanel");
			this.ContainerPanel.Name = "ContainerPanel";
			// 
			// ListViewGevonden
			// 
			resources.ApplyResources(this.ListViewGevonden, "ListViewGevonden");
			this.ListViewGevonden.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.ListViewGevonden.ItemSettings.HideSelection = false;
			this.ListViewGevonden.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
			this.ListViewGevonden.MainColumn.DataType = typeof(int);
			this.ListViewGevonden.MainColumn.Key = "SubItemColumnRegel";
			this.ListViewGevonden.MainColumn.Text = resources.GetString("resource.Text");
			this.ListViewGevonden.MainColumn.Width = 40;
			this.ListViewGevonden.Name = "ListViewGevonden";
			ultraListViewSubItemColumn1.DataType = typeof(string);
			ultraListViewSubItemColumn1.Key = "SubItemColumnCode";
			resources.ApplyResources(ultraListViewSubItemColumn1, "ultraListViewSubItemColumn1");
			ultraListViewSubItemColumn1.Width = 60;
			ultraListViewSubItemColumn2.DataType = typeof(string);
			ultraListViewSubItemColumn2.Key = "SubItemColumnOmschrijving";
			resources.ApplyResources(ultraListViewSubItemColumn2, "ultraListViewSubItemColumn2");
			ultraListViewSubItemColumn2.Width = 120;
			ultraListViewSubItemColumn3.DataType = typeof(string);
			ultraListViewSubItemColumn3.Key = "SubItemColumnGevonden";
			ultraListViewSubItemColumn3.VisibleInDetailsView = Infragistics.Win.DefaultableBoolean.False;
			ultraListViewSubItemColumn3.Width = 120;
			this.ListViewGevonden.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
				ultraListViewSubItemColumn1,
				ultraListViewSubItemColumn2,
				ultraListViewSubItemColumn3});
			this.ListViewGevonden.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
			this.ListViewGevonden.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			this.ListViewGevonden.ViewSettingsDetails.FullRowSelect = true;
			this.ListViewGevonden.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
			this.ListViewGevonden.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ListViewGevonden_ItemSelectionChanged);
			// 
			// BucZoek
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CausesValidation = false;
			this.Controls.Add(this.ContainerPanel);
			this.Name = "BucZoek";
			this.ContainerPanel.ResumeLayout(false);
			this.ContainerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ListViewGevonden)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
