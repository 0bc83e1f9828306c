using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.DependencyConfiguration;

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Dialog listing the table layouts of the active grid; on OK the selected layout is applied to
	/// that grid.
	/// </summary>
	public class BDigitizerOverzicht : BOkCancelDialog
	{
		/// <summary>
		/// Ixtavo statics
		/// </summary>
		private readonly IBStatics _statics = IoC.Resolve<IBStatics>();

		private IContainer components;

		private ListBox m_lbxOpmaken;

		public BDigitizerOverzicht()
		{
			this.InitializeComponent();
			// The list stays empty when the active MDI child is not a grid child.
			BGridChild gridChild = this._client.ActiveMdiChild as BGridChild;
			if (gridChild != null)
				this.VulOpmakenList(gridChild);

		}

		public void VulOpmakenList(BChild child)
		{
			var opmaakChild = child._UcInChild.GeefActiefUc() as BGridChild.BGridsInChild.BGridMetOpmaak;
			if (opmaakChild == null)
			{
				return;
			}

			var list = opmaakChild._OpmaakUi?.GeefTabelOpmaken(false)?.ToList();
			if (list != null)
			{
				list.Sort();
				int maxLen = 0;
				foreach (BOpmaakSjabloon opmaak in list)
				{
					const int JUSTIFY_WITDH = 20;
					// The name is padded to 20 characters so the columns line up; UitvoerenOk
					// recovers it by taking the text of the row before the first tab.
					var outTxt = new StringBuilder(opmaak.Naam.PadRight(JUSTIFY_WITDH));

					// Only shortcuts 0 to 9 get an Alt label; other values get blank padding so
					// the description column still lines up.
					if ((opmaak.Sneltoets >= 0) && (opmaak.Sneltoets <= 9))
					{
						outTxt.Append($"\t(Alt+{opmaak.Sneltoets})\t");
					}
					else
					{
						outTxt.Append("\t      \t");
					}

					outTxt.Append(opmaak.Omschrijving);
					this.m_lbxOpmaken.Items.Add(outTxt.ToString());
					maxLen = Math.Max(maxLen, opmaak.Naam.Length);
				}
				if (this.m_lbxOpmaken.Items.Count > 0)
					this.m_lbxOpmaken.SelectedIndex = 0;
			}

		}

		protected override void UitvoerenOk(object sender, EventArgs e)
		{
			base.UitvoerenOk(sender, e);
			BGridChild gridChild = this._client.ActiveMdiChild as BGridChild;
			if (gridChild == null)
				return;

			if (this.m_lbxOpmaken.SelectedItem == null)
				return;

			// The text before the first tab holds the padded name; Trim removes the padding, so a name
			// that itself ends in spaces cannot be matched exactly.
			var naam = this.m_lbxOpmaken.SelectedItem.ToString().Split('\t')[0].Trim();
			gridChild.VervangOpmaak(naam);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    var resources = new System.ComponentModel.ComponentResourceManager(typeof(BDigitizerOverzicht));
		    this.m_lbxOpmaken = new System.Windows.Forms.ListBox();
		    this.SuspendLayout();
		    // 
		    // cm_Ok
		    // 
		    resources.ApplyResources(this.cm_Ok, "cm_Ok");
		    // 
		    // cm_Cancel
		    // 
		    resources.ApplyResources(this.cm_Cancel, "cm_Cancel");
		    // 
		    // m_lbxOpmaken
		    // 
		    this.m_lbxOpmaken.FormattingEnabled = true;
		    resources.ApplyResources(this.m_lbxOpmaken, "m_lbxOpmaken");
		    this.m_lbxOpmaken.Name = "m_lbxOpmaken";
		    // 
		    // BDigitizerOverzicht
		    // 
		    resources.ApplyResources(this, "$this");
		    this.Controls.Add(this.m_lbxOpmaken);
		    this.Name = "BDigitizerOverzicht";
		    this.Controls.SetChildIndex(this.m_lbxOpmaken, 0);
		    this.Controls.SetChildIndex(this.cm_Ok, 0);
		    this.Controls.SetChildIndex(this.cm_Cancel, 0);
		    this.ResumeLayout(false);

		}
		#endregion
	}
}
