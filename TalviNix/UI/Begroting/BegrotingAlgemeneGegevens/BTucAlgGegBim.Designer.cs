using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    public class BTucAlgGegBim : TalviNix.UI.Brink.BUserControl
    {
        #region eigenschappen
        public TextBox _txbBimVersieNaam
        {
            get
            {
                return m_txbBimVersieNaam;
            }
        }

        public TextBox _txbBimModelnaam
        {
            get
            {
                return m_txbBimModelnaam;
            }
        }

        public TextBox _txbBimProjectnaam
        {
            get
            {
                return m_txbBimProjectnaam;
            }
        }

        public Infragistics.Win.UltraWinListView.UltraListView _ulvBimModellen
        {
            get
            {
                return m_ulvBimModellen;
            }
        }
        #endregion

        #region construeren/destrueren
        public BTucAlgGegBim()
        {
            InitializeComponent();
        }

        #endregion

        #region overrides
        #endregion

        #region event-handlers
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucAlgGegBim));
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("BimModel");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("BimVersie");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            m_txbBimVersieNaam = new TextBox();
            m_txbBimModelnaam = new TextBox();
            m_txbBimProjectnaam = new TextBox();
            m_ultraLabelSectie_1 = new Infragistics.Win.Misc.UltraLabel();
            m_ulvBimModellen = new Infragistics.Win.UltraWinListView.UltraListView();
            m_ultraLabelSectie_2 = new Infragistics.Win.Misc.UltraLabel();
            var lblBimVersieNaam = new Label();
            var lblBimModelnaam = new Label();
            var lblBimProjectnaam = new Label();
            ((System.ComponentModel.ISupportInitialize)(m_ulvBimModellen)).BeginInit();
            SuspendLayout();
            // 
            // m_lblBimVersieNaam
            // 
            resources.ApplyResources(lblBimVersieNaam, "m_lblBimVersieNaam");
            lblBimVersieNaam.Name = "m_lblBimVersieNaam";
            // 
            // m_lblBimModelnaam
            // 
            resources.ApplyResources(lblBimModelnaam, "m_lblBimModelnaam");
            lblBimModelnaam.Name = "m_lblBimModelnaam";
            // 
            // m_lblBimProjectnaam
            // 
            resources.ApplyResources(lblBimProjectnaam, "m_lblBimProjectnaam");
            lblBimProjectnaam.Name = "m_lblBimProjectnaam";
            // 
            // m_txbBimVersieNaam
            // 
            resources.ApplyResources(m_txbBimVersieNaam, "m_txbBimVersieNaam");
            m_txbBimVersieNaam.Name = "m_txbBimVersieNaam";
            m_txbBimVersieNaam.ReadOnly = true;
            m_txbBimVersieNaam.Tag = "kostenbestand";
            // 
            // m_txbBimModelnaam
            // 
            resources.ApplyResources(m_txbBimModelnaam, "m_txbBimModelnaam");
            m_txbBimModelnaam.Name = "m_txbBimModelnaam";
            m_txbBimModelnaam.ReadOnly = true;
            m_txbBimModelnaam.Tag = "kostenbestand";
            // 
            // m_txbBimProjectnaam
            // 
            resources.ApplyResources(m_txbBimProjectnaam, "m_txbBimProjectnaam");
            m_txbBimProjectnaam.Name = "m_txbBimProjectnaam";
            m_txbBimProjectnaam.ReadOnly = true;
            m_txbBimProjectnaam.Tag = "kostenbestand";
            // 
            // m_ultraLabelSectie_1
            // 
            resources.ApplyResources(m_ultraLabelSectie_1, "m_ultraLabelSectie_1");
            appearance1.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            m_ultraLabelSectie_1.Appearance = appearance1;
            m_ultraLabelSectie_1.Name = "m_ultraLabelSectie_1";
            // 
            // m_ulvBimModellen
            // 
            resources.ApplyResources(m_ulvBimModellen, "m_ulvBimModellen");
            appearance2.Image = TalviNix.UI.Properties.Resources.BIM_meetstaten_16x16;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            m_ulvBimModellen.MainColumn.ItemAppearance = appearance2;
            m_ulvBimModellen.MainColumn.Key = "BimProject";
            m_ulvBimModellen.MainColumn.Text = resources.GetString("m_ulvBimModellen.MainColumn.Text");
            m_ulvBimModellen.MainColumn.Width = 200;
            m_ulvBimModellen.Name = "m_ulvBimModellen";
            ultraListViewSubItemColumn1.Key = "BimModel";
            ultraListViewSubItemColumn1.Width = 200;
            ultraListViewSubItemColumn2.Key = "BimVersie";
            ultraListViewSubItemColumn2.Width = 170;
            m_ulvBimModellen.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2});
            m_ulvBimModellen.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            m_ulvBimModellen.ViewSettingsDetails.FullRowSelect = true;
            // 
            // m_ultraLabelSectie_2
            // 
            resources.ApplyResources(m_ultraLabelSectie_2, "m_ultraLabelSectie_2");
            appearance3.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            m_ultraLabelSectie_2.Appearance = appearance3;
            m_ultraLabelSectie_2.Name = "m_ultraLabelSectie_2";
            // 
            // m_tucAlgGegBim
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(m_ultraLabelSectie_2);
            Controls.Add(m_ulvBimModellen);
            Controls.Add(m_ultraLabelSectie_1);
            Controls.Add(m_txbBimVersieNaam);
            Controls.Add(m_txbBimModelnaam);
            Controls.Add(m_txbBimProjectnaam);
            Controls.Add(lblBimVersieNaam);
            Controls.Add(lblBimModelnaam);
            Controls.Add(lblBimProjectnaam);
            Name = "BTucAlgGegBim";
            ((System.ComponentModel.ISupportInitialize)(m_ulvBimModellen)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        private System.ComponentModel.IContainer components;
        private TextBox m_txbBimVersieNaam;
        private TextBox m_txbBimModelnaam;
        private TextBox m_txbBimProjectnaam;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_1;
        private Infragistics.Win.UltraWinListView.UltraListView m_ulvBimModellen;
        private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_2;
        #endregion
    }
}
