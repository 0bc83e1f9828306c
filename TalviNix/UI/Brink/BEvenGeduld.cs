/*
 * Shows a single wait window with a red message. Tonen creates the window on first use and then
 * updates, shows and raises it. Verbergen only hides it, so every later call reuses the same
 * instance.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Form dat een wachtmelding toont.
	/// </summary>
	public class BEvenGeduld : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared instance; it stays alive after Verbergen and is reused by the next Tonen.
		/// </summary>
		static BEvenGeduld s_EvenGeduld;

        private System.Windows.Forms.Label m_lblVerklaring;
        /// <summary>
        /// Benodigde designer variabele.
        /// </summary>
        private System.ComponentModel.Container components = null;

		private BEvenGeduld()
		{
			InitializeComponent();
			Show();
		}
		void	Toon(string verklaring)
		{
			m_lblVerklaring.Text = verklaring;
			Visible = true;
			BringToFront();
			// Refresh repaints at once, so the new text appears even while the caller keeps the UI
			// thread busy.
			Refresh();
		}
		public static void Tonen(string verklaring)
		{
			if (s_EvenGeduld == null)
				s_EvenGeduld = new BEvenGeduld();
			s_EvenGeduld.Toon(verklaring);
		}
		public static void Verbergen()
		{
			if (s_EvenGeduld != null)
				s_EvenGeduld.Visible = false;
		}

		/// <summary>
		/// Resources opruimen die nog in gebruik zijn.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Deze methode gebruikt u om de hierin opgenomen code te wijzigen met de Designer.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BEvenGeduld));
			this.m_lblVerklaring = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_lblVerklaring
			// 
			resources.ApplyResources(this.m_lblVerklaring, "m_lblVerklaring");
			this.m_lblVerklaring.ForeColor = System.Drawing.Color.Red;
			this.m_lblVerklaring.Name = "m_lblVerklaring";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.m_lblVerklaring);
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BEvenGeduld";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
