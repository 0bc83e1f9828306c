/*
 * Lets the user pick one basis budget file from a combo box, or the TRGeen entry for none. The
 * constructor builds and refreshes a BegrotingenLijst from the Basisbegrotingen location. OnLoad
 * fills the combo box from that list. After the dialog closes, the caller reads the choice through
 * GekozenBasisbegroting, which maps the selected text back to a database through the same list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TalviNix.Business.Interfaces;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using LanraVan;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Begroting.Dialogs
{
    /// <summary>
    /// Dialoog voor het kiezen van het 'basis' onderleggerbestand
    /// </summary>
    public class BKiesBasisonderleggerDlg : BOkCancelDialog
    {
        private ComboBox CbxBasisBestanden;
        /// <summary>
        /// Built in the constructor and shared by VulLijst, which reads the names from it, and
        /// GekozenBasisbegroting, which resolves the chosen name.
        /// </summary>
        private readonly BegrotingenLijst m_Begrotingenlijst;
        private Label mlbl_Kies;
        private IContainer components;
        private readonly ILogger<BKiesBasisonderleggerDlg> _logger = IoC.ResolveLogger<BKiesBasisonderleggerDlg>();

        /// <summary>
        /// Dialoog voor het kiezen van het 'basis' onderleggerbestand
        /// </summary>
        public BKiesBasisonderleggerDlg()
        {
            InitializeComponent();

            try
            {
                // A null location falls back to an empty string before it is passed to
                // BegrotingenLijst.
                var sUrls = _lanraVan.GetLocation(ApplicationLocation.Basisbegrotingen) ?? string.Empty;

                m_Begrotingenlijst = new BegrotingenLijst(sUrls, EMapContext.Basis, "*");
                m_Begrotingenlijst.Verversen();
            }
            catch (Data.Exceptions.DbException F)
            {
                // Every DbException is logged and swallowed, and only a missing directory is also
                // shown to the user, with the configured location appended. Other exception types
                // are not caught here and leave the constructor.
                _logger.LogExceptionWithMessage(F);
                if (F is Data.Exceptions.DirectoryBestaatNietException)
                {
                    _client.ToonMelding(F.Message + ": " + _lanraVan.GetLocation(ApplicationLocation.Basisbegrotingen));
                }
            }
        }

        /// <summary>
        /// In deze routine wordt het gekozen 'basis' onderleggerbestand bepaald
        /// </summary>
        public IBegrotingDb GekozenBasisbegroting()
        {
            var ondFile = CbxBasisBestanden.Text;

            // This compares against the TRGeen entry that VulLijst adds first; choosing it yields
            // null, so callers must handle a null result.
            if (ondFile == ProjectResources.TRGeen)
            {
                return null;
            }

            return m_Begrotingenlijst.GeefBegrotingDb(ondFile);
        }

        private void VulLijst()
        {
            // The TRGeen entry sits at index 0 and is selected, so unless the user picks a file
            // the dialog reports no basis budget. The file names follow in list order.
            CbxBasisBestanden.Items.Add(ProjectResources.TRGeen);
            for (var i = 0; i < m_Begrotingenlijst.Aantal(); i++) CbxBasisBestanden.Items.Add(m_Begrotingenlijst.Naam(i));
            CbxBasisBestanden.SelectedIndex = 0;
        }
        #region OnLoad

        /// <summary> 
        /// Voer na tonen van het formulier de aanpassingen uit in het formulier
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skips filling the combo box in the designer.
            if (this.IsInDesignMode() )return;

            VulLijst();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex to 0 moves that control to the front, so the label ends frontmost,
        /// followed by the combo box, Cancel and OK.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(BKiesBasisonderleggerDlg));
            CbxBasisBestanden = new ComboBox();
            mlbl_Kies = new Label();
            SuspendLayout();
            resources.ApplyResources(cm_Ok, "cm_Ok");
            resources.ApplyResources(cm_Cancel, "cm_Cancel");
            resources.ApplyResources(CbxBasisBestanden, "CbxBasisBestanden");
            CbxBasisBestanden.FormattingEnabled = true;
            CbxBasisBestanden.Name = "CbxBasisBestanden";
            resources.ApplyResources(mlbl_Kies, "mlbl_Kies");
            mlbl_Kies.Name = "mlbl_Kies";
            resources.ApplyResources(this, "$this");
            Controls.Add(mlbl_Kies);
            Controls.Add(CbxBasisBestanden);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "BKiesBasisonderleggerDlg";
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Hide;
            TopMost = true;
            Controls.SetChildIndex(cm_Ok, 0);
            Controls.SetChildIndex(cm_Cancel, 0);
            Controls.SetChildIndex(CbxBasisBestanden, 0);
            Controls.SetChildIndex(mlbl_Kies, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
