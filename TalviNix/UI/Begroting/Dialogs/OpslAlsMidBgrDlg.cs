/*
 * Collects the element options for saving a budget: whether elements come from a reference budget,
 * whether they are added as comments, and a third option that starts checked. The reference text
 * box and button follow the first checkbox, through both data bindings set up in the constructor
 * and its CheckedChanged handler. A reference budget is chosen through the open-file service. An
 * OK close is held back while a reference is asked for but none has been chosen.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TalviNix.Configuratie;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.UI.Programma.Services;

namespace TalviNix.UI.Begroting.Dialogs
{
    public class OpslAlsMidBgrDlg : Brink.BOkCancelDialog
    {
        private readonly IOpenBestandService _openBestandService = DependencyConfiguration.IoC.Resolve<IOpenBestandService>();

        #region Properties

        private IBegrotingDb m_bgrDb;
        /// <summary>
        /// Returns null whenever the reference checkbox is off, even if a budget was picked
        /// earlier, so callers only get a reference when copying from one is asked for.
        /// </summary>
        public IBegrotingDb _BgrDb
        {
            get
            {
                if (m_EltUitRefcb.Checked == false)
                    return null;
                return m_bgrDb;
            }
        }
        public bool _EltUitRef { get { return m_EltUitRefcb.Checked; } }
        public bool _EltAlsCmt { get { return m_EltAlsCmtcb.Checked; } }
        public bool _EltMidNietOvrnmn { get { return m_EltMidNietOvrnmncb.Checked; } }

        #endregion

        #region Controls

        private IContainer components;
        private CheckBox m_EltUitRefcb;
        private CheckBox m_EltAlsCmtcb;
        private Button m_refBgrbtn;
        private TextBox m_refBgrtb;
        private CheckBox m_EltMidNietOvrnmncb;

        #endregion

        public OpslAlsMidBgrDlg()
        {
            InitializeComponent();

            // Alleen als de elementen wordne gekopieerd kan er een refernetie ingevuld worden
            m_refBgrtb.DataBindings.Add(c_PropertyEnabled, m_EltUitRefcb, c_MemberChecked);
            m_refBgrbtn.DataBindings.Add(c_PropertyEnabled, m_EltUitRefcb, c_MemberChecked);
        }

        #region Events

        private void m_refBgrbtn_Click(object sender, EventArgs e)
        {
            // A null result clears any earlier choice, while the text box only changes on success.
            m_bgrDb = _openBestandService.OpenReferentieBegroting(false, true);
            if (m_bgrDb != null)
                m_refBgrtb.Text = m_bgrDb._Begroting._Naam;
        }

        #endregion

        private void OpslAlsMidBgrDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // All three conditions must hold: with the reference checkbox off no budget is needed,
            // and Cancel closes are never blocked.
            if (this.DialogResult == DialogResult.OK
                && m_EltUitRefcb.Checked == true
                && this.m_bgrDb == null)
            {
                MessageBox.Show(
                    ProjectResources.TRA01501223
                    , ProjectResources.TRA015012231
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning
                );
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Does the same as the bindings in the constructor, so the box and button are enabled
        /// exactly while the checkbox is checked.
        /// </summary>
        private void m_EltUitRefcb_CheckedChanged(object sender, EventArgs e)
        {
            m_refBgrtb.Enabled = m_EltUitRefcb.Checked;
            m_refBgrbtn.Enabled = m_EltUitRefcb.Checked;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OpslAlsMidBgrDlg));
            this.m_EltUitRefcb = new CheckBox();
            this.m_EltAlsCmtcb = new CheckBox();
            this.m_refBgrbtn = new Button();
            this.m_refBgrtb = new TextBox();
            this.m_EltMidNietOvrnmncb = new CheckBox();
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
            // m_EltUitRefcb
            // 
            resources.ApplyResources(this.m_EltUitRefcb, "m_EltUitRefcb");
            this.m_EltUitRefcb.Name = "m_EltUitRefcb";
            this.m_EltUitRefcb.UseVisualStyleBackColor = true;
            this.m_EltUitRefcb.CheckedChanged += new EventHandler(this.m_EltUitRefcb_CheckedChanged);
            // 
            // m_EltAlsCmtcb
            // 
            resources.ApplyResources(this.m_EltAlsCmtcb, "m_EltAlsCmtcb");
            this.m_EltAlsCmtcb.Name = "m_EltAlsCmtcb";
            this.m_EltAlsCmtcb.UseVisualStyleBackColor = true;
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
            // m_EltMidNietOvrnmncb
            // 
            resources.ApplyResources(this.m_EltMidNietOvrnmncb, "m_EltMidNietOvrnmncb");
            this.m_EltMidNietOvrnmncb.Checked = true;
            this.m_EltMidNietOvrnmncb.CheckState = CheckState.Checked;
            this.m_EltMidNietOvrnmncb.Name = "m_EltMidNietOvrnmncb";
            this.m_EltMidNietOvrnmncb.UseVisualStyleBackColor = true;
            // 
            // OpslAlsMidBgrDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_EltMidNietOvrnmncb);
            this.Controls.Add(this.m_refBgrtb);
            this.Controls.Add(this.m_refBgrbtn);
            this.Controls.Add(this.m_EltUitRefcb);
            this.Controls.Add(this.m_EltAlsCmtcb);
            this.Name = "OpslAlsMidBgrDlg";
            this.FormClosing += new FormClosingEventHandler(this.OpslAlsMidBgrDlg_FormClosing);
            this.Controls.SetChildIndex(this.m_EltAlsCmtcb, 0);
            this.Controls.SetChildIndex(this.m_EltUitRefcb, 0);
            this.Controls.SetChildIndex(this.m_refBgrbtn, 0);
            this.Controls.SetChildIndex(this.m_refBgrtb, 0);
            this.Controls.SetChildIndex(this.m_EltMidNietOvrnmncb, 0);
            this.Controls.SetChildIndex(this.cm_Ok, 0);
            this.Controls.SetChildIndex(this.cm_Cancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
