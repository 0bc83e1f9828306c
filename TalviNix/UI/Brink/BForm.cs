/*
 * Base Windows Forms form that remembers its normal-state size and position and saves or restores
 * them as one text entry per form type in a user settings store. When saving, a maximized form
 * uses its stored restore point and size. Coordinates can be made relative to the shared client
 * window. The entry has the form "state,x,y,width,height". Restoring parses those five integers,
 * keeps the point within the client area, centers the form if it falls outside, and then applies
 * the window state. The size, location and load overrides keep the restore fields current while
 * the form is Normal.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using TalviNix.DependencyConfiguration;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using LanraVan;

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Ixtavo basis formulier.
	/// </summary>
	public class BForm : Form
	{
		/// <summary>
		/// Last size seen in the Normal state; saving reads it for a maximized form, and
		/// OnSizeChanged reapplies it outside Normal.
		/// </summary>
		private Size m_RestoreSize;
		/// <summary>
		/// Set only while OnSizeChanged assigns Size itself, so the size change that assignment
		/// raises is not handled again.
		/// </summary>
		private bool m_RestoreSizeZetten;

		/// <summary>
		/// Last location seen in the Normal state; OnLocationChanged moves the form back here when
		/// it is not Normal.
		/// </summary>
		private Point m_RestorePoint;

		private Container components;

		protected readonly Configuratie.Interfaces.ILanraVan _lanraVan = IoC.Resolve<Configuratie.Interfaces.ILanraVan>();

		/// <summary>
		/// Static, so every form shares one client; it is the frame for relative coordinates and
		/// for the bounds check on restore.
		/// </summary>
		protected static readonly ITradClient _client = IoC.Resolve<ITradClient>();

		/// <summary>
		/// Vaste of instelbare Ident van dit element.
		/// </summary>
		[Browsable(false)]
		public string _Ident { get; set; } = string.Empty;

		/// <summary>
		/// Builds a new Font on each access.
		/// </summary>
		public static Font IxtavoDefaultFont
			=> new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point);

		internal Size _RestoreSize 
			=> m_RestoreSize;

		internal Point _RestorePoint 
			=> m_RestorePoint;

		public virtual string DockFileIdentifier
			=> GetType().Name;


		public virtual string ToolbarsFileIdentifier
			=> GetType().Name;

		public BForm()
		{
			InitializeComponent();

			Font = IxtavoDefaultFont;
		}

		/// <summary>
		/// Bewaar de formulierlocatie
		/// </summary>
		/// <param name="relatief">Relatief true/false</param>
		public void BewaarFormLocatie(bool relatief)
		{
			BewaarFormLocatie(this, relatief);
		}

		/// <summary>
		/// Bewaar de formulierlocatie
		/// </summary>
		/// <param name="form">Het te bewaren formulier</param>
		/// <param name="relatief">Relatief true/false</param>
		private void BewaarFormLocatie(BForm form, bool relatief)
		{
			FormWindowState formWindowState = form.WindowState;
			if (formWindowState != FormWindowState.Minimized)
			{
				string name = form.GetType().Name;

				// A maximized form's Location is not its normal position, so the restore point is
				// stored instead.
				Point point = formWindowState == FormWindowState.Maximized ? form._RestorePoint : form.Location;
				if (relatief)
				{
					point = _client.PointToClient(point);
				}

				int x;
				int y;
				int width;
				int height;
				if (formWindowState == FormWindowState.Maximized)
				{
					x = point.X;
					y = point.Y;
					width = form._RestoreSize.Width;
					height = form._RestoreSize.Height;
				}
				else
				{
					x = point.X;
					y = point.Y;
					width = form.Size.Width;
					height = form.Size.Height;
				}

				FormWindowState formWindowState2 = form.WindowState;
				// For an MDI child with an active child present, the stored state is taken from
				// that active child.
				if (form.IsMdiChild && _client.ActiveMdiChild != null)
				{
					formWindowState2 = _client.ActiveMdiChild.WindowState;
				}

				// Example: a Normal form at (10,20) of 800x600 is stored as "0,10,20,800,600".
				string value = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}", new object[5] { (int)formWindowState2, x, y, width, height });

				// Keyed by type name, so all instances of one form type share one entry.
				_lanraVan.Dialog.FormLocations.AddOrUpdate(name, value, "User");
			}
		}

		/// <summary>
		/// Instellen van de formulierlocatie
		/// </summary>
		/// <param name="relatief">Relatief true/false</param>
		public void InstellenFormLocatie(bool relatief)
		{
			InstellenFormLocatie(this, relatief);
		}

		/// <summary>
		/// Instellen van de formulierlocatie
		/// </summary>
		/// <param name="form">Het formulier</param>
		/// <param name="relatief">Relatief true/false</param>
		private void InstellenFormLocatie(BForm form, bool relatief)
		{
			string name = form.GetType().Name;
			string value = _lanraVan.Dialog.FormLocations.Values.GetValue(name, string.Empty);
			if (!string.IsNullOrEmpty(value))
			{
				string[] array = value.Split(',');
				// Values that are short or do not parse are ignored; fields after the fifth are
				// ignored.
				if (array.Length >= 5 && int.TryParse(array[0], out var result) && int.TryParse(array[1], out var result2) && int.TryParse(array[2], out var result3) && int.TryParse(array[3], out var result4) && int.TryParse(array[4], out var result5))
				{
					form.SuspendLayout();
					// A zero or negative saved size skips positioning, but the saved state is
					// still applied below.
					if (result4 > 0 && result5 > 0)
					{
						Point point = new Point(result2, result3);
						if (relatief)
						{
							point = _client.PointToScreen(point);
						}

						int num = _client.ClientSize.Width;
						int num2 = _client.ClientSize.Height;
						Rectangle clientRectangle = _client.ClientRectangle;
						// The second screen widens the allowed area. Example: a client 1920 wide
						// and a second screen 1280 wide at X=-1280 give a rectangle starting 1280
						// further left and 3200 wide.
						if (Screen.AllScreens.Length > 1)
						{
							int width = Screen.AllScreens[1].WorkingArea.Width;
							num += width;
							clientRectangle.Width += width;
							if (Screen.AllScreens[1].WorkingArea.X < 0)
							{
								clientRectangle.X -= width;
							}
						}

						if (_client.WindowState != FormWindowState.Minimized)
						{
							// An out-of-range coordinate is reset to 0 only while the client is
							// not minimized.
							if (point.X > num)
							{
								point.X = 0;
							}

							if (point.Y > num2)
							{
								point.Y = 0;
							}
						}

						// If the saved bounds do not overlap the widened client rectangle, the
						// form is centered instead of placed.
						if (!clientRectangle.IntersectsWith(new Rectangle(point.X, point.Y, result4, result5)))
						{
							form.StartPosition = FormStartPosition.CenterScreen;
						}
						else
						{
							form.m_RestorePoint = point;
							form.m_RestoreSize = new Size(result4, result5);
							form.Location = point;
							// The size is applied only for a saved state of 0 (Normal); otherwise
							// it is kept only as the restore size.
							if (result == 0)
							{
								form.Width = result4;
								form.Height = result5;
							}
						}
					}

					if ((int)form.WindowState != result)
					{
						form.WindowState = (FormWindowState)result;
						// The client is repainted after the form's state changes.
						_client.Refresh();
					}

					form.ResumeLayout();
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (WinformsExtensions.IsInDesignMode(this))
			{
				return;
			}

			// Seeds the restore size for a form that opens in Normal.
			if (base.WindowState == FormWindowState.Normal)
			{
				m_RestoreSize = base.Size;
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			if (base.IsHandleCreated)
			{
				// The state is read before the event is raised and decides the branch below.
				FormWindowState windowState = base.WindowState;
				base.OnSizeChanged(e);
				if (windowState == FormWindowState.Normal)
				{
					m_RestoreSize = base.Size;
				}
				else if (m_RestoreSize.Height > 0 && m_RestoreSize.Width > 0 && !m_RestoreSizeZetten)
				{
					// Mono answers this size of a maximized window with a new size change.
					m_RestoreSizeZetten = true;
					// Moves the size back to the normal-state size whenever the form is not
					// Normal.
					base.Size = m_RestoreSize;
					m_RestoreSizeZetten = false;
				}
			}
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);
			if (base.WindowState == FormWindowState.Normal)
			{
				m_RestorePoint = base.Location;
			}
			else
			{
				// Outside Normal, the form is moved back to the saved normal-state point.
				base.Location = m_RestorePoint;
			}
		}

		public bool IsDocument(string ident)
		{
			// Case-insensitive, culture-aware comparison with the form's Ident.
			return string.Compare(_Ident, ident, ignoreCase: true, CultureInfo.CurrentCulture) == 0;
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
		/// Designer settings; font auto-scaling uses the 9x20 base dimensions.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			base.AutoScaleDimensions = new SizeF(9f, 20f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(696, 429);
			base.Name = "BForm";
			base.ShowInTaskbar = false;
			Text = "BForm";
			ResumeLayout(false);
		}
	}
}
