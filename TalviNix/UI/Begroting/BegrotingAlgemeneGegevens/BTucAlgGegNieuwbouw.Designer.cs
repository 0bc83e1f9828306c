namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    partial class BTucAlgGegNieuwbouw
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label m_lblNKostenbestand;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label7;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucAlgGegNieuwbouw));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.m_ultraLabelSectie_1 = new Infragistics.Win.Misc.UltraLabel();
            this.m_btnNOntkoppelKostenbestand = new System.Windows.Forms.Button();
            this.m_lblNKbActOpNiveau = new System.Windows.Forms.Label();
            this.m_cbxNKbActOpNiveau = new System.Windows.Forms.ComboBox();
            this.m_lblNKbEltOpNiveau = new System.Windows.Forms.Label();
            this.m_cbxNKbEltOpNiveau = new System.Windows.Forms.ComboBox();
            this.m_cbxNKbGebruiktLaatsteVersie = new System.Windows.Forms.CheckBox();
            this.m_cbxNKbGebruiktProductieFactoren = new System.Windows.Forms.CheckBox();
            this.m_txbNKostenbestand = new System.Windows.Forms.TextBox();
            this.m_btnNKiesKostenbestand = new System.Windows.Forms.Button();
            this.m_txbNPeildatum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.m_txbNWijzigdatum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label1 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            m_lblNKostenbestand = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_txbNPeildatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txbNWijzigdatum)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // m_lblNKostenbestand
            // 
            resources.ApplyResources(m_lblNKostenbestand, "m_lblNKostenbestand");
            m_lblNKostenbestand.Name = "m_lblNKostenbestand";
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
            // m_btnNOntkoppelKostenbestand
            // 
            resources.ApplyResources(this.m_btnNOntkoppelKostenbestand, "m_btnNOntkoppelKostenbestand");
            this.m_btnNOntkoppelKostenbestand.Name = "m_btnNOntkoppelKostenbestand";
            this.m_btnNOntkoppelKostenbestand.UseVisualStyleBackColor = true;
            // 
            // m_lblNKbActOpNiveau
            // 
            resources.ApplyResources(this.m_lblNKbActOpNiveau, "m_lblNKbActOpNiveau");
            this.m_lblNKbActOpNiveau.Name = "m_lblNKbActOpNiveau";
            // 
            // m_cbxNKbActOpNiveau
            // 
            resources.ApplyResources(this.m_cbxNKbActOpNiveau, "m_cbxNKbActOpNiveau");
            this.m_cbxNKbActOpNiveau.Items.AddRange(new object[] {
            resources.GetString("m_cbxNKbActOpNiveau.Items"),
            resources.GetString("m_cbxNKbActOpNiveau.Items1"),
            resources.GetString("m_cbxNKbActOpNiveau.Items2"),
            resources.GetString("m_cbxNKbActOpNiveau.Items3"),
            resources.GetString("m_cbxNKbActOpNiveau.Items4"),
            resources.GetString("m_cbxNKbActOpNiveau.Items5"),
            resources.GetString("m_cbxNKbActOpNiveau.Items6")});
            this.m_cbxNKbActOpNiveau.Name = "m_cbxNKbActOpNiveau";
            this.m_cbxNKbActOpNiveau.Tag = "vlt";
            // 
            // m_lblNKbEltOpNiveau
            // 
            resources.ApplyResources(this.m_lblNKbEltOpNiveau, "m_lblNKbEltOpNiveau");
            this.m_lblNKbEltOpNiveau.Name = "m_lblNKbEltOpNiveau";
            // 
            // m_cbxNKbEltOpNiveau
            // 
            resources.ApplyResources(this.m_cbxNKbEltOpNiveau, "m_cbxNKbEltOpNiveau");
            this.m_cbxNKbEltOpNiveau.Items.AddRange(new object[] {
            resources.GetString("m_cbxNKbEltOpNiveau.Items"),
            resources.GetString("m_cbxNKbEltOpNiveau.Items1"),
            resources.GetString("m_cbxNKbEltOpNiveau.Items2"),
            resources.GetString("m_cbxNKbEltOpNiveau.Items3"),
            resources.GetString("m_cbxNKbEltOpNiveau.Items4"),
            resources.GetString("m_cbxNKbEltOpNiveau.Items5"),
            resources.GetString("m_cbxNKbEltOpNiveau.Items6")});
            this.m_cbxNKbEltOpNiveau.Name = "m_cbxNKbEltOpNiveau";
            this.m_cbxNKbEltOpNiveau.Tag = "vlt";
            // 
            // m_cbxNKbGebruiktLaatsteVersie
            // 
            resources.ApplyResources(this.m_cbxNKbGebruiktLaatsteVersie, "m_cbxNKbGebruiktLaatsteVersie");
            this.m_cbxNKbGebruiktLaatsteVersie.Name = "m_cbxNKbGebruiktLaatsteVersie";
            this.m_cbxNKbGebruiktLaatsteVersie.UseVisualStyleBackColor = true;
            // 
            // m_cbxNKbGebruiktProductieFactoren
            // 
            resources.ApplyResources(this.m_cbxNKbGebruiktProductieFactoren, "m_cbxNKbGebruiktProductieFactoren");
            this.m_cbxNKbGebruiktProductieFactoren.Name = "m_cbxNKbGebruiktProductieFactoren";
            this.m_cbxNKbGebruiktProductieFactoren.UseVisualStyleBackColor = true;
            // 
            // m_txbNKostenbestand
            // 
            resources.ApplyResources(this.m_txbNKostenbestand, "m_txbNKostenbestand");
            this.m_txbNKostenbestand.Name = "m_txbNKostenbestand";
            this.m_txbNKostenbestand.ReadOnly = true;
            this.m_txbNKostenbestand.Tag = "kostenbestand";
            // 
            // m_btnNKiesKostenbestand
            // 
            resources.ApplyResources(this.m_btnNKiesKostenbestand, "m_btnNKiesKostenbestand");
            this.m_btnNKiesKostenbestand.Name = "m_btnNKiesKostenbestand";
            this.m_btnNKiesKostenbestand.UseVisualStyleBackColor = true;
            // 
            // m_txbNPeildatum
            // 
            resources.ApplyResources(this.m_txbNPeildatum, "m_txbNPeildatum");
            this.m_txbNPeildatum.Name = "m_txbNPeildatum";
            this.m_txbNPeildatum.ReadOnly = true;
            this.m_txbNPeildatum.TabStop = false;
            this.m_txbNPeildatum.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
            this.m_txbNPeildatum.UseAppStyling = false;
            // 
            // m_txbNWijzigdatum
            // 
            resources.ApplyResources(this.m_txbNWijzigdatum, "m_txbNWijzigdatum");
            this.m_txbNWijzigdatum.Name = "m_txbNWijzigdatum";
            this.m_txbNWijzigdatum.ReadOnly = true;
            this.m_txbNWijzigdatum.TabStop = false;
            this.m_txbNWijzigdatum.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
            this.m_txbNWijzigdatum.UseAppStyling = false;
            // 
            // BTucAlgGegNieuwbouw
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txbNWijzigdatum);
            this.Controls.Add(this.m_txbNPeildatum);
            this.Controls.Add(label1);
            this.Controls.Add(this.m_btnNOntkoppelKostenbestand);
            this.Controls.Add(this.m_lblNKbActOpNiveau);
            this.Controls.Add(label7);
            this.Controls.Add(this.m_cbxNKbActOpNiveau);
            this.Controls.Add(this.m_lblNKbEltOpNiveau);
            this.Controls.Add(this.m_cbxNKbEltOpNiveau);
            this.Controls.Add(this.m_cbxNKbGebruiktLaatsteVersie);
            this.Controls.Add(this.m_cbxNKbGebruiktProductieFactoren);
            this.Controls.Add(this.m_txbNKostenbestand);
            this.Controls.Add(m_lblNKostenbestand);
            this.Controls.Add(this.m_btnNKiesKostenbestand);
            this.Controls.Add(this.m_ultraLabelSectie_1);
            this.Name = "BTucAlgGegNieuwbouw";
            ((System.ComponentModel.ISupportInitialize)(this.m_txbNPeildatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txbNWijzigdatum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button _btnNOntkoppelKostenbestand
        {
            get => m_btnNOntkoppelKostenbestand;
        }
        #region UltraControls
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_1;
        #endregion
        public Infragistics.Win.UltraWinEditors.UltraTextEditor _txbNWijzigdatum
        {
            get => m_txbNWijzigdatum;
        }

        public System.Windows.Forms.Label _lblNKbActOpNiveau
        {
            get => m_lblNKbActOpNiveau;
        }

        public Infragistics.Win.UltraWinEditors.UltraTextEditor _txbNPeildatum
        {
            get => m_txbNPeildatum;
        }

        public System.Windows.Forms.ComboBox _cbxNKbActOpNiveau
        {
            get => m_cbxNKbActOpNiveau;
        }

        public System.Windows.Forms.Label _lblNKbEltOpNiveau
        {
            get => m_lblNKbEltOpNiveau;
        }

        public System.Windows.Forms.ComboBox _cbxNKbEltOpNiveau
        {
            get => m_cbxNKbEltOpNiveau;
        }

        public System.Windows.Forms.CheckBox _cbxNKbGebruiktLaatsteVersie
        {
            get => m_cbxNKbGebruiktLaatsteVersie;
        }

        public System.Windows.Forms.CheckBox _cbxNKbGebruiktProductieFactoren
        {
            get => m_cbxNKbGebruiktProductieFactoren;
        }
        #region Fields
        private System.Windows.Forms.Button m_btnNOntkoppelKostenbestand;
        private System.Windows.Forms.TextBox m_txbNKostenbestand;
        private System.Windows.Forms.Button m_btnNKiesKostenbestand;
        private System.Windows.Forms.Label m_lblNKbActOpNiveau;
        private System.Windows.Forms.ComboBox m_cbxNKbActOpNiveau;
        private System.Windows.Forms.Label m_lblNKbEltOpNiveau;
        private System.Windows.Forms.ComboBox m_cbxNKbEltOpNiveau;
        private System.Windows.Forms.CheckBox m_cbxNKbGebruiktLaatsteVersie;
        private System.Windows.Forms.CheckBox m_cbxNKbGebruiktProductieFactoren;
        #endregion

        public System.Windows.Forms.TextBox _txbNKostenbestand
        {
            get => m_txbNKostenbestand;
        }

        public System.Windows.Forms.Button _btnNKiesKostenbestand
        {
            get => m_btnNKiesKostenbestand;
        }
        private Infragistics.Win.UltraWinEditors.UltraTextEditor m_txbNPeildatum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor m_txbNWijzigdatum;
    }
}
