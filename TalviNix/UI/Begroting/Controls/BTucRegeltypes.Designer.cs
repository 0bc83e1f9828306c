namespace TalviNix.UI.Begroting.Controls
{
    partial class BTucRegeltypes
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucRegeltypes));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo17 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("1 of *\r\nmaak een kopregel op niveau 1", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("2 of #\r\nmaak een kopregel op niveau 2", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("3 of +\r\nmaak een kopregel op niveau 3", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo16 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Normale begrotingsregel", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("?\r\nde begrotingsregel is voorlopig", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo10 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("^\r\npercentage over bovenliggende \r\nkosten binnen een element", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo(">\r\ntussentotaal bovenliggende kosten\r\nbinnen de begroting", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("%\r\npercentage over het tussentotaal", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("@\r\npercentage over het eindtotaal", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo15 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("A\r\nverzamelpost buiten de directe kosten\r\nmogelijke postletters: ABCDEFHIJKLPWXYZ", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo14 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("M\r\nverzamelpost binnen de directe kosten\r\nmogelijke postletters: GMNOQRSTUV", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo13 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("G\r\ngeschatte kosten", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo12 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("S\r\nverzamelpost voor stelposten", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo11 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("V\r\nverzamelpost voor verrekenbare posten", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("$\r\npost ten behoeve van het door u ingestelde vaste totaalbedrag", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("\"   (dubbele aanhalingstekens)\r\nde huidige begrotingsregel wordt omgezet in een commentaarregel", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("=\r\ntussentotaal bovenliggende kosten \r\nbinnen het element", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this.m_labelKoppen = new System.Windows.Forms.Label();
            this.m_labelBegrotingsregel = new System.Windows.Forms.Label();
            this.m_labelOpslagposten = new System.Windows.Forms.Label();
            this.m_labelVerzamelposten = new System.Windows.Forms.Label();
            this.m_buttonKop1 = new System.Windows.Forms.Button();
            this.m_buttonKop2 = new System.Windows.Forms.Button();
            this.m_buttonKop3 = new System.Windows.Forms.Button();
            this.m_buttonNormaal = new System.Windows.Forms.Button();
            this.m_buttonVoorlopig = new System.Windows.Forms.Button();
            this.m_buttonOpslagPercentage = new System.Windows.Forms.Button();
            this.m_buttonOpslagTussentotaal = new System.Windows.Forms.Button();
            this.m_buttonOpslagOverTussentotaal = new System.Windows.Forms.Button();
            this.m_buttonOpslagOverEindtotaal = new System.Windows.Forms.Button();
            this.m_buttonVzpBruto = new System.Windows.Forms.Button();
            this.m_buttonVzpNetto = new System.Windows.Forms.Button();
            this.m_buttonVzpG = new System.Windows.Forms.Button();
            this.m_buttonVzpStelpost = new System.Windows.Forms.Button();
            this.m_buttonVzpVerrekenbaar = new System.Windows.Forms.Button();
            this.m_buttonVasttotaalpost = new System.Windows.Forms.Button();
            this.m_ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.m_buttonCommentaar = new System.Windows.Forms.Button();
            this.m_buttonOpslagElementTussentotaal = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_labelKoppen
            // 
            this.m_labelKoppen.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelKoppen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_labelKoppen, "m_labelKoppen");
            this.m_labelKoppen.Name = "m_labelKoppen";
            // 
            // m_labelBegrotingsregel
            // 
            this.m_labelBegrotingsregel.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelBegrotingsregel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_labelBegrotingsregel, "m_labelBegrotingsregel");
            this.m_labelBegrotingsregel.Name = "m_labelBegrotingsregel";
            // 
            // m_labelOpslagposten
            // 
            this.m_labelOpslagposten.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelOpslagposten.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_labelOpslagposten, "m_labelOpslagposten");
            this.m_labelOpslagposten.Name = "m_labelOpslagposten";
            // 
            // m_labelVerzamelposten
            // 
            this.m_labelVerzamelposten.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelVerzamelposten.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_labelVerzamelposten, "m_labelVerzamelposten");
            this.m_labelVerzamelposten.Name = "m_labelVerzamelposten";
            // 
            // m_buttonKop1
            // 
            this.m_buttonKop1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonKop1, "m_buttonKop1");
            this.m_buttonKop1.Name = "m_buttonKop1";
            this.m_buttonKop1.Tag = "kop1";
            resources.ApplyResources(ultraToolTipInfo17, "ultraToolTipInfo17");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonKop1, ultraToolTipInfo17);
            this.m_buttonKop1.UseVisualStyleBackColor = false;
            this.m_buttonKop1.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonKop2
            // 
            this.m_buttonKop2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonKop2, "m_buttonKop2");
            this.m_buttonKop2.Name = "m_buttonKop2";
            this.m_buttonKop2.Tag = "kop2";
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonKop2, ultraToolTipInfo1);
            this.m_buttonKop2.UseVisualStyleBackColor = false;
            this.m_buttonKop2.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonKop3
            // 
            this.m_buttonKop3.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonKop3, "m_buttonKop3");
            this.m_buttonKop3.Name = "m_buttonKop3";
            this.m_buttonKop3.Tag = "kop3";
            resources.ApplyResources(ultraToolTipInfo2, "ultraToolTipInfo2");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonKop3, ultraToolTipInfo2);
            this.m_buttonKop3.UseVisualStyleBackColor = false;
            this.m_buttonKop3.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonNormaal
            // 
            this.m_buttonNormaal.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonNormaal, "m_buttonNormaal");
            this.m_buttonNormaal.Name = "m_buttonNormaal";
            this.m_buttonNormaal.Tag = "rgln";
            resources.ApplyResources(ultraToolTipInfo16, "ultraToolTipInfo16");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonNormaal, ultraToolTipInfo16);
            this.m_buttonNormaal.UseVisualStyleBackColor = false;
            this.m_buttonNormaal.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonVoorlopig
            // 
            this.m_buttonVoorlopig.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonVoorlopig, "m_buttonVoorlopig");
            this.m_buttonVoorlopig.Name = "m_buttonVoorlopig";
            this.m_buttonVoorlopig.Tag = "rglv";
            resources.ApplyResources(ultraToolTipInfo5, "ultraToolTipInfo5");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonVoorlopig, ultraToolTipInfo5);
            this.m_buttonVoorlopig.UseVisualStyleBackColor = false;
            this.m_buttonVoorlopig.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonOpslagPercentage
            // 
            this.m_buttonOpslagPercentage.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonOpslagPercentage, "m_buttonOpslagPercentage");
            this.m_buttonOpslagPercentage.Name = "m_buttonOpslagPercentage";
            this.m_buttonOpslagPercentage.Tag = "ospp";
            resources.ApplyResources(ultraToolTipInfo10, "ultraToolTipInfo10");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonOpslagPercentage, ultraToolTipInfo10);
            this.m_buttonOpslagPercentage.UseVisualStyleBackColor = false;
            this.m_buttonOpslagPercentage.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonOpslagTussentotaal
            // 
            this.m_buttonOpslagTussentotaal.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonOpslagTussentotaal, "m_buttonOpslagTussentotaal");
            this.m_buttonOpslagTussentotaal.Name = "m_buttonOpslagTussentotaal";
            this.m_buttonOpslagTussentotaal.Tag = "ospt";
            resources.ApplyResources(ultraToolTipInfo9, "ultraToolTipInfo9");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonOpslagTussentotaal, ultraToolTipInfo9);
            this.m_buttonOpslagTussentotaal.UseVisualStyleBackColor = false;
            this.m_buttonOpslagTussentotaal.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonOpslagOverTussentotaal
            // 
            this.m_buttonOpslagOverTussentotaal.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonOpslagOverTussentotaal, "m_buttonOpslagOverTussentotaal");
            this.m_buttonOpslagOverTussentotaal.Name = "m_buttonOpslagOverTussentotaal";
            this.m_buttonOpslagOverTussentotaal.Tag = "ospto";
            resources.ApplyResources(ultraToolTipInfo7, "ultraToolTipInfo7");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonOpslagOverTussentotaal, ultraToolTipInfo7);
            this.m_buttonOpslagOverTussentotaal.UseVisualStyleBackColor = false;
            this.m_buttonOpslagOverTussentotaal.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonOpslagOverEindtotaal
            // 
            this.m_buttonOpslagOverEindtotaal.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonOpslagOverEindtotaal, "m_buttonOpslagOverEindtotaal");
            this.m_buttonOpslagOverEindtotaal.Name = "m_buttonOpslagOverEindtotaal";
            this.m_buttonOpslagOverEindtotaal.Tag = "ospeo";
            resources.ApplyResources(ultraToolTipInfo6, "ultraToolTipInfo6");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonOpslagOverEindtotaal, ultraToolTipInfo6);
            this.m_buttonOpslagOverEindtotaal.UseVisualStyleBackColor = false;
            this.m_buttonOpslagOverEindtotaal.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonVzpBruto
            // 
            this.m_buttonVzpBruto.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonVzpBruto, "m_buttonVzpBruto");
            this.m_buttonVzpBruto.Name = "m_buttonVzpBruto";
            this.m_buttonVzpBruto.Tag = "vzpb";
            resources.ApplyResources(ultraToolTipInfo15, "ultraToolTipInfo15");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonVzpBruto, ultraToolTipInfo15);
            this.m_buttonVzpBruto.UseVisualStyleBackColor = false;
            this.m_buttonVzpBruto.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonVzpNetto
            // 
            this.m_buttonVzpNetto.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonVzpNetto, "m_buttonVzpNetto");
            this.m_buttonVzpNetto.Name = "m_buttonVzpNetto";
            this.m_buttonVzpNetto.Tag = "vzpn";
            resources.ApplyResources(ultraToolTipInfo14, "ultraToolTipInfo14");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonVzpNetto, ultraToolTipInfo14);
            this.m_buttonVzpNetto.UseVisualStyleBackColor = false;
            this.m_buttonVzpNetto.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonVzpG
            // 
            this.m_buttonVzpG.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonVzpG, "m_buttonVzpG");
            this.m_buttonVzpG.Name = "m_buttonVzpG";
            this.m_buttonVzpG.Tag = "vzpg";
            resources.ApplyResources(ultraToolTipInfo13, "ultraToolTipInfo13");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonVzpG, ultraToolTipInfo13);
            this.m_buttonVzpG.UseVisualStyleBackColor = false;
            this.m_buttonVzpG.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonVzpStelpost
            // 
            this.m_buttonVzpStelpost.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonVzpStelpost, "m_buttonVzpStelpost");
            this.m_buttonVzpStelpost.Name = "m_buttonVzpStelpost";
            this.m_buttonVzpStelpost.Tag = "vzps";
            resources.ApplyResources(ultraToolTipInfo12, "ultraToolTipInfo12");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonVzpStelpost, ultraToolTipInfo12);
            this.m_buttonVzpStelpost.UseVisualStyleBackColor = false;
            this.m_buttonVzpStelpost.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonVzpVerrekenbaar
            // 
            this.m_buttonVzpVerrekenbaar.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonVzpVerrekenbaar, "m_buttonVzpVerrekenbaar");
            this.m_buttonVzpVerrekenbaar.Name = "m_buttonVzpVerrekenbaar";
            this.m_buttonVzpVerrekenbaar.Tag = "vzpv";
            resources.ApplyResources(ultraToolTipInfo11, "ultraToolTipInfo11");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonVzpVerrekenbaar, ultraToolTipInfo11);
            this.m_buttonVzpVerrekenbaar.UseVisualStyleBackColor = false;
            this.m_buttonVzpVerrekenbaar.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonVasttotaalpost
            // 
            this.m_buttonVasttotaalpost.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonVasttotaalpost, "m_buttonVasttotaalpost");
            this.m_buttonVasttotaalpost.Name = "m_buttonVasttotaalpost";
            this.m_buttonVasttotaalpost.Tag = "rglpvt";
            resources.ApplyResources(ultraToolTipInfo4, "ultraToolTipInfo4");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonVasttotaalpost, ultraToolTipInfo4);
            this.m_buttonVasttotaalpost.UseVisualStyleBackColor = false;
            this.m_buttonVasttotaalpost.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_ultraToolTipManager
            // 
            this.m_ultraToolTipManager.ContainingControl = this;
            this.m_ultraToolTipManager.UseAppStyling = false;
            // 
            // m_buttonCommentaar
            // 
            this.m_buttonCommentaar.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonCommentaar, "m_buttonCommentaar");
            this.m_buttonCommentaar.Name = "m_buttonCommentaar";
            this.m_buttonCommentaar.Tag = "rglc";
            resources.ApplyResources(ultraToolTipInfo3, "ultraToolTipInfo3");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonCommentaar, ultraToolTipInfo3);
            this.m_buttonCommentaar.UseVisualStyleBackColor = false;
            this.m_buttonCommentaar.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonOpslagElementTussentotaal
            // 
            this.m_buttonOpslagElementTussentotaal.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonOpslagElementTussentotaal, "m_buttonOpslagElementTussentotaal");
            this.m_buttonOpslagElementTussentotaal.Name = "m_buttonOpslagElementTussentotaal";
            this.m_buttonOpslagElementTussentotaal.Tag = "ospet";
            resources.ApplyResources(ultraToolTipInfo8, "ultraToolTipInfo8");
            this.m_ultraToolTipManager.SetUltraToolTip(this.m_buttonOpslagElementTussentotaal, ultraToolTipInfo8);
            this.m_buttonOpslagElementTussentotaal.UseVisualStyleBackColor = false;
            this.m_buttonOpslagElementTussentotaal.Click += new System.EventHandler(this.m_button_Click);
            // 
            // BTucRegeltypes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_buttonKop1);
            this.Controls.Add(this.m_buttonKop2);
            this.Controls.Add(this.m_buttonKop3);
            this.Controls.Add(this.m_buttonCommentaar);
            this.Controls.Add(this.m_buttonVasttotaalpost);
            this.Controls.Add(this.m_buttonVoorlopig);
            this.Controls.Add(this.m_buttonOpslagOverEindtotaal);
            this.Controls.Add(this.m_buttonOpslagOverTussentotaal);
            this.Controls.Add(this.m_buttonOpslagElementTussentotaal);
            this.Controls.Add(this.m_buttonOpslagTussentotaal);
            this.Controls.Add(this.m_buttonOpslagPercentage);
            this.Controls.Add(this.m_buttonVzpVerrekenbaar);
            this.Controls.Add(this.m_buttonVzpStelpost);
            this.Controls.Add(this.m_buttonVzpG);
            this.Controls.Add(this.m_buttonVzpNetto);
            this.Controls.Add(this.m_buttonVzpBruto);
            this.Controls.Add(this.m_buttonNormaal);
            this.Controls.Add(this.m_labelVerzamelposten);
            this.Controls.Add(this.m_labelOpslagposten);
            this.Controls.Add(this.m_labelBegrotingsregel);
            this.Controls.Add(this.m_labelKoppen);
            this.Name = "BTucRegeltypes";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label m_labelKoppen;
        private System.Windows.Forms.Label m_labelBegrotingsregel;
        private System.Windows.Forms.Label m_labelOpslagposten;
        private System.Windows.Forms.Label m_labelVerzamelposten;
        private System.Windows.Forms.Button m_buttonKop1;
        private System.Windows.Forms.Button m_buttonKop2;
        private System.Windows.Forms.Button m_buttonKop3;
        private System.Windows.Forms.Button m_buttonNormaal;
        private System.Windows.Forms.Button m_buttonVoorlopig;
        private System.Windows.Forms.Button m_buttonOpslagPercentage;
        private System.Windows.Forms.Button m_buttonOpslagTussentotaal;
        private System.Windows.Forms.Button m_buttonOpslagElementTussentotaal;
        private System.Windows.Forms.Button m_buttonOpslagOverTussentotaal;
        private System.Windows.Forms.Button m_buttonOpslagOverEindtotaal;
        private System.Windows.Forms.Button m_buttonVzpBruto;
        private System.Windows.Forms.Button m_buttonVzpNetto;
        private System.Windows.Forms.Button m_buttonVzpG;
        private System.Windows.Forms.Button m_buttonVzpStelpost;
        private System.Windows.Forms.Button m_buttonVzpVerrekenbaar;
        private System.Windows.Forms.Button m_buttonVasttotaalpost;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager m_ultraToolTipManager;
        private System.Windows.Forms.Button m_buttonCommentaar;
    }
}
