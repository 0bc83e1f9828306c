/*
 * A modal OK/Cancel dialog that lists measurement sheets in an embedded `BucBeheerMeetstaten` and
 * exposes the chosen one through `_Meetstaat`. The constructor builds and refreshes the list, and
 * loading sizes its columns and moves to the first item. Both the OK button and the list's default
 * action go through `cm_Ok_Click_ToonMeetstatenDlg`, which reads the focused item's `Tag`.
 */
namespace TalviNix.UI.Brink {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using TalviNix.BL. Brink;
	using TalviNix.UI.Extensions;

	public class BToonMeetstatenDlg : BOkCancelDialog {
		#region attr
		private readonly IList<BMeetstaat> m_Meetstaten;
		private BMeetstaat m_Meetstaat;
		private BucBeheerMeetstaten m_BucMeetstaten;
		#endregion

		#region _Meetstaat
		public BMeetstaat _Meetstaat {
			get { return m_Meetstaat; }
		}
		#endregion

		#region Constructor
		public BToonMeetstatenDlg(IList<BMeetstaat> meetstaten, IMeetstaatDocument meetstaatdocument) {
			this.InitializeComponent();
			this.m_Meetstaten = meetstaten;
			this.MaakBucMeetstaten(meetstaatdocument);
			this.m_BucMeetstaten.Verversen(-1);
		}
		#endregion

		#region MaakBucMeetstaten
		private void MaakBucMeetstaten(IMeetstaatDocument meetstaatdocument) {
			this.m_BucMeetstaten = new BucBeheerMeetstaten(this, meetstaatdocument, this.m_Meetstaten, true, true);
			this.m_BucMeetstaten.Location = new Point(8, 8);
			// The list fills the width minus 24 pixels and stops 16 pixels above the OK button.
			this.m_BucMeetstaten.Size = new Size(this.Width - 24, this._Ok.Top - 16);
			this.m_BucMeetstaten._ListviewDefaultAktieDlgte = OnDefaultAktie;
			this.Controls.Add(this.m_BucMeetstaten);
			this.m_BucMeetstaten.TabIndex = 0;
			this.m_BucMeetstaten.BringToFront();
		}
		#endregion

		#region EventHandlers

		#region OnDefaultAktie
		public void OnDefaultAktie(object sender, EventArgs e) {
			this.cm_Ok_Click_ToonMeetstatenDlg(sender, e);
		}
		#endregion

		#region cm_Ok_Click_ToonMeetstatenDlg
		/// <summary>
		/// The result is reset first so no earlier choice remains. Without a focused item the base
		/// OK handler is not called and the dialog stays open; a `Tag` that is not a `BMeetstaat`
		/// still confirms, with a null result.
		/// </summary>
		private void cm_Ok_Click_ToonMeetstatenDlg(object sender, EventArgs e) {
			this.m_Meetstaat = null;
			ListViewItem lvi = this.m_BucMeetstaten._ListView.FocusedItem;
			if (lvi != null) {
				this.m_Meetstaat = lvi.Tag as BMeetstaat;
				this.Cm_Ok_Click(sender, e);
			}
		}
		#endregion

		#endregion

		#region OnLoad
		/// <summary>
		/// Column widths and the first selection are applied at load, once the dialog's size is
		/// final.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			if (this.IsInDesignMode()) {
				return;
			}

			this.m_BucMeetstaten.BreedteListviewKolomWijzigen();
			this.m_BucMeetstaten.GaNaarItem(0);
			this.m_BucMeetstaten.Visible = true;
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BToonMeetstatenDlg));
			this.SuspendLayout();
			//
			// cm_Ok
			//
			resources.ApplyResources(this.cm_Ok, "cm_Ok");
			this.cm_Ok.Click += new System.EventHandler(this.cm_Ok_Click_ToonMeetstatenDlg);
			//
			// cm_Cancel
			//
			resources.ApplyResources(this.cm_Cancel, "cm_Cancel");
			//
			// BToonMeetstatenDlg
			//
			resources.ApplyResources(this, "$this");
			this.Name = "BToonMeetstatenDlg";
			this.ResumeLayout(false);
		}

		private IContainer components;
	}
}
