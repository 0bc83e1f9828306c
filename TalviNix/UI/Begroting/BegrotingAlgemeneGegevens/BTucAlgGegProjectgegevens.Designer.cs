namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    using System.Windows.Forms;
    using TalviNix.Interfaces;
    using TalviNix.Configuratie;
    using TalviNix.UI.Brink;
    using TalviNix.Data;
    using TalviNix.BL;
    using System.Drawing;


    /// <summary>
    /// Projectgegevens gedeelte van het algemene gegevens tabblad
    /// </summary>
    public class BTucAlgGegProjectgegevens: BUserControl
    {
        /// <summary>
        /// Vereiste designervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private System.Windows.Forms.Label m_lblPrjProjectTotaal;
        private System.Windows.Forms.CheckBox m_cbxPrjTotaalIndicatie;
        private System.Windows.Forms.CheckBox m_cbxPrjInvoegIndicatie;
        private System.Windows.Forms.TextBox m_txbPrjProjectnaam;
        private System.Windows.Forms.Label m_lblPrjInvoegindicatie;
        private System.Windows.Forms.Label m_lblPrjFrequentie;
        private System.Windows.Forms.Label m_lblProject;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_1;
        private TextBox m_tbPrjProjectTotaal;
        private TextBox m_tbPrjFrequentie;

        public TextBox _tbPrjProjectTotaal
        {
            get { return this.m_tbPrjProjectTotaal; }
        }
        public TextBox _tbPrjFrequentie
        {
            get { return this.m_tbPrjFrequentie; }
        }

		#region windows standaard app aanmaak code
		public Label _lblPrjProjectTotaal
		{
			get { return m_lblPrjProjectTotaal; }
			}

		public CheckBox _cbxPrjTotaalIndicatie
		{
			get { return m_cbxPrjTotaalIndicatie; }
			}

		public CheckBox _cbxPrjInvoegIndicatie
		{
			get { return m_cbxPrjInvoegIndicatie; }
			}

		public TextBox _txbPrjProjectnaam
		{
			get { return m_txbPrjProjectnaam; }
			}

		public Label _lblPrjInvoegindicatie
		{
			get { return m_lblPrjInvoegindicatie; }
			}

		public Label _lblPrjFrequentie
		{
			get { return m_lblPrjFrequentie; }
			}

		public Label _lblProject
		{
			get { return m_lblProject; }
			}

		public BTucAlgGegProjectgegevens()
        {
            // Deze aanroep is voor de ontwerp van een Windows-besturingselementklasse vereist.
            InitializeComponent();
        }

        /// <summary>
        /// Zorg dat alle bezette bronnen worden opgeschoond.
        /// </summary>
        /// <param name="disposing">True wanneer beheerde bronnen moeten worden verwijderd; anders false.</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucAlgGegProjectgegevens));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.m_lblPrjProjectTotaal = new System.Windows.Forms.Label();
			this.m_cbxPrjTotaalIndicatie = new System.Windows.Forms.CheckBox();
			this.m_cbxPrjInvoegIndicatie = new System.Windows.Forms.CheckBox();
			this.m_txbPrjProjectnaam = new System.Windows.Forms.TextBox();
			this.m_lblPrjInvoegindicatie = new System.Windows.Forms.Label();
			this.m_lblPrjFrequentie = new System.Windows.Forms.Label();
			this.m_lblProject = new System.Windows.Forms.Label();
			this.m_ultraLabelSectie_1 = new Infragistics.Win.Misc.UltraLabel();
			this.m_tbPrjProjectTotaal = new System.Windows.Forms.TextBox();
			this.m_tbPrjFrequentie = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// m_lblPrjProjectTotaal
			// 
			resources.ApplyResources(this.m_lblPrjProjectTotaal, "m_lblPrjProjectTotaal");
			this.m_lblPrjProjectTotaal.Name = "m_lblPrjProjectTotaal";
			// 
			// m_cbxPrjTotaalIndicatie
			// 
			resources.ApplyResources(this.m_cbxPrjTotaalIndicatie, "m_cbxPrjTotaalIndicatie");
			this.m_cbxPrjTotaalIndicatie.Name = "m_cbxPrjTotaalIndicatie";
			this.m_cbxPrjTotaalIndicatie.UseVisualStyleBackColor = true;
			// 
			// m_cbxPrjInvoegIndicatie
			// 
			resources.ApplyResources(this.m_cbxPrjInvoegIndicatie, "m_cbxPrjInvoegIndicatie");
			this.m_cbxPrjInvoegIndicatie.Name = "m_cbxPrjInvoegIndicatie";
			this.m_cbxPrjInvoegIndicatie.UseVisualStyleBackColor = true;
			// 
			// m_txbPrjProjectnaam
			// 
			resources.ApplyResources(this.m_txbPrjProjectnaam, "m_txbPrjProjectnaam");
			this.m_txbPrjProjectnaam.Name = "m_txbPrjProjectnaam";
			this.m_txbPrjProjectnaam.ReadOnly = true;
			// 
			// m_lblPrjInvoegindicatie
			// 
			resources.ApplyResources(this.m_lblPrjInvoegindicatie, "m_lblPrjInvoegindicatie");
			this.m_lblPrjInvoegindicatie.Name = "m_lblPrjInvoegindicatie";
			// 
			// m_lblPrjFrequentie
			// 
			resources.ApplyResources(this.m_lblPrjFrequentie, "m_lblPrjFrequentie");
			this.m_lblPrjFrequentie.Name = "m_lblPrjFrequentie";
			// 
			// m_lblProject
			// 
			resources.ApplyResources(this.m_lblProject, "m_lblProject");
			this.m_lblProject.Name = "m_lblProject";
			// 
			// m_ultraLabelSectie_1
			// 
			resources.ApplyResources(this.m_ultraLabelSectie_1, "m_ultraLabelSectie_1");
			appearance1.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
			resources.ApplyResources(appearance1, "appearance1");
			appearance1.ForceApplyResources = "FontData|";
			this.m_ultraLabelSectie_1.Appearance = appearance1;
			this.m_ultraLabelSectie_1.Name = "m_ultraLabelSectie_1";
			// 
			// m_tbPrjProjectTotaal
			// 
			resources.ApplyResources(this.m_tbPrjProjectTotaal, "m_tbPrjProjectTotaal");
			this.m_tbPrjProjectTotaal.Name = "m_tbPrjProjectTotaal";
			this.m_tbPrjProjectTotaal.ReadOnly = true;
			this.m_tbPrjProjectTotaal.Tag = "ntostr";
			// 
			// m_tbPrjFrequentie
			// 
			resources.ApplyResources(this.m_tbPrjFrequentie, "m_tbPrjFrequentie");
			this.m_tbPrjFrequentie.Name = "m_tbPrjFrequentie";
			this.m_tbPrjFrequentie.ReadOnly = true;
			this.m_tbPrjFrequentie.Tag = "ntostr";
			// 
			// BTucAlgGegProjectgegevens
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_tbPrjFrequentie);
			this.Controls.Add(this.m_tbPrjProjectTotaal);
			this.Controls.Add(this.m_ultraLabelSectie_1);
			this.Controls.Add(this.m_lblPrjProjectTotaal);
			this.Controls.Add(this.m_cbxPrjTotaalIndicatie);
			this.Controls.Add(this.m_cbxPrjInvoegIndicatie);
			this.Controls.Add(this.m_txbPrjProjectnaam);
			this.Controls.Add(this.m_lblPrjInvoegindicatie);
			this.Controls.Add(this.m_lblPrjFrequentie);
			this.Controls.Add(this.m_lblProject);
			this.Name = "BTucAlgGegProjectgegevens";
			this.ResumeLayout(false);
			this.PerformLayout();

			}
#endregion
    }
}
