namespace TalviNix.UI.Begroting.Controls
{
    partial class BTuc2baBrowser
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTuc2baBrowser));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.m_upnlBesturing = new Infragistics.Win.Misc.UltraPanel();
            this.m_gbxBegrotingsregel = new System.Windows.Forms.GroupBox();
            this.m_rbBgrRegelToevoegen = new System.Windows.Forms.RadioButton();
            this.m_rbBgrRegelAanvullen = new System.Windows.Forms.RadioButton();
            this.m_ubtnUitloggen = new Infragistics.Win.Misc.UltraButton();
            this.m_gpbUurnormtype = new System.Windows.Forms.GroupBox();
            this.m_rbNR = new System.Windows.Forms.RadioButton();
            this.m_rbNE = new System.Windows.Forms.RadioButton();
            this.m_rbBL = new System.Windows.Forms.RadioButton();
            this.m_rbBB = new System.Windows.Forms.RadioButton();
            this.m_ubtnTijdnormen = new Infragistics.Win.Misc.UltraButton();
            this.m_ubtnArtikelen = new Infragistics.Win.Misc.UltraButton();
            this.m_uchkSelectielijstWissen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.m_uchkCclcde = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.m_upnlGroenVlak = new Infragistics.Win.Misc.UltraPanel();
            this.m_uchkAutomatischeTijdnormen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.m_pnlBrowser = new System.Windows.Forms.Panel();
            this.WebViewer = new TalviNix.UI.Brink.BucWebViewer();
            this.m_ugbScheidslijn = new Infragistics.Win.Misc.UltraGroupBox();
            this.m_upnlBesturing.ClientArea.SuspendLayout();
            this.m_upnlBesturing.SuspendLayout();
            this.m_gbxBegrotingsregel.SuspendLayout();
            this.m_gpbUurnormtype.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_uchkSelectielijstWissen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_uchkCclcde)).BeginInit();
            this.m_upnlGroenVlak.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_uchkAutomatischeTijdnormen)).BeginInit();
            this.m_pnlBrowser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ugbScheidslijn)).BeginInit();
            this.SuspendLayout();
            // 
            // m_upnlBesturing
            // 
            resources.ApplyResources(this.m_upnlBesturing, "m_upnlBesturing");
            appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.m_upnlBesturing.Appearance = appearance1;
            this.m_upnlBesturing.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // m_upnlBesturing.ClientArea
            // 
            this.m_upnlBesturing.ClientArea.Controls.Add(this.m_gbxBegrotingsregel);
            this.m_upnlBesturing.ClientArea.Controls.Add(this.m_ubtnUitloggen);
            this.m_upnlBesturing.ClientArea.Controls.Add(this.m_gpbUurnormtype);
            this.m_upnlBesturing.ClientArea.Controls.Add(this.m_ubtnTijdnormen);
            this.m_upnlBesturing.ClientArea.Controls.Add(this.m_ubtnArtikelen);
            this.m_upnlBesturing.ClientArea.Controls.Add(this.m_uchkSelectielijstWissen);
            this.m_upnlBesturing.ClientArea.Controls.Add(this.m_uchkCclcde);
            this.m_upnlBesturing.ClientArea.Controls.Add(this.m_upnlGroenVlak);
            this.m_upnlBesturing.ClientArea.Controls.Add(this.m_uchkAutomatischeTijdnormen);
            this.m_upnlBesturing.Name = "m_upnlBesturing";
            this.m_upnlBesturing.UseAppStyling = false;
            // 
            // m_gbxBegrotingsregel
            // 
            resources.ApplyResources(this.m_gbxBegrotingsregel, "m_gbxBegrotingsregel");
            this.m_gbxBegrotingsregel.Controls.Add(this.m_rbBgrRegelToevoegen);
            this.m_gbxBegrotingsregel.Controls.Add(this.m_rbBgrRegelAanvullen);
            this.m_gbxBegrotingsregel.Name = "m_gbxBegrotingsregel";
            this.m_gbxBegrotingsregel.TabStop = false;
            // 
            // m_rbBgrRegelToevoegen
            // 
            resources.ApplyResources(this.m_rbBgrRegelToevoegen, "m_rbBgrRegelToevoegen");
            this.m_rbBgrRegelToevoegen.Name = "m_rbBgrRegelToevoegen";
            this.m_rbBgrRegelToevoegen.UseVisualStyleBackColor = true;
            this.m_rbBgrRegelToevoegen.CheckedChanged += new System.EventHandler(this.BgrRegelAanvullen_CheckedChanged);
            // 
            // m_rbBgrRegelAanvullen
            // 
            resources.ApplyResources(this.m_rbBgrRegelAanvullen, "m_rbBgrRegelAanvullen");
            this.m_rbBgrRegelAanvullen.Checked = true;
            this.m_rbBgrRegelAanvullen.Name = "m_rbBgrRegelAanvullen";
            this.m_rbBgrRegelAanvullen.TabStop = true;
            this.m_rbBgrRegelAanvullen.UseVisualStyleBackColor = true;
            this.m_rbBgrRegelAanvullen.CheckedChanged += new System.EventHandler(this.BgrRegelAanvullen_CheckedChanged);
            // 
            // m_ubtnUitloggen
            // 
            resources.ApplyResources(this.m_ubtnUitloggen, "m_ubtnUitloggen");
            this.m_ubtnUitloggen.Name = "m_ubtnUitloggen";
            this.m_ubtnUitloggen.UseAppStyling = false;
            this.m_ubtnUitloggen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.m_ubtnUitloggen.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.m_ubtnUitloggen.Click += new System.EventHandler(this.Uitloggen_Click);
            // 
            // m_gpbUurnormtype
            // 
            resources.ApplyResources(this.m_gpbUurnormtype, "m_gpbUurnormtype");
            this.m_gpbUurnormtype.Controls.Add(this.m_rbNR);
            this.m_gpbUurnormtype.Controls.Add(this.m_rbNE);
            this.m_gpbUurnormtype.Controls.Add(this.m_rbBL);
            this.m_gpbUurnormtype.Controls.Add(this.m_rbBB);
            this.m_gpbUurnormtype.Name = "m_gpbUurnormtype";
            this.m_gpbUurnormtype.TabStop = false;
            // 
            // m_rbNR
            // 
            resources.ApplyResources(this.m_rbNR, "m_rbNR");
            this.m_rbNR.Name = "m_rbNR";
            this.m_rbNR.TabStop = true;
            this.m_rbNR.UseVisualStyleBackColor = true;
            this.m_rbNR.CheckedChanged += new System.EventHandler(this.rbUurnormType_CheckedChanged);
            // 
            // m_rbNE
            // 
            resources.ApplyResources(this.m_rbNE, "m_rbNE");
            this.m_rbNE.Name = "m_rbNE";
            this.m_rbNE.TabStop = true;
            this.m_rbNE.UseVisualStyleBackColor = true;
            this.m_rbNE.CheckedChanged += new System.EventHandler(this.rbUurnormType_CheckedChanged);
            // 
            // m_rbBL
            // 
            resources.ApplyResources(this.m_rbBL, "m_rbBL");
            this.m_rbBL.Name = "m_rbBL";
            this.m_rbBL.TabStop = true;
            this.m_rbBL.UseVisualStyleBackColor = true;
            this.m_rbBL.CheckedChanged += new System.EventHandler(this.rbUurnormType_CheckedChanged);
            // 
            // m_rbBB
            // 
            resources.ApplyResources(this.m_rbBB, "m_rbBB");
            this.m_rbBB.Name = "m_rbBB";
            this.m_rbBB.TabStop = true;
            this.m_rbBB.UseVisualStyleBackColor = true;
            this.m_rbBB.CheckedChanged += new System.EventHandler(this.rbUurnormType_CheckedChanged);
            // 
            // m_ubtnTijdnormen
            // 
            resources.ApplyResources(this.m_ubtnTijdnormen, "m_ubtnTijdnormen");
            this.m_ubtnTijdnormen.Name = "m_ubtnTijdnormen";
            this.m_ubtnTijdnormen.UseAppStyling = false;
            this.m_ubtnTijdnormen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.m_ubtnTijdnormen.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.m_ubtnTijdnormen.Click += new System.EventHandler(this.Tijdnormen_Click);
            // 
            // m_ubtnArtikelen
            // 
            resources.ApplyResources(this.m_ubtnArtikelen, "m_ubtnArtikelen");
            this.m_ubtnArtikelen.Name = "m_ubtnArtikelen";
            this.m_ubtnArtikelen.UseAppStyling = false;
            this.m_ubtnArtikelen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.m_ubtnArtikelen.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.m_ubtnArtikelen.Click += new System.EventHandler(this.Artikelen_Click);
            // 
            // m_uchkSelectielijstWissen
            // 
            this.m_uchkSelectielijstWissen.Checked = true;
            this.m_uchkSelectielijstWissen.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_uchkSelectielijstWissen, "m_uchkSelectielijstWissen");
            this.m_uchkSelectielijstWissen.Name = "m_uchkSelectielijstWissen";
            this.m_uchkSelectielijstWissen.UseAppStyling = false;
            this.m_uchkSelectielijstWissen.CheckedChanged += new System.EventHandler(this.Cclcde_CheckedChanged);
            // 
            // m_uchkCclcde
            // 
            this.m_uchkCclcde.Checked = true;
            this.m_uchkCclcde.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_uchkCclcde, "m_uchkCclcde");
            this.m_uchkCclcde.Name = "m_uchkCclcde";
            this.m_uchkCclcde.UseAppStyling = false;
            this.m_uchkCclcde.CheckedChanged += new System.EventHandler(this.Cclcde_CheckedChanged);
            // 
            // m_upnlGroenVlak
            // 
            resources.ApplyResources(this.m_upnlGroenVlak, "m_upnlGroenVlak");
            appearance2.BackColor = System.Drawing.Color.FromArgb(109, 190, 0);
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.m_upnlGroenVlak.Appearance = appearance2;
            this.m_upnlGroenVlak.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.m_upnlGroenVlak.Name = "m_upnlGroenVlak";
            this.m_upnlGroenVlak.UseAppStyling = false;
            // 
            // m_uchkAutomatischeTijdnormen
            // 
            this.m_uchkAutomatischeTijdnormen.Checked = true;
            this.m_uchkAutomatischeTijdnormen.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_uchkAutomatischeTijdnormen, "m_uchkAutomatischeTijdnormen");
            this.m_uchkAutomatischeTijdnormen.Name = "m_uchkAutomatischeTijdnormen";
            this.m_uchkAutomatischeTijdnormen.UseAppStyling = false;
            this.m_uchkAutomatischeTijdnormen.CheckedChanged += new System.EventHandler(this.m_uchkAutomatischeTijdnormen_CheckedChanged);
            // 
            // m_pnlBrowser
            // 
            resources.ApplyResources(this.m_pnlBrowser, "m_pnlBrowser");
            this.m_pnlBrowser.Controls.Add(this.WebViewer);
            this.m_pnlBrowser.Name = "m_pnlBrowser";
            // 
            // WebViewer
            // 
            this.WebViewer._DockTitel = System.Windows.Forms.DockStyle.None;
            this.WebViewer._Label = null;
            this.WebViewer._ShowTitel = false;
            this.WebViewer._Titel = "Onderwerp";
            this.WebViewer._ToonProductNaam = false;
            resources.ApplyResources(this.WebViewer, "WebViewer");
            this.WebViewer.Name = "WebViewer";
            // 
            // m_ugbScheidslijn
            // 
            resources.ApplyResources(this.m_ugbScheidslijn, "m_ugbScheidslijn");
            appearance3.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.m_ugbScheidslijn.Appearance = appearance3;
            this.m_ugbScheidslijn.Name = "m_ugbScheidslijn";
            this.m_ugbScheidslijn.UseAppStyling = false;
            // 
            // BTuc2baBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ugbScheidslijn);
            this.Controls.Add(this.m_upnlBesturing);
            this.Controls.Add(this.m_pnlBrowser);
            this.Name = "BTuc2baBrowser";
            this.Load += new System.EventHandler(this.BTuc2baBrowser_Load);
            this.m_upnlBesturing.ClientArea.ResumeLayout(false);
            this.m_upnlBesturing.ResumeLayout(false);
            this.m_gbxBegrotingsregel.ResumeLayout(false);
            this.m_gbxBegrotingsregel.PerformLayout();
            this.m_gpbUurnormtype.ResumeLayout(false);
            this.m_gpbUurnormtype.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_uchkSelectielijstWissen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_uchkCclcde)).EndInit();
            this.m_upnlGroenVlak.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_uchkAutomatischeTijdnormen)).EndInit();
            this.m_pnlBrowser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ugbScheidslijn)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox m_gpbUurnormtype;
        private System.Windows.Forms.RadioButton m_rbNR;
        private System.Windows.Forms.RadioButton m_rbNE;
        private System.Windows.Forms.RadioButton m_rbBL;
        private System.Windows.Forms.RadioButton m_rbBB;
        private System.Windows.Forms.Panel m_pnlBrowser;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor m_uchkAutomatischeTijdnormen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor m_uchkCclcde;
        private Infragistics.Win.Misc.UltraPanel m_upnlBesturing;
        private Infragistics.Win.Misc.UltraButton m_ubtnUitloggen;
        private Infragistics.Win.Misc.UltraButton m_ubtnTijdnormen;
        private Infragistics.Win.Misc.UltraButton m_ubtnArtikelen;
        private Infragistics.Win.Misc.UltraPanel m_upnlGroenVlak;
        private Infragistics.Win.Misc.UltraGroupBox m_ugbScheidslijn;
        private System.Windows.Forms.GroupBox m_gbxBegrotingsregel;
        private System.Windows.Forms.RadioButton m_rbBgrRegelToevoegen;
        private System.Windows.Forms.RadioButton m_rbBgrRegelAanvullen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor m_uchkSelectielijstWissen;
        private TalviNix.UI.Brink.BucWebViewer WebViewer;
    }
}
