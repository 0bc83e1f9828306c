/*
 * Loads news items from an injected service into a typed dataset and shows them in an Infragistics
 * grid, newest first, and can host itself in a modeless, resizable dialog. ToonNieuwsDialoog first
 * calls UpdateNieuws, which fetches the items and rebinds the grid. Rebinding makes the grid raise
 * InitializeLayout, which hides and arranges the columns, and InitializeRow for each row, which
 * replaces the application name with a logo. The nieuwsItemDataset field is rebuilt on every
 * reload and is read right after to name the bound table and the sort column. Double-clicking any
 * visible column except Url opens the active row's URL through the shell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TalviNix.Business.Nieuws;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Grid panel listing news items with the issuing application's logo, message, link and active
	/// date. It can be shown on its own in a resizable dialog.
	/// </summary>
	public class BucNieuws : BUserControl
	{
		/// <summary>
		/// These services are resolved by field initializers, so they exist as soon as the control
		/// is constructed, before InitializeComponent runs.
		/// </summary>
		private readonly IBNieuwsItems _nieuwsItems = IoC.Resolve<IBNieuwsItems>();
		private readonly ITradClient _client = IoC.Resolve<ITradClient>();
		private readonly ILogger<BucNieuws> _logger = TalviNix.DependencyConfiguration.IoC.ResolveLogger<BucNieuws>();

		private IContainer components;
		private UltraGrid m_gridNieuws;
		/// <summary>
		/// The designer binds the grid to this source, but UpdateBindingSource replaces the grid's
		/// DataSource with a new BindingSource on every reload.
		/// </summary>
		private BindingSource nieuwsItemDatasetBindingSource;
		/// <summary>
		/// Stays null until the first reload, because InitializeComponent never assigns it.
		/// </summary>
		private NieuwsItemDataset nieuwsItemDataset;
		/// <summary>
		/// These keys index band.Columns, so they must match the NieuwsItems table's column names
		/// exactly.
		/// </summary>
		private const string KOLOM_APPLICATIE = "ApplicatieNaam";
		private const string KOLOM_MELDING = "Melding";
		private const string KOLOM_URL = "Url";
		private const string KOLOM_DATUM = "DatumActief";

		public BucNieuws()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Reloads the grid. Returns true only when at least one item was fetched; returns false on
		/// an empty result or on any exception.
		/// </summary>
		public bool UpdateNieuws( bool toonAlles)
		{
			try
			{
				IEnumerable<NieuwsItem> ixtavoNieuws = _nieuwsItems.HaalIxtavoNieuwsItems(toonAlles);
				// The grid is rebound even when the result is empty, so an empty fetch clears any
				// rows shown before.
				UpdateBindingSource(ixtavoNieuws);

				return ixtavoNieuws.Any();
			}
			catch (Exception ex)
			{
				// The error is logged and reported to the user, and false keeps ToonNieuwsDialoog
				// from opening.
				_logger.LogExceptionWithMessage(ex);
				_client.ToonMenuExceptionMelding(ProjectResources.BRA0159914, ex);
				return false;
			}
		}

		public void ToonNieuwsDialoog(bool toonAlles)
		{
			// No dialog is opened when there is nothing to show or loading failed.
			if(!UpdateNieuws(toonAlles))
				return;

			// The dialog opens at 700 by 600 and cannot shrink below 700 by 200.
			var dialog = new BDialog
			{
				_RegSubKey = "Optie",
				FormBorderStyle = FormBorderStyle.Sizable,
				Height = 600,
				MinimumSize = new System.Drawing.Size(700, 200),
				Name = "BNieuwsItemsDlg",
				Owner = _client.Form,
				ResizeKey = "IxtavoMeldingenDlgSize",
				SizeGripStyle = SizeGripStyle.Show,
				TopMost = true,
				Width = 700,
				Icon = Properties.Resources.Calculeren_voor_Bouw_en_Installatie
			};
			
			dialog.Controls.Add(this);
			// Fill docking lets the grid grow and shrink with the sizable dialog.
			dialog.Controls[0].Dock = DockStyle.Fill;

			// Uses BRB0805 when everything is shown or the last fetch reached back to the oldest
			// news date, otherwise BRB0804. Either is formatted with the last fetch date.
			var dialoogTitel = toonAlles || (_nieuwsItems.LaatstOpgehaald == _nieuwsItems.OudsteNieuwsDatum) ? ProjectResources.BRB0805 : ProjectResources.BRB0804;
			dialog.Text = string.Format(dialoogTitel, _nieuwsItems.LaatstOpgehaald.ToShortDateString());
			
			dialog.TopMost = true;
			// Show is modeless and returns at once, so the dialog stays open after this method
			// ends.
			dialog.Show();
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the designer binding source, so disposing the container releases it.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private NieuwsItemDataset MaakNieuwsItemDataset(IEnumerable<NieuwsItem> items)
		{
			// Replaces the field on every call; UpdateBindingSource reads the table name from it
			// afterwards.
			nieuwsItemDataset = new NieuwsItemDataset();
			foreach (var item in items)
			{
				// Each input item becomes exactly one row, so empty input gives an empty table.
				// DatumInActief is copied but stays hidden in the grid.
				var nieuwItem = nieuwsItemDataset.NieuwsItems.NewNieuwsItemsRow();
				nieuwItem.Id = item.Id;
				nieuwItem.ApplicatieNaam = item.ApplicatieNaam;
				nieuwItem.DatumActief = item.DatumActief;
				nieuwItem.DatumInActief = item.DatumInactief;
				nieuwItem.Melding = item.Melding;
				nieuwItem.Url = item.Url;
				nieuwsItemDataset.NieuwsItems.AddNieuwsItemsRow(nieuwItem);
			}

			return nieuwsItemDataset;
		}

		private static void MaakKolommenOnzichtbaar(UltraGridBand band)
		{
			foreach (UltraGridColumn col in band.Columns)
				col.Hidden = true;
		}

		/// <summary>
		/// Each InitKolom method finds its column by key, makes it read-only and visible, and sets
		/// a localized caption. The captions are not shown, because InitializeLayout hides the
		/// column headers.
		/// </summary>
		private static void InitKolomApplicatieNaam(ref UltraGridBand band)
		{
			var col = band.Columns[KOLOM_APPLICATIE];
			col.CellActivation = Activation.NoEdit;
			col.Header.Appearance.TextHAlign = HAlign.Left;
			col.Hidden = false;
			col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
			col.Header.Caption = ProjectResources.BRB08126;
		}

		private static void InitKolomMelding(ref UltraGridBand band)
		{
			var col = band.Columns[KOLOM_MELDING];

			col.CellActivation = Activation.NoEdit;
			col.Hidden = false;
			col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
			// With multi-line cells, long messages wrap inside the 540 by 80 cell set in
			// InitializeLayout and are cut at word boundaries.
			col.CellMultiLine = DefaultableBoolean.True;
			col.CellAppearance.TextTrimming = TextTrimming.Word;
			col.Header.Caption = ProjectResources.BRB0072;
		}

		private static void InitKolomUrl(ref UltraGridBand band)
		{
			var col = band.Columns[KOLOM_URL];
			col.CellActivation = Activation.NoEdit;
			col.Header.Appearance.TextHAlign = HAlign.Left;
			col.Hidden = false;
			// The URL style draws the value as a link.
			col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.URL;
			col.CellAppearance.TextTrimming = TextTrimming.Word;
			col.Header.Caption = ProjectResources.BRB08129;
		}

		private static void InitKolomDatum(ref UltraGridBand band)
		{
			var col = band.Columns[KOLOM_DATUM];
			col.CellActivation = Activation.NoEdit;
			col.Header.Appearance.TextHAlign = HAlign.Left;
			col.Hidden = false;
			col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
			col.Header.Caption = ProjectResources.BRB08127;
		}

		private void UpdateBindingSource(IEnumerable<NieuwsItem> nieuwsItems)
		{
			// DataMember is cleared first so the grid does not apply an old member name to the new
			// source.
			m_gridNieuws.DataMember = string.Empty;
			// MaakNieuwsItemDataset runs first and reassigns the nieuwsItemDataset field, so
			// TableName and the sort column come from the new dataset. The rows are sorted newest
			// DatumActief first.
			m_gridNieuws.DataSource = new BindingSource(MaakNieuwsItemDataset(nieuwsItems), nieuwsItemDataset.NieuwsItems.TableName)
			{
				Sort = nieuwsItemDataset.NieuwsItems.DatumActiefColumn.ColumnName + " DESC"
			};
		}

		/// <summary>
		/// Runs when a data source is bound, so the layout is rebuilt on every reload.
		/// </summary>
		private void GridNieuws_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			UltraGridLayout layout = e.Layout;
			var ov = e.Layout.Override;
			UltraGridBand baseBand = e.Layout.Bands[0];

			// These settings override the designer values set in InitializeComponent, such as
			// OutlookGroupBy, CellSelect and the dotted cell borders.
			layout.ViewStyle = ViewStyle.SingleBand;
			layout.ViewStyleBand = ViewStyleBand.Vertical;

			ov.AllowColMoving = AllowColMoving.NotAllowed;
			ov.AllowColSizing = AllowColSizing.None;
			ov.CellClickAction = CellClickAction.RowSelect;
			ov.RowSizing = RowSizing.Fixed;
			// Six units of space before each row plus solid row borders separate the news items
			// visually.
			ov.RowSpacingBefore = 6;

			baseBand.Indentation = 6;
			ov.AllowAddNew = AllowAddNew.No;
			ov.AllowColSwapping = AllowColSwapping.NotAllowed;
			ov.AllowDelete = DefaultableBoolean.False;
			ov.AllowGroupBy = DefaultableBoolean.False;
			ov.AllowGroupMoving = AllowGroupMoving.NotAllowed;
			ov.AllowGroupSwapping = AllowGroupSwapping.NotAllowed;
			ov.AllowMultiCellOperations = AllowMultiCellOperation.None;
			ov.AllowRowFiltering = DefaultableBoolean.False;
			ov.AllowRowSummaries = AllowRowSummaries.False;
			ov.BorderStyleCell = UIElementBorderStyle.None;
			ov.BorderStyleRow = UIElementBorderStyle.Solid;
			// Column headers are hidden, so each row reads as a card rather than a table.
			baseBand.ColHeadersVisible = false;

			// Hides every column first, so only the four columns unhidden below are shown. Id and
			// DatumInActief stay hidden.
			MaakKolommenOnzichtbaar(baseBand);

			InitKolomApplicatieNaam(ref baseBand);
			InitKolomMelding(ref baseBand);
			InitKolomUrl(ref baseBand);
			InitKolomDatum(ref baseBand);

			// Zichtbaarheidsvolgorde aanpassen
			baseBand.Columns[KOLOM_APPLICATIE].Header.VisiblePosition = 0;
			baseBand.Columns[KOLOM_MELDING].Header.VisiblePosition = 1;
			baseBand.Columns[KOLOM_URL].Header.VisiblePosition = 2;
			baseBand.Columns[KOLOM_DATUM].Header.VisiblePosition = 3;

			// ColumnLayout puts each column at the origin and span set below instead of in a
			// single line.
			baseBand.RowLayoutStyle = RowLayoutStyle.ColumnLayout;

			// The logo takes column 0 and spans three rows. Melding, Url and DatumActief are
			// stacked in rows 0 to 2 of column 1.
			SetRowLayoutColumnInfo(baseBand.Columns[KOLOM_APPLICATIE].RowLayoutColumnInfo, 0, 0, 1, 3, new System.Drawing.Size(120, 120));
			SetRowLayoutColumnInfo(baseBand.Columns[KOLOM_MELDING].RowLayoutColumnInfo, 1, 0, 1, 1, new System.Drawing.Size(540, 80));
			SetRowLayoutColumnInfo(baseBand.Columns[KOLOM_URL].RowLayoutColumnInfo, 1, 1, 1, 1, new System.Drawing.Size(0, 20));
			SetRowLayoutColumnInfo(baseBand.Columns[KOLOM_DATUM].RowLayoutColumnInfo, 1, 2, 1, 1, new System.Drawing.Size(0, 20));

		}

		/// <summary>
		/// Origins and spans count layout cells. For example, origin 1,2 with span 1,1 places a
		/// column in the second layout column, third layout row, one cell in size.
		/// </summary>
		private static void SetRowLayoutColumnInfo(RowLayoutColumnInfo columenLayoutInfo, int originX, int originY, int spanX, int spanY, System.Drawing.Size size)
		{
			columenLayoutInfo.OriginX = originX;
			columenLayoutInfo.OriginY = originY;
			columenLayoutInfo.SpanX = spanX;
			columenLayoutInfo.SpanY = spanY;
			columenLayoutInfo.PreferredCellSize = size;
		}

		private void GridNieuws_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// Only data rows carry an application name to turn into a logo.
			if (!e.Row.IsDataRow)
				return;

			var cell = e.Row.Cells[KOLOM_APPLICATIE];

			// InitializeRow can fire again for the same row. Once the logo is set, the cell value
			// is empty, so re-reading the text would pick the wrong logo.
			if (cell.Appearance.ImageBackground is not null)
				return;

			// The displayed name picks the logo: text equal to BRB0344 gets the Ixtavo logo, and
			// any other name, including empty text, gets the 64 by 64 application icon.
			var teToonLogo = cell.Text == ProjectResources.BRB0344
				? ProjectResources.Ixtavo_logo
				: ProjectResources.Calculeren_voor_Bouw_en_Installatie_64x64;

			cell.Appearance.ImageBackground = teToonLogo;
			// Clears the name so only the logo shows. From here on, the check above is the only
			// thing that keeps the chosen logo.
			cell.Value = string.Empty;

		}

		private void GridNieuws_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
		{
			// Double-clicks on the Url column itself are not handled here.
			var keyColumn = e.Cell.Column.Key;
			// These are the three other visible columns. Each one opens the row's link.
			if (keyColumn == KOLOM_APPLICATIE ||
				keyColumn == KOLOM_MELDING ||
				keyColumn == KOLOM_DATUM)
			{
				// Uses the active row; nothing is launched when its Url is empty.
				if (!string.IsNullOrEmpty(m_gridNieuws.ActiveRow.Cells[KOLOM_URL].Text))
				{
					// UseShellExecute must be true for .NET to hand a URL to the default program
					// instead of trying to start it as an executable.
					var processStartInfo = new ProcessStartInfo(m_gridNieuws.ActiveRow.Cells[KOLOM_URL].Text) { UseShellExecute = true };
					var launch = new Process { StartInfo = processStartInfo };
					launch.Start();
				}
			}
		}

		/// <summary>
		/// Designer setup with twelve appearances whose fonts come from resources. The grid events
		/// are wired last, after its properties are set, and EndInit and ResumeLayout close the
		/// batch of changes opened with BeginInit and SuspendLayout.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(BucNieuws));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			m_gridNieuws = new UltraGrid();
			nieuwsItemDatasetBindingSource = new BindingSource(components);
			((ISupportInitialize)(m_gridNieuws)).BeginInit();
			((ISupportInitialize)(nieuwsItemDatasetBindingSource)).BeginInit();
			SuspendLayout();
			// 
			// m_gridNieuws
			// 
			m_gridNieuws.DataSource = nieuwsItemDatasetBindingSource;
			appearance1.BackColor = SystemColors.Window;
			appearance1.BorderColor = SystemColors.InactiveCaption;
			resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
			resources.ApplyResources(appearance1, "appearance1");
			appearance1.ForceApplyResources = "FontData|";
			m_gridNieuws.DisplayLayout.Appearance = appearance1;
			m_gridNieuws.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
			m_gridNieuws.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
			appearance2.BackColor = SystemColors.ActiveBorder;
			appearance2.BackColor2 = SystemColors.ControlDark;
			appearance2.BackGradientStyle = GradientStyle.Vertical;
			appearance2.BorderColor = SystemColors.Window;
			resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
			resources.ApplyResources(appearance2, "appearance2");
			appearance2.ForceApplyResources = "FontData|";
			m_gridNieuws.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = SystemColors.GrayText;
			resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
			resources.ApplyResources(appearance3, "appearance3");
			appearance3.ForceApplyResources = "FontData|";
			m_gridNieuws.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			m_gridNieuws.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
			appearance4.BackColor = SystemColors.ControlLightLight;
			appearance4.BackColor2 = SystemColors.Control;
			appearance4.BackGradientStyle = GradientStyle.Horizontal;
			appearance4.ForeColor = SystemColors.GrayText;
			resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
			resources.ApplyResources(appearance4, "appearance4");
			appearance4.ForceApplyResources = "FontData|";
			m_gridNieuws.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			m_gridNieuws.DisplayLayout.MaxColScrollRegions = 1;
			m_gridNieuws.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = SystemColors.Window;
			appearance5.ForeColor = SystemColors.ControlText;
			resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
			resources.ApplyResources(appearance5, "appearance5");
			appearance5.ForceApplyResources = "FontData|";
			m_gridNieuws.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = SystemColors.Highlight;
			appearance6.ForeColor = SystemColors.HighlightText;
			resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
			resources.ApplyResources(appearance6, "appearance6");
			appearance6.ForceApplyResources = "FontData|";
			m_gridNieuws.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			m_gridNieuws.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
			m_gridNieuws.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
			appearance7.BackColor = SystemColors.Window;
			resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
			resources.ApplyResources(appearance7, "appearance7");
			appearance7.ForceApplyResources = "FontData|";
			m_gridNieuws.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
			resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
			resources.ApplyResources(appearance8, "appearance8");
			appearance8.ForceApplyResources = "FontData|";
			m_gridNieuws.DisplayLayout.Override.CellAppearance = appearance8;
			m_gridNieuws.DisplayLayout.Override.CellClickAction = CellClickAction.CellSelect;
			m_gridNieuws.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = SystemColors.Control;
			appearance9.BackColor2 = SystemColors.ControlDark;
			appearance9.BackGradientAlignment = GradientAlignment.Element;
			appearance9.BackGradientStyle = GradientStyle.Horizontal;
			appearance9.BorderColor = SystemColors.Window;
			resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
			resources.ApplyResources(appearance9, "appearance9");
			appearance9.ForceApplyResources = "FontData|";
			m_gridNieuws.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			resources.ApplyResources(appearance10, "appearance10");
			resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
			appearance10.ForceApplyResources = "FontData|";
			m_gridNieuws.DisplayLayout.Override.HeaderAppearance = appearance10;
			m_gridNieuws.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			m_gridNieuws.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
			resources.ApplyResources(appearance11, "appearance11");
			appearance11.ForceApplyResources = "FontData|";
			m_gridNieuws.DisplayLayout.Override.RowAppearance = appearance11;
			m_gridNieuws.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			appearance12.BackColor = SystemColors.ControlLight;
			resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
			resources.ApplyResources(appearance12, "appearance12");
			appearance12.ForceApplyResources = "FontData|";
			m_gridNieuws.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			m_gridNieuws.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
			m_gridNieuws.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
			m_gridNieuws.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
			resources.ApplyResources(m_gridNieuws, "m_gridNieuws");
			m_gridNieuws.Name = "m_gridNieuws";
			m_gridNieuws.InitializeLayout += GridNieuws_InitializeLayout;
			m_gridNieuws.InitializeRow += GridNieuws_InitializeRow;
			m_gridNieuws.DoubleClickCell += GridNieuws_DoubleClickCell;
			// 
			// BucNieuws
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(m_gridNieuws);
			Name = "BucNieuws";
			((ISupportInitialize)(m_gridNieuws)).EndInit();
			((ISupportInitialize)(nieuwsItemDatasetBindingSource)).EndInit();
			ResumeLayout(false);

		}
	}
}
