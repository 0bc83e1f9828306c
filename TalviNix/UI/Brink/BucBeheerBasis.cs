/*
 * A fill-docked file list for the Basis map context, built on BucBeheerBestanden. The list is
 * loaded lazily: on the first Enter, the BucBeheerWeergave given to the constructor builds it and
 * the control shows it, and later entries keep that list. SetMenuStatus sets the context-menu
 * items only while the list view has focus, gating most of them on whether the list holds files,
 * and always finishes in the base class. The default action is passed on to the same
 * BucBeheerWeergave.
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
    public class BucBeheerBasis : BucBeheerBestanden
    {
        /// <summary>
        /// Four columns; compared with BucBeheerBegrotingen.s_DefaultBeheerKolommen it lacks
        /// Status, Bedrag and Uren.
        /// </summary>
        public static BucTreeListView.EKolom[] s_BasisKiezenKolommen = new BucTreeListView.EKolom[]
        {
            BucTreeListView.EKolom.Naam,
            BucTreeListView.EKolom.Omschrijving,
            BucTreeListView.EKolom.Datum,
            BucTreeListView.EKolom.Type,
        };
            
        /// <summary>
        /// Builds the list and handles DefaultActie; when null, no list is built and DefaultActie
        /// does nothing.
        /// </summary>
        private BucBeheerWeergave m_BucBeheerWeergave = null;

        /// <summary>
        /// Uses BucBeheerBegrotingen's seven default columns, not s_BasisKiezenKolommen.
        /// </summary>
        public BucBeheerBasis(BucBeheerWeergave ParWin, BucBeheerWeergave beheerWeergave, BucTitel.EWeergaveStatus status, string dir, bool showdir, string ext, string InclFilter, string ExclFilter)
            : base(BucTreeListView.Controlweergave.Basis, dir, showdir, ext, InclFilter, ExclFilter, EMapContext.Basis, BucBeheerBegrotingen.s_DefaultBeheerKolommen)
        {

            Init(beheerWeergave, status);
        }

        public BucBeheerBasis(BucBeheerWeergave ParWin, BucBeheerWeergave beheerWeergave, BucTitel.EWeergaveStatus status, string dir, bool showdir, string ext, string InclFilter, string ExclFilter, EMapContext mapContext, BucTreeListView.EKolom[] kolommen)
            : base(BucTreeListView.Controlweergave.Basis, dir, showdir, ext, InclFilter, ExclFilter, mapContext, kolommen)
        {

            Init(beheerWeergave, status);
        }

        private void Init(BucBeheerWeergave beheerWeergave, BucTitel.EWeergaveStatus status)
        {
            m_BucBeheerWeergave = beheerWeergave;

            if (BucTitel.IsTitelLinks(status))
            {
                _ShowTitel = true;
                _Titel = ProjectResources.BRB0444;
            }

            this.Name = nameof(BucBeheerBasis);
            this.Dock = DockStyle.Fill;
            this.Enter += BucBeheerBasis_Enter;

            // HeeftOpenenAlsReferentieMenu feeds the open-as-reference item in SetMenuStatus.
            HeeftOpenenMenu = false;
            HeeftOpenenAlsReferentieMenu = true;
        }

        private void BucBeheerBasis_Enter(object sender, EventArgs e)
        {
            // Only the first Enter builds the list; if m_BucBeheerWeergave is null the list stays
            // null and every later Enter runs this branch again.
            if (_BestandenLijst == null)
            {
                // The BZandloper is disposed when the block ends, also if building or showing
                // throws.
                using (new BZandloper())
                {
                    _BestandenLijst = m_BucBeheerWeergave?.MaakBeheerBasisLijst();
                    ToonBestanden();
                }
            }
        }

        public override void SetMenuStatus()
        {
            if (_ListView.Focused)
            {
                // False before the first load, when the weergave returned null, or when Aantal()
                // is 0; paste and export below pass true instead.
                bool heeftBestanden = _BestandenLijst != null && _BestandenLijst.Aantal() > 0;
                UpdateContextMenuFiles(_ListView.SelectedItems, _BestandenLijst);
                SetMenuStatus(CMNU_BESTAND_OPENEN_ALS_REFERENTIE, HeeftOpenenAlsReferentieMenu, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_STRUCTUUR_KOPIEREN, HeeftKopierenMenu, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_STRUCTUUR_PLAKKEN, HeeftPlakkenMenu, true);
                SetMenuStatus(CMNU_BESTAND_VERPLAATSEN, true, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_STRUCTUUR_HERNOEMEN, HeeftHernoemenMenu, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_STRUCTUUR_VERWIJDEREN, HeeftVerwijderenMenu, heeftBestanden);
                // The VRIJGEVEN, CONTROLEREN and REPAREREN items get false for both flags, unlike
                // in BucBeheerBegrotingen.
                SetMenuStatus(CMNU_BESTAND_VRIJGEVEN, false, false);
                SetMenuStatus(CMNU_BESTAND_CONTROLEREN, false, false);
                SetMenuStatus(CMNU_BESTAND_REPAREREN, false, false);

                SetMenuText(CMNU_BESTAND_VERPLAATSEN_MAP1, ProjectResources.BRB0008);
                SetMenuText(CMNU_BESTAND_VERPLAATSEN_MAP2, ProjectResources.BRB0009);
                SetMenuStatus(CMNU_BESTAND_STRUCTUUR_CONTROLEREN, HeeftMapControlerenMenu, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_CONVERTEREN, HeeftBestandConverteren, heeftBestanden);
                SetMenuStatus(CMNU_STRUCTUUR_CONVERTEREN, HeeftFolderConverteren, heeftBestanden);
                SetMenuStatus(CMNU_BESTAND_STRUCTUUR_EXPORTEREN, HeeftMapExporterenMenu, true);
            }
            // Runs whether or not the list view has focus.
            base.SetMenuStatus();
        }

        public override void DefaultActie(object sender, EventArgs e)
        {
            m_BucBeheerWeergave?.DefaultActie(sender, e);
        }
    }
}
