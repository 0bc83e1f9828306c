namespace TalviNix.UI.Begroting.Dialogs
{
    partial class BPrijzenDlg
    {
        /// <summary> 
        /// Vereiste variabele voor de ontwerpfunctionaliteit.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Alle gebruikte bronnen opschonen.
        /// </summary>
        /// <param name="disposing">True als beheerde bronnen verwijderd moeten worden; anders false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            this.m_ImagePrijzenboek.Dispose();
            this.m_ImageMapDicht.Dispose();

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Vereiste methode voor Designer-ondersteuning - wijzig de inhoud
        /// van deze methode niet met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BPrijzenDlg));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            this.m_btnToevoegen = new System.Windows.Forms.Button();
            this.m_txbZoek = new System.Windows.Forms.TextBox();
            this.m_btnZoek = new System.Windows.Forms.Button();
            this.m_cbxKopregel = new System.Windows.Forms.CheckBox();
            this.m_ultraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.m_btnOverschrijven = new System.Windows.Forms.Button();
            this.m_ulcbeZoekGegeven = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.m_ulcbeToonGegeven = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.m_uosActieveNorm = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.m_ugbUurnormtype = new Infragistics.Win.Misc.UltraGroupBox();
            this.m_cbxSubelementen = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_ultraTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ulcbeZoekGegeven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ulcbeToonGegeven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_uosActieveNorm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ugbUurnormtype)).BeginInit();
            this.m_ugbUurnormtype.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnToevoegen
            // 
            resources.ApplyResources(this.m_btnToevoegen, "m_btnToevoegen");
            this.m_btnToevoegen.Name = "m_btnToevoegen";
            this.m_btnToevoegen.UseVisualStyleBackColor = true;
            this.m_btnToevoegen.Click += new System.EventHandler(this.cm_Toevoegen_Click);
            // 
            // m_txbZoek
            // 
            resources.ApplyResources(this.m_txbZoek, "m_txbZoek");
            this.m_txbZoek.Name = "m_txbZoek";
            this.m_txbZoek.TextChanged += new System.EventHandler(this.cm_Zoektekst_Changed);
            // 
            // m_btnZoek
            // 
            resources.ApplyResources(this.m_btnZoek, "m_btnZoek");
            this.m_btnZoek.Name = "m_btnZoek";
            this.m_btnZoek.UseVisualStyleBackColor = true;
            this.m_btnZoek.Click += new System.EventHandler(this.cm_Zoek_Click);
            // 
            // m_cbxKopregel
            // 
            resources.ApplyResources(this.m_cbxKopregel, "m_cbxKopregel");
            this.m_cbxKopregel.Name = "m_cbxKopregel";
            this.m_cbxKopregel.UseVisualStyleBackColor = true;
            this.m_cbxKopregel.CheckedChanged += new System.EventHandler(this.m_cbxKopregel_CheckedChanged);
            // 
            // m_ultraTree
            // 
            resources.ApplyResources(this.m_ultraTree, "m_ultraTree");
            this.m_ultraTree.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.m_ultraTree.Name = "m_ultraTree";
            this.m_ultraTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.m_ultraTree.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.NodeOnly;
            this.m_ultraTree.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.m_ultraTree.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.m_ultraTree_AfterExpand);
            this.m_ultraTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.m_ultraTree_AfterSelect);
            this.m_ultraTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ultraTree_KeyDown);
            this.m_ultraTree.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_ultraTree_MouseDoubleClick);
            // 
            // m_btnOverschrijven
            // 
            resources.ApplyResources(this.m_btnOverschrijven, "m_btnOverschrijven");
            this.m_btnOverschrijven.Name = "m_btnOverschrijven";
            this.m_btnOverschrijven.UseVisualStyleBackColor = true;
            this.m_btnOverschrijven.Click += new System.EventHandler(this.cm_Overschrijven_Click);
            // 
            // m_ulcbeZoekGegeven
            // 
            resources.ApplyResources(this.m_ulcbeZoekGegeven, "m_ulcbeZoekGegeven");
            this.m_ulcbeZoekGegeven.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.m_ulcbeZoekGegeven.Name = "m_ulcbeZoekGegeven";
            this.m_ulcbeZoekGegeven.ValueChanged += new System.EventHandler(this.m_ulcbeZoekGegeven_ValueChanged);
            // 
            // m_ulcbeToonGegeven
            // 
            resources.ApplyResources(this.m_ulcbeToonGegeven, "m_ulcbeToonGegeven");
            this.m_ulcbeToonGegeven.CheckedListSettings.CheckBoxStyle = Infragistics.Win.CheckStyle.CheckBox;
            this.m_ulcbeToonGegeven.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.m_ulcbeToonGegeven.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.m_ulcbeToonGegeven.Name = "m_ulcbeToonGegeven";
            this.m_ulcbeToonGegeven.ValueChanged += new System.EventHandler(this.m_ulcbeToonGegeven_ValueChanged);
            // 
            // m_uosActieveNorm
            // 
            this.m_uosActieveNorm.ItemOrigin = new System.Drawing.Point(6, 0);
            valueListItem1.DataValue = "Default Item";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = "ValueListItem3";
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            this.m_uosActieveNorm.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.m_uosActieveNorm.ItemSpacingHorizontal = 4;
            this.m_uosActieveNorm.ItemSpacingVertical = 4;
            resources.ApplyResources(this.m_uosActieveNorm, "m_uosActieveNorm");
            this.m_uosActieveNorm.Name = "m_uosActieveNorm";
            this.m_uosActieveNorm.ValueChanged += new System.EventHandler(this.m_uosActieveNorm_ValueChanged);
            // 
            // m_ugbUurnormtype
            // 
            resources.ApplyResources(this.m_ugbUurnormtype, "m_ugbUurnormtype");
            this.m_ugbUurnormtype.Controls.Add(this.m_uosActieveNorm);
            this.m_ugbUurnormtype.Name = "m_ugbUurnormtype";
            // 
            // m_cbxSubelementen
            // 
            resources.ApplyResources(this.m_cbxSubelementen, "m_cbxSubelementen");
            this.m_cbxSubelementen.Name = "m_cbxSubelementen";
            this.m_cbxSubelementen.UseVisualStyleBackColor = true;
            this.m_cbxSubelementen.CheckedChanged += new System.EventHandler(this.m_cbxSubelementen_CheckedChanged);
            // 
            // BPrijzenDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ugbUurnormtype);
            this.Controls.Add(this.m_ulcbeZoekGegeven);
            this.Controls.Add(this.m_ultraTree);
            this.Controls.Add(this.m_cbxSubelementen);
            this.Controls.Add(this.m_cbxKopregel);
            this.Controls.Add(this.m_btnZoek);
            this.Controls.Add(this.m_txbZoek);
            this.Controls.Add(this.m_btnOverschrijven);
            this.Controls.Add(this.m_btnToevoegen);
            this.Controls.Add(this.m_ulcbeToonGegeven);
            this.Name = "BPrijzenDlg";
            this.VisibleChanged += new System.EventHandler(this.BPrijzenDlg_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.m_ultraTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ulcbeZoekGegeven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ulcbeToonGegeven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_uosActieveNorm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ugbUurnormtype)).EndInit();
            this.m_ugbUurnormtype.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button m_btnToevoegen;
        private System.Windows.Forms.TextBox m_txbZoek;
        private System.Windows.Forms.Button m_btnZoek;
        private System.Windows.Forms.Button m_btnOverschrijven;
        private Infragistics.Win.UltraWinTree.UltraTree m_ultraTree;
        private System.Windows.Forms.CheckBox m_cbxKopregel;
        private int m_AantalGevonden;
        private string m_ZoekTekst;
        private EZoekGegeven m_ZoekGegeven;
        private bool m_Initialiseren;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor m_ulcbeZoekGegeven;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor m_ulcbeToonGegeven;
        private Infragistics.Win.UltraWinTree.UltraTreeColumnSet m_RootColumnSet;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet m_uosActieveNorm;
        private Infragistics.Win.Misc.UltraGroupBox m_ugbUurnormtype;
        private IPrijzenBoek m_PrijzenBoek;
        private TalviNix.BL.IBegroting m_DoelBegroting;
        private System.Windows.Forms.CheckBox m_cbxSubelementen;
        private TalviNix.BL.IBegroting m_RefBegroting;
    }
}
