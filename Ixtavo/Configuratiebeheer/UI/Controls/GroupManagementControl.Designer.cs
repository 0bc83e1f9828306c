namespace Ixtavo.Configuratiebeheer.UI.Controls
{
    partial class GroupManagementControl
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupManagementControl));
            m_groupGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(m_groupGrid)).BeginInit();
            SuspendLayout();
            // 
            // m_groupGrid
            // 
            resources.ApplyResources(m_groupGrid, "m_groupGrid");
            m_groupGrid.Name = "m_groupGrid";
            m_groupGrid.InitializeLayout += OnInitializeGroupGridLayout;
            m_groupGrid.CellChange += OnGroupGridCellChange;
            // 
            // GroupManagementControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(m_groupGrid);
            Name = "GroupManagementControl";
            ((System.ComponentModel.ISupportInitialize)(m_groupGrid)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid m_groupGrid;
    }
}
