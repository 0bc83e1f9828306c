/*
 * Lists reserve copies of files and folders and moves selected entries back to the destination
 * recorded with each one. The constructor stores the owning view and builds the default menu from
 * the parent's event handler; the list is loaded from the owning view when the control is entered
 * and has no list yet. Openen walks the selected items, asks for confirmation, copies each
 * document or folder to its destination, deletes the source and removes the item from the view.
 * Failures are reported per item, with a choice to continue or abort. The list is reloaded only if
 * at least one item was moved.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.BL.Exceptions;
using TalviNix.Data.Exceptions;
using TalviNix.UI.Beheer;
using TalviNix.UI.Exceptions;
using TalviNix.Business.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Configuratie;
using TalviNix.Interfaces.Extensions;

namespace TalviNix.UI.Brink
{

   [ToolboxItem(false)]
   public sealed class BucBeheerReserve : BucBeheerBestanden
   {
      /// <summary>
      /// Owning view that builds the reserve list; it is set once in the constructor.
      /// </summary>
      private readonly BucBeheerWeergave m_BucBeheerWeergave;

      #region Ontwerper code

      public BucBeheerReserve(
         BucBeheerWeergave ParWin,
         BucBeheerWeergave beheerWeergave,
         BucTitel.EWeergaveStatus status,
         string dir,
         bool showdir,
         string ext,
         string InclFilter,
         string ExclFilter)
         : base(
              BucTreeListView.Controlweergave.Reserve,
              dir,
              showdir,
              ext,
              InclFilter,
              ExclFilter,
              EMapContext.Kopie,
              BucBeheerBegrotingen.s_DefaultBeheerKolommen)
      {
         m_BucBeheerWeergave = beheerWeergave;
         if (BucTitel.IsTitelLinks(status))
         {
            _ShowTitel = true;
            _Titel = ProjectResources.BRB0446;
         }

         this.Name = "BucBeheerReserve";
         this.Dock = DockStyle.Fill;
         this.Enter += new EventHandler(BucBeheerReserve_Enter);
         HeeftPlakkenMenu = false;
         HeeftMapExporterenMenu = false;
         // The menu is built from the parent view's event handler after the paste and
         // folder-export flags have been cleared.
         MaakDefaultMenu(ParWin._Evhandler);
      }

      #endregion //Ontwerper code

      #region Overige eigen methoden

      /// <summary>
      /// Lees de gegevens
      /// </summary>
      private void BucBeheerReserve_Enter(object sender, EventArgs e)
      {
         // Loads the list only when none exists yet; without an owning view the list stays null
         // and the next entry tries again.
         if (_BestandenLijst == null)
         {
            using (new BZandloper())
            {
               var mbw = m_BucBeheerWeergave;
               if (mbw != null)
               {
                  _BestandenLijst = mbw.MaakBeheerReserveLijst();
               }
               ToonBestanden();
            }
         }
      }

      #endregion //Overige eigen methoden

      #region Invulling virtuele methoden

      public override void Openen()
      {
         try
         {
            _telemetryClient.TrackMenuItem("BucBeheerReserve.OnLeegmaken");
            // _Bewerk is set for the duration of the move and reset both on the early return and
            // after the loop.
            _Bewerk = true;
            // Map access for the configured default database type.
            var lMap = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType);
            var lSelectItems = _ListView.SelectedItems;
            if (lSelectItems.Count <= 0)
            {
               _Bewerk = false;
               return;
            }

            using (new BZandloper())
            {
               var lTitel = ProjectResources.BRB0448;
               var lLijst = _BestandenLijst;
               int lTeller = 0;
               // One confirmation dialog is reused for all items, so its last result carries over
               // from one item to the next.
               var dlg = new BYesAllNoCancelDlg { _Titel = lTitel, _Msg2 = ProjectResources.BRB0449 };
               // Starts as Yes, so the first item that has a destination is confirmed. Once the
               // dialog returns OK, no further items are confirmed.
               var dialogResult = DialogResult.Yes;
               bool wijzigingGemaakt = false;
               while (lSelectItems.Count > lTeller)
               {
                  // The item's current position in the list view is used for the status. The
                  // item's own Tag then gives the index into _BestandenLijst.
                  int lIndex = lSelectItems[lTeller].Index;
                  var lItem = _ListView.Items[lIndex];
                  // Only items whose status is StatusGeopend are handled; the others are skipped
                  // without a message.
                  if (GeefLviStatus(lIndex, false) != EDLStatus.StatusGeopend)
                  {
                     lTeller++;
                     continue;
                  }
                  // The item's Tag holds the index into _BestandenLijst, which gives the source
                  // location and, through Oms, the destination.
                  int lIndex2 = (int)lItem.Tag;

                  // informatie over item
                  string lBronPad = lLijst.Locatie(lIndex2);
                  string lBestemming = lLijst.Oms(lIndex2);
                  // An empty destination, or one that starts with whitespace, counts as none. Such
                  // items skip confirmation and fail below with the unknown-destination message.
                  bool lIsNoBestemming = string.IsNullOrEmpty(lBestemming) || char.IsWhiteSpace(lBestemming[0]);

                  _logboek.Toevoegen(lTitel, lBronPad);

                  // confirmatie vragen?
                  if (dialogResult != DialogResult.OK && !lIsNoBestemming)
                  {
                     dlg._Msg1 = string.Format(ProjectResources.BRB0450, lBestemming, lBronPad);
                     dialogResult = dlg.ShowDialog(this);

                     // Cancel stops the whole loop, while No skips only this item.
                     if (dialogResult == DialogResult.Cancel) break;
                     if (dialogResult == DialogResult.No)
                     {
                        lTeller += 1;
                        continue;
                     }
                  }

                  string lStr;                  
                  try
                  {
                     if (lIsNoBestemming)
                     {
                        throw new BestemmingOnbekendException();
                     }

                     else if (lMap.DocumentBestaat(lBronPad, out _))
                     {
                        // For a document, the destination's folder must already exist. The
                        // document is copied there and the source is then deleted.
                        var filePath = _fileUtilities.GeefMapNaam(lBestemming, ConfiguratieHelper.IsSqlServerDatabase);
                        if (!lMap.MapBestaat(filePath))
                        {
                           throw new BestemmingOnbekendException();
                        }
                        lMap.DocumentKopieer(lBronPad, lBestemming, true);
                        lMap.DocumentVerwijder(lBronPad);
                     }

                     else if (lMap.MapBestaat(lBronPad))
                     {
                        // A folder is copied as a whole, and the source folder is then removed.
                        lMap.MapKopieer(lBronPad, lBestemming, null);
                        lMap.MapVerwijderen(lBronPad, true);
                     }

                     else
                     {
                        // Raised for a source that is neither an existing document nor an existing
                        // folder.
                        throw new BestandstypeOnbekendException();
                     }
                     wijzigingGemaakt = true;
                     // item uit collectie verwijderen
                     _ListView.Items.Remove(lItem);
                     // After a successful move the counter is not advanced, so the next pass reads
                     // the same position in lSelectItems, which the removed item no longer holds.
                     continue;
                  }
                  catch (Exception ex) when (ex is BlException || ex is UiException)
                  {
                     _logger.LogExceptionWithMessage(ex);
                     lStr = ex.Message;
                     // An unknown destination gets a fixed message instead of the exception text.
                     if (ex is BestemmingOnbekendException) lStr = ProjectResources.BRB0451;
                  }
                  catch (System.IO.IOException ex)
                  {
                     _logger.LogExceptionWithMessage(ex);
                     // I/O failures are reported with the destination in the message.
                     lStr = string.Format(ProjectResources.BRB0452, lBestemming);
                  }
                  catch (Exception ex)
                  {
                     _logger.LogExceptionWithMessage(ex);
                     lStr = ex.Message;
                  }

                  // foutmelding met doorgaan/afbreken
                  if (lTeller + 1 < lSelectItems.Count)
                  {
                     // While more selected items follow, the user can continue or abort, with No
                     // (abort) as the default. For the last item only an OK message appears. For
                     // example, with three items a failure on the second gives 2 < 3 and asks,
                     // while a failure on the third gives 3 < 3 and only informs.
                     lStr = string.Format(ProjectResources.BRB0453, lBronPad, lStr);
                     if (MessageBox.Show(this, lStr, lTitel, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) ==
                        DialogResult.No)
                     {
                        break;  // afbreken
                     }
                  }
                  else
                  {
                     lStr = string.Format(ProjectResources.BRB0454, lBronPad, lStr);
                     MessageBox.Show(this, lStr, lTitel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                  }
                  BZandloper.Herstellen();  // busy to in muis
                  lTeller++;
               }  // einde SelectItem-loop

               _Bewerk = false;
               // The list is reloaded only when at least one item was moved.
               if (wijzigingGemaakt)
               {
                  Verversen(true);
               }
            }
         }
         catch (Exception ex)
         {
            _logger.LogExceptionWithMessage(ex);
            // Only database errors get a message; all other failures are only logged.
            if (ex is DbException)
            {
               ToonMeldingStr(ProjectResources.BRB0455);
            }
         }
      }

      public override void SetMenuStatus()
      {
         // Reserve lists allow no new, paste, move, check, repair or export. Rename depends only
         // on its flag, not on the file count.
         bool isBestanden = _BestandenLijst.Aantal() > 0;

         UpdateContextMenuFiles(_ListView.SelectedItems, _BestandenLijst);

         SetMenuStatus(CMNU_BESTAND_STRUCTUUR_NIEUW, false, false);
         SetMenuStatus(CMNU_BESTAND_OPENEN, HeeftOpenenMenu, isBestanden);
         SetMenuStatus(CMNU_BESTAND_STRUCTUUR_KOPIEREN, HeeftKopierenMenu, isBestanden);
         SetMenuStatus(CMNU_BESTAND_STRUCTUUR_PLAKKEN, false, false);
         SetMenuStatus(CMNU_BESTAND_VERPLAATSEN, false, false);
         SetMenuStatus(CMNU_BESTAND_STRUCTUUR_HERNOEMEN, HeeftHernoemenMenu, HeeftHernoemenMenu);
         SetMenuStatus(CMNU_BESTAND_STRUCTUUR_VERWIJDEREN, HeeftVerwijderenMenu, isBestanden);
         SetMenuStatus(CMNU_BESTAND_VRIJGEVEN, false, false);
         SetMenuStatus(CMNU_BESTAND_CONTROLEREN, false, false);
         SetMenuStatus(CMNU_BESTAND_REPAREREN, false, false);
         SetMenuStatus(CMNU_BESTAND_STRUCTUUR_CONTROLEREN, false, false);
         SetMenuStatus(CMNU_BESTAND_CONVERTEREN, HeeftBestandConverteren, false);
         SetMenuStatus(CMNU_BESTAND_STRUCTUUR_EXPORTEREN, false, false);

         SetMenuText(CMNU_BESTAND_OPENEN, ProjectResources.BRA0159915);

         // Moves the group separator so that copy starts a group and delete no longer does; only
         // the first instance of each tool is changed.
         var t = _BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_KOPIEREN];
         if (t != null)
         {
            t.SharedProps.ToolInstances[0].InstanceProps.IsFirstInGroup = true;
         }
         t = _BeheerBestandenToolbarsManager.Tools[CMNU_BESTAND_STRUCTUUR_VERWIJDEREN];
         if (t != null)
         {
            t.SharedProps.ToolInstances[0].InstanceProps.IsFirstInGroup = false;
         }
      }

      public override void DefaultActie(object sender, EventArgs e)
      {
         // The default action performs the same move as Openen.
         Openen();
      }

      #endregion //Invulling virtuele methoden
   }
}
