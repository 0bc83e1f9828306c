/*
 * Extends the standard print preview dialog with first, previous, next and last page buttons and
 * with mouse-wheel paging. The constructor loads the designer image list, then MaakBrinkControls
 * finds the built-in preview control, tool strip, page number box and buttons and inserts the four
 * extra buttons. Their clicks all go through ToolStrip_Click to the page handlers. On load the
 * window takes its size and position from the resolved client.
 */
using System; 
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.UI.Extensions;
using Microsoft.Extensions.Logging;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Brink
{
	[ToolboxItem(false)]
    public class BPrintPreviewDialog : PrintPreviewDialog
    {
        private readonly ITradClient _client = DependencyConfiguration.IoC.Resolve<ITradClient>();
        private readonly ILogger<BPrintPreviewDialog> _logger = DependencyConfiguration.IoC.ResolveLogger<BPrintPreviewDialog>();
		private const int c_MaxPagNr = 99999;
        private ToolStrip m_ToolStrip;
		private NumericUpDown m_UpDown;
		private PrintPreviewControl m_PrintPreviewControl;
		private ToolStripButton m_Close, m_Print;

		public BPrintPreviewDialog()
		{
			InitializeComponent();
			MaakBrinkControls();
            MouseWheel += new MouseEventHandler(BPrintPreviewDialog_MouseWheel);
        }

		/// <summary>
		/// Searches the dialog's own child controls; if any needed part is not found it returns
		/// without adding buttons, and any exception is only logged.
		/// </summary>
		private void MaakBrinkControls()
		{
            try
            {
                foreach (Control control in Controls)
                {
                    if (control is PrintPreviewControl)
                    {
                        m_PrintPreviewControl = control as PrintPreviewControl;
                    }
                    else if (control is ToolStrip)
                    {
                        m_ToolStrip = control as ToolStrip;
                    }
                }

                if (m_ToolStrip != null)
                {
                    foreach (Control control in m_ToolStrip.Controls)
                    {
                        if (control is NumericUpDown)
                        {
                            m_UpDown = control as NumericUpDown;
                        }
                    }

                    if (m_ToolStrip.Items.Count > 0)
                    {
                        foreach (ToolStripItem item in m_ToolStrip.Items)
                        {
                            // The loop keeps overwriting, so m_Close ends up as the last
                            // ToolStripButton in the strip, while m_Print is the first item.
                            if (item is ToolStripButton)
                            {
                                m_Close = item as ToolStripButton;
                            }
                        }
                        m_Print = m_ToolStrip.Items[0] as ToolStripButton;
                    }
                }

                if (m_PrintPreviewControl == null || m_ToolStrip == null || m_UpDown == null || m_Close == null)
                {
                    return;
                }
                // Index of the last existing image; the four images appended next get num + 1 to
                // num + 4, in the order of the four buttons created below.
                int num = m_ToolStrip.ImageList.Images.Count - 1;
                //knoppen toevoegen
                for (int i = 0; i < 4; i++)
                {
                    m_ToolStrip.ImageList.Images.Add(il_BrinkToolbar.Images[i]);
                }

                tsb_Eerste = MaakToolStripButton(num + 1, ProjectResources.BRB0270);
                tsb_Vorige = MaakToolStripButton(num + 2, ProjectResources.BRB0271);
                tsb_Volgende = MaakToolStripButton(num + 3, ProjectResources.BRB0272);
                tsb_Laatste = MaakToolStripButton(num + 4, ProjectResources.BRB0273);
            }
            catch (Exception e)
            {
                _logger.LogExceptionWithMessage(e);
            }
        }

		private ToolStripButton MaakToolStripButton(int imageIndex, string toolTip)
		{
			ToolStripButton btn = new ToolStripButton();
			btn.ImageIndex = imageIndex;
			btn.ToolTipText = toolTip;
			// Inserting at the close button's current index puts each new button just before it;
			// the close button shifts right each time, so the new buttons keep their creation
			// order.
			int index = m_ToolStrip.Items.IndexOf(m_Close);
			if (m_ToolStrip != null)
			{
				m_ToolStrip.Items.Insert(index, btn);
			}
			btn.Click += new System.EventHandler(this.ToolStrip_Click);
			return btn;
		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.IsInDesignMode())
            {
                return;
            }
            Width = _client.Width;
            Height = _client.Height;
            DesktopLocation = new Point(
                _client.DesktopLocation.X,
                _client.DesktopLocation.Y);
            SetTopLevel(true);
            if (m_UpDown != null)
            {
                // Lets the page number box go up to c_MaxPagNr.
                m_UpDown.Maximum = c_MaxPagNr;
            }
        }

		private void cmeerste_Click(object sender, EventArgs e)
		{
			m_PrintPreviewControl.StartPage = 0;
		}

		private void cmvorige_Click(object sender, EventArgs e)
		{
			// Does not go below page 0.
			if (m_PrintPreviewControl.StartPage > 0)
			{
                m_PrintPreviewControl.StartPage--;
			}
		}

		private void cmvolgende_Click(object sender, EventArgs e)
		{
			m_PrintPreviewControl.StartPage++;
		}

		private void cmlaatste_Click(object sender, EventArgs e)
		{
			// Jumps toward the end by asking for page c_MaxPagNr.
			m_PrintPreviewControl.StartPage = c_MaxPagNr;
		}

		/// <summary>
		/// Single click handler for the four added buttons, dispatching on which button sent the
		/// event.
		/// </summary>
		private void ToolStrip_Click(object sender, EventArgs e)
		{
			if (sender == tsb_Eerste)
			{
				cmeerste_Click(sender, e);
			}
			else if (sender == tsb_Vorige)
			{
				cmvorige_Click(sender, e);
			}
			else if (sender == tsb_Volgende)
			{
				cmvolgende_Click(sender, e);
			}
			else if (sender == tsb_Laatste)
			{
				cmlaatste_Click(sender, e);
			}
		}

        private void BPrintPreviewDialog_MouseWheel(object sender, MouseEventArgs e)
        {
            // Takes the first child control as the preview control.
            PrintPreviewControl previewControl = (PrintPreviewControl)Controls[0];
            // Wheel up (delta above 1) pages back and any other delta pages forward, both only at
            // zoom 1.0 or less.
            if (e.Delta > 1)
            {
                if (previewControl.Zoom <= 1.0)
                {
                    cmvorige_Click(this, new EventArgs());
                }
            }
            else if (previewControl.Zoom <= 1.0)
            {
                cmvolgende_Click(this, new EventArgs());
            }
        }

		public void DemoFunctionaliteit(bool demo)
		{
			if (m_Print != null)
			{
				// In demo mode the print button is disabled.
				m_Print.Enabled = !demo;
			}
		}

		private void BPrintPreviewDialog_Load(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BPrintPreviewDialog));
			this.il_BrinkToolbar = new ImageList(components);
			this.SuspendLayout();
			// 
			// il_BrinkToolbar
			// 
			this.il_BrinkToolbar.ColorDepth = ColorDepth.Depth8Bit;
			this.il_BrinkToolbar.ImageStream = ((ImageListStreamer)(resources.GetObject("il_BrinkToolbar.ImageStream")));
			this.il_BrinkToolbar.TransparentColor = System.Drawing.Color.Transparent;
			this.il_BrinkToolbar.Images.SetKeyName(0, "");
			this.il_BrinkToolbar.Images.SetKeyName(1, "");
			this.il_BrinkToolbar.Images.SetKeyName(2, "");
			this.il_BrinkToolbar.Images.SetKeyName(3, "");
			// 
			// BPrintPreviewDialog
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "BPrintPreviewDialog";
			this.Load += new EventHandler(this.BPrintPreviewDialog_Load);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ImageList il_BrinkToolbar;
		private ToolStripButton tsb_Eerste;
		private ToolStripButton tsb_Vorige;
		private ToolStripButton tsb_Volgende;
		private ToolStripButton tsb_Laatste;
		private IContainer components;
	}
}
