/*
 * Asks whether prices should be copied and, if so, for which of four cost types. The choice is
 * kept as a bit mask in the setting _lanraVan.Dialog.OfferteDialoog.CopyKostenSoorten. The
 * constructor binds the four check boxes to the price radio button, then loads the saved mask and
 * preselects the matching boxes. UitvoerenOk rebuilds the mask from the controls, saves it only
 * when it has changed, and exposes it through _KopieerKostensoorten.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using LanraVan;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Modulen.Offertespiegel
{
	public class BOfferteSelectieUitTradDlg : BDialog
	{
	
		/// <summary>
		/// Each cost type owns one bit, so types combine with | and are tested with &amp;. For
		/// example, loon plus onderaannemer gives 1 | 8 = 9.
		/// </summary>
		private const int c_KsArb = 1;
		private const int c_KsMta = 2;
		private const int c_KsMte = 4;
		private const int c_KsOda = 8;
		
		/// <summary>
		/// Zero means no prices are copied. The field is set from the saved setting and replaced in
		/// UitvoerenOk.
		/// </summary>
		private int m_KopieerKostensoorten = 0;
		
		private System.ComponentModel.IContainer components = null;
		
		public int _KopieerKostensoorten {
			get { return m_KopieerKostensoorten; 
			}
		}

		public BOfferteSelectieUitTradDlg() {
			InitializeComponent();
			// Data binding ties each check box to m_rbtPrijzen, so the four boxes follow the radio
			// button without event handlers.
			m_cbxLoon.DataBindings.Add(c_PropertyEnabled, m_rbtPrijzen, c_MemberChecked);
			m_cbxMateriaal.DataBindings.Add(c_PropertyEnabled, m_rbtPrijzen, c_MemberChecked);
			m_cbxMaterieel.DataBindings.Add(c_PropertyEnabled, m_rbtPrijzen, c_MemberChecked);
			m_cbxOnderaannemer.DataBindings.Add(c_PropertyEnabled, m_rbtPrijzen, c_MemberChecked);

			// A missing stored value becomes 0, and then nothing below is preselected.
			m_KopieerKostensoorten = _lanraVan.Dialog.OfferteDialoog.CopyKostenSoorten.Value.GetValueOrDefault();
			
			if(m_KopieerKostensoorten != 0) {
				m_rbtPrijzen.Checked = true;
				// With a stored mask of 6, only materiaal (2) and materieel (4) end up checked.
				m_cbxLoon.Checked = (m_KopieerKostensoorten & c_KsArb) != 0;
				m_cbxMateriaal.Checked = (m_KopieerKostensoorten & c_KsMta) != 0;
				m_cbxMaterieel.Checked = (m_KopieerKostensoorten & c_KsMte) != 0;
				m_cbxOnderaannemer.Checked = (m_KopieerKostensoorten & c_KsOda) != 0;
			}
		}
		
		protected override void UitvoerenOk(object sender, EventArgs e) {
			
			int kopieerKostensoorten = 0;
			
			// When m_rbtPrijzen is not checked, the mask stays 0 even if some boxes are still
			// checked.
			if(m_rbtPrijzen.Checked) {
			
				if(m_cbxLoon.Checked) {
					kopieerKostensoorten |= c_KsArb;
				}
				if (m_cbxMateriaal.Checked) {
					kopieerKostensoorten |= c_KsMta;
				}
				if (m_cbxMaterieel.Checked) {
					kopieerKostensoorten |= c_KsMte;
				}
				if (m_cbxOnderaannemer.Checked) {
					kopieerKostensoorten |= c_KsOda;
				}
			}
			
			// The setting is written only when the choice differs, so an unchanged OK writes
			// nothing.
			if(m_KopieerKostensoorten != kopieerKostensoorten) {
				m_KopieerKostensoorten = kopieerKostensoorten;
				_lanraVan.Dialog.OfferteDialoog.CopyKostenSoorten.SetValue(m_KopieerKostensoorten, "User");
			}

			base.UitvoerenOk(sender, e);
		}

		/// <summary>
		/// Only passes the call on.
		/// </summary>
		protected override void UitvoerenCancel(object sender, EventArgs e) {
			base.UitvoerenCancel(sender, e);
		}

		/// <summary>
		/// Clean up any resources being used.</summary>
		protected override void Dispose(bool disposing)
		{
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BOfferteSelectieUitTradDlg));
			this.cm_Ok = new System.Windows.Forms.Button();
			this.m_cbxOnderaannemer = new System.Windows.Forms.CheckBox();
			this.m_cbxMaterieel = new System.Windows.Forms.CheckBox();
			this.m_cbxMateriaal = new System.Windows.Forms.CheckBox();
			this.m_cbxLoon = new System.Windows.Forms.CheckBox();
			this.m_rbtPrijzen = new System.Windows.Forms.RadioButton();
			this.m_rbtGeenPrijzen = new System.Windows.Forms.RadioButton();
			this.cm_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cm_Ok
			// 
			this.cm_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.cm_Ok, "cm_Ok");
			this.cm_Ok.Name = "cm_Ok";
			this.cm_Ok.UseVisualStyleBackColor = true;
			this.cm_Ok.Click += new System.EventHandler(this.UitvoerenOk);
			// 
			// m_cbxOnderaannemer
			// 
			resources.ApplyResources(this.m_cbxOnderaannemer, "m_cbxOnderaannemer");
			this.m_cbxOnderaannemer.Name = "m_cbxOnderaannemer";
			this.m_cbxOnderaannemer.UseVisualStyleBackColor = true;
			// 
			// m_cbxMaterieel
			// 
			resources.ApplyResources(this.m_cbxMaterieel, "m_cbxMaterieel");
			this.m_cbxMaterieel.Name = "m_cbxMaterieel";
			this.m_cbxMaterieel.UseVisualStyleBackColor = true;
			// 
			// m_cbxMateriaal
			// 
			resources.ApplyResources(this.m_cbxMateriaal, "m_cbxMateriaal");
			this.m_cbxMateriaal.Name = "m_cbxMateriaal";
			this.m_cbxMateriaal.UseVisualStyleBackColor = true;
			// 
			// m_cbxLoon
			// 
			resources.ApplyResources(this.m_cbxLoon, "m_cbxLoon");
			this.m_cbxLoon.Name = "m_cbxLoon";
			this.m_cbxLoon.UseVisualStyleBackColor = true;
			// 
			// m_rbtPrijzen
			// 
			resources.ApplyResources(this.m_rbtPrijzen, "m_rbtPrijzen");
			this.m_rbtPrijzen.Name = "m_rbtPrijzen";
			this.m_rbtPrijzen.TabStop = true;
			this.m_rbtPrijzen.UseVisualStyleBackColor = true;
			// 
			// m_rbtGeenPrijzen
			// 
			resources.ApplyResources(this.m_rbtGeenPrijzen, "m_rbtGeenPrijzen");
			this.m_rbtGeenPrijzen.Name = "m_rbtGeenPrijzen";
			this.m_rbtGeenPrijzen.TabStop = true;
			this.m_rbtGeenPrijzen.UseVisualStyleBackColor = true;
			// 
			// cm_Cancel
			// 
			this.cm_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cm_Cancel, "cm_Cancel");
			this.cm_Cancel.Name = "cm_Cancel";
			this.cm_Cancel.UseVisualStyleBackColor = true;
			this.cm_Cancel.Click += new System.EventHandler(this.UitvoerenCancel);
			// 
			// BOfferteSelectieUitTradDlg
			// 
			this.AcceptButton = this.cm_Ok;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.cm_Cancel;
			this.Controls.Add(this.cm_Cancel);
			this.Controls.Add(this.cm_Ok);
			this.Controls.Add(this.m_cbxOnderaannemer);
			this.Controls.Add(this.m_cbxMaterieel);
			this.Controls.Add(this.m_cbxMateriaal);
			this.Controls.Add(this.m_cbxLoon);
			this.Controls.Add(this.m_rbtPrijzen);
			this.Controls.Add(this.m_rbtGeenPrijzen);
			this.Name = "BOfferteSelectieUitTradDlg";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button cm_Ok;
		private System.Windows.Forms.CheckBox m_cbxOnderaannemer;
		private System.Windows.Forms.CheckBox m_cbxMaterieel;
		private System.Windows.Forms.CheckBox m_cbxMateriaal;
		private System.Windows.Forms.CheckBox m_cbxLoon;
		private System.Windows.Forms.RadioButton m_rbtPrijzen;
		private System.Windows.Forms.RadioButton m_rbtGeenPrijzen;
		private System.Windows.Forms.Button cm_Cancel;
		#endregion
	}
}
