/*
 * Lets the user set the digitizer's X and Y scale, either by typing them or by measuring them. For
 * a measurement, a scale button is pressed, the digitizer form calls back twice through a delegate
 * registered in the constructor, the two captured points give a distance, and the user enters the
 * real length that distance stands for. Working values live in static BaseTerm fields shared with
 * the digitizer form, and each place here that sets a scale also recomputes the zoom factor from
 * the larger of the two. OK parses the text boxes and stores the scales in the _lanraVan digit
 * settings, while Cancel reloads BaseTerm from those settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Extensions;
using TalviNix.DependencyConfiguration;
using LanraVan;

namespace TalviNix.UI.Brink
{
	public class BDigitSchaalDlg : BOkCancelDialog
	{
		/// <summary>
		/// Ixtavo statics
		/// </summary>
		private readonly IBStatics _statics = IoC.Resolve<IBStatics>();

		/// <summary>
		/// De StatusBar
		/// </summary>
		private readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();
		private readonly BDigitizerForm m_DigitForm;

		/// <summary>
		/// True when a measurement sets the X scale, false for Y. Init overrides the initial value
		/// with false, and only the X scale button sets it back to true.
		/// </summary>
		private bool m_bSchaalx = true;

		/// <summary>
		/// These hold the captured digitizer points, and Point.Empty means not yet captured, so a
		/// point captured at exactly (0,0) counts as missing.
		/// </summary>
		private Point m_Punt1;
		private Point m_Punt2;

		public BDigitSchaalDlg(BDigitizerForm digitform)
		{
			// Init reads and writes the controls, so it must run after InitializeComponent.
			this.InitializeComponent();

			this.m_DigitForm = digitform;

			this.Init();

			// From here on, digitizer events reach OnDigitThreadTransport, and OnClosed clears
			// this delegate again.
			this.m_DigitForm._BDigitThreadTransportDlgte = this.OnDigitThreadTransport;
		}


		/// <summary>
		/// Loads the shared scale values into the text boxes, hides the measurement group and
		/// clears both points, which also aborts a measurement in progress.
		/// </summary>
		private void Init()
		{
			this.m_cbxSchaalGelijk.Checked = BaseTerm._sXSchaalGelijk;
			this.m_btnYSchaal.Enabled = !BaseTerm._sXSchaalGelijk;
			this.m_txbY.Enabled = !BaseTerm._sXSchaalGelijk;
			this.m_txbX.Text = BaseTerm._sXScale.ToString();
			this.m_txbY.Text = BaseTerm._sYScale.ToString();
			this.m_Punt1 = Point.Empty;
			this.m_Punt2 = Point.Empty;
			this.m_gbxWyzSchaal.Visible = false;
			this.m_lblPt1.Visible = false;
			this.m_bSchaalx = false;
		}

		protected override void OnClosed(EventArgs e)
		{
			if (this.m_DigitForm != null)
			{
				// Clearing the callback stops the digitizer form from calling into this closed
				// dialog.
				this.m_DigitForm._BDigitThreadTransportDlgte = null;
			}
			base.OnClosed(e);
		}

		protected override void UitvoerenOk(object sender, EventArgs e)
		{
			// A measured length still waiting for confirmation is applied first, so pressing OK
			// does not drop it.
			if (this.m_btnWerkWOK.Visible)
			{
				// De uitwerking van de aanpassing is nog niet gereed, dus eerst ook maar even deze knop op ok
				this.WerkW_OK_Click(sender, e);
			}

			if (double.TryParse(this.m_txbX.Text, out var sXOld))
			{
				var lol = this.m_txbX.Text;
			}
			else
			{
				this.ToonMeldingStr(string.Format(ProjectResources.BRB0136, ProjectResources.BRD0002));
				this.m_txbX.Clear();
				this.m_txbX.Focus();
				// Returning before base.UitvoerenOk keeps the dialog open for correction.
				return;
			}

			// The message is built before the parsed values are stored, so it shows the X scale
			// held up to now.
			var answer = $"{m_DigitForm._BaseTerm._Status} / {ProjectResources.BRB0119}{_statics.Dbl2Str(BaseTerm._sXScale, true, 2, false)} / {m_DigitForm._RekenActieAlsTekst} / {m_DigitForm._PostActieAlsTekst}";
			this._bucStatusbar.StatusbarMsg(answer);
			this.m_DigitForm.StatusBarMsg(answer, 5);
			double sYOld;
			BaseTerm._sXSchaalGelijk = this.m_cbxSchaalGelijk.Checked;
			if (this.m_cbxSchaalGelijk.Checked)
			{
				// With equal scales the Y text box is ignored and Y takes the parsed X value.
				sYOld = sXOld;
			}
			else
			{
				if (double.TryParse(this.m_txbY.Text, out sYOld))
				{
					var lol = this.m_txbY.Text;
				}
				else
				{
					this.ToonMeldingStr(string.Format(ProjectResources.BRB0137, ProjectResources.BRD0002));
					this.m_txbY.Clear();
					this.m_txbY.Focus();
					return;
				}
			}

			BaseTerm._sXScale = sXOld;
			BaseTerm._sYScale = sYOld;

			var lScale = BaseTerm._sXScale;
			if (BaseTerm._sYScale > BaseTerm._sXScale)
			{
				lScale = BaseTerm._sYScale;
			}

			// Example: X 50 and Y 40 give lScale 50 and a zoom factor of 1 / 500 = 0.002.
			BaseTerm._sZoomFactor = 1 / (10d * lScale);

			// These persisted values are the ones Cancel reads back later.
			this._lanraVan.Digit.XSchaal.SetValue(sXOld, "User");
			this._lanraVan.Digit.YSchaal.SetValue(sYOld, "User");
			BaseTerm._sSchaalXY = false;
			this.m_DigitForm.Reset(1);
			base.UitvoerenOk(sender, e);
		}

		protected override void UitvoerenCancel(object sender, EventArgs e)
		{
			// Measurements write BaseTerm directly, so Cancel undoes them by reloading the stored
			// settings. A missing setting falls back to 100, giving a zoom factor of 0.001.
			BaseTerm._sXScale = this._lanraVan.Digit.XSchaal.Value ?? 100;
			BaseTerm._sYScale = this._lanraVan.Digit.YSchaal.Value ?? 100;

			var lScale = BaseTerm._sXScale;
			if (BaseTerm._sYScale > BaseTerm._sXScale)
			{
				lScale = BaseTerm._sYScale;
			}
			BaseTerm._sZoomFactor = 1 / (10d * lScale);
			base.UitvoerenCancel(sender, e);
		}

		private void On_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the length box confirms the measurement, because AcceptButton is cleared
			// while a length is awaited.
			if (e.KeyCode == Keys.Return)
				this.WerkW_OK_Click(sender, e);
		}

		/// <summary>
		/// Starts an X measurement by disabling the Y inputs, both scale buttons and OK, which
		/// WerkW_OK_Click enables again after a valid length.
		/// </summary>
		private void XSchaal_Click(object sender, EventArgs e)
		{
			this.m_DigitForm._BaseTerm._Command = EDigiCommand.EdXGet;
			this.m_lblY.Enabled = false;
			this.m_txbY.Enabled = false;
			this.m_gbxWyzSchaal.Text = ProjectResources.BRB0138;
			this.m_lblGemeten.Visible = false;
			this.m_txbWerkW.Visible = false;
			this.m_lblWerkW.Visible = false;
			this.m_gbxWyzSchaal.Visible = true;
			this.m_lblPt1.Visible = true;
			this.m_bSchaalx = true;
			this.m_btnXSchaal.Enabled = false;
			this.m_btnYSchaal.Enabled = false;
			this._Ok.Enabled = false;
		}

		private void YSchaal_Click(object sender, EventArgs e)
		{
			// The same command value as for X is sent, and m_bSchaalx decides which axis gets the
			// result.
			this.m_DigitForm._BaseTerm._Command = EDigiCommand.EdXGet;

			this.m_txbWerkW.Text = "";
			this.m_lblX.Enabled = false;
			this.m_txbX.Enabled = false;
			this.m_gbxWyzSchaal.Text = ProjectResources.BRB0139;
			this.m_lblGemeten.Visible = false;
			this.m_txbWerkW.Visible = false;
			this.m_lblWerkW.Visible = false;
			this.m_gbxWyzSchaal.Visible = true;
			this.m_lblPt1.Visible = true;
			this.m_bSchaalx = false;
			this.m_btnXSchaal.Enabled = false;
			this.m_btnYSchaal.Enabled = false;
			this._Ok.Enabled = false;
		}

		/// <summary>
		/// Called by the digitizer form for each digitizer event. The first event stores point 1
		/// and the second stores point 2 and asks for the real length. Any event while that length
		/// is awaited acts as confirming it, and after a failed confirmation further events change
		/// nothing.
		/// </summary>
		private void OnDigitThreadTransport(object sender, object transport)
		{
			if (BaseTerm._sWerkW)
			{
				this.WerkW_OK_Click(sender, null);
				return;
			}

			if ((this.m_Punt1 == Point.Empty) && (this.m_Punt2 == Point.Empty))
			{
				// Takes the point held by the digitizer form of _client, not the sender or
				// transport argument.
				this.m_Punt1 = this._client._DigitizerForm._Point;
				this.m_lblPt1.Visible = false;
				this.m_lblPt2.Visible = true;
				return;
			}

			if (this.m_Punt2 == Point.Empty)
			{
				this.m_Punt2 = this._client._DigitizerForm._Point;
				this.m_lblPt2.Visible = false;
				this.m_lblGemeten.Visible = true;
				this.m_txbWerkW.Visible = true;
				this.m_txbWerkW.Focus();
				this.m_lblWerkW.Visible = true;

				double lDeltaX = this.m_Punt1.X - this.m_Punt2.X;
				double lDeltaY = this.m_Punt1.Y - this.m_Punt2.Y;
				// Example: points (100,200) and (400,600) are 500 apart, shown as 5.00.
				double lWerkW = Math.Sqrt(lDeltaX * lDeltaX + lDeltaY * lDeltaY) / 100;

				this.m_lblGemeten.Text = string.Format(ProjectResources.BRB0140, this._statics.Dbl2Str(lWerkW, true, 2, false));
				this.m_btnWerkWOK.Visible = true;
				BaseTerm._sWerkW = true;
				// Clearing AcceptButton lets Enter in the length box go to On_KeyDown instead of
				// closing the dialog.
				this.AcceptButton = null;
			}
		}

		private void WerkW_OK_Click(object sender, EventArgs e)
		{
			this.AcceptButton = this.cm_Ok;
			this.m_lblX.Enabled = true;
			this.m_txbX.Enabled = true;
			this.m_lblY.Enabled = true;
			this.m_txbY.Enabled = true;
			// The flag is cleared before validating, so after an empty or invalid entry a further
			// digitizer event no longer re-runs this method.
			BaseTerm._sWerkW = false;
			if (string.IsNullOrEmpty(this.m_txbWerkW.Text))
			{
				MessageBox.Show(ProjectResources.BRB0141, ProjectResources.BRB0142);
				return;
			}

			// The decimal separator comes from the worksheet setting, or from the current culture
			// when that is unset, and only its first character is used.
			char sep = (this._lanraVan.Worksheet.DecimalSeparator.Value?.ToValue() ?? NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)[0];
			var lStr = this.m_txbWerkW.Text;
			// If the text lacks that separator, the first '.' or ',' is swapped for it, so with
			// ',' as separator "2.5" becomes "2,5".
			if (lStr.IndexOf(sep) < 0)
			{
				// we hebben een dubbel getal in de tekstbox,  vervang eerst het '.' door ','
				char sep2 = '.';
				if (sep == '.')
				{ sep2 = ','; }
				var ix = lStr.IndexOf(sep2);
				var leng = lStr.Length;
				if (ix >= 0)
				{
					lStr = $"{lStr.Substring(0, ix)}{sep}{lStr.Substring(ix + 1, leng - ix - 1)}";
				}
			}

			if (double.TryParse(lStr, out double lWerkW))
			{
			}
			else
			{
				this.ToonMeldingStr(string.Format(ProjectResources.BRB0143, ProjectResources.BRD0002));
				this.m_txbWerkW.Clear();
				this.m_txbWerkW.Focus();
				return;
			}

			// A zero or negative length resets the dialog through Init, discarding both points.
			if (lWerkW <= 0)
			{
				MessageBox.Show(ProjectResources.BRB0144, ProjectResources.BRB0142);
				this.Init();
				return;
			}
			this.m_btnWerkWOK.Visible = false;

			double lDeltaX = this.m_Punt1.X - this.m_Punt2.X;
			double lDeltaY = this.m_Punt1.Y - this.m_Punt2.Y;
			double lSchaal = Math.Sqrt(lDeltaX * lDeltaX + lDeltaY * lDeltaY);

			if (this.m_bSchaalx)
			{
				// Example: a length of 2.5 over a distance of 500 gives 2.5 * 10000 / 500 = 50.
				BaseTerm._sXScale = lWerkW * 10000 / lSchaal;
				var lScale = BaseTerm._sXScale;
				if (BaseTerm._sYScale > BaseTerm._sXScale)
				{
					lScale = BaseTerm._sYScale;
				}
				BaseTerm._sZoomFactor = 1 / (10d * lScale);
				this.m_txbX.Text = this._statics.Dbl2Str(BaseTerm._sXScale, true, 2, false);
			}
			else
			{
				BaseTerm._sYScale = lWerkW * 10000 / lSchaal;
				var lScale = BaseTerm._sXScale;
				if (BaseTerm._sYScale > BaseTerm._sXScale)
				{
					lScale = BaseTerm._sYScale;
				}
				BaseTerm._sZoomFactor = 1 / (10d * lScale);
				this.m_txbY.Text = this._statics.Dbl2Str(BaseTerm._sYScale, true, 2, false);
			}
			// Clearing the points lets the next digitizer event start a new measurement.
			this.m_Punt1 = Point.Empty;
			this.m_Punt2 = Point.Empty;
			this.m_btnXSchaal.Enabled = true;
			if (this.m_cbxSchaalGelijk.Checked)
			{
				this.m_txbY.Text = this.m_txbX.Text;
				this.m_btnYSchaal.Enabled = false;
				this.m_txbY.Enabled = false;
			}
			else
			{
				this.m_btnYSchaal.Enabled = true;
				this.m_txbY.Enabled = true;
			}
			this._Ok.Enabled = true;
			this._Ok.Focus();
		}

		private void Xscale_Changed(object sender, EventArgs e)
		{
			// Typed X values and measured X results both raise this event, so Y follows X while
			// the checkbox is on.
			if (this.m_cbxSchaalGelijk.Checked)
			{
				this.m_txbY.Text = this.m_txbX.Text;
			}
		}

		private void m_cbxSchaalGelijk_CheckedChanged(object sender, EventArgs e)
		{
			if (this.m_cbxSchaalGelijk.Checked)
			{
				this.m_txbY.Text = this.m_txbX.Text;
				this.m_btnYSchaal.Enabled = false;
				this.m_txbY.Enabled = false;
			}
			else
			{
				this.m_btnYSchaal.Enabled = true;
				this.m_txbY.Enabled = true;
			}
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

		private System.Windows.Forms.GroupBox m_gbxSchaal;
		private System.Windows.Forms.Label m_lblX;
		private System.Windows.Forms.Label m_lblY;
		private System.Windows.Forms.TextBox m_txbX;
		private System.Windows.Forms.TextBox m_txbY;
		private System.Windows.Forms.CheckBox m_cbxSchaalGelijk;
		private System.Windows.Forms.GroupBox m_gbxWyzSchaal;
		private System.Windows.Forms.Label m_lblGemeten;
		private System.Windows.Forms.Button m_btnWerkWOK;
		private System.Windows.Forms.Label m_lblPt2;
		private System.Windows.Forms.Label m_lblPt1;
		private System.Windows.Forms.Label m_lblWerkW;
		private System.Windows.Forms.TextBox m_txbWerkW;
		private System.Windows.Forms.Button m_btnXSchaal;
		private System.Windows.Forms.Button m_btnYSchaal;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    var resources = new ComponentResourceManager(typeof(BDigitSchaalDlg));
		    this.m_gbxSchaal = new System.Windows.Forms.GroupBox();
		    this.m_lblX = new System.Windows.Forms.Label();
		    this.m_lblY = new System.Windows.Forms.Label();
		    this.m_txbX = new System.Windows.Forms.TextBox();
		    this.m_txbY = new System.Windows.Forms.TextBox();
		    this.m_cbxSchaalGelijk = new System.Windows.Forms.CheckBox();
		    this.m_gbxWyzSchaal = new System.Windows.Forms.GroupBox();
		    this.m_lblGemeten = new System.Windows.Forms.Label();
		    this.m_btnWerkWOK = new System.Windows.Forms.Button();
		    this.m_lblPt2 = new System.Windows.Forms.Label();
		    this.m_lblPt1 = new System.Windows.Forms.Label();
		    this.m_lblWerkW = new System.Windows.Forms.Label();
		    this.m_txbWerkW = new System.Windows.Forms.TextBox();
		    this.m_btnXSchaal = new System.Windows.Forms.Button();
		    this.m_btnYSchaal = new System.Windows.Forms.Button();
		    this.m_gbxSchaal.SuspendLayout();
		    this.m_gbxWyzSchaal.SuspendLayout();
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
		    // m_gbxSchaal
		    // 
		    this.m_gbxSchaal.Controls.Add(this.m_lblX);
		    this.m_gbxSchaal.Controls.Add(this.m_lblY);
		    this.m_gbxSchaal.Controls.Add(this.m_txbX);
		    this.m_gbxSchaal.Controls.Add(this.m_txbY);
		    this.m_gbxSchaal.Controls.Add(this.m_cbxSchaalGelijk);
		    resources.ApplyResources(this.m_gbxSchaal, "m_gbxSchaal");
		    this.m_gbxSchaal.Name = "m_gbxSchaal";
		    this.m_gbxSchaal.TabStop = false;
		    // 
		    // m_lblX
		    // 
		    resources.ApplyResources(this.m_lblX, "m_lblX");
		    this.m_lblX.ForeColor = System.Drawing.SystemColors.ControlText;
		    this.m_lblX.Name = "m_lblX";
		    // 
		    // m_lblY
		    // 
		    resources.ApplyResources(this.m_lblY, "m_lblY");
		    this.m_lblY.Name = "m_lblY";
		    // 
		    // m_txbX
		    // 
		    resources.ApplyResources(this.m_txbX, "m_txbX");
		    this.m_txbX.Name = "m_txbX";
		    this.m_txbX.TextChanged += new System.EventHandler(this.Xscale_Changed);
		    // 
		    // m_txbY
		    // 
		    resources.ApplyResources(this.m_txbY, "m_txbY");
		    this.m_txbY.Name = "m_txbY";
		    // 
		    // m_cbxSchaalGelijk
		    // 
		    resources.ApplyResources(this.m_cbxSchaalGelijk, "m_cbxSchaalGelijk");
		    this.m_cbxSchaalGelijk.Name = "m_cbxSchaalGelijk";
		    this.m_cbxSchaalGelijk.CheckedChanged += new System.EventHandler(this.m_cbxSchaalGelijk_CheckedChanged);
		    // 
		    // m_gbxWyzSchaal
		    // 
		    this.m_gbxWyzSchaal.Controls.Add(this.m_lblGemeten);
		    this.m_gbxWyzSchaal.Controls.Add(this.m_btnWerkWOK);
		    this.m_gbxWyzSchaal.Controls.Add(this.m_lblPt2);
		    this.m_gbxWyzSchaal.Controls.Add(this.m_lblPt1);
		    this.m_gbxWyzSchaal.Controls.Add(this.m_lblWerkW);
		    this.m_gbxWyzSchaal.Controls.Add(this.m_txbWerkW);
		    resources.ApplyResources(this.m_gbxWyzSchaal, "m_gbxWyzSchaal");
		    this.m_gbxWyzSchaal.Name = "m_gbxWyzSchaal";
		    this.m_gbxWyzSchaal.TabStop = false;
		    // 
		    // m_lblGemeten
		    // 
		    resources.ApplyResources(this.m_lblGemeten, "m_lblGemeten");
		    this.m_lblGemeten.Name = "m_lblGemeten";
		    // 
		    // m_btnWerkWOK
		    // 
		    resources.ApplyResources(this.m_btnWerkWOK, "m_btnWerkWOK");
		    this.m_btnWerkWOK.Name = "m_btnWerkWOK";
		    this.m_btnWerkWOK.Click += new System.EventHandler(this.WerkW_OK_Click);
		    // 
		    // m_lblPt2
		    // 
		    resources.ApplyResources(this.m_lblPt2, "m_lblPt2");
		    this.m_lblPt2.Name = "m_lblPt2";
		    // 
		    // m_lblPt1
		    // 
		    resources.ApplyResources(this.m_lblPt1, "m_lblPt1");
		    this.m_lblPt1.Name = "m_lblPt1";
		    // 
		    // m_lblWerkW
		    // 
		    resources.ApplyResources(this.m_lblWerkW, "m_lblWerkW");
		    this.m_lblWerkW.Name = "m_lblWerkW";
		    // 
		    // m_txbWerkW
		    // 
		    resources.ApplyResources(this.m_txbWerkW, "m_txbWerkW");
		    this.m_txbWerkW.Name = "m_txbWerkW";
		    this.m_txbWerkW.KeyDown += new System.Windows.Forms.KeyEventHandler(this.On_KeyDown);
		    // 
		    // m_btnXSchaal
		    // 
		    resources.ApplyResources(this.m_btnXSchaal, "m_btnXSchaal");
		    this.m_btnXSchaal.Name = "m_btnXSchaal";
		    this.m_btnXSchaal.Click += new System.EventHandler(this.XSchaal_Click);
		    // 
		    // m_btnYSchaal
		    // 
		    resources.ApplyResources(this.m_btnYSchaal, "m_btnYSchaal");
		    this.m_btnYSchaal.Name = "m_btnYSchaal";
		    this.m_btnYSchaal.Click += new System.EventHandler(this.YSchaal_Click);
		    // 
		    // BDigitSchaalDlg
		    // 
		    resources.ApplyResources(this, "$this");
		    this.Controls.Add(this.m_btnYSchaal);
		    this.Controls.Add(this.m_btnXSchaal);
		    this.Controls.Add(this.m_gbxWyzSchaal);
		    this.Controls.Add(this.m_gbxSchaal);
		    this.Name = "BDigitSchaalDlg";
		    this.Controls.SetChildIndex(this.m_gbxSchaal, 0);
		    this.Controls.SetChildIndex(this.m_gbxWyzSchaal, 0);
		    this.Controls.SetChildIndex(this.m_btnXSchaal, 0);
		    this.Controls.SetChildIndex(this.m_btnYSchaal, 0);
		    this.Controls.SetChildIndex(this.cm_Ok, 0);
		    this.Controls.SetChildIndex(this.cm_Cancel, 0);
		    this.m_gbxSchaal.ResumeLayout(false);
		    this.m_gbxSchaal.PerformLayout();
		    this.m_gbxWyzSchaal.ResumeLayout(false);
		    this.m_gbxWyzSchaal.PerformLayout();
		    this.ResumeLayout(false);

		}
		#endregion
	}
}
