namespace TalviNix.UI.Brink
{
    partial class BSjabloonEgsOpmaakAlgAdvancedDlg
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSjabloonEgsOpmaakAlgAdvancedDlg));
            this.m_Algst_BeschermdeCelKleur = new System.Windows.Forms.Label();
            this.m_Algst_SelectieKleur = new System.Windows.Forms.Label();
            this.m_Algpb_Protect = new System.Windows.Forms.CheckBox();
            this.m_Algck_RetainSelBlock = new System.Windows.Forms.CheckBox();
            this.cm_Close = new System.Windows.Forms.Button();
            this.m_Algck_AllowEditOverFlow = new System.Windows.Forms.CheckBox();
            this.m_Algck_AllowCellOverFlow = new System.Windows.Forms.CheckBox();
            this.m_Algst_BackColorStyle = new System.Windows.Forms.Label();
            this.m_Algcb_BackColorStyle = new System.Windows.Forms.ComboBox();
            this.m_Algpb_LockColorStandaard = new System.Windows.Forms.Button();
            this.m_Algpb_SelColorStandaard = new System.Windows.Forms.Button();
            this.m_Algpb_GridlijnColorStandaard = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucpAlgpbLockForeColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ucpAlgpbSelForeColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ucpAlgpbSelBackColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ucpAlgpbGridLineColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ucpAlgpbLockBackColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ulbAlgpbLockForeColor = new Infragistics.Win.Misc.UltraLabel();
            this.ulbAlgpbLockBackColor = new Infragistics.Win.Misc.UltraLabel();
            this.ulbAlgpbGridLineColor = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucpAlgpbLockForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpAlgpbSelForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpAlgpbSelBackColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpAlgpbGridLineColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpAlgpbLockBackColor)).BeginInit();
            this.SuspendLayout();
            // 
            // m_Algst_BeschermdeCelKleur
            // 
            resources.ApplyResources(this.m_Algst_BeschermdeCelKleur, "m_Algst_BeschermdeCelKleur");
            this.m_Algst_BeschermdeCelKleur.Name = "m_Algst_BeschermdeCelKleur";
            // 
            // m_Algst_SelectieKleur
            // 
            resources.ApplyResources(this.m_Algst_SelectieKleur, "m_Algst_SelectieKleur");
            this.m_Algst_SelectieKleur.Name = "m_Algst_SelectieKleur";
            // 
            // m_Algpb_Protect
            // 
            resources.ApplyResources(this.m_Algpb_Protect, "m_Algpb_Protect");
            this.m_Algpb_Protect.ForeColor = System.Drawing.Color.Red;
            this.m_Algpb_Protect.Name = "m_Algpb_Protect";
            // 
            // m_Algck_RetainSelBlock
            // 
            resources.ApplyResources(this.m_Algck_RetainSelBlock, "m_Algck_RetainSelBlock");
            this.m_Algck_RetainSelBlock.ForeColor = System.Drawing.Color.Red;
            this.m_Algck_RetainSelBlock.Name = "m_Algck_RetainSelBlock";
            // 
            // cm_Close
            // 
            resources.ApplyResources(this.cm_Close, "cm_Close");
            this.cm_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cm_Close.Name = "cm_Close";
            this.cm_Close.Click += new System.EventHandler(this.cm_Close_Click);
            // 
            // m_Algck_AllowEditOverFlow
            // 
            resources.ApplyResources(this.m_Algck_AllowEditOverFlow, "m_Algck_AllowEditOverFlow");
            this.m_Algck_AllowEditOverFlow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_Algck_AllowEditOverFlow.Name = "m_Algck_AllowEditOverFlow";
            this.m_Algck_AllowEditOverFlow.Click += new System.EventHandler(this.m_Algck_AllowEditOverFlow_CheckedChanged);
            this.m_Algck_AllowEditOverFlow.CheckedChanged += new System.EventHandler(this.m_Algck_AllowEditOverFlow_CheckedChanged);
            // 
            // m_Algck_AllowCellOverFlow
            // 
            resources.ApplyResources(this.m_Algck_AllowCellOverFlow, "m_Algck_AllowCellOverFlow");
            this.m_Algck_AllowCellOverFlow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_Algck_AllowCellOverFlow.Name = "m_Algck_AllowCellOverFlow";
            this.m_Algck_AllowCellOverFlow.Click += new System.EventHandler(this.m_Algck_AllowCellOverFlow_CheckedChanged);
            this.m_Algck_AllowCellOverFlow.CheckedChanged += new System.EventHandler(this.m_Algck_AllowCellOverFlow_CheckedChanged);
            // 
            // m_Algst_BackColorStyle
            // 
            resources.ApplyResources(this.m_Algst_BackColorStyle, "m_Algst_BackColorStyle");
            this.m_Algst_BackColorStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_Algst_BackColorStyle.Name = "m_Algst_BackColorStyle";
            // 
            // m_Algcb_BackColorStyle
            // 
            resources.ApplyResources(this.m_Algcb_BackColorStyle, "m_Algcb_BackColorStyle");
            this.m_Algcb_BackColorStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_Algcb_BackColorStyle.Items.AddRange(new object[] {
            resources.GetString("m_Algcb_BackColorStyle.Items"),
            resources.GetString("m_Algcb_BackColorStyle.Items1"),
            resources.GetString("m_Algcb_BackColorStyle.Items2"),
            resources.GetString("m_Algcb_BackColorStyle.Items3")});
            this.m_Algcb_BackColorStyle.Name = "m_Algcb_BackColorStyle";
            this.m_Algcb_BackColorStyle.SelectedIndexChanged += new System.EventHandler(this.m_Algcb_BackColorStyle_SelectedIndexChanged);
            // 
            // m_Algpb_LockColorStandaard
            // 
            resources.ApplyResources(this.m_Algpb_LockColorStandaard, "m_Algpb_LockColorStandaard");
            this.m_Algpb_LockColorStandaard.Name = "m_Algpb_LockColorStandaard";
            this.m_Algpb_LockColorStandaard.Click += new System.EventHandler(this.m_Algpb_LockColorStandaard_Click);
            // 
            // m_Algpb_SelColorStandaard
            // 
            resources.ApplyResources(this.m_Algpb_SelColorStandaard, "m_Algpb_SelColorStandaard");
            this.m_Algpb_SelColorStandaard.Name = "m_Algpb_SelColorStandaard";
            this.m_Algpb_SelColorStandaard.Click += new System.EventHandler(this.m_Algpb_SelColorStandaard_Click);
            // 
            // m_Algpb_GridlijnColorStandaard
            // 
            resources.ApplyResources(this.m_Algpb_GridlijnColorStandaard, "m_Algpb_GridlijnColorStandaard");
            this.m_Algpb_GridlijnColorStandaard.Name = "m_Algpb_GridlijnColorStandaard";
            this.m_Algpb_GridlijnColorStandaard.Click += new System.EventHandler(this.m_Algpb_GridlijnColorStandaard_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_Algcb_BackColorStyle);
            this.groupBox1.Controls.Add(this.m_Algck_RetainSelBlock);
            this.groupBox1.Controls.Add(this.m_Algpb_Protect);
            this.groupBox1.Controls.Add(this.m_Algst_BackColorStyle);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ucpAlgpbLockForeColor
            // 
            this.ucpAlgpbLockForeColor.Color = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ucpAlgpbLockForeColor, "ucpAlgpbLockForeColor");
            this.ucpAlgpbLockForeColor.Name = "ucpAlgpbLockForeColor";
            this.ucpAlgpbLockForeColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Picker;
            this.ucpAlgpbLockForeColor.ColorChanged += new System.EventHandler(this.UcpAlgpbLockForeColorColorChanged);
            // 
            // ucpAlgpbSelForeColor
            // 
            this.ucpAlgpbSelForeColor.Color = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ucpAlgpbSelForeColor, "ucpAlgpbSelForeColor");
            this.ucpAlgpbSelForeColor.Name = "ucpAlgpbSelForeColor";
            this.ucpAlgpbSelForeColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Picker;
            this.ucpAlgpbSelForeColor.ColorChanged += new System.EventHandler(this.UcpAlgpbSelForeColorColorChanged);
            // 
            // ucpAlgpbSelBackColor
            // 
            this.ucpAlgpbSelBackColor.Color = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ucpAlgpbSelBackColor, "ucpAlgpbSelBackColor");
            this.ucpAlgpbSelBackColor.Name = "ucpAlgpbSelBackColor";
            this.ucpAlgpbSelBackColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Picker;
            this.ucpAlgpbSelBackColor.ColorChanged += new System.EventHandler(this.UcpAlgpbSelBackColorColorChanged);
            // 
            // ucpAlgpbGridLineColor
            // 
            this.ucpAlgpbGridLineColor.Color = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ucpAlgpbGridLineColor, "ucpAlgpbGridLineColor");
            this.ucpAlgpbGridLineColor.Name = "ucpAlgpbGridLineColor";
            this.ucpAlgpbGridLineColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Picker;
            this.ucpAlgpbGridLineColor.ColorChanged += new System.EventHandler(this.UcpAlgpbGridColorColorChanged);
            // 
            // ucpAlgpbLockBackColor
            // 
            this.ucpAlgpbLockBackColor.Color = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ucpAlgpbLockBackColor, "ucpAlgpbLockBackColor");
            this.ucpAlgpbLockBackColor.Name = "ucpAlgpbLockBackColor";
            this.ucpAlgpbLockBackColor.Style = Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle.Picker;
            this.ucpAlgpbLockBackColor.ColorChanged += new System.EventHandler(this.UcpAlgpbLockBackColorColorChanged);
            // 
            // ulbAlgpbLockForeColor
            // 
            resources.ApplyResources(this.ulbAlgpbLockForeColor, "ulbAlgpbLockForeColor");
            this.ulbAlgpbLockForeColor.Name = "ulbAlgpbLockForeColor";
            // 
            // ulbAlgpbLockBackColor
            // 
            resources.ApplyResources(this.ulbAlgpbLockBackColor, "ulbAlgpbLockBackColor");
            this.ulbAlgpbLockBackColor.Name = "ulbAlgpbLockBackColor";
            // 
            // ulbAlgpbGridLineColor
            // 
            resources.ApplyResources(this.ulbAlgpbGridLineColor, "ulbAlgpbGridLineColor");
            this.ulbAlgpbGridLineColor.Name = "ulbAlgpbGridLineColor";
            // 
            // BSjabloonEgsOpmaakAlgAdvancedDlg
            // 
            this.AcceptButton = this.cm_Close;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cm_Close;
            this.Controls.Add(this.ulbAlgpbLockBackColor);
            this.Controls.Add(this.ulbAlgpbGridLineColor);
            this.Controls.Add(this.ulbAlgpbLockForeColor);
            this.Controls.Add(this.ucpAlgpbSelBackColor);
            this.Controls.Add(this.ucpAlgpbGridLineColor);
            this.Controls.Add(this.ucpAlgpbSelForeColor);
            this.Controls.Add(this.ucpAlgpbLockForeColor);
            this.Controls.Add(this.m_Algpb_GridlijnColorStandaard);
            this.Controls.Add(this.m_Algpb_SelColorStandaard);
            this.Controls.Add(this.m_Algpb_LockColorStandaard);
            this.Controls.Add(this.m_Algck_AllowEditOverFlow);
            this.Controls.Add(this.m_Algck_AllowCellOverFlow);
            this.Controls.Add(this.cm_Close);
            this.Controls.Add(this.m_Algst_BeschermdeCelKleur);
            this.Controls.Add(this.m_Algst_SelectieKleur);
            this.Controls.Add(this.ucpAlgpbLockBackColor);
            this.Controls.Add(this.groupBox1);
            this.Name = "BSjabloonEgsOpmaakAlgAdvancedDlg";
            this.Load += new System.EventHandler(this.BGridOpmaakAlgAdvancedDlg_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ucpAlgpbLockForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpAlgpbSelForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpAlgpbSelBackColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpAlgpbGridLineColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpAlgpbLockBackColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label m_Algst_BeschermdeCelKleur;
		private System.Windows.Forms.Label m_Algst_SelectieKleur;
		private System.Windows.Forms.CheckBox m_Algpb_Protect;
		private System.Windows.Forms.CheckBox m_Algck_RetainSelBlock;
        private System.Windows.Forms.CheckBox m_Algck_AllowEditOverFlow;
        private System.Windows.Forms.CheckBox m_Algck_AllowCellOverFlow;
		private System.Windows.Forms.Label m_Algst_BackColorStyle;
        private System.Windows.Forms.ComboBox m_Algcb_BackColorStyle;
        private System.Windows.Forms.Button cm_Close;
		private System.Windows.Forms.Button m_Algpb_LockColorStandaard;
		private System.Windows.Forms.Button m_Algpb_SelColorStandaard;
		private System.Windows.Forms.Button m_Algpb_GridlijnColorStandaard;
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpAlgpbLockForeColor;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpAlgpbSelForeColor;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpAlgpbSelBackColor;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpAlgpbGridLineColor;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpAlgpbLockBackColor;
		private Infragistics.Win.Misc.UltraLabel ulbAlgpbLockForeColor;
		private Infragistics.Win.Misc.UltraLabel ulbAlgpbLockBackColor;
		private Infragistics.Win.Misc.UltraLabel ulbAlgpbGridLineColor;
    }
}
