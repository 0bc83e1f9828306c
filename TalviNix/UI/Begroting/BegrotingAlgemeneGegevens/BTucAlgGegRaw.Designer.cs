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
    /// Met RAW gerelateerde gedeelte van het algemene gegevens tabblad
    /// </summary>
    public class BTucAlgGegRaw: BUserControl
    {
        /// <summary>
        /// Vereiste designervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // Datum
        private System.Windows.Forms.DateTimePicker m_dtpRawDatum;
        /// <summary>
        /// Datum waarop de raming gedaan is.
        /// </summary>
        public System.Windows.Forms.DateTimePicker _dtpRawDatum
        {
            get { return this.m_dtpRawDatum; }
        }

        // 4e Inschrijver
        private System.Windows.Forms.TextBox m_txbRaw4eInschrijver;
        public System.Windows.Forms.TextBox _txbRaw4eInschrijver
        {
            get { return this.m_txbRaw4eInschrijver; }
        }
        // 3e Inschrijver
        private System.Windows.Forms.TextBox m_txbRaw3eInschrijver;
        public System.Windows.Forms.TextBox _txbRaw3eInschrijver
        {
            get { return this.m_txbRaw3eInschrijver; }
        }
        // 2e Inschrijver
        private System.Windows.Forms.TextBox m_txbRaw2eInschrijver;
        public System.Windows.Forms.TextBox _txbRaw2eInschrijver
        {
            get { return this.m_txbRaw2eInschrijver; }
        }
        // 1e Inschrijver
        private System.Windows.Forms.TextBox m_txbRaw1eInschrijver;
        public System.Windows.Forms.TextBox _txbRaw1eInschrijver
        {
            get { return this.m_txbRaw1eInschrijver; }
        }
        // Gedaan te
        private System.Windows.Forms.TextBox m_txbRawGedaanTe;
        public System.Windows.Forms.TextBox _txbRawGedaanTe
        {
            get { return this.m_txbRawGedaanTe; }
        }
        // Raming ingevoerd voor
        private System.Windows.Forms.TextBox m_TxtJaarversie;
        public System.Windows.Forms.TextBox _TxtJaarversie
        {
            get { return this.m_TxtJaarversie; }
        }
        // RAW release versie
        private System.Windows.Forms.TextBox m_TxtReleaseversie;
        public System.Windows.Forms.TextBox _TxtReleaseversie
        {
            get { return this.m_TxtReleaseversie; }
        }
        // Contractvorm
        private System.Windows.Forms.TextBox m_TxtContractvorm;
        public System.Windows.Forms.TextBox _TxtContractvorm
        {
            get { return this.m_TxtContractvorm; }
        }
        // Datum van registratie 
        private System.Windows.Forms.DateTimePicker m_TxtRegDatum;
        public System.Windows.Forms.DateTimePicker _TxtRegDatum
        {
            get { return this.m_TxtRegDatum; }
        }
        // Datum van gewijzigd contract
        private System.Windows.Forms.DateTimePicker m_TxtContractDatumGew;
        public System.Windows.Forms.DateTimePicker _TxtContractDatumGew
        {
            get { return this.m_TxtContractDatumGew; }
        }
        // Contractdatum
        private System.Windows.Forms.DateTimePicker m_TxtContractDatum;
        public System.Windows.Forms.DateTimePicker _TxtContractDatum
        {
            get { return this.m_TxtContractDatum; }
        }
        // Registratienummer
        private System.Windows.Forms.MaskedTextBox m_TxtRegNummer;
        public System.Windows.Forms.MaskedTextBox _TxtRegNummer
        {
            get { return this.m_TxtRegNummer; }
        }
        // Code licentiehouder
        private System.Windows.Forms.TextBox m_TxtCodeLicentieHouder;
        public System.Windows.Forms.TextBox _TxtCodeLicentieHouder
        {
            get { return this.m_TxtCodeLicentieHouder; }
        }
        // OVK-nummer
        private System.Windows.Forms.TextBox m_TxtOvkNummer;
        public System.Windows.Forms.TextBox _TxtOvkNummer
        {
            get { return this.m_TxtOvkNummer; }
        }
        // Besteksomschrijving
        private System.Windows.Forms.TextBox m_TxtBesteksomschrijving;
        public System.Windows.Forms.TextBox _TxtBesteksomschrijving
        {
            get { return this.m_TxtBesteksomschrijving; }
        }
        // Besteksnummer
        private System.Windows.Forms.TextBox m_TxtBesteksnummer;
        public System.Windows.Forms.TextBox _TxtBesteksnummer
        {
            get { return this.m_TxtBesteksnummer; }
        }
        // Knop voor het inschrijfbiljet.
        private System.Windows.Forms.Button m_btnRawInschrijfbiljet;
        public System.Windows.Forms.Button _btnRawInschrijfbiljet
        {
            get { return this.m_btnRawInschrijfbiljet; }
        }
        // Knop voor het voorblad.
        private System.Windows.Forms.Button m_btnRawVoorblad;
        public System.Windows.Forms.Button _btnRawVoorblad
        {
            get { return this.m_btnRawVoorblad; }
        }
        
        private System.Windows.Forms.Label m_LblBesteksomschrijving;
        private System.Windows.Forms.Label m_lblBesteksnummer;
        private System.Windows.Forms.Label m_lblRaw4eInschrijver;
        private System.Windows.Forms.Label m_lblRaw3eInschrijver;
        private System.Windows.Forms.Label m_lblRaw2eInschrijver;
        private System.Windows.Forms.Label m_lblRaw1eInschrijver;
        private System.Windows.Forms.Label m_lblRawDatum;
        private System.Windows.Forms.Label m_lblRawGedaanTe;
        private System.Windows.Forms.Label m_lblJaarversie;
        private System.Windows.Forms.Label m_lblReleaseversie;
        private System.Windows.Forms.Label m_lblContractvorm;
        private System.Windows.Forms.Label m_lblRegDatum;
        private System.Windows.Forms.Label m_lblContractDatumGew;
        private System.Windows.Forms.Label m_lblContractDatum;
        private System.Windows.Forms.Label m_lblRegNummer;
        private System.Windows.Forms.Label m_lblCodeLicentieHouder;
        private System.Windows.Forms.Label m_lblOvkNummer;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_1;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_2;

        #region windows standaard app aanmaak code
        
        public BTucAlgGegRaw()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucAlgGegRaw));
            this.m_lblJaarversie = new System.Windows.Forms.Label();
            this.m_lblContractvorm = new System.Windows.Forms.Label();
            this.m_lblContractDatumGew = new System.Windows.Forms.Label();
            this.m_lblCodeLicentieHouder = new System.Windows.Forms.Label();
            this.m_TxtJaarversie = new System.Windows.Forms.TextBox();
            this.m_TxtContractvorm = new System.Windows.Forms.TextBox();
            this.m_TxtRegDatum = new System.Windows.Forms.DateTimePicker();
            this.m_TxtContractDatumGew = new System.Windows.Forms.DateTimePicker();
            this.m_TxtContractDatum = new System.Windows.Forms.DateTimePicker();
            this.m_TxtRegNummer = new System.Windows.Forms.MaskedTextBox();
            this.m_TxtCodeLicentieHouder = new System.Windows.Forms.TextBox();
            this.m_TxtOvkNummer = new System.Windows.Forms.TextBox();
            this.m_lblOvkNummer = new System.Windows.Forms.Label();
            this.m_lblRegDatum = new System.Windows.Forms.Label();
            this.m_lblRegNummer = new System.Windows.Forms.Label();
            this.m_lblContractDatum = new System.Windows.Forms.Label();
            this.m_ultraLabelSectie_2 = new Infragistics.Win.Misc.UltraLabel();			
            this.m_TxtBesteksomschrijving = new System.Windows.Forms.TextBox();
            this.m_TxtBesteksnummer = new System.Windows.Forms.TextBox();
            this.m_btnRawInschrijfbiljet = new System.Windows.Forms.Button();
            this.m_btnRawVoorblad = new System.Windows.Forms.Button();
            this.m_LblBesteksomschrijving = new System.Windows.Forms.Label();
            this.m_lblBesteksnummer = new System.Windows.Forms.Label();
            this.m_lblRaw4eInschrijver = new System.Windows.Forms.Label();
            this.m_lblRaw3eInschrijver = new System.Windows.Forms.Label();
            this.m_lblRaw2eInschrijver = new System.Windows.Forms.Label();
            this.m_lblRaw1eInschrijver = new System.Windows.Forms.Label();
            this.m_lblRawDatum = new System.Windows.Forms.Label();
            this.m_lblRawGedaanTe = new System.Windows.Forms.Label();
            this.m_ultraLabelSectie_1 = new Infragistics.Win.Misc.UltraLabel();
            this.m_dtpRawDatum = new System.Windows.Forms.DateTimePicker();
            this.m_txbRaw4eInschrijver = new System.Windows.Forms.TextBox();
            this.m_txbRaw3eInschrijver = new System.Windows.Forms.TextBox();
            this.m_txbRaw2eInschrijver = new System.Windows.Forms.TextBox();
            this.m_txbRaw1eInschrijver = new System.Windows.Forms.TextBox();
            this.m_txbRawGedaanTe = new System.Windows.Forms.TextBox();
            this.m_lblReleaseversie = new System.Windows.Forms.Label();
            this.m_TxtReleaseversie = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_lblJaarversie
            // 
            resources.ApplyResources(this.m_lblJaarversie, "m_lblJaarversie");
            this.m_lblJaarversie.Name = "m_lblJaarversie";
            // 
            // m_lblContractvorm
            // 
            resources.ApplyResources(this.m_lblContractvorm, "m_lblContractvorm");
            this.m_lblContractvorm.Name = "m_lblContractvorm";
            // 
            // m_lblContractDatumGew
            // 
            resources.ApplyResources(this.m_lblContractDatumGew, "m_lblContractDatumGew");
            this.m_lblContractDatumGew.Name = "m_lblContractDatumGew";
            // 
            // m_lblCodeLicentieHouder
            // 
            resources.ApplyResources(this.m_lblCodeLicentieHouder, "m_lblCodeLicentieHouder");
            this.m_lblCodeLicentieHouder.Name = "m_lblCodeLicentieHouder";
            // 
            // m_lblOvkNummer
            // 
            resources.ApplyResources(this.m_lblOvkNummer, "m_lblOvkNummer");
            this.m_lblOvkNummer.Name = "m_lblOvkNummer";
            // 
            // m_lblRegDatum
            // 
            resources.ApplyResources(this.m_lblRegDatum, "m_lblRegDatum");
            this.m_lblRegDatum.Name = "m_lblRegDatum";
            // 
            // m_lblRegNummer
            // 
            resources.ApplyResources(this.m_lblRegNummer, "m_lblRegNummer");
            this.m_lblRegNummer.Name = "m_lblRegNummer";
            // 
            // m_lblContractDatum
            // 
            resources.ApplyResources(this.m_lblContractDatum, "m_lblContractDatum");
            this.m_lblContractDatum.Name = "m_lblContractDatum";
            // 
            // m_TxtJaarversie
            // 
            resources.ApplyResources(this.m_TxtJaarversie, "m_TxtJaarversie");
            this.m_TxtJaarversie.Name = "m_TxtJaarversie";
            // 
            // m_TxtContractvorm
            // 
            resources.ApplyResources(this.m_TxtContractvorm, "m_TxtContractvorm");
            this.m_TxtContractvorm.Name = "m_TxtContractvorm";
            // 
            // m_TxtRegDatum
            // 
            this.m_TxtRegDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.m_TxtRegDatum, "m_TxtRegDatum");
            this.m_TxtRegDatum.Name = "m_TxtRegDatum";
            // 
            // m_TxtContractDatumGew
            // 
            this.m_TxtContractDatumGew.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.m_TxtContractDatumGew, "m_TxtContractDatumGew");
            this.m_TxtContractDatumGew.Name = "m_TxtContractDatumGew";
            // 
            // m_TxtContractDatum
            // 
            this.m_TxtContractDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.m_TxtContractDatum, "m_TxtContractDatum");
            this.m_TxtContractDatum.Name = "m_TxtContractDatum";
            // 
            // m_TxtRegNummer
            // 
            resources.ApplyResources(this.m_TxtRegNummer, "m_TxtRegNummer");
            this.m_TxtRegNummer.Name = "m_TxtRegNummer";
            this.m_TxtRegNummer.ValidatingType = typeof(int);
            // 
            // m_TxtCodeLicentieHouder
            // 
            resources.ApplyResources(this.m_TxtCodeLicentieHouder, "m_TxtCodeLicentieHouder");
            this.m_TxtCodeLicentieHouder.Name = "m_TxtCodeLicentieHouder";
            this.m_TxtCodeLicentieHouder.ReadOnly = true;
            // 
            // m_TxtOvkNummer
            // 
            resources.ApplyResources(this.m_TxtOvkNummer, "m_TxtOvkNummer");
            this.m_TxtOvkNummer.Name = "m_TxtOvkNummer";
            // 
            // m_ultraLabelSectie_2
            // 
            resources.ApplyResources(this.m_ultraLabelSectie_2, "m_ultraLabelSectie_2");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            appearance2.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.m_ultraLabelSectie_2.Appearance = appearance2;
            this.m_ultraLabelSectie_2.Name = "m_ultraLabelSectie_2";
            // 
            // m_TxtBesteksomschrijving
            // 
            resources.ApplyResources(this.m_TxtBesteksomschrijving, "m_TxtBesteksomschrijving");
            this.m_TxtBesteksomschrijving.Name = "m_TxtBesteksomschrijving";
            // 
            // m_TxtBesteksnummer
            // 
            resources.ApplyResources(this.m_TxtBesteksnummer, "m_TxtBesteksnummer");
            this.m_TxtBesteksnummer.Name = "m_TxtBesteksnummer";
            // 
            // m_btnRawInschrijfbiljet
            // 
            resources.ApplyResources(this.m_btnRawInschrijfbiljet, "m_btnRawInschrijfbiljet");
            this.m_btnRawInschrijfbiljet.Name = "m_btnRawInschrijfbiljet";
            this.m_btnRawInschrijfbiljet.UseVisualStyleBackColor = true;
            // 
            // m_btnRawVoorblad
            // 
            resources.ApplyResources(this.m_btnRawVoorblad, "m_btnRawVoorblad");
            this.m_btnRawVoorblad.Name = "m_btnRawVoorblad";
            this.m_btnRawVoorblad.UseVisualStyleBackColor = true;
            // 
            // m_LblBesteksomschrijving
            // 
            resources.ApplyResources(this.m_LblBesteksomschrijving, "m_LblBesteksomschrijving");
            this.m_LblBesteksomschrijving.Name = "m_LblBesteksomschrijving";
            // 
            // m_lblBesteksnummer
            // 
            resources.ApplyResources(this.m_lblBesteksnummer, "m_lblBesteksnummer");
            this.m_lblBesteksnummer.Name = "m_lblBesteksnummer";
            // 
            // m_lblRaw4eInschrijver
            // 
            resources.ApplyResources(this.m_lblRaw4eInschrijver, "m_lblRaw4eInschrijver");
            this.m_lblRaw4eInschrijver.Name = "m_lblRaw4eInschrijver";
            // 
            // m_lblRaw3eInschrijver
            // 
            resources.ApplyResources(this.m_lblRaw3eInschrijver, "m_lblRaw3eInschrijver");
            this.m_lblRaw3eInschrijver.Name = "m_lblRaw3eInschrijver";
            // 
            // m_lblRaw2eInschrijver
            // 
            resources.ApplyResources(this.m_lblRaw2eInschrijver, "m_lblRaw2eInschrijver");
            this.m_lblRaw2eInschrijver.Name = "m_lblRaw2eInschrijver";
            // 
            // m_lblRaw1eInschrijver
            // 
            resources.ApplyResources(this.m_lblRaw1eInschrijver, "m_lblRaw1eInschrijver");
            this.m_lblRaw1eInschrijver.Name = "m_lblRaw1eInschrijver";
            // 
            // m_lblRawDatum
            // 
            resources.ApplyResources(this.m_lblRawDatum, "m_lblRawDatum");
            this.m_lblRawDatum.Name = "m_lblRawDatum";
            // 
            // m_lblRawGedaanTe
            // 
            resources.ApplyResources(this.m_lblRawGedaanTe, "m_lblRawGedaanTe");
            this.m_lblRawGedaanTe.Name = "m_lblRawGedaanTe";
            // 
            // m_ultraLabelSectie_1
            // 
            resources.ApplyResources(this.m_ultraLabelSectie_1, "m_ultraLabelSectie_1");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            appearance1.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.m_ultraLabelSectie_1.Appearance = appearance1;
            this.m_ultraLabelSectie_1.Name = "m_ultraLabelSectie_1";
            // 
            // m_dtpRawDatum
            // 
            resources.ApplyResources(this.m_dtpRawDatum, "m_dtpRawDatum");
            this.m_dtpRawDatum.Name = "m_dtpRawDatum";
            // 
            // m_txbRaw4eInschrijver
            // 
            resources.ApplyResources(this.m_txbRaw4eInschrijver, "m_txbRaw4eInschrijver");
            this.m_txbRaw4eInschrijver.Name = "m_txbRaw4eInschrijver";
            // 
            // m_txbRaw3eInschrijver
            // 
            resources.ApplyResources(this.m_txbRaw3eInschrijver, "m_txbRaw3eInschrijver");
            this.m_txbRaw3eInschrijver.Name = "m_txbRaw3eInschrijver";
            // 
            // m_txbRaw2eInschrijver
            // 
            resources.ApplyResources(this.m_txbRaw2eInschrijver, "m_txbRaw2eInschrijver");
            this.m_txbRaw2eInschrijver.Name = "m_txbRaw2eInschrijver";
            // 
            // m_txbRaw1eInschrijver
            // 
            resources.ApplyResources(this.m_txbRaw1eInschrijver, "m_txbRaw1eInschrijver");
            this.m_txbRaw1eInschrijver.Name = "m_txbRaw1eInschrijver";
            // 
            // m_txbRawGedaanTe
            // 
            resources.ApplyResources(this.m_txbRawGedaanTe, "m_txbRawGedaanTe");
            this.m_txbRawGedaanTe.Name = "m_txbRawGedaanTe";
            // 
            // m_lblReleaseversie
            // 
            resources.ApplyResources(this.m_lblReleaseversie, "m_lblReleaseversie");
            this.m_lblReleaseversie.Name = "m_lblReleaseversie";
            // 
            // m_TxtReleaseversie
            // 
            resources.ApplyResources(this.m_TxtReleaseversie, "m_TxtReleaseversie");
            this.m_TxtReleaseversie.Name = "m_TxtReleaseversie";
            // 
            // BTucAlgGegRaw
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_TxtReleaseversie);
            this.Controls.Add(this.m_lblReleaseversie);
            this.Controls.Add(this.m_TxtCodeLicentieHouder);
            this.Controls.Add(this.m_lblCodeLicentieHouder);
            this.Controls.Add(this.m_TxtRegDatum);
            this.Controls.Add(this.m_TxtJaarversie);
            this.Controls.Add(this.m_TxtOvkNummer);
            this.Controls.Add(this.m_lblOvkNummer);
            this.Controls.Add(this.m_TxtRegNummer);
            this.Controls.Add(this.m_TxtContractDatumGew);
            this.Controls.Add(this.m_lblJaarversie);
            this.Controls.Add(this.m_lblRegDatum);
            this.Controls.Add(this.m_lblContractDatumGew);
            this.Controls.Add(this.m_TxtContractDatum);
            this.Controls.Add(this.m_ultraLabelSectie_2);
            this.Controls.Add(this.m_lblRegNummer);
            this.Controls.Add(this.m_dtpRawDatum);
            this.Controls.Add(this.m_TxtContractvorm);
            this.Controls.Add(this.m_lblContractvorm);
            this.Controls.Add(this.m_txbRaw4eInschrijver);
            this.Controls.Add(this.m_txbRaw3eInschrijver);
            this.Controls.Add(this.m_txbRaw2eInschrijver);
            this.Controls.Add(this.m_txbRaw1eInschrijver);
            this.Controls.Add(this.m_lblContractDatum);
            this.Controls.Add(this.m_lblRaw4eInschrijver);
            this.Controls.Add(this.m_lblRaw3eInschrijver);
            this.Controls.Add(this.m_TxtBesteksomschrijving);
            this.Controls.Add(this.m_LblBesteksomschrijving);
            this.Controls.Add(this.m_lblRaw2eInschrijver);
            this.Controls.Add(this.m_lblRaw1eInschrijver);
            this.Controls.Add(this.m_TxtBesteksnummer);
            this.Controls.Add(this.m_lblBesteksnummer);
            this.Controls.Add(this.m_lblRawDatum);
            this.Controls.Add(this.m_txbRawGedaanTe);
            this.Controls.Add(this.m_lblRawGedaanTe);
            this.Controls.Add(this.m_ultraLabelSectie_1);
            this.Controls.Add(this.m_btnRawInschrijfbiljet);
            this.Controls.Add(this.m_btnRawVoorblad);
            this.Name = "BTucAlgGegRaw";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
