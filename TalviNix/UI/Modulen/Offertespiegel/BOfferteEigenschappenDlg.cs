/*
 * Lets the user edit the name, date and remark of a BOfferte in an OK/Cancel dialog. The
 * constructor keeps the object, builds the controls and then copies the three values into them.
 * Only UitvoerenOk writes the control values back into that same object, after which the base
 * class finishes the OK handling.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using TalviNix.BL;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Modulen.Offertespiegel
{
	/// <summary>
	/// Biedt functionaliteit om de eigenschappen van een offerte te wijzigen.</summary>
	public class BOfferteEigenschappenDlg : BOkCancelDialog
	{
		/// <summary>
		/// The object is changed in place, so the caller sees whatever UitvoerenOk writes into it.
		/// </summary>
		private readonly BOfferte m_Offerte;
		// locale variabelen voor controle-elementen
		private System.Windows.Forms.Label m_lblNaam;
			private System.Windows.Forms.TextBox m_txbNaam;
		private System.Windows.Forms.Label m_lblDatum;
		private System.Windows.Forms.Label m_lblOpmerking;
		private System.Windows.Forms.TextBox m_txbOpmerking;
		private System.Windows.Forms.DateTimePicker m_dtpDatum;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Construeert een instantie van deze dialoog.</summary>
		/// <param name="offerte">Object met de eigenschappen die worden gewijzigigd.</param>
		public BOfferteEigenschappenDlg(BOfferte offerte) {
			m_Offerte = offerte;
			
			// Must run before the three assignments below, because the controls do not exist until
			// InitializeComponent creates them.
			InitializeComponent();

			m_txbNaam.Text = m_Offerte._Naam;
			// The date is stored as text, and the picker's Text setter parses it into the picker's
			// value.
			m_dtpDatum.Text = m_Offerte._Datum;
			m_txbOpmerking.Text = m_Offerte._Opmerking;
		} // BOfferteEigenschappenDlg
		
		// <summary>
		// Met deze methode worden de meegezonden data teruggeschreven.</summary>
		protected override void UitvoerenOk(object sender, EventArgs e) {
			m_Offerte._Naam = m_txbNaam.Text;
			m_Offerte._Datum = m_dtpDatum.Value.ToShortDateString();
			m_Offerte._Opmerking = m_txbOpmerking.Text;

			// The base OK handling runs only after all three values have been written back.
			base.UitvoerenOk(sender, e);
		} // UitvoerenOk
		
		/// <summary>
		/// Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
          components.Dispose();
			}
			
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.</summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BOfferteEigenschappenDlg));
			this.m_lblNaam = new System.Windows.Forms.Label();
			this.m_txbNaam = new System.Windows.Forms.TextBox();
			this.m_lblDatum = new System.Windows.Forms.Label();
			this.m_lblOpmerking = new System.Windows.Forms.Label();
			this.m_txbOpmerking = new System.Windows.Forms.TextBox();
			this.m_dtpDatum = new System.Windows.Forms.DateTimePicker();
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
			// m_lblNaam
			// 
			resources.ApplyResources(this.m_lblNaam, "m_lblNaam");
			this.m_lblNaam.Name = "m_lblNaam";
			// 
			// m_txbNaam
			// 
			resources.ApplyResources(this.m_txbNaam, "m_txbNaam");
			this.m_txbNaam.Name = "m_txbNaam";
			// 
			// m_lblDatum
			// 
			resources.ApplyResources(this.m_lblDatum, "m_lblDatum");
			this.m_lblDatum.Name = "m_lblDatum";
			// 
			// m_lblOpmerking
			// 
			resources.ApplyResources(this.m_lblOpmerking, "m_lblOpmerking");
			this.m_lblOpmerking.Name = "m_lblOpmerking";
			// 
			// m_txbOpmerking
			// 
			resources.ApplyResources(this.m_txbOpmerking, "m_txbOpmerking");
			this.m_txbOpmerking.Name = "m_txbOpmerking";
			// 
			// m_dtpDatum
			// 
			resources.ApplyResources(this.m_dtpDatum, "m_dtpDatum");
			this.m_dtpDatum.Name = "m_dtpDatum";
			// 
			// BOfferteEigenschappenDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_dtpDatum);
			this.Controls.Add(this.m_txbOpmerking);
			this.Controls.Add(this.m_lblOpmerking);
			this.Controls.Add(this.m_lblDatum);
			this.Controls.Add(this.m_txbNaam);
			this.Controls.Add(this.m_lblNaam);
			this.Name = "BOfferteEigenschappenDlg";
			this.Controls.SetChildIndex(this.m_lblNaam, 0);
			this.Controls.SetChildIndex(this.m_txbNaam, 0);
			this.Controls.SetChildIndex(this.m_lblDatum, 0);
			this.Controls.SetChildIndex(this.m_lblOpmerking, 0);
			this.Controls.SetChildIndex(this.cm_Ok, 0);
			this.Controls.SetChildIndex(this.cm_Cancel, 0);
			this.Controls.SetChildIndex(this.m_txbOpmerking, 0);
			this.Controls.SetChildIndex(this.m_dtpDatum, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	} // BOfferteEigenschappenDlg
} // TalviNix.UI.Modulen.Offertespiegel
