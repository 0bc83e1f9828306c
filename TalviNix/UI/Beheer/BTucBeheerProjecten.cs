/*
 * Lists projects in a file-management control and lets the user open, create and rename them. The
 * constructor replaces the base file list with a ProjectenLijst for the given directory and
 * switches off the copy and paste menus. Opening, which is also the default action, finds the
 * ProjectDb whose name matches the active list item and hands it to the client. Renaming runs a
 * nested dialog whose code is checked through a delegate before code and description are written
 * back and the list is refreshed. Menu states depend on whether the list or the directory tree has
 * focus, and errors in rename, new and open are logged and shown through the client.
 */
using TalviNix.BL;
using TalviNix.Business.Interfaces;
using TalviNix.Data;
using TalviNix.Data.Exceptions;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using TalviNix.UI.Exceptions;
using TalviNix.UI.Programma;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalviNix.UI.Beheer;

public class BTucBeheerProjecten : BucBeheerBestanden
{
    private System.ComponentModel.IContainer? components;
    /// <summary>
    /// Returns Project, the same context that the constructor passes to the base class.
    /// </summary>
    protected override EMapContext AutorisatieContext => EMapContext.Project;

    /// <summary>
    /// Resolved once per control from the IoC container; CmPrjOpenenClick sets its project id
    /// before a project is shown.
    /// </summary>
    private readonly IOfferteOverzicht _offerteOverzicht = IoC.Resolve<IOfferteOverzicht>();

    /// <summary>
    /// The base class gets the Project view and four columns, in this order: code, description,
    /// name and date.
    /// </summary>
    public BTucBeheerProjecten(ContainerControl parWin, string dir, bool showdir, string ext, string inclFilter, string exclFilter)
        : base(BucTreeListView.Controlweergave.Project, dir, showdir, ext, inclFilter, exclFilter, EMapContext.Project,
            new[] { BucTreeListView.EKolom.Code, BucTreeListView.EKolom.Omschrijving, BucTreeListView.EKolom.Naam, BucTreeListView.EKolom.Datum })
    {
        InitializeComponent();
        _OpenenMenuIsDefaultAktie = true; // Default aktie = open project
        // GeefActiefProject can only find a project when the list is a ProjectenLijst, so this
        // assignment is what makes opening and renaming work.
        _BestandenLijst = new ProjectenLijst(dir);
        HeeftKopierenMenu = false;
        HeeftPlakkenMenu = false;
    }

    /// <summary>
    /// Returns null when _BestandenLijst is not a ProjectenLijst; otherwise it returns whatever
    /// GeefProjectDb gives for the active item's text.
    /// </summary>
    private ProjectDb? GeefActiefProject()
    {
        ProjectDb? projDb = null;
        // ActiveItem is read without a null check, so this assumes an item is active.
        string? naam = _ListView.ActiveItem.Text;
        if (_BestandenLijst is ProjectenLijst projecten)
        {
            projDb = projecten.GeefProjectDb(naam);
        }
        return projDb;
    }

    /// <summary>
    /// Only calls the base; the project-specific enabled states are set in PopupMenu_Popup and
    /// SetMenuStatus.
    /// </summary>
    public override void MaakDefaultMenu(ToolClickEventHandler evh)
    {
        base.MaakDefaultMenu(evh);
    }

    /// <summary>
    /// Example: with two items selected and one active, rename and open are disabled and delete
    /// stays enabled; check and export are disabled in every case.
    /// </summary>
    private void PopupMenu_Popup(object? sender, EventArgs e)
    {
        bool meerDerenGeselecteerd = _ListView.SelectedItems.Count > 1;
        bool itemIsActief = _ListView.ActiveItem != null; //bv. niets in structuur
        // Renaming and opening need exactly one active item; deleting only needs an active item.
        _BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_HERNOEMEN].SharedProps.Enabled = !meerDerenGeselecteerd & itemIsActief;
        _BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_OPENEN].SharedProps.Enabled = !meerDerenGeselecteerd & itemIsActief;
        _BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_VERWIJDEREN].SharedProps.Enabled = itemIsActief;
        _BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_CONTROLEREN].SharedProps.Enabled = false;
        _BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_EXPORTEREN].SharedProps.Enabled = false;
    }

    /// <summary>
    /// Nothing happens when no project is found, and any exception is logged and then shown through
    /// the client.
    /// </summary>
    public override void Hernoemen()
    {
        try
        {
            ProjectDb? db = GeefActiefProject();
            if (db != null)
            {
                string code = db._Project._Code;
                string oms = db._Project._Oms;
                // The id is passed to the dialog, which hands it to the check delegate together
                // with the new code.
                int id = db._Project._Id;
                string Titel = ProjectResources.TRHernoem_project; //Hernoem project
                // The delegate lets the dialog check a new code against existing projects before
                // it closes.
                BControleerCodeDlgte? dlgte = new(_client.ControleerProjectCode);
                using BHernoemCodeOmschrijvingDlg dlg = new(id, code, oms, Titel, dlgte);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Code and description are written back only after OK, then saved and the list
                    // refreshed.
                    db._Project._Code = dlg._Code;
                    db._Project._Oms = dlg._Oms;
                    db.Hernoemen();
                    Verversen(true, false);
                }
            }
        }
        catch(Exception ex)
        {
            _logger.LogError(ex, "{melding}", ex.Message);
            _client.ToonMenuExceptionMelding("TucBeheerProjecten.Hernoemen", ex);
        }
    }

    /// <summary>
    /// The new project is made in the directory this control shows.
    /// </summary>
    public void CmPrjNieuwClick(object sender)
    {
        try
        {
            string map = _Directory;
            _client.MaakNieuwProject(map, true);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "{Melding}", ex.Message);
            _client.ToonMenuExceptionMelding(sender, ex);
        }
    }

    public void CmPrjOpenenClick(object sender)
    {
        try
        {
            // The using block disposes the BZandloper even when the lookup or ToonProject throws.
            using (new BZandloper())
            {
                ProjectDb? projDb = GeefActiefProject();
                if (projDb != null)
                {
                    // The project id is handed to the quote overview before the project is shown.
                    _offerteOverzicht._PrjId = projDb._Project._Id;
                    _client.ToonProject(projDb);
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "{Melding}", ex.Message);
            _client.ToonMenuExceptionMelding(sender, ex);
        }
    }

    /// <summary>
    /// Matches _OpenenMenuIsDefaultAktie, so the default action opens the active project.
    /// </summary>
    public override void DefaultActie(object sender, EventArgs e)
    {
        CmPrjOpenenClick(sender);
    }

    /// <summary>
    /// With the list focused, seven items are first passed to SetMenuStatus, and the loop then sets
    /// Enabled on every tool except paste, including those seven.
    /// </summary>
    public override void SetMenuStatus()
    {
        if (_ListView.Focused)
        {
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_KOPIEREN, false, false);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_PLAKKEN, false, false);
            SetMenuStatus(CMNU_BESTAND_VERPLAATSEN, false, false);
            SetMenuStatus(CMNU_BESTAND_VRIJGEVEN, false, false);
            SetMenuStatus(CMNU_BESTAND_CONTROLEREN, false, false);
            SetMenuStatus(CMNU_BESTAND_REPAREREN, false, false);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_NIEUW, false, false);

            // Example: an empty list gives false, so the loop disables every tool except paste.
            bool heeftBestanden = _BestandenLijst.Aantal() > 0;
            for (int i = 0; i < _BeheerBestandenToolbarsManager.Tools.Count; i++)
            {
                // Every tool except paste follows whether the list has files; a tool is only
                // written when its state differs.
                if (_BeheerBestandenToolbarsManager.Tools[i].Key != CMNU_BESTAND_STRUCTUUR_PLAKKEN)
                    if (_BeheerBestandenToolbarsManager.Tools[i].SharedProps.Enabled != heeftBestanden)
                        _BeheerBestandenToolbarsManager.Tools[i].SharedProps.Enabled = heeftBestanden;
            }
        }
        else   // als treeview onderdeel van ListView
        {
            // With the tree focused, the tree's active node decides rename, delete and
            // expand/collapse.
            bool isSelected = _TreeDir?.TreeView?.ActiveNode != null;
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_HERNOEMEN, true, isSelected);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_VERWIJDEREN, true, isSelected);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_NIEUW, true, true);

            SetMenuStatus(CMNU_STRUCTUUR_UITKLAPPEN, true, isSelected);
            SetMenuStatus(CMNU_STRUCTUUR_INKLAPPEN, true, isSelected);

            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_CONTROLEREN, false, false);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_EXPORTEREN, false, false);
        }
    }

    /// <summary>
    /// The designer components are disposed only on an explicit Dispose; the base Dispose is called
    /// in both cases.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Loads the three image lists from this class's resources; each SetKeyName ties an image index
    /// to a name, so the order of these calls matters.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucBeheerProjecten));
        base.SuspendLayout();
        il_Bestand.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Bestand.ImageStream")));
        il_Bestand.Images.SetKeyName(0, "Stoplicht Rood");
        il_Bestand.Images.SetKeyName(1, "BstOpnProject.png");
        il_Bestand.Images.SetKeyName(2, "Geen");
        il_Bestand.Images.SetKeyName(3, "Stoplicht Groen");
        il_Bestand.Images.SetKeyName(4, "Document");
        il_Bestand.Images.SetKeyName(5, "Geautoriseerd.bmp");
        il_Bestand.Images.SetKeyName(6, "NietGeautoriseerd.bmp");
        il_Bestand.Images.SetKeyName(7, "GeenAutorisatie.bmp");
        il16x.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il16x.ImageStream")));
        il16x.Images.SetKeyName(0, "Nieuw bestand 16x16.png");
        il16x.Images.SetKeyName(1, "Bestand in gebruik 16x16.png");
        il16x.Images.SetKeyName(2, "Bestand is geopend 16x16.png");
        m_TreeDir.Size = new System.Drawing.Size(74, 563);
        il48x.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il48x.ImageStream")));
        il48x.Images.SetKeyName(0, "Nieuw bestand 48x48.png");
        //
        // BTucBeheerProjecten
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.Name = "BTucBeheerProjecten";
        base.ResumeLayout(false);
    }

    #region Class BHernoemCodeOmschrijvingDlg **********************************
    /// <summary>
    /// Modal dialog for editing a project's code and description; the caller reads the results
    /// through _Code and _Oms after OK.
    /// </summary>
    internal class BHernoemCodeOmschrijvingDlg : BOkCancelDialog
    {
        private readonly TextBox m_tbCode;
        private readonly TextBox m_tbOms;
        private readonly BControleerCodeDlgte? m_ControleerCodeDlgte;
        private readonly int m_Id;
        /// <summary>
        /// Kept so UitvoerenOk can compare the edited code with the starting value, ignoring case.
        /// </summary>
        private readonly string m_OrgCode;

        /// <summary>
        /// Reads the text box directly, so the value is whatever is typed at the moment of reading.
        /// </summary>
        public string _Code
        {
            get { return m_tbCode.Text; }
        }

        public string _Oms
        {
            get { return m_tbOms.Text; }
        }

        /// <summary>
        /// Controls have fixed positions: labels at x 8 and text boxes at x 130, with rows at y 8
        /// and y 32.
        /// </summary>
        public BHernoemCodeOmschrijvingDlg(int id, string code, string omschrijving, string titel, BControleerCodeDlgte codeDlgte)
        {
            m_Id = id;
            m_OrgCode = code;

            this.Text = titel;
            m_ControleerCodeDlgte = codeDlgte;

            Label lbCode = new Label();
            lbCode.Text = ProjectResources.TRCode + ":";
            lbCode.Location = new Point(8, 8);

            Label lbOms = new Label();
            lbOms.Text = ProjectResources.TROmschrijving + ":";
            lbOms.Location = new Point(8, 32);

            m_tbCode = new TextBox();
            m_tbCode.Text = code;
            // The code is limited to 12 characters and the description to 254.
            m_tbCode.MaxLength = 12;
            m_tbCode.Width = 96;
            m_tbCode.Location = new Point(130, 8);

            m_tbOms = new TextBox();
            m_tbOms.Text = omschrijving;
            m_tbOms.MaxLength = 254;
            m_tbOms.Location = new Point(130, 32);
            // The description box stretches to the dialog width less a 12 pixel margin.
            m_tbOms.Width = this.Width - m_tbOms.Left - 12;

            this.Height = 120;
            this.Controls.AddRange(new Control[] { lbCode, m_tbCode, lbOms, m_tbOms });
        }

        #region Events **************************************************************

        /// <summary>
        /// The base OK handler, which closes the dialog, runs only when neither check returns
        /// early.
        /// </summary>
        protected override void UitvoerenOk(Object sender, EventArgs e)
        {
            string code = m_tbCode.Text;
            // An empty code is only refused when the user edited it and it differs from the
            // original code, ignoring case.
            if (m_tbCode.Modified && String.Compare(code, m_OrgCode, true) != 0 && string.IsNullOrEmpty(code))
            {
                ToonMeldingStr(ProjectResources.TRF12);
                return;
            }
            // A true result from the check keeps the dialog open; no message is shown here.
            if (m_ControleerCodeDlgte != null && m_ControleerCodeDlgte(code, m_Id))
                return;

            base.UitvoerenOk(sender, e);
        }

        #endregion
    }
    #endregion

    /// <summary>
    /// Returns true when the code may not be used for the project with this id.
    /// </summary>
    public delegate bool BControleerCodeDlgte(string code, int id);
}
