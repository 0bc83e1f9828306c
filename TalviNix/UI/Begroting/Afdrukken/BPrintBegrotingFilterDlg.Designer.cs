using System.Windows.Forms;

namespace TalviNix.UI.Begroting.Afdrukken
{
    partial class BPrintBegrotingFilterDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RadioButton m_rbHuidigeOpmaak;
        private RadioButton m_rbAndereOpmaak;
        private ComboBox m_cbOpmaken;
        private CheckBox m_ckUitlijnenPagina;
        private Label m_lbKopVoetBestand;
        private ComboBox m_cbKVB;
        private RadioButton m_rbUitlijnenVersmallen;
        private RadioButton m_rbUitlijnenVerschalen;
        private GroupBox m_gpbOpmaken;
        private GroupBox m_gpbUitlijnen;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            var resources = new System.ComponentModel.ComponentResourceManager(
                typeof(BPrintBegrotingFilterDlg));
            m_rbHuidigeOpmaak = new RadioButton();
            m_rbAndereOpmaak = new RadioButton();
            m_cbOpmaken = new ComboBox();
            m_ckUitlijnenPagina = new CheckBox();
            m_lbKopVoetBestand = new Label();
            m_cbKVB = new ComboBox();
            m_rbUitlijnenVersmallen = new RadioButton();
            m_rbUitlijnenVerschalen = new RadioButton();
            m_gpbOpmaken = new GroupBox();
            m_gpbUitlijnen = new GroupBox();
            m_gpbOpmaken.SuspendLayout();
            m_gpbUitlijnen.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources(cm_Ok, "cm_Ok");
            resources.ApplyResources(cm_Cancel, "cm_Cancel");

            // Radioknoppen voor opmaak

            m_rbHuidigeOpmaak.Checked = true;
            resources.ApplyResources(m_rbHuidigeOpmaak, "m_rbHuidigeOpmaak");
            m_rbHuidigeOpmaak.Name = "m_rbHuidigeOpmaak";
            m_rbHuidigeOpmaak.TabStop = true;
            m_rbHuidigeOpmaak.CheckedChanged += Opmaak_CheckedChanged;
            resources.ApplyResources(m_rbAndereOpmaak, "m_rbAndereOpmaak");
            m_rbAndereOpmaak.Name = "m_rbAndereOpmaak";
            m_rbAndereOpmaak.CheckedChanged += Opmaak_CheckedChanged;

            // Combox met opmaken
            resources.ApplyResources(m_cbOpmaken, "m_cbOpmaken");
            m_cbOpmaken.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cbOpmaken.Name = "m_cbOpmaken";

            // 
            // m_ckUitlijnenPagina
            // 
            resources.ApplyResources(m_ckUitlijnenPagina, "m_ckUitlijnenPagina");
            m_ckUitlijnenPagina.Name = "m_ckUitlijnenPagina";

            // 
            // m_lbKopVoetBestand
            // 
            resources.ApplyResources(m_lbKopVoetBestand, "m_lbKopVoetBestand");
            m_lbKopVoetBestand.Name = "m_lbKopVoetBestand";

            // Combobox met kop- / voettekst bestanden
            resources.ApplyResources(m_cbKVB, "m_cbKVB");
            m_cbKVB.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cbKVB.Name = "m_cbKVB";

            // Twee radio knoppen voor uitlijnen
            resources.ApplyResources(m_rbUitlijnenVersmallen, "m_rbUitlijnenVersmallen");
            m_rbUitlijnenVersmallen.Name = "m_rbUitlijnenVersmallen";
            resources.ApplyResources(m_rbUitlijnenVerschalen, "m_rbUitlijnenVerschalen");
            m_rbUitlijnenVerschalen.Name = "m_rbUitlijnenVerschalen";

            // 
            // m_gpbOpmaken
            // 
            resources.ApplyResources(m_gpbOpmaken, "m_gpbOpmaken");
            m_gpbOpmaken.Controls.Add(m_rbHuidigeOpmaak);
            m_gpbOpmaken.Controls.Add(m_rbAndereOpmaak);
            m_gpbOpmaken.Controls.Add(m_cbOpmaken);
            m_gpbOpmaken.Name = "m_gpbOpmaken";
            m_gpbOpmaken.TabStop = false;

            // 
            // m_gpbUitlijnen
            // 
            resources.ApplyResources(m_gpbUitlijnen, "m_gpbUitlijnen");
            m_gpbUitlijnen.Controls.Add(m_ckUitlijnenPagina);
            m_gpbUitlijnen.Controls.Add(m_rbUitlijnenVerschalen);
            m_gpbUitlijnen.Controls.Add(m_rbUitlijnenVersmallen);
            m_gpbUitlijnen.Name = "m_gpbUitlijnen";
            m_gpbUitlijnen.TabStop = false;

            resources.ApplyResources(this, "$this");
            Controls.Add(m_gpbUitlijnen);
            Controls.Add(m_gpbOpmaken);
            Controls.Add(m_cbKVB);
            Controls.Add(m_lbKopVoetBestand);
            Name = "BPrintBegrotingFilterDlg";
            ShowIcon = false;
            Load += BPrintBegrotingFilterDlg_Load;
            Controls.SetChildIndex(m_lbKopVoetBestand, 0);
            Controls.SetChildIndex(m_cbKVB, 0);
            Controls.SetChildIndex(cm_Ok, 0);
            Controls.SetChildIndex(cm_Cancel, 0);
            Controls.SetChildIndex(m_gpbOpmaken, 0);
            Controls.SetChildIndex(m_gpbUitlijnen, 0);
            m_gpbOpmaken.ResumeLayout(false);
            m_gpbUitlijnen.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
