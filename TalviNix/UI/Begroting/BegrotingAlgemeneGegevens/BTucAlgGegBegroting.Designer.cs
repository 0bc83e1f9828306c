using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    public class BTucAlgGegBegroting : TalviNix.UI.Brink.BUserControl
    {
        #region eigenschappen
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor DtbBrutoGebouwInhoud
        {
            get;
            private set;
        }

        public Infragistics.Win.UltraWinEditors.UltraNumericEditor DtbBrutoVloerOppervlak
        {
            get;
            private set;
        }

        public Label LblNiveauTekens
        {
            get;
            private set;
        }

        public CheckBox CbxBbdMetBp
        {
            get;
            private set;
        }

        public CheckBox CbxUmc
        {
            get;
            private set;
        }

        public TextBox TxbPrijzenBoek
        {
            get;
            private set;
        }

        public Label LblPrijzenBoek
        {
            get;
            private set;
        }

        public Button BtnPrijzenBoek
        {
            get;
            private set;
        }

        public TextBox TxbLevPrijzenBoek
        {
            get;
            private set;
        }

        public Label LblLevPrijzenBoek
        {
            get;
            private set;
        }

        public Button BtnLevPrijzenBoek
        {
            get;
            private set;
        }

        public TextBox TxbElementenBoek
        {
            get;
            private set;
        }

        public Label LblElementenBoek
        {
            get;
            private set;
        }

        public Button BtnElmentenBoek
        {
            get;
            private set;
        }

        public CheckBox CbElementenOp0
        {
            get;
            private set;
        }

        public Infragistics.Win.UltraWinEditors.UltraCurrencyEditor UceVastTotaal
        {
            get;
            private set;
        }

        public TextBox TbBgrDatum
        {
            get;
            private set;
        }

        public RadioButton RbBgrTypeElement
        {
            get;
            private set;
        }

        public RadioButton RbBgrTypeRaw
        {
            get;
            private set;
        }

        public RadioButton RbBgrTypeTrad
        {
            get;
            private set;
        }

        public ComboBox CbBgrValuta
        {
            get;
            private set;
        }

        public Label StBgrVasttot
        {
            get;
            private set;
        }

        public Label StBgrValuta
        {
            get;
            private set;
        }

        public Label StBgrTypeBegr
        {
            get;
            private set;
        }

        public Label StBgrDatum
        {
            get;
            private set;
        }

        public TextBox TbBgrOmschrijving
        {
            get;
            private set;
        }

        public Label StBgrOmschrijving
        {
            get;
            private set;
        }
        #endregion

        #region construeren/destrueren
        public BTucAlgGegBegroting()
        {
            InitializeComponent();
        }
        #endregion

        #region overrides
        #endregion

        #region event-handlers
        private void OnUceBgrVastTotValueChanged(object sender, EventArgs e)
        {
            if (UceVastTotaal.Value < 0)
                UceVastTotaal.Appearance.ForeColor = Color.Red;
            else
                UceVastTotaal.Appearance.ForeColor = Color.Empty;
        }
        #endregion
        // Overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucAlgGegBegroting));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            LblNiveauTekens = new System.Windows.Forms.Label();
            CbxBbdMetBp = new System.Windows.Forms.CheckBox();
            CbxUmc = new System.Windows.Forms.CheckBox();
            TxbPrijzenBoek = new System.Windows.Forms.TextBox();
            LblPrijzenBoek = new System.Windows.Forms.Label();
            BtnPrijzenBoek = new System.Windows.Forms.Button();
            TxbElementenBoek = new System.Windows.Forms.TextBox();
            LblElementenBoek = new System.Windows.Forms.Label();
            BtnElmentenBoek = new System.Windows.Forms.Button();
            CbElementenOp0 = new System.Windows.Forms.CheckBox();
            RbBgrTypeElement = new System.Windows.Forms.RadioButton();
            RbBgrTypeRaw = new System.Windows.Forms.RadioButton();
            RbBgrTypeTrad = new System.Windows.Forms.RadioButton();
            CbBgrValuta = new System.Windows.Forms.ComboBox();
            StBgrVasttot = new System.Windows.Forms.Label();
            StBgrValuta = new System.Windows.Forms.Label();
            StBgrTypeBegr = new System.Windows.Forms.Label();
            StBgrDatum = new System.Windows.Forms.Label();
            TbBgrOmschrijving = new System.Windows.Forms.TextBox();
            StBgrOmschrijving = new System.Windows.Forms.Label();
            m_ultraLabelSectie_1 = new Infragistics.Win.Misc.UltraLabel();
            TbBgrDatum = new System.Windows.Forms.TextBox();
            DtbBrutoVloerOppervlak = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            DtbBrutoGebouwInhoud = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            TxbLevPrijzenBoek = new System.Windows.Forms.TextBox();
            LblLevPrijzenBoek = new System.Windows.Forms.Label();
            BtnLevPrijzenBoek = new System.Windows.Forms.Button();
            UceVastTotaal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            System.Windows.Forms.Label lblBrutoGebouwInhoud = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblBrutoVloerOppervlak = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(DtbBrutoVloerOppervlak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DtbBrutoGebouwInhoud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(UceVastTotaal)).BeginInit();
            SuspendLayout();
            // 
            // m_lblBrutoGebouwInhoud
            // 
            resources.ApplyResources(lblBrutoGebouwInhoud, "m_lblBrutoGebouwInhoud");
            lblBrutoGebouwInhoud.Name = "m_lblBrutoGebouwInhoud";
            // 
            // m_lblBrutoVloerOppervlak
            // 
            resources.ApplyResources(lblBrutoVloerOppervlak, "m_lblBrutoVloerOppervlak");
            lblBrutoVloerOppervlak.Name = "m_lblBrutoVloerOppervlak";
            // 
            // m_lblNiveauTekens
            // 
            resources.ApplyResources(LblNiveauTekens, "m_lblNiveauTekens");
            LblNiveauTekens.Name = "m_lblNiveauTekens";
            // 
            // m_cbxBbdMetBp
            // 
            resources.ApplyResources(CbxBbdMetBp, "m_cbxBbdMetBp");
            CbxBbdMetBp.Name = "m_cbxBbdMetBp";
            CbxBbdMetBp.Tag = "BBD_BGRPOSTTOEPASSEN";
            CbxBbdMetBp.UseVisualStyleBackColor = true;
            // 
            // m_cbxUmc
            // 
            resources.ApplyResources(CbxUmc, "m_cbxUmc");
            CbxUmc.Name = "m_cbxUmc";
            CbxUmc.Tag = "UMC";
            CbxUmc.UseVisualStyleBackColor = true;
            // 
            // m_txbPrijzenBoek
            // 
            resources.ApplyResources(TxbPrijzenBoek, "m_txbPrijzenBoek");
            TxbPrijzenBoek.Name = "m_txbPrijzenBoek";
            TxbPrijzenBoek.Tag = "prz";
            // 
            // m_lblPrijzenBoek
            // 
            resources.ApplyResources(LblPrijzenBoek, "m_lblPrijzenBoek");
            LblPrijzenBoek.Name = "m_lblPrijzenBoek";
            // 
            // m_btnPrijzenBoek
            // 
            resources.ApplyResources(BtnPrijzenBoek, "m_btnPrijzenBoek");
            BtnPrijzenBoek.Name = "m_btnPrijzenBoek";
            BtnPrijzenBoek.UseVisualStyleBackColor = true;
            // 
            // m_txbElementenBoek
            // 
            resources.ApplyResources(TxbElementenBoek, "m_txbElementenBoek");
            TxbElementenBoek.Name = "m_txbElementenBoek";
            TxbElementenBoek.Tag = "elt";
            // 
            // m_lblElementenBoek
            // 
            resources.ApplyResources(LblElementenBoek, "m_lblElementenBoek");
            LblElementenBoek.Name = "m_lblElementenBoek";
            // 
            // m_btnElmentenBoek
            // 
            resources.ApplyResources(BtnElmentenBoek, "m_btnElmentenBoek");
            BtnElmentenBoek.Name = "m_btnElmentenBoek";
            BtnElmentenBoek.UseVisualStyleBackColor = true;
            // 
            // m_cbElementenOp0
            // 
            resources.ApplyResources(CbElementenOp0, "m_cbElementenOp0");
            CbElementenOp0.Name = "m_cbElementenOp0";
            CbElementenOp0.Tag = "ELEMENTEN_OP_0";
            CbElementenOp0.UseVisualStyleBackColor = true;
            // 
            // m_rbBgrTypeElement
            // 
            resources.ApplyResources(RbBgrTypeElement, "m_rbBgrTypeElement");
            RbBgrTypeElement.Name = "m_rbBgrTypeElement";
            RbBgrTypeElement.Tag = "tpe";
            // 
            // m_rbBgrTypeRaw
            // 
            resources.ApplyResources(RbBgrTypeRaw, "m_rbBgrTypeRaw");
            RbBgrTypeRaw.Name = "m_rbBgrTypeRaw";
            RbBgrTypeRaw.Tag = "tpe";
            // 
            // m_rbBgrTypeTrad
            // 
            resources.ApplyResources(RbBgrTypeTrad, "m_rbBgrTypeTrad");
            RbBgrTypeTrad.Name = "m_rbBgrTypeTrad";
            RbBgrTypeTrad.Tag = "tpe";
            // 
            // m_cbBgrValuta
            // 
            resources.ApplyResources(CbBgrValuta, "m_cbBgrValuta");
            CbBgrValuta.Name = "m_cbBgrValuta";
            CbBgrValuta.Tag = "vlt";
            // 
            // m_stBgrVasttot
            // 
            resources.ApplyResources(StBgrVasttot, "m_stBgrVasttot");
            StBgrVasttot.Name = "m_stBgrVasttot";
            // 
            // m_stBgrValuta
            // 
            resources.ApplyResources(StBgrValuta, "m_stBgrValuta");
            StBgrValuta.Name = "m_stBgrValuta";
            // 
            // m_stBgrTypeBegr
            // 
            resources.ApplyResources(StBgrTypeBegr, "m_stBgrTypeBegr");
            StBgrTypeBegr.Name = "m_stBgrTypeBegr";
            // 
            // m_stBgrDatum
            // 
            resources.ApplyResources(StBgrDatum, "m_stBgrDatum");
            StBgrDatum.Name = "m_stBgrDatum";
            // 
            // m_tbBgrOmschrijving
            // 
            resources.ApplyResources(TbBgrOmschrijving, "m_tbBgrOmschrijving");
            TbBgrOmschrijving.Name = "m_tbBgrOmschrijving";
            TbBgrOmschrijving.Tag = "oms";
            // 
            // m_stBgrOmschrijving
            // 
            resources.ApplyResources(StBgrOmschrijving, "m_stBgrOmschrijving");
            StBgrOmschrijving.Name = "m_stBgrOmschrijving";
            // 
            // m_ultraLabelSectie_1
            // 
            resources.ApplyResources(m_ultraLabelSectie_1, "m_ultraLabelSectie_1");
            appearance2.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            m_ultraLabelSectie_1.Appearance = appearance2;
            m_ultraLabelSectie_1.Name = "m_ultraLabelSectie_1";
            // 
            // m_tbBgrDatum
            // 
            resources.ApplyResources(TbBgrDatum, "m_tbBgrDatum");
            TbBgrDatum.Name = "m_tbBgrDatum";
            TbBgrDatum.ReadOnly = true;
            TbBgrDatum.Tag = "dtm";
            // 
            // m_dtbBrutoVloerOppervlak
            // 
            resources.ApplyResources(DtbBrutoVloerOppervlak, "m_dtbBrutoVloerOppervlak");
            DtbBrutoVloerOppervlak.Name = "m_dtbBrutoVloerOppervlak";
            DtbBrutoVloerOppervlak.Nullable = true;
            DtbBrutoVloerOppervlak.NullText = "0";
            DtbBrutoVloerOppervlak.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            DtbBrutoVloerOppervlak.PromptChar = ' ';
            DtbBrutoVloerOppervlak.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            DtbBrutoVloerOppervlak.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            DtbBrutoVloerOppervlak.UseAppStyling = false;
            // 
            // m_dtbBrutoGebouwInhoud
            // 
            resources.ApplyResources(DtbBrutoGebouwInhoud, "m_dtbBrutoGebouwInhoud");
            DtbBrutoGebouwInhoud.Name = "m_dtbBrutoGebouwInhoud";
            DtbBrutoGebouwInhoud.Nullable = true;
            DtbBrutoGebouwInhoud.NullText = "0";
            DtbBrutoGebouwInhoud.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            DtbBrutoGebouwInhoud.PromptChar = ' ';
            DtbBrutoGebouwInhoud.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            DtbBrutoGebouwInhoud.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            DtbBrutoGebouwInhoud.UseAppStyling = false;
            // 
            // m_txbLevPrijzenBoek
            // 
            resources.ApplyResources(TxbLevPrijzenBoek, "m_txbLevPrijzenBoek");
            TxbLevPrijzenBoek.Name = "m_txbLevPrijzenBoek";
            TxbLevPrijzenBoek.Tag = "lev";
            // 
            // m_lblLevPrijzenBoek
            // 
            resources.ApplyResources(LblLevPrijzenBoek, "m_lblLevPrijzenBoek");
            LblLevPrijzenBoek.Name = "m_lblLevPrijzenBoek";
            // 
            // m_btnLevPrijzenBoek
            // 
            resources.ApplyResources(BtnLevPrijzenBoek, "m_btnLevPrijzenBoek");
            BtnLevPrijzenBoek.Name = "m_btnLevPrijzenBoek";
            BtnLevPrijzenBoek.UseVisualStyleBackColor = true;
            // 
            // _UceBgrVastTot
            // 
            resources.ApplyResources(UceVastTotaal, "_UceBgrVastTot");
            UceVastTotaal.MinValue = new decimal(new int[] { -2, -1, -1, -2147483648 });
            UceVastTotaal.Name = "_UceBgrVastTot";
            UceVastTotaal.Tag = "vasttotaal";
            UceVastTotaal.ValueChanged += new System.EventHandler(OnUceBgrVastTotValueChanged);
            // 
            // m_ucGvgBegroting
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(UceVastTotaal);
            Controls.Add(TxbLevPrijzenBoek);
            Controls.Add(LblLevPrijzenBoek);
            Controls.Add(BtnLevPrijzenBoek);
            Controls.Add(DtbBrutoGebouwInhoud);
            Controls.Add(DtbBrutoVloerOppervlak);
            Controls.Add(TbBgrDatum);
            Controls.Add(m_ultraLabelSectie_1);
            Controls.Add(lblBrutoGebouwInhoud);
            Controls.Add(lblBrutoVloerOppervlak);
            Controls.Add(LblNiveauTekens);
            Controls.Add(CbxBbdMetBp);
            Controls.Add(CbxUmc);
            Controls.Add(TxbPrijzenBoek);
            Controls.Add(LblPrijzenBoek);
            Controls.Add(BtnPrijzenBoek);
            Controls.Add(TxbElementenBoek);
            Controls.Add(LblElementenBoek);
            Controls.Add(BtnElmentenBoek);
            Controls.Add(CbElementenOp0);
            Controls.Add(RbBgrTypeElement);
            Controls.Add(RbBgrTypeRaw);
            Controls.Add(RbBgrTypeTrad);
            Controls.Add(CbBgrValuta);
            Controls.Add(StBgrVasttot);
            Controls.Add(StBgrValuta);
            Controls.Add(StBgrTypeBegr);
            Controls.Add(StBgrDatum);
            Controls.Add(TbBgrOmschrijving);
            Controls.Add(StBgrOmschrijving);
            Name = "BTucAlgGegBegroting";
            ((System.ComponentModel.ISupportInitialize)(DtbBrutoVloerOppervlak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(DtbBrutoGebouwInhoud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(UceVastTotaal)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_1;
        #endregion
    }
}
