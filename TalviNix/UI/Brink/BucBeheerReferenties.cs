/*
 * Shows the reference files of a management view in a file list. Construction only stores the
 * owning BucBeheerWeergave and sets the title, name, docking and menu flags. The list itself is
 * built by that owning view the first time the control is entered. Per-item menu state is set only
 * while the list has focus, and the default action is handed back to the owning view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.UI.Beheer;
using TalviNix.Business.Interfaces;

namespace TalviNix.UI.Brink
{
   [ToolboxItem(false)]
   public class BucBeheerReferenties : BucBeheerBestanden
   {
      /// <summary>
      /// The owning management view, which builds the reference list and receives the default
      /// action. When it is null, both of these are skipped.
      /// </summary>
      private BucBeheerWeergave m_BucBeheerWeergave;

      #region Ontwerper code

      /// <summary>
      /// Uses the reference map context and the default management columns from
      /// BucBeheerBegrotingen.
      /// </summary>
      public BucBeheerReferenties(
         BucBeheerWeergave parent,
         BucBeheerWeergave beheerWeergave,
         BucTitel.EWeergaveStatus status,
         string dir,
         bool showdir,
         string ext,
         string InclFilter,
         string ExclFilter)
         : base(
              BucTreeListView.Controlweergave.Referentie,
              dir,
              showdir,
              ext,
              InclFilter,
              ExclFilter,
              EMapContext.Referentie,
              BucBeheerBegrotingen.s_DefaultBeheerKolommen)
      {
         Init(beheerWeergave, status);
      }

      /// <summary>
      /// Works like the other constructor, except that the caller chooses the map context and the
      /// columns.
      /// </summary>
      public BucBeheerReferenties(
         BucBeheerWeergave parent,
         BucBeheerWeergave beheerWeergave,
         BucTitel.EWeergaveStatus status,
         string dir,
         bool showdir,
         string ext,
         string InclFilter,
         string ExclFilter,
         EMapContext mapContext,
         BucTreeListView.EKolom[] kolommen)
         : base(
              BucTreeListView.Controlweergave.Referentie,
              dir,
              showdir,
              ext,
              InclFilter,
              ExclFilter,
              mapContext,
              kolommen)
      {
         Init(beheerWeergave, status);
      }

      private void Init(BucBeheerWeergave beheerWeergave, BucTitel.EWeergaveStatus status)
      {
         m_BucBeheerWeergave = beheerWeergave;
         // A title is shown only when the status places it on the left.
         if (BucTitel.IsTitelLinks(status))
         {
            _ShowTitel = true;
            _Titel = ProjectResources.BRB0442;
         }

         this.Name = "BucBeheerReferenties";
         this.Dock = DockStyle.Fill;
         this.Enter += new EventHandler(BucBeheerReferenties_Enter);

         // The plain open menu is replaced by open-as-reference.
         HeeftOpenenMenu = false;
         HeeftOpenenAlsReferentieMenu = true;
      }

      #endregion //Ontwerper code

      #region Overige eigen methoden

      /// <summary>
      /// Lees de gegevens
      /// </summary>
      private void BucBeheerReferenties_Enter(object sender, EventArgs e)
      {
         // Only an entry that finds no list loads data. Once _BestandenLijst is set, later entries
         // do nothing. Without an owning view the list stays null, so the next entry tries again.
         if (_BestandenLijst == null)
         {
            using (new BZandloper())
            {
               var mbw = m_BucBeheerWeergave;
               if (mbw != null)
               {
                  _BestandenLijst = mbw.MaakBeheerReferentiesLijst();
               }
               ToonBestanden();
            }
         }
      }

      #endregion //Overige eigen methoden

      #region Invulling virtuele methoden

      public override void SetMenuStatus()
      {
         // Per-item menu states are set only while the list view has focus; the base method runs
         // in every case.
         if (_ListView.Focused)
         {
            // Most file commands are enabled only when the list holds at least one file. Paste and
            // folder export stay enabled on an empty list, while release, check and repair are
            // always disabled.
            bool isBestanden = _BestandenLijst.Aantal() > 0;

            UpdateContextMenuFiles(_ListView.SelectedItems, _BestandenLijst);
            SetMenuStatus(CMNU_BESTAND_OPENEN_ALS_REFERENTIE, HeeftOpenenAlsReferentieMenu, isBestanden);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_KOPIEREN, HeeftKopierenMenu, isBestanden);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_PLAKKEN, HeeftPlakkenMenu, true);
            SetMenuStatus(CMNU_BESTAND_VERPLAATSEN, true, isBestanden);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_HERNOEMEN, HeeftHernoemenMenu, isBestanden);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_VERWIJDEREN, HeeftVerwijderenMenu, isBestanden);
            SetMenuStatus(CMNU_BESTAND_VRIJGEVEN, false, false);
            SetMenuStatus(CMNU_BESTAND_CONTROLEREN, false, false);
            SetMenuStatus(CMNU_BESTAND_REPAREREN, false, false);
            SetMenuText(CMNU_BESTAND_VERPLAATSEN_MAP1, ProjectResources.BRB0008);
            SetMenuText(CMNU_BESTAND_VERPLAATSEN_MAP2, ProjectResources.BRA0159919111);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_CONTROLEREN, HeeftMapControlerenMenu, isBestanden);
            SetMenuStatus(CMNU_BESTAND_CONVERTEREN, HeeftBestandConverteren, isBestanden);
            SetMenuStatus(CMNU_BESTAND_STRUCTUUR_EXPORTEREN, HeeftMapExporterenMenu, true);
         }
         base.SetMenuStatus();
      }

      public override void DefaultActie(object sender, EventArgs e)
      {
         // Without an owning view, the default action does nothing.
         m_BucBeheerWeergave?.DefaultActie(sender, e);
      }

      #endregion //Invulling virtuele methoden
   }
}
