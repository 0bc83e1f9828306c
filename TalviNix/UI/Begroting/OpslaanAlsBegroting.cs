/*
 * Saves the active budget under a new name, in one of two ways: to a file chosen in a save dialog,
 * or through the client on SQL Server. The file-based path picks a start folder, refuses the
 * budget's own file, and clears an existing target once it can be opened. It then copies or writes
 * out the budget and refreshes titles, history and the management views. The server path accepts
 * three modes and hands the save to the client. It updates title, history and the last-budget
 * setting when the client reports success. Both read the active child from the shared context each
 * time they are called.
 */
using System.Diagnostics.CodeAnalysis;

using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.BL.Exceptions;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using TalviNix.UI.Exceptions;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Services;
using LanraVan;

using Infragistics.Win;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinEditors;

using Microsoft.Extensions.Logging;
namespace TalviNix.UI.Begroting;

public class OpslaanAlsBegrotingFileBased : IOpslaanAlsBegroting {
   private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
   private readonly ITradClient _client = IoC.Resolve<ITradClient>();
   private readonly IBrinkDatabaseFactoryProvider _brinkDatabaseFactoryProvider = IoC.Resolve<IBrinkDatabaseFactoryProvider>();
   private readonly IActieveBegrotingContext _actieveContext = IoC.Resolve<IActieveBegrotingContext>();
   private readonly ILogger<OpslaanAlsBegrotingFileBased> _logger = IoC.ResolveLogger<OpslaanAlsBegrotingFileBased>();
   private readonly IBAfronden _afronden = IoC.Resolve<IBAfronden>();

   /// <summary>
   /// Returns true only when the save raised no exception and bgrOpslaan.Fout stayed false. A
   /// cancelled dialog or choosing the budget's own file returns false without a message. A target
   /// that cannot be opened returns false after a message.
   /// </summary>
   [SuppressMessage("Globalization", "CA1307:Voer een impliciete vergelijking voor stringopmaak uit", Justification = "Voor nu geen nationalisatie.")]
   public bool OpslaanAlsBegroting(String dlgOpschrift, BgrOpslaan bgrOpslaan, string voorgesteldeNaam) {
      // The start folder is the reference-budgets location; with the history setting on, the
      // remembered "BgrPad" path is asked for instead, passing that location along.
      var location = _lanraVan.GetLocation(ApplicationLocation.Referentiebegrotingen);
      if (_lanraVan.HistorieBegrotingReferentieDirSave.Value == true) {
         location = _client.GeefStartPad("BgrPad", location);
      }

      using var dlg = new SaveFileDialog {
         AddExtension = true,
         CheckPathExists = true,
         DefaultExt = ".xtb".SubstringSafe(1),
         Filter = "begrotingen (*.xtb)|*.xtb",
         InitialDirectory = location,
         RestoreDirectory = true,
         Title = dlgOpschrift,
         FileName = voorgesteldeNaam
      };
      // The dialog is owned by the active child; any result other than OK ends the save before
      // anything is deleted or written.
      if (dlg.ShowDialog(_actieveContext.TradRefChild) != DialogResult.OK) { return false; }
      string filename = dlg.FileName;
      // May be null; the check below tolerates that, but the save steps further down assume it is
      // set.
      var begroting = _actieveContext.TradRefChild?._BegrotingUi;

      // An existing target is deleted only after checking that it can be opened. A file in use,
      // for example, gives a message and stops the save.
      if (System.IO.File.Exists(filename)) {
         // string.Equals compares ordinally, so only a path that matches the budget's location
         // exactly is refused.
         if (filename.Equals(begroting?._BegrotingDb.GeefLocatie())) {
            // Bestandsnaam is gelijk - dus niet opslaan!!
            return false;
         }

         // The target is opened without write mode, only to ask whether it can be opened.
         var brinkDatabase = _brinkDatabaseFactoryProvider.CreateBrinkDatabase(filename, modusWrite: false, regardNonBrinkDatabaseAsOpen: true);
         var bestand = brinkDatabase.KanOpenen();
         if (!bestand.KanOpenen) {
            UltraMessageBoxManager.Show(_actieveContext.TradRefChild, bestand.Melding, ProjectResources.BRB0072);
            return false;
         }
         System.IO.File.Delete(dlg.FileName);
      }
      // The using declaration keeps this form alive until the method returns, so it spans the
      // whole save and the refresh.
      using var frmZand = new BZandloper();
      if (_lanraVan.HistorieBegrotingReferentieDirSave.Value == true) {
         // The start path is stored only after the dialog is confirmed and any old target is
         // cleared, so a cancelled save leaves it unchanged.
         _client.RegistreerStartPad("BgrPad", Path.GetDirectoryName(dlg.FileName));
      }

      var db = begroting!._BegrotingDb;
      // Read before the save so it can be compared with the parent folder afterwards.
      string vanLocatie = db.GeefParentLocatie();
      string? mldTitel = null;
      bool ok = false;
      try {
         if (bgrOpslaan.Mode == EBgrOpslaan.StructuurWijzigen) {
            // In structure mode the structure rows are read before the database is written.
            begroting._Begroting._Stu.LeesStructuurRegels();
         }

         // An already existing budget is copied to the new file and must not be closed. A new
         // budget is written out for the first time.
         if (_actieveContext.TradRefChild?.BestandMode.HasFlag(BGridChild.EBestandMode.Nieuw) == false) {
            // Voorkom ojuiste handeling
            bgrOpslaan.Sluiten = false;
            db.OpslaanAls(dlg.FileName, bgrOpslaan);
         } else {
            db.OpslaanAlsNieuw(dlg.FileName, bgrOpslaan);
         }
         // Fout is set by the save call itself; the message is shown but mldTitel stays null.
         if (bgrOpslaan.Fout) {
            ToonMelding(ProjectResources.TRD12197, dlgOpschrift, ProjectResources.TRProbleemOpgetreden);
         } else {
            ok = true;
         }
      } catch (BlException ex) when (ex is OnbekendGegevenstypeException or UurloonReedsAanwezigException or UurloonNietGevondenException or HandelingAfgebrokenException or TotaalOorspronkelijkeBegrotingEnBrutobegrotingVerschiltException) {
         mldTitel = TalviNix.UI.Exceptions.ExceptionLocalizer.TryLocalizeMessage(ex);
         // With no budget the total falls back to 0.
         var bedragTotaalBegroting = begroting?._Begroting._BgrBto.Waarde ?? 0;
         // The localized text becomes the message body and the returned title replaces
         // dlgOpschrift.
         dlgOpschrift = MeldVerschilTotaalBedragBrutoBegrotingEnOorspronkelijkeBegroting(db, bedragTotaalBegroting, mldTitel);
      } catch (System.IO.IOException ex) {
         _logger.LogExceptionWithMessage(ex);
         mldTitel = "Bestand is in gebruik";
         ToonMelding(mldTitel, dlgOpschrift, ProjectResources.TRD12197);
      } catch (Exception ex) {
         _logger.LogExceptionWithMessage(ex);
         mldTitel = ex.Message;
         ToonMelding(mldTitel, dlgOpschrift, ProjectResources.TRD12197);
      }
      // Titles, history and the management views are only refreshed when no exception occurred,
      // even if the save flagged an error. Both the old and the new parent folder are refreshed.
      if (mldTitel == null) {
         // After a successful save the child is no longer new, so the next save-as takes the
         // OpslaanAls branch.
         _actieveContext.TradRefChild.BestandMode = BGridChild.EBestandMode.Normaal;
         // When the budget is closed or saved as a new budget, only the last-budget setting is
         // written; otherwise title, client title and hourly-wage status bar are updated instead.
         if (bgrOpslaan.Sluiten || bgrOpslaan.Mode == EBgrOpslaan.NieuweBegroting) {
            // Vanaf hier al direct zetten
            _lanraVan.LastBegroting.SetValue(db.GeefLocatie(), "User");
         } else {
            _actieveContext.TradRefChild.ToonTitel(BTradRefChild.EWeergave.Onbekend);
            _client.ChildTitelGewijzigd();
            _actieveContext.TradRefChild.StatusBarToonUurloon();
         }

         // Eventuele nieuwe directory ook tonen. Dit is de 'parent' van de begroting
         _client.VerversBeheer(Programma.BClient.EBeheerVerversen.Status, vanLocatie);
         // Read again after the save and compared with the folder read beforehand.
         string naarLocatie = db.GeefParentLocatie();
         if (vanLocatie != naarLocatie) {
            _client.VerversBeheer(Programma.BClient.EBeheerVerversen.Status, naarLocatie);
         }
         // The budgets location is refreshed on every successful save, even if it equals one of
         // the folders above.
         _client.VerversBeheer(Programma.BClient.EBeheerVerversen.Status, _lanraVan.GetLocation(ApplicationLocation.Begrotingen));
         _actieveContext.TradRefChild.ToevoegenAanHistorieLijst();
      }

      return ok;
   }
   /// <summary>
   /// Shows preMelding, a space and melding in one warning box with an OK button, using
   /// dlgOpschrift as caption.
   /// </summary>
   private void ToonMelding(string melding, string dlgOpschrift, string preMelding) {
      _ = MessageBox.Show(_actieveContext.TradRefChild, preMelding + BStatics.c_Spatie + melding, dlgOpschrift, MessageBoxButtons.OK, MessageBoxIcon.Warning);
   }
   /// <summary>
   /// Shows the rounded difference in the title and prefixes it to the budget name. Example: gross
   /// 1250.50 and total 1200 give a difference of 50.5. The title becomes TRAfwTotBedrag followed
   /// by 50.5.
   /// </summary>
   private string MeldVerschilTotaalBedragBrutoBegrotingEnOorspronkelijkeBegroting(IBegrotingDb bgrDb, double totaalBedragBegroting, string melding) {
      double verschil;
      double totaalBedragBrutoBegroting = bgrDb._Begroting._BgrBto.Waarde;
      // Rounded to 2 decimals: 1000.004 gross minus 1000 gives 0.
      double afgerond = _afronden.Getal(totaalBedragBrutoBegroting - totaalBedragBegroting, 2);

      verschil = afgerond;
      string nieuwtitel = $"{ProjectResources.TRAfwTotBedrag}{verschil}";
      ToonMelding(melding, nieuwtitel, ProjectResources.TRLetOp);

      // Changes the name of the budget in memory; each call adds another prefix.
      bgrDb._Begroting._Naam = ProjectResources.TRAfwTotBedrag + verschil + " " + bgrDb._Begroting._Naam;
      return nieuwtitel;
   }
}

public class OpslaanAlsBegrotingMSSQLServer : IOpslaanAlsBegroting {
   private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
   private readonly ITradClient _client = IoC.Resolve<ITradClient>();
   private readonly IActieveBegrotingContext _actieveContext = IoC.Resolve<IActieveBegrotingContext>();
   private readonly IReserveKopieService _reserveKopieService = IoC.Resolve<IReserveKopieService>();

   /// <summary>
   /// Only the three copy and structure modes are allowed on the server; any other mode returns
   /// false without doing anything.
   /// </summary>
   public bool OpslaanAlsBegroting(String dlgOpschrift, BgrOpslaan bgrOpslaan, string voorgesteldeNaam) {
      // Acts as an allow-list: the three listed modes fall through to the save.
      switch (bgrOpslaan.Mode) {
         case EBgrOpslaan.KopieAbstracteBegroting: break;
         case EBgrOpslaan.StructuurWijzigen: break;
         case EBgrOpslaan.KopieLaatsteBereking: break;
         default: return false;
      }

      var begrotingDb = _actieveContext.TradRefChild._BegrotingUi._BegrotingDb;
      try {
         // Backups and periodic refresh are paused during the server save and always switched back
         // on, even if the save throws.
         _reserveKopieService.IsAan = false;
         Programma.BClient.s_PeriodiekVerversen_IsAan = false;
         // BestandMode is passed by ref so the client can change it; the result is written back
         // whether or not the save succeeded.
         var bestandMode = _actieveContext.TradRefChild.BestandMode;
         bool ok = _client.OpslaanAlsBegrotingServer(dlgOpschrift, bgrOpslaan, begrotingDb, ref bestandMode, true, voorgesteldeNaam);
         _actieveContext.TradRefChild.BestandMode = bestandMode;

         if (ok) {
            _actieveContext.TradRefChild.ToevoegenAanHistorieLijst();
            _actieveContext.TradRefChild.ToonTitel(BTradRefChild.EWeergave.Onbekend);
            _client.ChildTitelGewijzigd();
            _actieveContext.TradRefChild.StatusBarToonUurloon();

            // The server path stores its last budget in the Sql settings, separate from the
            // file-based setting.
            _lanraVan.Sql.LastBegroting.SetValue(begrotingDb.GeefLocatie(), "User");
         }
         return ok;
      } finally {
         // Runs on success, failure and exception alike, so backups and periodic refresh are never
         // left off.
         _reserveKopieService.IsAan = true;
         Programma.BClient.s_PeriodiekVerversen_IsAan = true;
      }
   }
}
