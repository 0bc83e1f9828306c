/*
 * Collects the options for saving a budget by code. The user picks a reference budget through the
 * open-file service, chooses a code column from a drop-down filled on Load, and sets three
 * checkboxes. The public properties only read this state back after the dialog closes. The closing
 * handler stops an OK close until a reference budget has been chosen.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.Data.Interfaces;
using TalviNix.UI.Programma.Services;

namespace TalviNix.UI.Begroting.Dialogs
{
    public class OpslAlsCodeBgrDlg : Brink.BOkCancelDialog
    {
        private readonly IOpenBestandService _openBestandService = DependencyConfiguration.IoC.Resolve<IOpenBestandService>();

        #region Properties

        /// <summary>
        /// Stays null until the reference button returns a budget; both _RefDb and the closing
        /// check read it.
        /// </summary>
        private IBegrotingDb m_RefDb;
        public IBegrotingDb _RefDb { get { return m_RefDb; } }
        /// <summary>
        /// Returns the shown column name, not the enum value; with the DropDownList style it is
        /// always one of the names added on Load.
        /// </summary>
        public string _VolgensCode { get { return m_cbVolgensCode.Text; } }
        public bool _CmtstuurcodesOverslaan { get { return m_chkCmtstuurcodesOverslaan.Checked; } }
        public bool _AlleenSelectie { get { return m_chkAlleenSelectie.Checked; } }
        public bool _LegeCodesOverslaan { get { return m_chkLegeCodesOverslaan.Checked; } }

        #endregion

        #region Controls

        private IContainer components;
        private Button m_refBgrbtn;
        private TextBox m_refBgrtb;
        private Label mlbl_Kostenposten;
        private ComboBox m_cbVolgensCode;
        private Label mlbl_RefBgrtb;
        private CheckBox m_chkCmtstuurcodesOverslaan;
        private CheckBox m_chkAlleenSelectie;
        private CheckBox m_chkLegeCodesOverslaan;

        #endregion

        /// <summary>
        /// With no selection the checkbox is disabled and left unchecked, so _AlleenSelectie reads
        /// false; otherwise it starts checked.
        /// </summary>
        public OpslAlsCodeBgrDlg(bool heeftSelectie)
        {
            InitializeComponent();

            if (heeftSelectie == false)
            {
                m_chkAlleenSelectie.Enabled = false;
                return;
            }

            m_chkAlleenSelectie.Checked = true;
        }

        #region Events

        private void m_refBgrbtn_Click(object sender, EventArgs e)
        {
            // A null result, when nothing is opened, still replaces any earlier choice, while the
            // text box is only updated on success.
            m_RefDb = _openBestandService.OpenReferentieBegroting(false, true);
            if (m_RefDb != null)
                m_refBgrtb.Text = m_RefDb._Begroting._Naam;
        }

        #endregion

        private void OpslAlsMidBgrDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK closes are checked, so Cancel always closes; setting Cancel on the event
            // keeps the dialog open so a reference can still be picked.
            if (this.DialogResult == DialogResult.OK && this.m_RefDb == null)
            {
                MessageBox.Show(
                    ProjectResources.TRA01501223
                    , ProjectResources.TRA015012230
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning
                );
                e.Cancel = true;
            }
        }

        private void OpslAlsCodeBgrDlg_Load(object sender, EventArgs e)
        {
            // The order of this array sets the order of the drop-down, so the first entry,
            // artCode, becomes the default selection below.
            BBegrotingsRegel.EGegeven[] egns = {
                BBegrotingsRegel.EGegeven.artCode         ,
                BBegrotingsRegel.EGegeven.artCodeNorm     ,
                BBegrotingsRegel.EGegeven.artCodeOmschrijving,
                BBegrotingsRegel.EGegeven.artCodeGrootheid ,
                BBegrotingsRegel.EGegeven.artCodeEenheid   ,
                BBegrotingsRegel.EGegeven.artCodeOpmerking ,
                BBegrotingsRegel.EGegeven.artCodePerBstk   ,
                BBegrotingsRegel.EGegeven.artCodePrijs     ,

                BBegrotingsRegel.EGegeven.artCodeMchn     ,
                BBegrotingsRegel.EGegeven.artCodeMchn10     ,
                BBegrotingsRegel.EGegeven.artCodeAl1     ,
                BBegrotingsRegel.EGegeven.artCodeAl     ,
                BBegrotingsRegel.EGegeven.artCodeHv     ,
                BBegrotingsRegel.EGegeven.artCodeOvr    ,
                BBegrotingsRegel.EGegeven.artCodeBrutoprijs     ,
                BBegrotingsRegel.EGegeven.resultaat

            };

            string s;
            foreach (BBegrotingsRegel.EGegeven egn in egns)
            {
                s = BBegrotingsRegel.GeefKolomNaam((int)egn);
                m_cbVolgensCode.Items.Add(s);
            }
            // Index 0 is valid because the list above is never empty, and it gives _VolgensCode a
            // value even if the user changes nothing.
            m_cbVolgensCode.SelectedIndex = 0;
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OpslAlsCodeBgrDlg));
            this.m_refBgrbtn = new Button();
            this.m_refBgrtb = new TextBox();
            this.mlbl_Kostenposten = new Label();
            this.m_cbVolgensCode = new ComboBox();
            this.mlbl_RefBgrtb = new Label();
            this.m_chkCmtstuurcodesOverslaan = new CheckBox();
            this.m_chkAlleenSelectie = new CheckBox();
            this.m_chkLegeCodesOverslaan = new CheckBox();
            this.SuspendLayout();
            // 
            // cm_Ok
            // 
            resources.ApplyResources(this.cm_Ok, "cm_Ok");
            // 
            // cm_Cancel
            // 
            resources.ApplyResources(this.cm_Cancel, "cm_Cancel");
            // 
            // m_refBgrbtn
            // 
            resources.ApplyResources(this.m_refBgrbtn, "m_refBgrbtn");
            this.m_refBgrbtn.Name = "m_refBgrbtn";
            this.m_refBgrbtn.UseVisualStyleBackColor = true;
            this.m_refBgrbtn.Click += new EventHandler(this.m_refBgrbtn_Click);
            // 
            // m_refBgrtb
            // 
            resources.ApplyResources(this.m_refBgrtb, "m_refBgrtb");
            this.m_refBgrtb.Name = "m_refBgrtb";
            // 
            // mlbl_Kostenposten
            // 
            resources.ApplyResources(this.mlbl_Kostenposten, "mlbl_Kostenposten");
            this.mlbl_Kostenposten.Name = "mlbl_Kostenposten";
            // 
            // m_cbVolgensCode
            // 
            resources.ApplyResources(this.m_cbVolgensCode, "m_cbVolgensCode");
            this.m_cbVolgensCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cbVolgensCode.FormattingEnabled = true;
            this.m_cbVolgensCode.Name = "m_cbVolgensCode";
            // 
            // mlbl_RefBgrtb
            // 
            resources.ApplyResources(this.mlbl_RefBgrtb, "mlbl_RefBgrtb");
            this.mlbl_RefBgrtb.Name = "mlbl_RefBgrtb";
            // 
            // m_chkCmtstuurcodesOverslaan
            // 
            resources.ApplyResources(this.m_chkCmtstuurcodesOverslaan, "m_chkCmtstuurcodesOverslaan");
            this.m_chkCmtstuurcodesOverslaan.Checked = true;
            this.m_chkCmtstuurcodesOverslaan.CheckState = CheckState.Checked;
            this.m_chkCmtstuurcodesOverslaan.Name = "m_chkCmtstuurcodesOverslaan";
            this.m_chkCmtstuurcodesOverslaan.UseVisualStyleBackColor = true;
            // 
            // m_chkAlleenSelectie
            // 
            resources.ApplyResources(this.m_chkAlleenSelectie, "m_chkAlleenSelectie");
            this.m_chkAlleenSelectie.Name = "m_chkAlleenSelectie";
            this.m_chkAlleenSelectie.UseVisualStyleBackColor = true;
            // 
            // m_chkLegeCodesOverslaan
            // 
            resources.ApplyResources(this.m_chkLegeCodesOverslaan, "m_chkLegeCodesOverslaan");
            this.m_chkLegeCodesOverslaan.Checked = true;
            this.m_chkLegeCodesOverslaan.CheckState = CheckState.Checked;
            this.m_chkLegeCodesOverslaan.Name = "m_chkLegeCodesOverslaan";
            this.m_chkLegeCodesOverslaan.UseVisualStyleBackColor = true;
            // 
            // OpslAlsCodeBgrDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_chkLegeCodesOverslaan);
            this.Controls.Add(this.m_chkAlleenSelectie);
            this.Controls.Add(this.m_chkCmtstuurcodesOverslaan);
            this.Controls.Add(this.mlbl_RefBgrtb);
            this.Controls.Add(this.mlbl_Kostenposten);
            this.Controls.Add(this.m_cbVolgensCode);
            this.Controls.Add(this.m_refBgrtb);
            this.Controls.Add(this.m_refBgrbtn);
            this.Name = "OpslAlsCodeBgrDlg";
            this.FormClosing += new FormClosingEventHandler(this.OpslAlsMidBgrDlg_FormClosing);
            this.Load += new EventHandler(this.OpslAlsCodeBgrDlg_Load);
            this.Controls.SetChildIndex(this.m_refBgrbtn, 0);
            this.Controls.SetChildIndex(this.m_refBgrtb, 0);
            this.Controls.SetChildIndex(this.cm_Ok, 0);
            this.Controls.SetChildIndex(this.cm_Cancel, 0);
            this.Controls.SetChildIndex(this.m_cbVolgensCode, 0);
            this.Controls.SetChildIndex(this.mlbl_Kostenposten, 0);
            this.Controls.SetChildIndex(this.mlbl_RefBgrtb, 0);
            this.Controls.SetChildIndex(this.m_chkCmtstuurcodesOverslaan, 0);
            this.Controls.SetChildIndex(this.m_chkAlleenSelectie, 0);
            this.Controls.SetChildIndex(this.m_chkLegeCodesOverslaan, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
