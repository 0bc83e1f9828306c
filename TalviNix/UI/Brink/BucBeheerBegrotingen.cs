/*
 * A fill-docked file list for the Begroting map context, built on BucBeheerBestanden and mirroring
 * BucBeheerBasis. On the first Enter the BucBeheerWeergave builds the list through
 * MaakBeheerBegrotingenLijst and the control shows it; later entries reuse it. While the list view
 * has focus, SetMenuStatus enables most file items only when the list holds files, then always
 * calls the base. InitializeComponent restores the image lists and sizes from the class's
 * resources.
 */
using TalviNix.Business;
using TalviNix.Business.Interfaces;
using TalviNix.UI.Beheer;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    [ToolboxItem(false)]
    public class BucBeheerBegrotingen : BucBeheerBestanden
    {
        /// <summary>
        /// Seven columns; BucBeheerBasis's first constructor uses this same array, so a change here
        /// reaches both views.
        /// </summary>
        public static BucTreeListView.EKolom[] s_DefaultBeheerKolommen = new BucTreeListView.EKolom[]
        {
            BucTreeListView.EKolom.Naam,
            BucTreeListView.EKolom.Status,
            BucTreeListView.EKolom.Omschrijving,
            BucTreeListView.EKolom.Datum,
            BucTreeListView.EKolom.Type,
            BucTreeListView.EKolom.Bedrag,
            BucTreeListView.EKolom.Uren
        };

        /// <summary>
        /// When null the list is never built, Enter repeats its load branch each time, and
        /// DefaultActie does nothing.
        /// </summary>
        private BucBeheerWeergave m_BucBeheerWeergave = null;

        /// <summary>
        /// Starts as the BRB0032 resource text and can be replaced by callers.
        /// </summary>
        public string _LijstNaam { get; set; } = ProjectResources.BRB0032;

        public BucBeheerBegrotingen(ContainerControl ParWin, BucBeheerWeergave beheerWeergave, BucTitel.EWeergaveStatus status, string dir, bool showdir, string ext, string InclFilter, string ExclFilter)
            : base(BucTreeListView.Controlweergave.Begroting, dir, showdir, ext, InclFilter, ExclFilter, EMapContext.Begroting, s_DefaultBeheerKolommen)
        {
            Init(ParWin, beheerWeergave, status);
        }

        /// <summary>
        /// Unlike the first constructor, the caller picks the Controlweergave, map context and
        /// columns.
        /// </summary>
        public BucBeheerBegrotingen(ContainerControl ParWin, BucBeheerWeergave beheerWeergave, BucTreeListView.Controlweergave weergave, BucTitel.EWeergaveStatus status, string dir, bool showdir, string ext, string InclFilter, string ExclFilter, EMapContext mapContext, BucTreeListView.EKolom[] kolommen)
            : base(weergave, dir, showdir, ext, InclFilter, ExclFilter, mapContext, kolommen)
        {
            Init(ParWin, beheerWeergave, status);
        }

        private void Init(ContainerControl ParWin, BucBeheerWeergave beheerWeergave, BucTitel.EWeergaveStatus status)
        {
            m_BucBeheerWeergave = beheerWeergave; 

            // The title is set only when BucTitel.IsTitelLinks(status) holds; otherwise _ShowTitel
            // and _Titel keep their base values.
            if (BucTitel.IsTitelLinks(status))
            {
                _ShowTitel = true;
                _Titel = ProjectResources.BRB0440;
            }

            this.Name = nameof(BucBeheerBegrotingen);
            this.Dock = DockStyle.Fill;
            this.Enter += BucBeheerBegrotingen_Enter;
        }

        private void BucBeheerBegrotingen_Enter(object sender, EventArgs e)
        {
            if (_BestandenLijst == null)
            {
                using (new BZandloper())
                {
                    _BestandenLijst = m_BucBeheerWeergave?.MaakBeheerBegrotingenLijst();
                    ToonBestanden();
                }
            }
        }

        public override void SetMenuStatus()
        {
            if (_ListView.Focused)
            {
                // Example: an empty list gives false, so OPENEN, KOPIEREN, VERPLAATSEN, HERNOEMEN
                // and VERWIJDEREN get false while PLAKKEN and EXPORTEREN keep true.
                bool heeftBestanden = _BestandenLijst != null && _BestandenLijst.Aantal() > 0;
                UpdateContextMenuFiles(_ListView.SelectedItems, _BestandenLijst);
                SetMenuStatus(CMNU_BESTAND_OPENEN, HeeftOpenenMenu, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_STRUCTUUR_KOPIEREN, HeeftKopierenMenu, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_STRUCTUUR_PLAKKEN, HeeftPlakkenMenu, true);
                SetMenuStatus(CMNU_BESTAND_VERPLAATSEN, true, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_STRUCTUUR_HERNOEMEN, HeeftHernoemenMenu, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_STRUCTUUR_VERWIJDEREN, HeeftVerwijderenMenu, heeftBestanden);
                // VRIJGEVEN, CONTROLEREN and REPAREREN follow heeftBestanden here, whereas
                // BucBeheerBasis turns them off.
                SetMenuStatus(CMNU_BESTAND_VRIJGEVEN, true, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_CONTROLEREN, true, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_REPAREREN, true, heeftBestanden);

                // The two move-map texts differ from BucBeheerBasis, which uses BRB0008 and
                // BRB0009.
                SetMenuText(CMNU_BESTAND_VERPLAATSEN_MAP1, ProjectResources.BRB0009);
                SetMenuText(CMNU_BESTAND_VERPLAATSEN_MAP2, ProjectResources.BRA0159919111);
                SetMenuStatus(CMNU_BESTAND_STRUCTUUR_CONTROLEREN, HeeftMapControlerenMenu, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_CONVERTEREN, HeeftBestandConverteren, heeftBestanden);
                SetMenuStatus(CMNU_STRUCTUUR_CONVERTEREN, HeeftFolderConverteren, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_STRUCTUUR_EXPORTEREN, HeeftMapExporterenMenu, true); 
            }
            base.SetMenuStatus();
        }

        public override void DefaultActie(object sender, EventArgs e) 
        {
            m_BucBeheerWeergave?.DefaultActie(sender, e);
        }

        /// <summary>
        /// Image key names are set by index, so each name must stay in the same position as its
        /// image in the matching ImageStream resource; ResumeLayout(false) ends the batch without
        /// forcing an immediate layout.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BucBeheerBegrotingen));
            this.SuspendLayout();
            this.il_Bestand.ImageStream = (ImageListStreamer)resources.GetObject("il_Bestand.ImageStream");
            this.il_Bestand.Images.SetKeyName(0, "Stoplicht Rood");
            this.il_Bestand.Images.SetKeyName(1, "Referentie 16x16.png");
            this.il_Bestand.Images.SetKeyName(2, "Geen");
            this.il_Bestand.Images.SetKeyName(3, "Stoplicht Groen");
            this.il_Bestand.Images.SetKeyName(4, "Document");
            this.il_Bestand.Images.SetKeyName(5, "Geautoriseerd.bmp");
            this.il_Bestand.Images.SetKeyName(6, "NietGeautoriseerd.bmp");
            this.il_Bestand.Images.SetKeyName(7, "GeenAutorisatie.bmp");
            this.il16x.ImageStream = (ImageListStreamer)resources.GetObject("il16x.ImageStream");
            this.il16x.Images.SetKeyName(0, "Nieuw bestand 16x16.png");
            this.il16x.Images.SetKeyName(1, "Bestand in gebruik 16x16.png");
            this.il16x.Images.SetKeyName(2, "Bestand is geopend 16x16.png");
            this.m_TreeDir.Size = new System.Drawing.Size(264, 690);
            this.il48x.ImageStream = (ImageListStreamer)resources.GetObject("il48x.ImageStream");
            this.il48x.Images.SetKeyName(0, "Calculeren voor Bouw en Installatie.ico");
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Margin = new Padding(5);
            this.Name = "BucBeheerBegrotingen";
            this.Padding = new Padding(0, 0, 62, 0);
            this.Size = new System.Drawing.Size(1460, 892);
            this.ResumeLayout(false);
        }
    }
}
