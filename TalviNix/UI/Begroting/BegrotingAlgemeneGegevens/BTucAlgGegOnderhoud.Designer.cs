namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    partial class BTucAlgGegOnderhoud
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucAlgGegOnderhoud));
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.m_ultraLabelSectie_1 = new Infragistics.Win.Misc.UltraLabel();
            this.m_btnOOntkoppelKostenbestand = new System.Windows.Forms.Button();
            this.m_cbxOKbGebruiktLaatsteVersie = new System.Windows.Forms.CheckBox();
            this.m_txbOKostenbestand = new System.Windows.Forms.TextBox();
            this.m_btnOKiesKostenbestand = new System.Windows.Forms.Button();
            this.m_ultraLabelSectie_2 = new Infragistics.Win.Misc.UltraLabel();
            this.m_MJOBActiefBerekenen = new System.Windows.Forms.CheckBox();
            this.m_ultraLabelSectie_3 = new Infragistics.Win.Misc.UltraLabel();
            this.m_ultraLabelSectie_4 = new Infragistics.Win.Misc.UltraLabel();
            this.m_ultraLabelSectie_5 = new Infragistics.Win.Misc.UltraLabel();
            this.m_ptbMJOBIndex = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_ptbMJOBOpslagen = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_ultraLabelPct_1 = new Infragistics.Win.Misc.UltraLabel();
            this.m_ultraLabelPct_2 = new Infragistics.Win.Misc.UltraLabel();
            this.m_ptbReserveringIndex = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_ultraLabelPct_3 = new Infragistics.Win.Misc.UltraLabel();
            this.m_ptbReserveringDebetRente = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_ultraLabelPct_4 = new Infragistics.Win.Misc.UltraLabel();
            this.m_ptbReserveringCreditRente = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_ultraLabelPct_5 = new Infragistics.Win.Misc.UltraLabel();
            this.m_ptbReserveringPrognoseBtw = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_ultraLabelPct_6 = new Infragistics.Win.Misc.UltraLabel();
            this.m_ptbContanteWaardeKapitaalRente = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_ultraLabelPct_7 = new Infragistics.Win.Misc.UltraLabel();
            this.m_ptbContanteWaardePrognoseBTW = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_ultraLabelPct_8 = new Infragistics.Win.Misc.UltraLabel();
            this.m_udMJOBOpleverJaar = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_udMJOBEindeExploitatie = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_udContanteWaardeJaar = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_txbOPeildatum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.m_txbOWijzigdatum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.m_dtbReserveringStartSaldo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_dtbReserveringEindSaldo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_cbxOPeriode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.m_cbxOMJOBJaar = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            var label27 = new System.Windows.Forms.Label();
            var label28 = new System.Windows.Forms.Label();
            var label29 = new System.Windows.Forms.Label();
            var label12 = new System.Windows.Forms.Label();
            var label5 = new System.Windows.Forms.Label();
            var label4 = new System.Windows.Forms.Label();
            var m_lblOKostenbestand = new System.Windows.Forms.Label();
            var label6 = new System.Windows.Forms.Label();
            var label17 = new System.Windows.Forms.Label();
            var label16 = new System.Windows.Forms.Label();
            var label15 = new System.Windows.Forms.Label();
            var label13 = new System.Windows.Forms.Label();
            var label14 = new System.Windows.Forms.Label();
            var label23 = new System.Windows.Forms.Label();
            var label18 = new System.Windows.Forms.Label();
            var label19 = new System.Windows.Forms.Label();
            var label20 = new System.Windows.Forms.Label();
            var label21 = new System.Windows.Forms.Label();
            var label22 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbMJOBIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbMJOBOpslagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbReserveringIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbReserveringDebetRente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbReserveringCreditRente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbReserveringPrognoseBtw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbContanteWaardeKapitaalRente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbContanteWaardePrognoseBTW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_udMJOBOpleverJaar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_udMJOBEindeExploitatie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_udContanteWaardeJaar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txbOPeildatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txbOWijzigdatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbReserveringStartSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbReserveringEindSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cbxOPeriode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cbxOMJOBJaar)).BeginInit();
            this.SuspendLayout();
            // 
            // label27
            // 
            resources.ApplyResources(label27, "label27");
            label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(label28, "label28");
            label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(label29, "label29");
            label29.Name = "label29";
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // m_lblOKostenbestand
            // 
            resources.ApplyResources(m_lblOKostenbestand, "m_lblOKostenbestand");
            m_lblOKostenbestand.Name = "m_lblOKostenbestand";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(label16, "label16");
            label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // label23
            // 
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(label19, "label19");
            label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(label22, "label22");
            label22.Name = "label22";
            // 
            // m_ultraLabelSectie_1
            // 
            resources.ApplyResources(this.m_ultraLabelSectie_1, "m_ultraLabelSectie_1");
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            resources.ApplyResources(appearance10, "appearance10");
            appearance10.ForceApplyResources = "FontData|";
            this.m_ultraLabelSectie_1.Appearance = appearance10;
            this.m_ultraLabelSectie_1.Name = "m_ultraLabelSectie_1";
            // 
            // m_btnOOntkoppelKostenbestand
            // 
            resources.ApplyResources(this.m_btnOOntkoppelKostenbestand, "m_btnOOntkoppelKostenbestand");
            this.m_btnOOntkoppelKostenbestand.Name = "m_btnOOntkoppelKostenbestand";
            this.m_btnOOntkoppelKostenbestand.UseVisualStyleBackColor = true;
            // 
            // m_cbxOKbGebruiktLaatsteVersie
            // 
            resources.ApplyResources(this.m_cbxOKbGebruiktLaatsteVersie, "m_cbxOKbGebruiktLaatsteVersie");
            this.m_cbxOKbGebruiktLaatsteVersie.Name = "m_cbxOKbGebruiktLaatsteVersie";
            this.m_cbxOKbGebruiktLaatsteVersie.UseVisualStyleBackColor = true;
            // 
            // m_txbOKostenbestand
            // 
            resources.ApplyResources(this.m_txbOKostenbestand, "m_txbOKostenbestand");
            this.m_txbOKostenbestand.Name = "m_txbOKostenbestand";
            this.m_txbOKostenbestand.ReadOnly = true;
            this.m_txbOKostenbestand.Tag = "kostenbestand";
            // 
            // m_btnOKiesKostenbestand
            // 
            resources.ApplyResources(this.m_btnOKiesKostenbestand, "m_btnOKiesKostenbestand");
            this.m_btnOKiesKostenbestand.Name = "m_btnOKiesKostenbestand";
            this.m_btnOKiesKostenbestand.UseVisualStyleBackColor = true;
            // 
            // m_ultraLabelSectie_2
            // 
            resources.ApplyResources(this.m_ultraLabelSectie_2, "m_ultraLabelSectie_2");
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            this.m_ultraLabelSectie_2.Appearance = appearance11;
            this.m_ultraLabelSectie_2.Name = "m_ultraLabelSectie_2";
            // 
            // m_MJOBActiefBerekenen
            // 
            resources.ApplyResources(this.m_MJOBActiefBerekenen, "m_MJOBActiefBerekenen");
            this.m_MJOBActiefBerekenen.Name = "m_MJOBActiefBerekenen";
            this.m_MJOBActiefBerekenen.UseVisualStyleBackColor = true;
            // 
            // m_ultraLabelSectie_3
            // 
            resources.ApplyResources(this.m_ultraLabelSectie_3, "m_ultraLabelSectie_3");
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            this.m_ultraLabelSectie_3.Appearance = appearance12;
            this.m_ultraLabelSectie_3.Name = "m_ultraLabelSectie_3";
            // 
            // m_ultraLabelSectie_4
            // 
            resources.ApplyResources(this.m_ultraLabelSectie_4, "m_ultraLabelSectie_4");
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
            resources.ApplyResources(appearance13, "appearance13");
            appearance13.ForceApplyResources = "FontData|";
            this.m_ultraLabelSectie_4.Appearance = appearance13;
            this.m_ultraLabelSectie_4.Name = "m_ultraLabelSectie_4";
            // 
            // m_ultraLabelSectie_5
            // 
            resources.ApplyResources(this.m_ultraLabelSectie_5, "m_ultraLabelSectie_5");
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
            resources.ApplyResources(appearance14, "appearance14");
            appearance14.ForceApplyResources = "FontData|";
            this.m_ultraLabelSectie_5.Appearance = appearance14;
            this.m_ultraLabelSectie_5.Name = "m_ultraLabelSectie_5";
            // 
            // m_ptbMJOBIndex
            // 
            resources.ApplyResources(this.m_ptbMJOBIndex, "m_ptbMJOBIndex");
            this.m_ptbMJOBIndex.MaxValue = 100;
            this.m_ptbMJOBIndex.MinValue = -100;
            this.m_ptbMJOBIndex.Name = "m_ptbMJOBIndex";
            this.m_ptbMJOBIndex.Nullable = true;
            this.m_ptbMJOBIndex.NullText = "0";
            this.m_ptbMJOBIndex.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.m_ptbMJOBIndex.PromptChar = ' ';
            this.m_ptbMJOBIndex.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.m_ptbMJOBIndex.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_ptbMJOBIndex.UseAppStyling = false;
            // 
            // m_ptbMJOBOpslagen
            // 
            resources.ApplyResources(this.m_ptbMJOBOpslagen, "m_ptbMJOBOpslagen");
            this.m_ptbMJOBOpslagen.MaxValue = 100;
            this.m_ptbMJOBOpslagen.MinValue = -100;
            this.m_ptbMJOBOpslagen.Name = "m_ptbMJOBOpslagen";
            this.m_ptbMJOBOpslagen.Nullable = true;
            this.m_ptbMJOBOpslagen.NullText = "0";
            this.m_ptbMJOBOpslagen.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.m_ptbMJOBOpslagen.PromptChar = ' ';
            this.m_ptbMJOBOpslagen.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.m_ptbMJOBOpslagen.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_ptbMJOBOpslagen.UseAppStyling = false;
            // 
            // m_ultraLabelPct_1
            // 
            resources.ApplyResources(this.m_ultraLabelPct_1, "m_ultraLabelPct_1");
            this.m_ultraLabelPct_1.Name = "m_ultraLabelPct_1";
            // 
            // m_ultraLabelPct_2
            // 
            resources.ApplyResources(this.m_ultraLabelPct_2, "m_ultraLabelPct_2");
            this.m_ultraLabelPct_2.Name = "m_ultraLabelPct_2";
            // 
            // m_ptbReserveringIndex
            // 
            resources.ApplyResources(this.m_ptbReserveringIndex, "m_ptbReserveringIndex");
            this.m_ptbReserveringIndex.MaxValue = 100;
            this.m_ptbReserveringIndex.MinValue = -100;
            this.m_ptbReserveringIndex.Name = "m_ptbReserveringIndex";
            this.m_ptbReserveringIndex.Nullable = true;
            this.m_ptbReserveringIndex.NullText = "0";
            this.m_ptbReserveringIndex.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.m_ptbReserveringIndex.PromptChar = ' ';
            this.m_ptbReserveringIndex.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.m_ptbReserveringIndex.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_ptbReserveringIndex.UseAppStyling = false;
            // 
            // m_ultraLabelPct_3
            // 
            resources.ApplyResources(this.m_ultraLabelPct_3, "m_ultraLabelPct_3");
            this.m_ultraLabelPct_3.Name = "m_ultraLabelPct_3";
            // 
            // m_ptbReserveringDebetRente
            // 
            resources.ApplyResources(this.m_ptbReserveringDebetRente, "m_ptbReserveringDebetRente");
            this.m_ptbReserveringDebetRente.MaxValue = 100;
            this.m_ptbReserveringDebetRente.MinValue = -100;
            this.m_ptbReserveringDebetRente.Name = "m_ptbReserveringDebetRente";
            this.m_ptbReserveringDebetRente.Nullable = true;
            this.m_ptbReserveringDebetRente.NullText = "0";
            this.m_ptbReserveringDebetRente.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.m_ptbReserveringDebetRente.PromptChar = ' ';
            this.m_ptbReserveringDebetRente.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.m_ptbReserveringDebetRente.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_ptbReserveringDebetRente.UseAppStyling = false;
            // 
            // m_ultraLabelPct_4
            // 
            resources.ApplyResources(this.m_ultraLabelPct_4, "m_ultraLabelPct_4");
            this.m_ultraLabelPct_4.Name = "m_ultraLabelPct_4";
            // 
            // m_ptbReserveringCreditRente
            // 
            resources.ApplyResources(this.m_ptbReserveringCreditRente, "m_ptbReserveringCreditRente");
            this.m_ptbReserveringCreditRente.MaxValue = 100;
            this.m_ptbReserveringCreditRente.MinValue = -100;
            this.m_ptbReserveringCreditRente.Name = "m_ptbReserveringCreditRente";
            this.m_ptbReserveringCreditRente.Nullable = true;
            this.m_ptbReserveringCreditRente.NullText = "0";
            this.m_ptbReserveringCreditRente.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.m_ptbReserveringCreditRente.PromptChar = ' ';
            this.m_ptbReserveringCreditRente.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.m_ptbReserveringCreditRente.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_ptbReserveringCreditRente.UseAppStyling = false;
            // 
            // m_ultraLabelPct_5
            // 
            resources.ApplyResources(this.m_ultraLabelPct_5, "m_ultraLabelPct_5");
            this.m_ultraLabelPct_5.Name = "m_ultraLabelPct_5";
            // 
            // m_ptbReserveringPrognoseBtw
            // 
            resources.ApplyResources(this.m_ptbReserveringPrognoseBtw, "m_ptbReserveringPrognoseBtw");
            this.m_ptbReserveringPrognoseBtw.MaxValue = 100;
            this.m_ptbReserveringPrognoseBtw.MinValue = -100;
            this.m_ptbReserveringPrognoseBtw.Name = "m_ptbReserveringPrognoseBtw";
            this.m_ptbReserveringPrognoseBtw.Nullable = true;
            this.m_ptbReserveringPrognoseBtw.NullText = "0";
            this.m_ptbReserveringPrognoseBtw.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.m_ptbReserveringPrognoseBtw.PromptChar = ' ';
            this.m_ptbReserveringPrognoseBtw.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.m_ptbReserveringPrognoseBtw.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_ptbReserveringPrognoseBtw.UseAppStyling = false;
            // 
            // m_ultraLabelPct_6
            // 
            resources.ApplyResources(this.m_ultraLabelPct_6, "m_ultraLabelPct_6");
            this.m_ultraLabelPct_6.Name = "m_ultraLabelPct_6";
            // 
            // m_ptbContanteWaardeKapitaalRente
            // 
            resources.ApplyResources(this.m_ptbContanteWaardeKapitaalRente, "m_ptbContanteWaardeKapitaalRente");
            this.m_ptbContanteWaardeKapitaalRente.MaxValue = 100;
            this.m_ptbContanteWaardeKapitaalRente.MinValue = -100;
            this.m_ptbContanteWaardeKapitaalRente.Name = "m_ptbContanteWaardeKapitaalRente";
            this.m_ptbContanteWaardeKapitaalRente.Nullable = true;
            this.m_ptbContanteWaardeKapitaalRente.NullText = "0";
            this.m_ptbContanteWaardeKapitaalRente.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.m_ptbContanteWaardeKapitaalRente.PromptChar = ' ';
            this.m_ptbContanteWaardeKapitaalRente.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.m_ptbContanteWaardeKapitaalRente.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_ptbContanteWaardeKapitaalRente.UseAppStyling = false;
            // 
            // m_ultraLabelPct_7
            // 
            resources.ApplyResources(this.m_ultraLabelPct_7, "m_ultraLabelPct_7");
            this.m_ultraLabelPct_7.Name = "m_ultraLabelPct_7";
            // 
            // m_ptbContanteWaardePrognoseBTW
            // 
            resources.ApplyResources(this.m_ptbContanteWaardePrognoseBTW, "m_ptbContanteWaardePrognoseBTW");
            this.m_ptbContanteWaardePrognoseBTW.MaxValue = 100;
            this.m_ptbContanteWaardePrognoseBTW.MinValue = -100;
            this.m_ptbContanteWaardePrognoseBTW.Name = "m_ptbContanteWaardePrognoseBTW";
            this.m_ptbContanteWaardePrognoseBTW.Nullable = true;
            this.m_ptbContanteWaardePrognoseBTW.NullText = "0";
            this.m_ptbContanteWaardePrognoseBTW.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.m_ptbContanteWaardePrognoseBTW.PromptChar = ' ';
            this.m_ptbContanteWaardePrognoseBTW.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.m_ptbContanteWaardePrognoseBTW.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_ptbContanteWaardePrognoseBTW.UseAppStyling = false;
            // 
            // m_ultraLabelPct_8
            // 
            resources.ApplyResources(this.m_ultraLabelPct_8, "m_ultraLabelPct_8");
            this.m_ultraLabelPct_8.Name = "m_ultraLabelPct_8";
            // 
            // m_udMJOBOpleverJaar
            // 
            resources.ApplyResources(this.m_udMJOBOpleverJaar, "m_udMJOBOpleverJaar");
            this.m_udMJOBOpleverJaar.MaxValue = 3000;
            this.m_udMJOBOpleverJaar.MinValue = 1;
            this.m_udMJOBOpleverJaar.Name = "m_udMJOBOpleverJaar";
            this.m_udMJOBOpleverJaar.PromptChar = ' ';
            this.m_udMJOBOpleverJaar.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.m_udMJOBOpleverJaar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_udMJOBOpleverJaar.UseAppStyling = false;
            this.m_udMJOBOpleverJaar.Value = 2015;
            // 
            // m_udMJOBEindeExploitatie
            // 
            resources.ApplyResources(this.m_udMJOBEindeExploitatie, "m_udMJOBEindeExploitatie");
            this.m_udMJOBEindeExploitatie.MaxValue = 3000;
            this.m_udMJOBEindeExploitatie.MinValue = 1;
            this.m_udMJOBEindeExploitatie.Name = "m_udMJOBEindeExploitatie";
            this.m_udMJOBEindeExploitatie.PromptChar = ' ';
            this.m_udMJOBEindeExploitatie.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.m_udMJOBEindeExploitatie.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_udMJOBEindeExploitatie.UseAppStyling = false;
            this.m_udMJOBEindeExploitatie.Value = 2065;
            // 
            // m_udContanteWaardeJaar
            // 
            resources.ApplyResources(this.m_udContanteWaardeJaar, "m_udContanteWaardeJaar");
            this.m_udContanteWaardeJaar.MaxValue = 3000;
            this.m_udContanteWaardeJaar.MinValue = 1;
            this.m_udContanteWaardeJaar.Name = "m_udContanteWaardeJaar";
            this.m_udContanteWaardeJaar.PromptChar = ' ';
            this.m_udContanteWaardeJaar.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.m_udContanteWaardeJaar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_udContanteWaardeJaar.UseAppStyling = false;
            this.m_udContanteWaardeJaar.Value = 2015;
            // 
            // m_txbOPeildatum
            // 
            resources.ApplyResources(this.m_txbOPeildatum, "m_txbOPeildatum");
            this.m_txbOPeildatum.Name = "m_txbOPeildatum";
            this.m_txbOPeildatum.ReadOnly = true;
            this.m_txbOPeildatum.TabStop = false;
            this.m_txbOPeildatum.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_txbOPeildatum.UseAppStyling = false;
            // 
            // m_txbOWijzigdatum
            // 
            resources.ApplyResources(this.m_txbOWijzigdatum, "m_txbOWijzigdatum");
            this.m_txbOWijzigdatum.Name = "m_txbOWijzigdatum";
            this.m_txbOWijzigdatum.ReadOnly = true;
            this.m_txbOWijzigdatum.TabStop = false;
            this.m_txbOWijzigdatum.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_txbOWijzigdatum.UseAppStyling = false;
            // 
            // m_dtbReserveringStartSaldo
            // 
            resources.ApplyResources(this.m_dtbReserveringStartSaldo, "m_dtbReserveringStartSaldo");
            this.m_dtbReserveringStartSaldo.Name = "m_dtbReserveringStartSaldo";
            this.m_dtbReserveringStartSaldo.Nullable = true;
            this.m_dtbReserveringStartSaldo.NullText = "0";
            this.m_dtbReserveringStartSaldo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.m_dtbReserveringStartSaldo.PromptChar = ' ';
            this.m_dtbReserveringStartSaldo.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.m_dtbReserveringStartSaldo.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_dtbReserveringStartSaldo.UseAppStyling = false;
            // 
            // m_dtbReserveringEindSaldo
            // 
            resources.ApplyResources(this.m_dtbReserveringEindSaldo, "m_dtbReserveringEindSaldo");
            this.m_dtbReserveringEindSaldo.Name = "m_dtbReserveringEindSaldo";
            this.m_dtbReserveringEindSaldo.Nullable = true;
            this.m_dtbReserveringEindSaldo.NullText = "0";
            this.m_dtbReserveringEindSaldo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.m_dtbReserveringEindSaldo.PromptChar = ' ';
            this.m_dtbReserveringEindSaldo.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.m_dtbReserveringEindSaldo.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_dtbReserveringEindSaldo.UseAppStyling = false;
            // 
            // appearance6
            // 
            resources.ApplyResources(appearance6, "appearance6");
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            appearance6.ForceApplyResources = "FontData|";
            this.m_cbxOPeriode.Appearance = appearance6;
            this.m_cbxOPeriode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            // 
            // appearance7
            // 
            resources.ApplyResources(appearance7, "appearance7");
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            appearance7.ForceApplyResources = "FontData|";
            this.m_cbxOPeriode.ItemAppearance = appearance7;
            resources.ApplyResources(this.m_cbxOPeriode, "m_cbxOPeriode");
            this.m_cbxOPeriode.Name = "m_cbxOPeriode";
            this.m_cbxOPeriode.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_cbxOPeriode.UseAppStyling = false;
            // 
            // appearance8
            // 
            resources.ApplyResources(appearance8, "appearance8");
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            appearance8.ForceApplyResources = "FontData|";
            this.m_cbxOMJOBJaar.Appearance = appearance8;
            this.m_cbxOMJOBJaar.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            // 
            // appearance9
            // 
            resources.ApplyResources(appearance9, "appearance9");
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            appearance9.ForceApplyResources = "FontData|";
            this.m_cbxOMJOBJaar.ItemAppearance = appearance9;
            resources.ApplyResources(this.m_cbxOMJOBJaar, "m_cbxOMJOBJaar");
            this.m_cbxOMJOBJaar.Name = "m_cbxOMJOBJaar";
            this.m_cbxOMJOBJaar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.m_cbxOMJOBJaar.UseAppStyling = false;
            // 
            // BTucAlgGegOnderhoud
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_cbxOMJOBJaar);
            this.Controls.Add(this.m_cbxOPeriode);
            this.Controls.Add(this.m_txbOWijzigdatum);
            this.Controls.Add(this.m_txbOPeildatum);
            this.Controls.Add(this.m_udContanteWaardeJaar);
            this.Controls.Add(this.m_udMJOBEindeExploitatie);
            this.Controls.Add(this.m_udMJOBOpleverJaar);
            this.Controls.Add(this.m_ultraLabelPct_8);
            this.Controls.Add(this.m_ultraLabelPct_7);
            this.Controls.Add(this.m_ultraLabelPct_6);
            this.Controls.Add(this.m_ultraLabelPct_5);
            this.Controls.Add(this.m_ultraLabelPct_4);
            this.Controls.Add(this.m_ultraLabelPct_3);
            this.Controls.Add(this.m_ultraLabelPct_2);
            this.Controls.Add(this.m_ultraLabelPct_1);
            this.Controls.Add(this.m_ptbContanteWaardePrognoseBTW);
            this.Controls.Add(this.m_ptbContanteWaardeKapitaalRente);
            this.Controls.Add(this.m_ptbReserveringPrognoseBtw);
            this.Controls.Add(this.m_ptbReserveringCreditRente);
            this.Controls.Add(this.m_ptbReserveringDebetRente);
            this.Controls.Add(this.m_dtbReserveringEindSaldo);
            this.Controls.Add(this.m_dtbReserveringStartSaldo);
            this.Controls.Add(this.m_ptbReserveringIndex);
            this.Controls.Add(this.m_ptbMJOBOpslagen);
            this.Controls.Add(this.m_ptbMJOBIndex);
            this.Controls.Add(this.m_ultraLabelSectie_5);
            this.Controls.Add(label27);
            this.Controls.Add(label28);
            this.Controls.Add(label29);
            this.Controls.Add(label23);
            this.Controls.Add(label18);
            this.Controls.Add(label19);
            this.Controls.Add(label20);
            this.Controls.Add(label21);
            this.Controls.Add(label22);
            this.Controls.Add(label17);
            this.Controls.Add(label16);
            this.Controls.Add(label15);
            this.Controls.Add(label13);
            this.Controls.Add(label14);
            this.Controls.Add(label12);
            this.Controls.Add(label6);
            this.Controls.Add(this.m_MJOBActiefBerekenen);
            this.Controls.Add(this.m_ultraLabelSectie_4);
            this.Controls.Add(this.m_ultraLabelSectie_3);
            this.Controls.Add(this.m_ultraLabelSectie_2);
            this.Controls.Add(label5);
            this.Controls.Add(label4);
            this.Controls.Add(this.m_btnOOntkoppelKostenbestand);
            this.Controls.Add(this.m_cbxOKbGebruiktLaatsteVersie);
            this.Controls.Add(this.m_txbOKostenbestand);
            this.Controls.Add(m_lblOKostenbestand);
            this.Controls.Add(this.m_btnOKiesKostenbestand);
            this.Controls.Add(this.m_ultraLabelSectie_1);
            this.Name = "BTucAlgGegOnderhoud";
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbMJOBIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbMJOBOpslagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbReserveringIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbReserveringDebetRente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbReserveringCreditRente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbReserveringPrognoseBtw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbContanteWaardeKapitaalRente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ptbContanteWaardePrognoseBTW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_udMJOBOpleverJaar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_udMJOBEindeExploitatie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_udContanteWaardeJaar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txbOPeildatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_txbOWijzigdatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbReserveringStartSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dtbReserveringEindSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cbxOPeriode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cbxOMJOBJaar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_1;
        private System.Windows.Forms.Button m_btnOOntkoppelKostenbestand;
        private System.Windows.Forms.CheckBox m_cbxOKbGebruiktLaatsteVersie;
        private System.Windows.Forms.TextBox m_txbOKostenbestand;
        private System.Windows.Forms.Button m_btnOKiesKostenbestand;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_2;
        private System.Windows.Forms.CheckBox m_MJOBActiefBerekenen;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_3;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_4;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor m_ptbMJOBIndex;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor m_ptbMJOBOpslagen;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelPct_1;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelPct_2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor m_ptbReserveringIndex;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelPct_3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor m_ptbReserveringDebetRente;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelPct_4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor m_ptbReserveringCreditRente;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelPct_5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor m_ptbReserveringPrognoseBtw;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelPct_6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor m_ptbContanteWaardeKapitaalRente;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelPct_7;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor m_ptbContanteWaardePrognoseBTW;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelPct_8;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor m_udMJOBOpleverJaar;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor m_udMJOBEindeExploitatie;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor m_udContanteWaardeJaar;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor m_txbOPeildatum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor m_txbOWijzigdatum;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor m_dtbReserveringStartSaldo;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor m_dtbReserveringEindSaldo;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor m_cbxOPeriode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor m_cbxOMJOBJaar;

        public Infragistics.Win.UltraWinEditors.UltraNumericEditor _ptbContanteWaardePrognoseBTW => this.m_ptbContanteWaardePrognoseBTW;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor _ptbContanteWaardeKapitaalRente => this.m_ptbContanteWaardeKapitaalRente;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor _udContanteWaardeJaar => this.m_udContanteWaardeJaar;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor _dtbReserveringEindSaldo => this.m_dtbReserveringEindSaldo;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor _ptbReserveringCreditRente => this.m_ptbReserveringCreditRente;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor _ptbReserveringDebetRente => this.m_ptbReserveringDebetRente;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor _dtbReserveringStartSaldo => this.m_dtbReserveringStartSaldo;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor _ptbReserveringPrognoseBtw => this.m_ptbReserveringPrognoseBtw;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor _ptbReserveringIndex => this.m_ptbReserveringIndex;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor _ptbMJOBOpslagen => this.m_ptbMJOBOpslagen;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor _ptbMJOBIndex => this.m_ptbMJOBIndex;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor _udMJOBEindeExploitatie => this.m_udMJOBEindeExploitatie;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor _udMJOBOpleverJaar => this.m_udMJOBOpleverJaar;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor _cbxOMJOBJaar => this.m_cbxOMJOBJaar;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor _cbxOPeriode => this.m_cbxOPeriode;
        public System.Windows.Forms.CheckBox _MJOBActiefBerekenen => this.m_MJOBActiefBerekenen;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor _txbOWijzigdatum => this.m_txbOWijzigdatum;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor _txbOPeildatum => this.m_txbOPeildatum;
        public System.Windows.Forms.Button _btnOOntkoppelKostenbestand => this.m_btnOOntkoppelKostenbestand;
        public System.Windows.Forms.CheckBox _cbxOKbGebruiktLaatsteVersie => this.m_cbxOKbGebruiktLaatsteVersie;
        public System.Windows.Forms.TextBox _txbOKostenbestand => this.m_txbOKostenbestand;
        public System.Windows.Forms.Button _btnOKiesKostenbestand => this.m_btnOKiesKostenbestand;
    }
}
