/*
 * A Windows Forms base control that can carry a title bar: a panel docked at the top holding a
 * bold label, built on demand when _ShowTitel is turned on and disposed when it is turned off. The
 * label's Paint handler draws the title rotated when the label is docked left, and its
 * BackColorChanged handler keeps the panel's color in step with the label. Services for the
 * application name and logging come from the IoC container. It also offers message box helpers and
 * empty virtual hooks for refreshing and selecting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Exceptions;
using Infragistics.Win.UltraWinSpellChecker;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
	[ToolboxItem(false)]
	public class BucTitel : BUserControl
	{
		public enum EWeergaveStatus
		{
			Onzichtbaar = 0,
			DirectVisible = 1,
			DockTitelLinks = 2
		}

		public enum PastDataType
		{
			AsText,
			AsDecimal,
			AsDate
		}

		public static BucTitel _ActiveView
		{
			get;
			set;
		}

		[Browsable(false)]
		public bool _ShowTitel
		{
			get
			{
				return m_ShowTitel;
			}
			set
			{
				m_ShowTitel = value;
				// The bar is built only when no label exists yet, so repeated true assignments do
				// not add a second panel.
				if (m_ShowTitel)
				{
					if (m_Label == null)
					{
						MaakTitelBalk();
					}
				}
				else
				{
					// The panel and label created by MaakTitelBalk are removed from the control tree.
					if (m_TitelPanel != null)
					{
						base.Controls.Remove(m_TitelPanel);
						m_TitelPanel.Dispose();
						m_TitelPanel = null;
					}
					// Clearing the reference lets a later true assignment rebuild the bar, and
					// makes the label-dependent members treat the title as absent.
					m_Label = null;
				}
				Invalidate();
			}
		}

		[Browsable(false)]
		public DockStyle _DockTitel
		{
			get
			{
				if (_Label != null)
				{
					return _Label.Dock;
				}
				return DockStyle.None;
			}
			set
			{
				// Without a label the value is dropped, not remembered for a bar built later.
				if (m_Label == null)
				{
					return;
				}
				// The label's thickness is swapped between height and width before the new dock
				// applies. Leaving a top dock, the height becomes the width, and the back color
				// set here is copied to the panel by the BackColorChanged handler.
				if (m_Label.Dock == DockStyle.Top)
				{
					int width = m_Label.Size.Height;
					m_Label.Width = width;
					m_Label.BackColor = Color.Purple;
				}
				else
				{
					// When leaving a left dock, the label's width becomes the label's height,
					// carrying the strip's thickness back across.
					int height = m_Label.Size.Width;
					m_Label.Height = height;
				}
				m_Label.Dock = value;
			}
		}

		[Browsable(false)]
		public Label _Label
		{
			get
			{
				return m_Label;
			}
			set
			{
				m_Label = value;
			}
		}

		[Browsable(false)]
		public bool _ToonProductNaam
		{
			get
			{
				if (m_Label == null)
				{
					return false;
				}
				// Any image on the label counts as the product name being shown.
				if (m_Label.Image != null)
				{
					return true;
				}
				return false;
			}
			set
			{
				// The setter has no effect unless the shared s_ToonProductNaam flag is set and a
				// label exists.
				if (!s_ToonProductNaam || m_Label == null)
				{
					return;
				}
				if (value)
				{
					if (s_ProductNaamImage != null)
					{
						m_Label.Image = s_ProductNaamImage;
					}
					m_Label.ImageAlign = ContentAlignment.MiddleRight;
				}
				else
				{
					m_Label.Image = null;
				}
			}
		}

		[Browsable(false)]
		public string _Titel
		{
			get
			{
				return m_Titel;
			}
			set
			{
				m_Titel = value;
				// MaakTitelBalk reads m_Titel when it builds a label later.
				if (m_Label != null)
				{
					m_Label.Text = m_Titel;
				}
			}
		}

		/// <summary>
		/// Field initializers run before the constructor body, so both services are resolved for
		/// every instance, including ones that never show a title.
		/// </summary>
		protected readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
		protected readonly ILogger<BucTitel> _logger = IoC.ResolveLogger<BucTitel>();

		private static bool s_ToonProductNaam;

		private static Image s_ProductNaamImage;

		private bool m_ShowTitel;

		private string m_Titel;

		/// <summary>
		/// One font shared by all instances, created on first use in SetIxtavo7TitelStyle.
		/// </summary>
		private static Font s_Ixtavo7TitelFont;

		protected System.Windows.Forms.Panel m_TitelPanel;

		private System.Windows.Forms.Label m_Label;

		public BucTitel()
		{
			InitializeComponent();
			base.Name = "BucTitel";
			m_Titel = ProjectResources.BRB0426;
		}

		private void BucTitel_Paint(Graphics grphcs)
		{
			Brush fontBrush = Brushes.White;
			if (m_Label != null && m_Label.Dock == DockStyle.Left)
			{
				// Rotating by -90 degrees maps a point (x, y) to (y, -x). With a label height of
				// 100, the start point (-98, 0) lands at (0, 98), so the text starts near the
				// bottom of the strip and reads upward.
				grphcs.RotateTransform(-90f);
				grphcs.DrawString(m_Titel, m_Label.Font, fontBrush, -LabelHoogte() + 2, 0f);
				grphcs.ResetTransform();
				// Clearing Text keeps the label from also drawing the title horizontally; the
				// title itself stays in m_Titel.
				m_Label.Text = null;
			}
		}

		/// <summary>
		/// The DockTitelLinks bit (value 2) is tested with a bitwise and: DockTitelLinks gives 2
		/// &amp; 2 = 2, true, while DirectVisible gives 1 &amp; 2 = 0, false.
		/// </summary>
		public static bool IsTitelLinks(EWeergaveStatus status)
		{
			return (status & EWeergaveStatus.DockTitelLinks) != 0;
		}

		private void Label_BackColorChanged()
		{
			// The label has a parent only after MaakTitelBalk adds it to the panel, so earlier
			// color changes are not copied.
			if (m_Label != null && m_Label.Parent != null)
			{
				m_Label.Parent.BackColor = m_Label.BackColor;
			}
		}

		public int LabelHoogte()
		{
			if (m_Label != null)
			{
				return m_Label.Height;
			}
			return 0;
		}

		internal virtual void MaakTitelBalk()
		{
			m_TitelPanel = new Panel();
			m_TitelPanel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			m_TitelPanel.Dock = DockStyle.Top;
			m_Label = new System.Windows.Forms.Label();
			m_Label.Paint += OnBucTitel_Paint;
			m_TitelPanel.Width = base.Width;
			m_Label.Width = m_TitelPanel.Width;
			m_Label.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			m_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			m_Label.ForeColor = System.Drawing.SystemColors.HighlightText;
			m_Label.Name = "m_Label";
			m_Label.AutoEllipsis = true;
			m_Label.Text = m_Titel;
			m_Label.BackColorChanged += OnLabel_BackColorChanged;
			// Set only after the label exists, because the setter ignores a null label.
			_ToonProductNaam = true;
			// Runs after the font is assigned, so the panel takes the label's current height.
			m_TitelPanel.Height = LabelHoogte();
			base.Controls.AddRange(new System.Windows.Forms.Control[1] { m_TitelPanel });
			m_TitelPanel.Controls.AddRange(new System.Windows.Forms.Control[1] { m_Label });
		}

		public virtual void SelecteerAlles()
		{
		}

		protected void SetIxtavo7TitelStyle()
		{
			// Forces the bar to exist, so the styling below has a label to act on.
			_ShowTitel = true;
			if (_Label != null)
			{
				_Label.BackColor = System.Drawing.SystemColors.Window;
				_Label.ForeColor = Color.Black;
				if (s_Ixtavo7TitelFont == null)
				{
					System.Drawing.FontStyle regular = System.Drawing.FontStyle.Regular;
					s_Ixtavo7TitelFont = new System.Drawing.Font(_Label.Font, regular);
				}
				_Label.Font = s_Ixtavo7TitelFont;
			}
		}

		protected void ToonMeldingStr(string message)
		{
			MessageBox.Show(this, message, _lanraVan.GeefApplicatieNaam(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		protected void ToonMeldingStr(string msg, string titel)
		{
			MessageBox.Show(this, msg, titel, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		public void ToonMeldingStr(Exception ex, MessageBoxIcon icon)
		{
			// The message box shows the localized text rather than the raw exception message.
			string loc = ExceptionLocalizer.TryLocalizeMessage(ex);
			MessageBox.Show(this, loc, _lanraVan.GeefApplicatieNaam(), MessageBoxButtons.OK, icon);
		}

		public void ToonMeldingStr(string msg, MessageBoxIcon icon)
		{
			MessageBox.Show(this, msg, _lanraVan.GeefApplicatieNaam(), MessageBoxButtons.OK, icon);
		}

		protected void ToonTitel(bool tonen)
		{
			// The title bar must already exist, because m_Label and its parent are dereferenced.
			m_Label.Parent.Visible = tonen;
		}

		/// <summary>
		/// Does nothing at this level; being virtual, a derived control can supply the refresh.
		/// </summary>
		public virtual void Verversen(ETeVerversen teVerversen)
		{
		}

		public virtual void Verversen(ETeVerversen teVerversen, int view)
		{
		}

		private void OnLabel_BackColorChanged(object sender, System.EventArgs e)
		{
			Label_BackColorChanged();
		}

		private void OnBucTitel_Paint(object sender, PaintEventArgs e)
		{
			BucTitel_Paint(e.Graphics);
		}
		private void BucTitel_Leave(object sender, EventArgs e) {
			// Leaving any instance clears the shared static, whichever view it held.
			_ActiveView = null;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Name = "BucTitel";
			base.Size = new System.Drawing.Size(568, 336);
			Leave += BucTitel_Leave;
			ResumeLayout(false);
		}
	}
}
