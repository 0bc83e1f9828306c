/*
 * A resizable, always-on-top tool window that shows a second measurement sheet next to a target
 * sheet control (`DoelBucMeetstaat`), so the user can switch sheets and layout templates and copy
 * selected rows into the target. On load it reads the sheet's data if it is still empty and builds
 * an embedded `BucBegrMeetstaat` from the target's window, estimate and application. It then fills
 * both combo boxes, sets the coupled checkbox and locks the grid. `GaNaarMeetstaat` repeats that
 * sequence when another sheet is picked. The `m_Vullen` flag is shared by the fill methods and the
 * selection handlers, and `m_MeetstaatVzl` and `DoelBucMeetstaat` are read during load.
 */
namespace TalviNix.UI.Brink {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;
	using TalviNix.BL. Brink;
	using TalviNix.UI.Extensions;
	using TalviNix.Interfaces.Extensions;

	public class BOverzichtMeetstaatDlg : BDialog {
		#region attr
		private Button cm_Kopieren;
		private Button cm_Sluiten;
		protected ComboBox m_cbMeetstaten;
		protected ComboBox m_cbOpmaken;
		private CheckBox m_cbGekoppeld;
		private Button cm_Koppelen;
		protected IList<BMeetstaat> m_MeetstaatVzl;
		protected BMeetstaat m_Meetstaat;
		protected IMeetstaatModelVzl m_ModelVzl;
		#endregion

		public BucBegrMeetstaat DoelBucMeetstaat { get; set; }

		public BucBegrMeetstaat BucMeetstaat;

		/// <summary>
		/// True while a combo box is being refilled in code; both `SelectedIndexChanged` handlers
		/// return at once while it is set, so a refill does not navigate or reapply a layout.
		/// </summary>
		protected bool m_Vullen;

		#region ModelVzl
		public IMeetstaatModelVzl _ModelVzl {
			set {
				this.m_ModelVzl = value;
			}
		}
		#endregion

		public TalviNix.BL.IMeetstaatLezer MeetstaatLezer { get; set; }
		private readonly Microsoft.Extensions.Logging.ILogger<BOverzichtMeetstaatDlg> _logger = DependencyConfiguration.IoC.ResolveLogger<BOverzichtMeetstaatDlg>();

		[Obsolete("Is niet Obsolete: Constructor toegevoegd om de designer te laden, mag niet gebruikt worden voor andere redenen", true)]
		protected BOverzichtMeetstaatDlg() {
			InitializeComponent();
		}

		public BOverzichtMeetstaatDlg(BMeetstaat meetstaat) {
			this.InitializeComponent();
			this.m_Meetstaat = meetstaat;
							this._RegSubKey = "Optie";
		}

		#region MaakBucMeetstaat
		/// <summary>
		/// Returns without creating the control when no target is set. The control sits 4 pixels
		/// below the sheet combo, and its height leaves 4 pixels at the bottom. For example, with a
		/// client height of 400 and a combo bottom of 30, it starts at 34 and is 362 high, ending
		/// at 396.
		/// </summary>
		protected virtual void MaakBucMeetstaat() {
			if (this.DoelBucMeetstaat == null)
				return;

			this.BucMeetstaat = new BucBegrMeetstaat(this.DoelBucMeetstaat.ChildWindow,
			                                         this.DoelBucMeetstaat.Begroting, -1,
			                                         this.m_Meetstaat, EBucBegrMeetstaatStatus.ToonMeetstaat, this.DoelBucMeetstaat.Toepassing);

			// The back reference lets the embedded control reach this dialog.
			this.BucMeetstaat.OverzichtMeetstaatDlg = this;
			this.BucMeetstaat.Dock = DockStyle.None;
			this.Controls.Add(this.BucMeetstaat);
			this.BucMeetstaat.TabIndex = 0;
			// Position and size are computed from the already-laid-out combo boxes, so this has to
			// run after `InitializeComponent`.
			this.BucMeetstaat.Location = new Point(8, this.m_cbMeetstaten.Bottom + 4);
			int breedte =  this.ClientSize.Height - this.m_cbMeetstaten.Bottom - 8;
			this.BucMeetstaat.Size = new Size(this.m_cbOpmaken.Left - 16, breedte);
			this.BucMeetstaat.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
			this.BucMeetstaat.GegGrid.SetToetsenInDialog();
		}
		#endregion

		#region GaNaarMeetstaat
		/// <summary>
		/// Loads the sheet's data on its first visit and shows it with the sheet's own layout. It
		/// then refreshes everything that depends on the current sheet, except the sheet combo,
		/// which is where the selection came from.
		/// </summary>
		protected void GaNaarMeetstaat(BMeetstaat meetstaat) {
			if (meetstaat._Leeg) {
				MeetstaatLezer.LeesMeetstaat(meetstaat);
			}
			this.m_Meetstaat = meetstaat;

			this.BucMeetstaat.ToonMeetstaat(-1, meetstaat, meetstaat._Opmaak, true);
			this.VulOpmakenCombo();
			this.ZetGekoppeld();
			this.ZetLock();
		}
		#endregion

		#region InstellenMeetstaatVzl
		public void InstellenMeetstaatVzl(IList<BMeetstaat> meetstaatVzl) {
			this.m_MeetstaatVzl = meetstaatVzl;
		}
		#endregion

		#region VulMeetstatenComboBox
		/// <summary>
		/// Selection is matched by `_Omschrijving`, not by reference. If several sheets share a
		/// description, the last one wins; if none matches, the text is cleared.
		/// </summary>
		protected void VulMeetstatenComboBox() {
			this.m_Vullen = true;
			this.m_cbMeetstaten.Items.Clear();
			this.m_cbMeetstaten.BeginUpdate();
			MeetstaatComboBoxItem combo_item = null;
			if (this.m_MeetstaatVzl.Count > 0) {
				foreach (BMeetstaat meetstaat in this.m_MeetstaatVzl) {
					MeetstaatComboBoxItem old_combo_item = new MeetstaatComboBoxItem(meetstaat);
					this.m_cbMeetstaten.Items.Add(old_combo_item);
					if (meetstaat._Omschrijving == m_Meetstaat._Omschrijving) {
						combo_item = old_combo_item;
					}
				}
			}
			if (combo_item!=null) {
				this.m_cbMeetstaten.SelectedItem = combo_item;
			} else {
				this.m_cbMeetstaten.Text = string.Empty;
			}
			this.m_cbMeetstaten.EndUpdate();
			this.m_Vullen = false;
		}
		#endregion

		#region VulOpmakenCombo

		/// <summary>
		/// Lists template names, skipping model templates, then selects the current sheet's
		/// `_Opmaak` while `m_Vullen` is still set, so the layout is not reapplied.
		/// </summary>
		protected void VulOpmakenCombo() {
			this.m_Vullen = true;
			this.m_cbOpmaken.Items.Clear();
			this.m_cbOpmaken.BeginUpdate();
			if (this.m_Meetstaat._Model._OpmaakSjablonen != null && this.m_Meetstaat._Model._OpmaakSjablonen.Count > 0) {
				foreach (BOpmaakSjabloon sjabloon in this.m_Meetstaat._Model._OpmaakSjablonen) {
					if (!sjabloon.IsModelSjabloon) {
						this.m_cbOpmaken.Items.Add(sjabloon.Naam);
					}
				}
			}
			this.m_cbOpmaken.SelectedItem = this.m_Meetstaat._Opmaak;
			this.m_cbOpmaken.EndUpdate();
			this.m_Vullen = false;
		}
		#endregion

		#region ZetGekoppeld
		protected void ZetGekoppeld() {
			this.m_cbGekoppeld.Checked = this.m_Meetstaat._MeetstaatDocument.IsMeetstaatGekoppeld(this.m_Meetstaat);
		}
		#endregion

		#region ZetInstellingenLayout
		protected void ZetInstellingenLayout(bool nietKopieren, bool koppelen) {
			this.cm_Kopieren.Visible = !nietKopieren;
			this.cm_Koppelen.Visible = koppelen;
		}
		#endregion

		#region ZetLock
		/// <summary>
		/// Runs after every sheet change, because `ToonMeetstaat` reloads the grid.
		/// </summary>
		protected void ZetLock()
		{
			this.BucMeetstaat.GegGrid.BSetLock(-1, -1, true);
		}
		#endregion

		#region OnLoad
		/// <summary>
		/// Returns in the designer and when no sheet was passed. Data is read before the control is
		/// built, and the control is built before the steps that use `BucMeetstaat`.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			if (this.IsInDesignMode()) {
				return;
			}
			if (this.m_Meetstaat==null) {
				return;
			}

			this.InstellenFormLocatie(this.Name, false);
			if (this.m_Meetstaat._Leeg) {
				MeetstaatLezer.LeesMeetstaat(this.m_Meetstaat);
			}

			this.MaakBucMeetstaat();
			this.VulMeetstatenComboBox();
			this.VulOpmakenCombo();
			this.ZetGekoppeld();
			this.ZetLock();
		}
		#endregion

		#region OnClosed
		/// <summary>
		/// The window position is stored before the target is told that the overview has closed.
		/// </summary>
		protected override void OnClosed(EventArgs e) {
			this.BewaarFormLocatie(this.Name, false);
			this.DoelBucMeetstaat.OverzichtDlgGesloten();
			base.OnClosed(e);
		}
		#endregion

		#region Event handlers

		#region m_cbMeetstaten_SelectedIndexChanged
		private void m_cbMeetstaten_SelectedIndexChanged(object sender, EventArgs e) {
			if (m_Vullen) return;

			var selectedItem = m_cbMeetstaten.SelectedItem as MeetstaatComboBoxItem;

			if (selectedItem != null){
				var cbMeetstaat = selectedItem._Meetstaat;
				if (cbMeetstaat != null) {
					this.GaNaarMeetstaat(cbMeetstaat);
				}
			}

		}
		#endregion

		#region m_cbOpmaken_SelectedIndexChanged
		/// <summary>
		/// Applies the chosen template to both the data grid and the totals grid. Any exception is
		/// logged and shown as a message instead of propagating out of the event.
		/// </summary>
		private void m_cbOpmaken_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				if (m_Vullen) return;
				var selectedOpmaakItem = m_cbOpmaken.SelectedItem as string;
				if (!string.IsNullOrEmpty(selectedOpmaakItem)) {
					var tabelOpmaak = this.BucMeetstaat.OpmaakUi.Inlezen(this.BucMeetstaat.Meetstaat, (string)selectedOpmaakItem, false);
					this.BucMeetstaat.GegGrid.VervangOpmaak(tabelOpmaak);
					this.BucMeetstaat.TotGrid.VervangOpmaak(tabelOpmaak);
				}
			} catch (Exception ex) {
				_logger.LogExceptionWithMessage(ex);
				_client.ToonMelding(ex.Message, TraceLevel.Error);
			}
		}
		#endregion

		#region cm_Kopieren_Click
		/// <summary>
		/// Copies the selected rows into the target sheet at the target's active row. An hourglass
		/// is shown while this runs, and the target is refreshed only when `ToevoegenRegels`
		/// reports success; an empty selection does nothing.
		/// </summary>
		private void cm_Kopieren_Click(object sender, EventArgs e) {
			using(BZandloper loper = new BZandloper()) {
				BSelectie sel = this.BucMeetstaat.GeefGeselecteerdeRegels(false);
				if (sel.GeefAantal()>0) {
					var actRow = this.DoelBucMeetstaat.GegGrid.BGetActiveRowIndex();
					var meetstaatData = this.BucMeetstaat.Meetstaat.GeefMeetstaatData(sel);
					if (this.DoelBucMeetstaat.Meetstaat.ToevoegenRegels(actRow, meetstaatData)) {
						this.DoelBucMeetstaat.Verversen(ETeVerversen.Alles);
						DoelBucMeetstaat.GegGrid._VerversenDlgte?.Invoke(ETeVerversen.Alles);
					}
				}
			}
		}
		#endregion

		#region OnKoppelenClick
		private void OnKoppelenClick(object sender, EventArgs e) {
			this.BucMeetstaat.CmKoppelClick(null);
		}
		#endregion

		#region OnSluitenClick
		private void OnSluitenClick(object sender, EventArgs e) {
			this.Close();
		}
		#endregion

		#endregion

		/// <summary>
		/// Combo box entry that displays a sheet by its description and carries the sheet for the
		/// selection handler.
		/// </summary>
		class MeetstaatComboBoxItem
		{
			private readonly BMeetstaat m_Meetstaat;

			
			public BMeetstaat _Meetstaat
			{
				get { return m_Meetstaat; }
			}
			
			
			public MeetstaatComboBoxItem(BMeetstaat meetstaat)
			{
				this.m_Meetstaat = meetstaat;
			}

			public override string ToString()
			{
				return m_Meetstaat._Omschrijving;
			}
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BOverzichtMeetstaatDlg));
			this.m_cbMeetstaten = new System.Windows.Forms.ComboBox();
			this.cm_Kopieren = new System.Windows.Forms.Button();
			this.cm_Sluiten = new System.Windows.Forms.Button();
			this.m_cbOpmaken = new System.Windows.Forms.ComboBox();
			this.m_cbGekoppeld = new System.Windows.Forms.CheckBox();
			this.cm_Koppelen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// m_cbMeetstaten
			//
			resources.ApplyResources(this.m_cbMeetstaten, "m_cbMeetstaten");
			this.m_cbMeetstaten.Name = "m_cbMeetstaten";
			this.m_cbMeetstaten.SelectedIndexChanged += new System.EventHandler(this.m_cbMeetstaten_SelectedIndexChanged);
			//
			// cm_Kopieren
			//
			resources.ApplyResources(this.cm_Kopieren, "cm_Kopieren");
			this.cm_Kopieren.Name = "cm_Kopieren";
			this.cm_Kopieren.Click += new System.EventHandler(this.cm_Kopieren_Click);
			//
			// cm_Sluiten
			//
			resources.ApplyResources(this.cm_Sluiten, "cm_Sluiten");
			this.cm_Sluiten.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cm_Sluiten.Name = "cm_Sluiten";
			this.cm_Sluiten.Click += new System.EventHandler(this.OnSluitenClick);
			//
			// m_cbOpmaken
			//
			resources.ApplyResources(this.m_cbOpmaken, "m_cbOpmaken");
			this.m_cbOpmaken.Name = "m_cbOpmaken";
			this.m_cbOpmaken.SelectedIndexChanged += new System.EventHandler(this.m_cbOpmaken_SelectedIndexChanged);
			//
			// m_cbGekoppeld
			//
			resources.ApplyResources(this.m_cbGekoppeld, "m_cbGekoppeld");
			this.m_cbGekoppeld.Name = "m_cbGekoppeld";
			//
			// cm_Koppelen
			//
			resources.ApplyResources(this.cm_Koppelen, "cm_Koppelen");
			this.cm_Koppelen.Name = "cm_Koppelen";
			this.cm_Koppelen.Click += new System.EventHandler(this.OnKoppelenClick);
			//
			// BOverzichtMeetstaatDlg
			//
			this.AcceptButton = this.cm_Kopieren;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.cm_Sluiten;
			this.Controls.Add(this.m_cbGekoppeld);
			this.Controls.Add(this.m_cbOpmaken);
			this.Controls.Add(this.cm_Sluiten);
			this.Controls.Add(this.cm_Koppelen);
			this.Controls.Add(this.cm_Kopieren);
			this.Controls.Add(this.m_cbMeetstaten);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.KeyPreview = true;
			this.Name = "BOverzichtMeetstaatDlg";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		private IContainer components;
	}
}
