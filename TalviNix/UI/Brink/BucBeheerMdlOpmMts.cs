/*
 * Hosts a model manager, optionally stacked above a measurement-sheet manager with a splitter
 * between them, inside a parent control, and remembers the panel layout separately for each
 * management mode. The constructor builds the child panels and docks this control into the parent.
 * The first resize after construction loads a saved comma-separated layout string from the
 * _lanraVan.Beheer settings and applies its pixel heights. Leaving the control or losing focus
 * rebuilds that string from the current heights, and Dispose writes it back under the setting for
 * the current mode. Double-clicking section labels collapses or expands sections, reusing the
 * heights kept in m_Grootte.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.UI.Extensions;
using static TalviNix.UI.Program;
using static TalviNix.UI.Programma.BClient;
using Infragistics.Win.UltraWinTabControl;
using TalviNix.UI.LicenseModule;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;
using LanraVan;

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Venster voor beheer modellen, opmaken en meetstaatmodellen
	/// </summary>
	[ToolboxItem(false)]
	public class BucBeheerMdlOpmMts : BucTitel
	{
		/// <summary>
		/// Constructor. 
		/// </summary>
		public BucBeheerMdlOpmMts(ContainerControl ParWin, BucBeheerModellen.ESjabloonBeheer mode, bool alleenlezen)
			: this(ParWin, null, mode, alleenlezen)
		{
		}

		/// <summary>
		/// Constructor. 
		/// </summary>
		public BucBeheerMdlOpmMts(ContainerControl ParWin, IMeetstaatDocument meetstaatDocument, BucBeheerModellen.ESjabloonBeheer mode, bool alleenlezen)
		{
			InitializeComponent();
			m_Mode = mode;
			m_Alleenlezen = alleenlezen;
			// Default pixel heights, indexed as model section, format section and
			// measurement-sheet section; LeesVensterStatus and the toggle methods overwrite them.
			m_Grootte = new[] { 30, 30, 40 };

			Dock = DockStyle.Fill;

			// The child panels must exist before the control joins the parent, because adding it
			// can raise resize events that touch them.
			MaakVensters(meetstaatDocument);
			ParWin.Controls.Add(this);
			// Set last so OnSizeChanged skips the resizes fired during construction and loads the
			// saved layout on a later resize.
			m_IsInitialized = true;
		}
		private readonly ILicenseProvider _licenseProvider = IoC.Resolve<ILicenseProvider>();
		private bool m_First = true;

		/// <summary>
		/// Controls docked later in z-order take their edge first; AddRange puts the model manager
		/// at the back, so it takes the top, the splitter sits under it and the measurement-sheet
		/// manager fills the rest.
		/// </summary>
		protected virtual void MaakVensters(IMeetstaatDocument meetstaatDocument)
		{
			MaakBeheerModellen();
			if (m_ToonMeetstaten)
			{
				m_Splitter = new Splitter();
				m_Splitter.Dock = DockStyle.Top;
				m_Splitter.Move += Splitter_Move;

				// meetstaatperspectief en algemeen modelopmaakbeheer kan niet samen ongeacht toegekende rechten
				if (IsMeetstaatInBegroting())
				{
					m_BucBeheerMeetstaten = new BucBeheerMeetstaten(this, meetstaatDocument, null, false, m_Alleenlezen) { Dock = DockStyle.Fill };
					Controls.AddRange(new Control[] { m_BucBeheerMeetstaten, m_Splitter, m_BucBeheerModellen });
				}
				else
				{
					Controls.AddRange(new Control[] { m_BucBeheerModellen });
				}
			}
			else
			{
				m_BucBeheerModellen.Dock = DockStyle.Fill;
				Controls.AddRange(new Control[] { m_BucBeheerModellen });
			}
		}

		/// <summary>
		/// Creeert het onderdeel BeheerModellen
		/// </summary>
		protected virtual void MaakBeheerModellen()
		{
			// Created hidden; OnVisibleChanged shows it once this control becomes visible.
			m_BucBeheerModellen = new BucBeheerModellen(this, m_Mode, m_Alleenlezen) { Visible = false };
			m_BucBeheerModellen.Dock = DockStyle.Top;
		}

		[Browsable(false)]
		public BucBeheerModellen _BucBeheerModellen
		{
			get { return m_BucBeheerModellen; }
		}

		[Browsable(false)]
		public BucBeheerMeetstaten _BucBeheerMeetstaten
		{
			get { return m_BucBeheerMeetstaten; }
		}

		/// <summary>
		/// Reads false when no measurement-sheet manager was created, and setting it then does
		/// nothing.
		/// </summary>
		public bool _BucBeheerMeetstatenVisible
		{
			get { return m_BucBeheerMeetstaten != null && m_BucBeheerMeetstaten.Visible; }
			set
			{
				if (m_BucBeheerMeetstaten != null)
					m_BucBeheerMeetstaten.Visible = value;
			}
		}

		/// <summary>
		/// Write-only latch: false is ignored, and only OnEnter clears the flag after refreshing.
		/// </summary>
		public bool _Gewijzigd
		{
			set
			{
				if (value)
					m_Gewijzigd = true;
			}
		}

		/// <summary>
		/// Builds the layout string that Dispose saves, and LeesVensterStatus reads it back in the
		/// same field order.
		/// </summary>
		private void BepaalVensterStatus()
		{
			var hoogteMdlOpmMts = Height;

			m_VensterStatus = string.Empty;
			if (IsMeetstaatInBegroting())
			{
				var hoogteOpmaakBeheer = m_BucBeheerModellen._BucOpmaken.Height;
				var zichtbaarMeetstBeh = "F";
				var hoogteMeetstaatBeheer = 0;
				var hoogteSplitter = 0;
				var zichtbaarOpmaakBeheer = m_BucBeheerModellen._ListView.Visible ? "T" : "F";
				var zichtbaarMeetstaatBeheer = m_BucBeheerModellen._BucOpmaken._ListView.Visible ? "T" : "F";

				if (m_ToonMeetstaten)
				{
					zichtbaarMeetstBeh = m_BucBeheerMeetstaten._ListView.Visible ? "T" : "F";
					hoogteMeetstaatBeheer = m_BucBeheerMeetstaten.Height;
					hoogteSplitter = m_Splitter.Height;
				}

				// The model section gets whatever height the other sections leave. Example: Height
				// 444, format 100, no measurement sheet or splitter gives 344, stored as
				// "344,100,0,T,T,F".
				var hoogteMdlBeheer = hoogteMdlOpmMts - hoogteOpmaakBeheer - hoogteMeetstaatBeheer - hoogteSplitter;
				m_VensterStatus = $"{hoogteMdlBeheer},{hoogteOpmaakBeheer},{hoogteMeetstaatBeheer},{zichtbaarOpmaakBeheer},{zichtbaarMeetstaatBeheer},{zichtbaarMeetstBeh}";
			}
			else
			{
				// meetstaatperspectief en algemeen modelopmaakbeheer kan niet samen ongeacht toegekende rechten
				var hoogteOpmaakBeheer = m_BucBeheerModellen._BucOpmaken.Height;
				// Example: Height 444 with a format section of 100 stores "344,100".
				var hoogteMdlBeheer = hoogteMdlOpmMts - hoogteOpmaakBeheer;
				m_VensterStatus = $"{hoogteMdlBeheer},{hoogteOpmaakBeheer}";
			}
		}

		/// <summary>
		/// Tests a flag bit, so any mode value that includes DocMeetstaatModel counts, not only an
		/// exact match.
		/// </summary>
		private bool IsMeetstaatInBegroting()
		{
			return (m_Mode & BucBeheerModellen.ESjabloonBeheer.DocMeetstaatModel) != 0;
		}

		private void LeesVensterStatus()
		{
			var toonAndereLijsten = new bool[3];
			m_VensterStatus = string.Empty;

			// meetstaatperspectief en algemeen modelopmaakbeheer kan niet samen ongeacht toegekende rechten
			if (IsMeetstaatInBegroting())
			{
				// Example: if the default height is 200, an unset setting yields
				// "200,200,0,T,T,F".
				var schermHoogte = BucBeheerModellen.GeefDefaultPanelHoogte(2);
				var defaultString = string.Format("{0},{1},{2},T,T,F", schermHoogte, schermHoogte, 0);
				// Only exact matches of the three modes have a setting; any other value, such as a
				// combination of flags, throws.
				switch (m_Mode)
				{
					case BucBeheerModellen.ESjabloonBeheer.ProgrammaModel:
						m_VensterStatus = _lanraVan.Beheer.Model_ProgrammaModel.Value ?? defaultString;
						break;
					case BucBeheerModellen.ESjabloonBeheer.AlgMeetstaatModel:
						m_VensterStatus = _lanraVan.Beheer.Model_AlgMeetstaatModel.Value ?? defaultString;
						break;
					case BucBeheerModellen.ESjabloonBeheer.DocMeetstaatModel:
						m_VensterStatus = _lanraVan.Beheer.Model_DocMeetstaatModel.Value ?? defaultString;
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
				var veldenArray = m_VensterStatus.Split(',');
				// Strings with any other number of fields are ignored, leaving the defaults in
				// m_Grootte.
				if (veldenArray.Length == 6)
				{
					try
					{
						m_Grootte[0] = int.Parse(veldenArray[0]);
						m_Grootte[1] = int.Parse(veldenArray[1]);
						m_Grootte[2] = int.Parse(veldenArray[2]);
						// 3 eerste lijsten
						toonAndereLijsten[0] = veldenArray[3] == "T";
						toonAndereLijsten[1] = veldenArray[4] == "T";
						toonAndereLijsten[2] = veldenArray[5] == "T";
					}
					catch (Exception ex)
					{
						// Earlier fields may already have been assigned when a later one fails, so
						// m_Grootte can hold a mix of saved and default heights.
						_logger.LogExceptionWithMessage(ex); // Defecte of subtiel andere invoer
					}
				}
			}
			else
			{
				var schermHoogte = BucBeheerModellen.GeefDefaultPanelHoogte(2);
				var defaultString = $"{schermHoogte},{schermHoogte}";
				switch (m_Mode)
				{
					case BucBeheerModellen.ESjabloonBeheer.ProgrammaModel:
						m_VensterStatus = _lanraVan.Beheer.Model_ProgrammaModel.Value ?? defaultString;
						break;
					case BucBeheerModellen.ESjabloonBeheer.AlgMeetstaatModel:
						m_VensterStatus = _lanraVan.Beheer.Model_AlgMeetstaatModel.Value ?? defaultString;
						break;
					case BucBeheerModellen.ESjabloonBeheer.DocMeetstaatModel:
						m_VensterStatus = _lanraVan.Beheer.Model_DocMeetstaatModel.Value ?? defaultString;
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
				var veldenArray = m_VensterStatus.Split(',');
				// This parse is not wrapped like the six-field branch, so a non-numeric field
				// throws out of this method.
				if (veldenArray.Length >= 2)
				{
					m_Grootte[0] = int.Parse(veldenArray[0]);
					m_Grootte[1] = int.Parse(veldenArray[1]);
				}

				m_BucBeheerModellen.Dock = DockStyle.Fill;
			}

			m_BucBeheerModellen._BucOpmaken.Height = m_Grootte[1];
			if (IsMeetstaatInBegroting())
			{
				// The model manager also contains the format section, so its height is the sum.
				// Example: 200 + 150 gives 350.
				m_BucBeheerModellen.Height = m_Grootte[0] + m_Grootte[1];
			}
		}

		/// <summary>
		/// Writes m_VensterStatus as it was last set, whether by BepaalVensterStatus on leave or
		/// lost focus or by LeesVensterStatus on the first resize.
		/// </summary>
		private void SchrijfVensterStatus()
		{
			switch (m_Mode)
			{
				case BucBeheerModellen.ESjabloonBeheer.DocMeetstaatModel:
					_lanraVan.Beheer.Model_DocMeetstaatModel.SetValue(m_VensterStatus, "User");
					break;
				case BucBeheerModellen.ESjabloonBeheer.ProgrammaModel:
					_lanraVan.Beheer.Model_ProgrammaModel.SetValue(m_VensterStatus, "User");
					break;
				case BucBeheerModellen.ESjabloonBeheer.AlgMeetstaatModel:
					_lanraVan.Beheer.Model_AlgMeetstaatModel.SetValue(m_VensterStatus, "User");
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private void BewaarVensterStatus()
		{
			SchrijfVensterStatus();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			BepaalVensterStatus();
			base.OnLostFocus(e);
		}

		/// <summary>
		/// wissel tussen maximale hoogte van meetstatenbeheer en modellenbeheer
		/// </summary>
		private void ToggleMeetstaten()
		{
			if (!m_ToonMeetstaten)
			{
				return;
			}

			// Refuses to collapse the measurement-sheet list while the model list is already
			// collapsed, so at least one of them stays open.
			if (m_BucBeheerMeetstaten._ListView.Visible && !m_BucBeheerModellen._ListView.Visible)
			{
				return;
			}

			m_BucBeheerMeetstaten._ListView.Visible = !m_BucBeheerMeetstaten._ListView.Visible;
			if (m_BucBeheerMeetstaten._ListView.Visible)
			{
				m_BucBeheerModellen.Dock = DockStyle.Top;
				m_Splitter.Dock = DockStyle.Top;
				m_Splitter.Enabled = true;
				m_BucBeheerMeetstaten.Dock = DockStyle.Fill;

				var hoogteMeetstaatBeheer = m_Grootte[2];
				// A stored height no larger than the label would reopen the section as a bare
				// label, so three label heights are used instead. Example: label 20, stored 15
				// gives 60, leaving 384 of 444 for models.
				if (m_Grootte[2] <= m_BucBeheerMeetstaten.LabelHoogte())
				{
					hoogteMeetstaatBeheer = m_BucBeheerMeetstaten.LabelHoogte() * 3;
				}

				m_BucBeheerModellen.Height = Height - hoogteMeetstaatBeheer;
				// Bringing it to the front makes it dock last, so Fill takes only the space left
				// by the top-docked panels.
				m_BucBeheerMeetstaten.BringToFront();
			}
			else
			{
				// The height before collapsing is kept in pixels, so the section can reopen at
				// that size. For example, a 120-pixel section stores 120.
				m_Grootte[2] = m_BucBeheerMeetstaten.Height;
				// Undocking first lets the model manager take Fill before this panel is re-docked
				// to the bottom.
				m_BucBeheerMeetstaten.Dock = DockStyle.None;
				m_BucBeheerModellen.Dock = DockStyle.Fill;
				m_BucBeheerMeetstaten.Dock = DockStyle.Bottom;
				m_Splitter.Dock = DockStyle.Bottom;
				m_Splitter.Enabled = false;
				m_BucBeheerMeetstaten.Height = m_BucBeheerMeetstaten.LabelHoogte();
				var hoogteMdlBeheer = Height - m_BucBeheerMeetstaten.LabelHoogte();
				m_BucBeheerModellen.Height = hoogteMdlBeheer;
				// Sending it to the back makes it dock first, so it claims its label-high strip at
				// the bottom before the model manager fills the rest.
				m_BucBeheerMeetstaten.SendToBack();
			}
		}

		/// <summary>
		/// wissel tussen maximale hoogte van modellenbeheer en meetstatenbeheer
		/// </summary>
		private void ToggleModellen()
		{
			if (!m_ToonMeetstaten)
			{
				return;
			}

			// Mirror of the guard in ToggleMeetstaten: the model list is not collapsed while the
			// measurement-sheet list is hidden.
			if (m_BucBeheerModellen._ListView.Visible && !m_BucBeheerMeetstaten._ListView.Visible)
			{
				return;
			}

			m_BucBeheerModellen._ListView.Visible = !m_BucBeheerModellen._ListView.Visible;
			if (m_BucBeheerModellen._ListView.Visible)
			{
				m_BucBeheerModellen.Dock = DockStyle.Top;
				m_Splitter.Dock = DockStyle.Top;
				m_Splitter.Enabled = false;
				m_BucBeheerMeetstaten.Dock = DockStyle.Fill;
				// Restores the height saved when this section was last collapsed, or the loaded or
				// default value.
				m_BucBeheerModellen.Height = m_Grootte[0];
			}
			else
			{
				m_BucBeheerModellen.Dock = DockStyle.Top;
				m_Splitter.Dock = DockStyle.Top;
				m_BucBeheerMeetstaten.Dock = DockStyle.Fill;

				// Height in pixels, as in ToggleMeetstaten. For example, 100 stores 100.
				m_Grootte[0] = m_BucBeheerModellen.Height;
				m_BucBeheerModellen.Height = m_BucBeheerModellen.LabelHoogte();
			}
		}

		private void ToggleOpmaken()
		{
			var pOpmaken = m_BucBeheerModellen._BucOpmaken;

			pOpmaken._ListView.Visible = !pOpmaken._ListView.Visible;

			if (pOpmaken._ListView.Visible)
			{
				m_BucBeheerModellen._Splitter.Enabled = true;
				// Same minimum as in ToggleMeetstaten: a stored height no larger than the label
				// reopens at three label heights.
				if (m_Grootte[1] <= m_BucBeheerModellen._BucOpmaken.LabelHoogte())
					pOpmaken.Height = m_BucBeheerModellen._BucOpmaken.LabelHoogte() * 3;
				else
					pOpmaken.Height = m_Grootte[1];
			}
			else
			{
				m_BucBeheerModellen._Splitter.Enabled = false;
				m_BucBeheerModellen._BucOpmaken.Dock = DockStyle.Bottom;

				// Height of the section in pixels. For example, 88 stores 88.
				m_Grootte[1] = pOpmaken.Height;
				pOpmaken.Height = pOpmaken.LabelHoogte();
			}
		}

		/// <summary>
		/// verversen van beheer meetstaten en beheer modellen
		/// </summary>
		public void Verversen(EBeheerVerversen teVerversen)
		{
			// The measurement-sheet manager is always refreshed completely, whatever part was
			// requested for the models.
			m_BucBeheerMeetstaten?.Verversen(ETeVerversen.Alles);

			m_BucBeheerModellen.Verversen(teVerversen);
		}

		public override void Verversen(ETeVerversen teVerversen, int view)
		{
			// The view argument is not used; this resolves to the ETeVerversen overload below.
			Verversen(teVerversen);
		}

		public override void Verversen(ETeVerversen teVerversen)
		{
			m_BucBeheerMeetstaten?.Verversen(teVerversen);
			m_BucBeheerModellen.Verversen(teVerversen);
		}

		private void LabelMeetstatenDoubleClick(object sender, EventArgs e)
		{
			ToggleMeetstaten();
		}

		private void LabelModellenDoubleClick(object sender, EventArgs e)
		{
			ToggleModellen();
		}

		private void LabelOpmakenDoubleClick(object sender, EventArgs e)
		{
			ToggleOpmaken();
		}

		protected override void OnLeave(EventArgs e)
		{
			BepaalVensterStatus();
			base.OnLeave(e);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (this.IsInDesignMode())
				return;

			if (!_licenseProvider.HeeftModuleMeten())
			{
				// Without the measuring module the whole control stays disabled and no
				// double-click handlers are attached.
				Enabled = false;
				return;
			}
			// koppel bij maken om ook bij met de hand geopende beheertypes deze optie te activeren
			// sluit meetstatenbeheerdere van deze mogelijkheid uit
			if (IsMeetstaatInBegroting())
			{
				// The labels can be absent, so each handler is attached only when its label
				// exists.
				if (m_BucBeheerModellen._Label != null)
					m_BucBeheerModellen._Label.DoubleClick += LabelModellenDoubleClick;

				if (m_BucBeheerModellen._BucOpmaken._Label != null)
					m_BucBeheerModellen._BucOpmaken._Label.DoubleClick += LabelOpmakenDoubleClick;

				if (m_ToonMeetstaten && m_BucBeheerMeetstaten._Label != null)
					m_BucBeheerMeetstaten._Label.DoubleClick += LabelMeetstatenDoubleClick;
			}
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);

			if (m_Gewijzigd)
			{
				Verversen(EBeheerVerversen.Alles);
				m_Gewijzigd = false;
			}

			// Also refreshes the measurement sheets when the model version they were built with
			// differs from the current one, even if no change was flagged.
			if (m_BucBeheerMeetstaten != null && m_BucBeheerMeetstaten._MeetstaatModelVersie != BucBeheerMeetstaten.GeefMeetstaatModelVersie())
			{
				m_BucBeheerMeetstaten.Verversen(ETeVerversen.Alles);
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			// Runs once, only after the constructor has finished, so the saved heights are applied
			// to a control that already has its real size.
			if (m_First && m_IsInitialized)
			{
				LeesVensterStatus();
				m_First = false;
			}
		}

		/// <summary>
		/// tonen van bijbehordende onderdelen
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			if (Visible)
				m_BucBeheerModellen.Visible = true;
		}

		private void Splitter_Move(object sender, EventArgs e)
		{
			if (m_BucBeheerModellen != null &&
				 m_BucBeheerModellen._BucOpmaken != null &&
				 m_BucBeheerModellen._BucOpmaken._ListView.Visible &&
				 !m_First)
			{
				// Keeps the format section a fixed fraction of the model manager. Example: factor
				// 0.4 and height 300 give 120, and the cast drops any fractional part.
				m_BucBeheerModellen._BucOpmaken.Height = (int)(m_BucBeheerModellen._OpmHoogFakt * m_BucBeheerModellen.Height);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Saves the layout before the child components are disposed.
				BewaarVensterStatus();
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		protected readonly bool m_Alleenlezen;
		private BucBeheerMeetstaten m_BucBeheerMeetstaten;
		protected BucBeheerModellen m_BucBeheerModellen;
		protected BucBeheerModellen.ESjabloonBeheer m_Mode;
		private Splitter m_Splitter;
		private readonly bool m_ToonMeetstaten;
		private readonly bool m_IsInitialized;
		/// <summary>
		/// Pixel heights that collapsed sections return to when they reopen, in the order models,
		/// formats, measurement sheets.
		/// </summary>
		private readonly int[] m_Grootte;

		/// <summary>
		/// Comma-separated layout: three heights and three T/F visibility flags in measurement
		/// modes, or two heights otherwise.
		/// </summary>
		private string m_VensterStatus;

		private bool m_Gewijzigd;

		#region Component Designer generated code
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.Name = "BucBeheerMeetstaten";
			this.Size = new System.Drawing.Size(508, 444);
		}
		#endregion
	}
}
