/*
 * Copies the estimate files found under a server-database folder and its subfolders into an empty
 * local folder, one file at a time, as file-based estimates. A single BackgroundWorker does all
 * the work, and ExportStatus decides what its DoWork and RunWorkerCompleted handlers do. When the
 * dialog is shown it first takes an inventory of the files (Inventaris). It then waits for an
 * export folder (Voorbereiding). After that it exports one file per worker run, and the UI thread
 * logs each result and starts the next file (InUitvoering), until the list runs out or an abort
 * request is seen between files (Klaar). While exporting, the prompt to clean up measurement
 * sheets is switched off, and it is switched back on when the export ends or the dialog closes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using LanraVan;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Microsoft.ApplicationInsights;

namespace TalviNix.UI.Beheer
{
    public class ServerMapExporterenDlg : BDialog
    {
        private readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();
        private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();

        private string ExportToMap => TextEditorExportToMap.Text;
        /// <summary>
        /// Starts as Inventaris because that is the enum's first member and so its default value.
        /// It is set on the UI thread and read by BackgroundWorker_DoWork on the worker thread to
        /// choose the job.
        /// </summary>
        private EStatus ExportStatus;
        private BackgroundWorker ExportBackgroundWorker;
        private DateTime ExportGestart;
        /// <summary>
        /// Created by the first call of GeefVolgendeBegroting and cleared when the list runs out,
        /// so the list must be complete before the export starts.
        /// </summary>
        private IEnumerator<string> BegrotingEnumerator;
        private readonly IMeetstaatConfiguration _meetstaatConfiguration = IoC.Resolve<IMeetstaatConfiguration>();
        private readonly ILanraVan _locationConfiguration = IoC.Resolve<ILanraVan>();
        private readonly IBegrotingFactory _begrotingFactory = IoC.Resolve<IBegrotingFactory>();
        private readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
        private Business.Interfaces.IMap ServerMap;
        /// <summary>
        /// Counts only successful copies, and it is incremented on the worker thread in
        /// ExporteerBegroting.
        /// </summary>
        private int AantalBegrotingenGeexporteerd;
        /// <summary>
        /// Counts every file handed to the worker, including skipped and failed ones. It feeds the
        /// time estimate and shows when the last file is done.
        /// </summary>
        private int AantalBestandenGeprobeerd;
        /// <summary>
        /// Index of the last backslash in the tree's root directory. The characters before it are
        /// cut from file paths to form the location shown in the log.
        /// </summary>
        private int RootmapLengte;
        private List<string> BegrotingBestanden;
        private string BegrotingBestand;
        private string BegrotingLocatie;
        /// <summary>
        /// Written by ExporteerBegroting on the worker thread and read after completion on the UI
        /// thread. Null or empty means the copy succeeded; otherwise it holds the reason the file
        /// was skipped or failed.
        /// </summary>
        private string LogboekMelding;
        /// <summary>
        /// True only while this dialog has switched the clean-up prompt off and has not yet
        /// switched it back on.
        /// </summary>
        private bool OpschonenUitgezet;
        /// <summary>
        /// Set only by the constructor that takes a directory tree. It is the folder that is
        /// inventoried, and MaakExportMap also cuts it from each file's folder.
        /// </summary>
        private readonly string ServerPad;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Export is offered only when the configured database is SQL Server.
        /// </summary>
        public static bool KanMapExporteren()
        {
            return Configuratie.ConfiguratieHelper.IsSqlServerDatabase;
        }

        public ServerMapExporterenDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The root length comes from the tree's root directory, while the exported folder is the
        /// tree's active path.
        /// </summary>
        public ServerMapExporterenDlg(BucDirTree dirTree)
        {
            InitializeComponent();
            BepaalRootmapLengte(dirTree.Directory);
            this.ServerPad = dirTree.GeefActiefPad();
        }


        private void ToonMelding(string meldingTekst)
        {
            LabelMessage.Text = meldingTekst;
        }

        private void ToonAantalGeexporteerdeBegrotingen()
        {
            LabelNumberOfBudgets.Visible = true;
            // Shows the exported count against the inventory size, for example 12 of 1.500.
            LabelExported.Text = string.Format(ProjectResources.AantalGereedVan, AantalAlsString(AantalBegrotingenGeexporteerd), AantalAlsString(this.BegrotingBestanden.Count));
        }

        private void ToonVerwachtEinde()
        {
            // Nothing is shown before the first file finishes, which also keeps the division below
            // from dividing by zero.
            if (AantalBestandenGeprobeerd < 1) return;
            LabelStartEinde.Visible = true;
            // After the last file, the real end time replaces the estimate.
            if (AantalBestandenGeprobeerd == this.BegrotingBestanden.Count)
            {
                LabelStartEinde.Text = string.Format(ProjectResources.StartEinde, TijdstipAlsString(ExportGestart), TijdstipAlsString(DateTime.Now));
                return;
            }
            DateTime tijdstip = DateTime.Now;
            TimeSpan verstreketijd = tijdstip.Subtract(ExportGestart);
            // Linear extrapolation: the elapsed time is scaled by total files over files tried. If
            // the export started at 10:00 and 4 of 20 files are done at 10:08, then 8 minutes
            // times 5 is 40 minutes, so the expected end is 10:40.
            DateTime verwachtTijdstip = ExportGestart.Add(TimeSpan.FromTicks((long)(verstreketijd.Ticks * (this.BegrotingBestanden.Count / (double)AantalBestandenGeprobeerd))));
            LabelStartEinde.Text = string.Format(ProjectResources.StartVerwachtEinde, TijdstipAlsString(ExportGestart), TijdstipAlsString(verwachtTijdstip));
        }
        string TijdstipAlsString(DateTime tijdstip)
        {
            // De datum hoeft alleen te worden getoond als het niet vandaag is
            string formaat = (tijdstip.Date == DateTime.Today) ? "HH:mm" : "dd-MM-yyyy HH:mm";
            return tijdstip.ToString(formaat);
        }

        /// <summary>
        /// The current culture's format is cloned so its own settings stay untouched. With
        /// three-digit groups, 1234567 becomes 1.234.567.
        /// </summary>
        private static string AantalAlsString(int aantal)
        {
            // Scheidingsteken duizendtallen  = '.' (punt)
            NumberFormatInfo formatInfo = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
            formatInfo.NumberGroupSeparator = ".";
            formatInfo.NumberDecimalDigits = 0;
            return aantal.ToString("N", formatInfo);
        }

        /// <summary>
        /// Only Voorbereiding allows choosing a folder and, once a path is filled in, starting.
        /// Only InUitvoering allows aborting. Close is available only before the start and after
        /// the end, so it is off during the inventory, the export and an abort.
        /// </summary>
        private void EnableButtons()
        {
            this.ButtonExporteren.Enabled = (ExportStatus== EStatus.Voorbereiding) && !string.IsNullOrEmpty(ExportToMap);
            this.ButtonAfbreken.Enabled = (ExportStatus == EStatus.InUitvoering);
            this.ButtonSluiten.Enabled = (ExportStatus == EStatus.Voorbereiding) || (ExportStatus == EStatus.Klaar);
            this.TextEditorExportToMap.ReadOnly = !(ExportStatus == EStatus.Voorbereiding);
            this.ButtonExportToMap.Enabled = (ExportStatus == EStatus.Voorbereiding);
        }

        /// <summary>
        /// Runs on the UI thread and only hands the first file to the worker; each later file is
        /// started from RunWorkerCompleted.
        /// </summary>
        private void ExportUitvoeren()
        {
            ExportGestart = DateTime.Now;
            // If asking to clean up measurement sheets is switched on, it is switched off for the
            // export. It is switched back on when the export ends, only when this method turned it off.
            bool vraagOpschonenUitgezet = false;
            var meetstaatConfiguratie = this._meetstaatConfiguration;
            if (meetstaatConfiguratie is not null)
            {
                // Compared with true, so only a setting that reads as true is switched off and
                // remembered.
                vraagOpschonenUitgezet = meetstaatConfiguratie.VraagOpschonenMeetstaten.GetValue() == true;
                if (vraagOpschonenUitgezet) meetstaatConfiguratie.VraagOpschonenMeetstaten.Value = false;
            }
            OpschonenUitgezet = vraagOpschonenUitgezet;
            try
            {
                BegrotingBestand = GeefVolgendeBegroting();
                // An empty inventory finishes at once with a count of zero.
                if (!string.IsNullOrEmpty(BegrotingBestand))
                    BegrotingExporteren();
                else
                {
                    ExportStatus = EStatus.Klaar;
                    EnableButtons();
                    Afsluiten();
                }
            }
            catch (Exception ex)
            {
                // A failure while starting ends the export. The telemetry event carries only its
                // name, not the exception.
                ToonMelding(ProjectResources.TRProbleemOpgetreden + ": " + ex.Message);
                _telemetryClient.TrackEvent("Servermap export");
                ExportStatus = EStatus.Klaar;
                EnableButtons();
            }
            finally
            {
                // This runs when this method returns, which is after the first file has been
                // handed to the worker, so the setting is restored here only if the export ended.
                if (ExportStatus == EStatus.Klaar) HerstelOpschonen();
            }

        }

        /// <summary>
        /// Several end paths call this: Afsluiten, the finally block in ExportUitvoeren and
        /// FormClosed. Clearing the flag first means only the first call switches the setting back
        /// on. The configuration needs no null check here because the flag is set only when it was
        /// not null.
        /// </summary>
        private void HerstelOpschonen()
        {
            if (!OpschonenUitgezet) return;
            OpschonenUitgezet = false;
            _meetstaatConfiguration.VraagOpschonenMeetstaten.Value = true;
        }

        /// <summary>
        /// Shared end of the export. The completion message appears only in Klaar and reports
        /// exported files, not tried ones.
        /// </summary>
        private void Afsluiten()
        {
            HerstelOpschonen();
            this.ToonAantalGeexporteerdeBegrotingen();
            if (ExportStatus == EStatus.Klaar)
                ToonMelding(string.Format(ProjectResources.MapExporterenIsKlaar, AantalAlsString(AantalBegrotingenGeexporteerd), Environment.NewLine));
        }

        /// <summary>
        /// Depth-first walk on the worker thread: a folder's sorted files are added before the
        /// files of its sorted subfolders, so the export order follows a sorted tree listing.
        /// </summary>
        private void GeefBegrotingen(string pad)
        {
            List<string> bestanden = ServerMap.MapBestanden(pad);
            bestanden.Sort();
            foreach (string bestand in bestanden)
                BegrotingBestanden.Add(bestand);
            List<string> padList = ServerMap.Submappen(pad, true);
            padList.Sort();
            foreach (string submap in padList)
                GeefBegrotingen(submap);
        }

        /// <summary>
        /// Returns the next path, or an empty string once the list is exhausted. The enumerator is
        /// then dropped, so another call would start again from the first file.
        /// </summary>
        private string GeefVolgendeBegroting()
        {
            if (BegrotingEnumerator == null)
                BegrotingEnumerator = this.BegrotingBestanden.GetEnumerator();
            if (BegrotingEnumerator.MoveNext())
                return BegrotingEnumerator.Current;
            BegrotingEnumerator = null;
            return string.Empty;
        }

        private void LeesServerMappen()
        {
            ServerMap = IoC.Resolve<Business.Interfaces.IMap>(ConfiguratieHelper.DefaultDatabaseType);
            // A fresh list on each inventory, so entries are never doubled.
            BegrotingBestanden = new List<string>();
            GeefBegrotingen(this.ServerPad);
        }

        private void MaakBegrotingLocatie()
        {
            // Cuts everything before the root's last backslash. With the root Server\Projecten
            // (backslash at index 6), the file Server\Projecten\A\x becomes \Projecten\A\x. A path
            // no longer than that length is used whole.
            BegrotingLocatie = BegrotingBestand.Length <= RootmapLengte
                ? BegrotingBestand
                : BegrotingBestand.Substring(RootmapLengte, BegrotingBestand.Length - RootmapLengte);
        }

        /// <summary>
        /// Rebuilds the file's folder below the export folder. With the server path
        /// Server\Projecten (length 16) and the file Server\Projecten\A\x, the folder
        /// Server\Projecten\A loses its first 16 characters and the following backslash, giving
        /// ExportToMap\A. A file directly in the server path goes into the export folder itself.
        /// </summary>
        private string MaakExportMap()
        {
            string serverSubmap = Path.GetDirectoryName(BegrotingBestand);
            int index = ServerPad.Length;
            // The backslash after the prefix is skipped because Path.Combine ignores its first
            // argument when the second one is rooted.
            if ((serverSubmap.Length > index) && (serverSubmap[index] == '\\'))
                index++;
            string exportMap = Path.Combine(ExportToMap, serverSubmap.Substring(index, serverSubmap.Length - index));
            if (!Directory.Exists(exportMap))
                Directory.CreateDirectory(exportMap);
            return exportMap;
        }

        private void BepaalRootmapLengte(string rootMap)
        {
            // With no root or no backslash the length stays zero, so locations keep the full path.
            RootmapLengte = 0;
            if (!string.IsNullOrEmpty(rootMap))
            {
                int backSlash = rootMap.LastIndexOf('\\');
                if (backSlash >= 0) RootmapLengte = backSlash;
            }
        }

        /// <summary>
        /// One worker serves both the inventory and every file, and the handlers pick the job from
        /// ExportStatus. Cancellation is not used: an abort is a status change checked between
        /// files. Later calls keep the existing worker.
        /// </summary>
        private void MaakBackgroundWorker()
        {
            if (ExportBackgroundWorker != null) return;
            ExportBackgroundWorker = new BackgroundWorker();
            ExportBackgroundWorker.WorkerReportsProgress = false;
            ExportBackgroundWorker.WorkerSupportsCancellation = false;
            ExportBackgroundWorker.DoWork += BackgroundWorker_DoWork;
            ExportBackgroundWorker.RunWorkerCompleted += BackgroundWorker_Completed;
        }

        private void BegrotingExporteren()
        {
            MaakBegrotingLocatie();
            ToonMelding(BegrotingBestand);
            ToonAantalGeexporteerdeBegrotingen();
            // ExporteerBegroting reads the file from BegrotingBestand rather than from this
            // argument. After the worker has been disposed on close, nothing starts.
            ExportBackgroundWorker?.RunWorkerAsync(BegrotingLocatie);
        }

        /// <summary>
        /// Runs on a worker thread. Any status other than Inventaris or InUitvoering does nothing.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            switch (ExportStatus)
            {
                case EStatus.Inventaris:
                    LeesServerMappen();
                    break;
                case EStatus.InUitvoering:
                    ExporteerBegroting();
                    break;
            }
        }

        /// <summary>
        /// Copies one estimate, or records in LogboekMelding why it did not. A file is skipped if
        /// it cannot be opened, opens with a message, is not open for all users, or is marked
        /// _Verstoord.
        /// </summary>
        private void ExporteerBegroting()
        {
            LogboekMelding = null;

            _bucStatusbar.IsActief = false;
            IBegrotingDb begrotingOrigineel = null;
            try
            {
                begrotingOrigineel = _begrotingFactory.GeefBegrotingNoException(BegrotingBestand, true, out var melding);
                if (begrotingOrigineel == null)
                {
                    LogboekMelding = ProjectResources.TRBgrKanNietGeopendWorden;
                    return;
                }
                if (!string.IsNullOrEmpty(melding))
                {
                    LogboekMelding = string.Format(ProjectResources.BegrotingGeopendGeenExport, melding);
                    return;
                }
                if (BucBeheerWeergave.IsBegrotingOpen(begrotingOrigineel) != BegrotingDb.EOpenBegrotingStatus.OpenVoorAlleGebruikers)
                {
                    LogboekMelding = ProjectResources.BegrotingInGebruikGeenExport;
                    return;
                }
                if (begrotingOrigineel._Verstoord)
                {
                    LogboekMelding = ProjectResources.TRA0021;
                    return;
                }
                // Measurement sheets are read in as well, so the copy includes them.
                begrotingOrigineel.InlezenInclMeetstaten(true);
                string exportMap = MaakExportMap();
                // The copy is always created as an estimate file in the matching local export
                // subfolder.
                var toBegroting = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(begrotingOrigineel._Begroting, exportMap);
                toBegroting._Begroting._RKOrg = null;
                toBegroting.OpslaanAls(false, begrotingOrigineel);
                toBegroting.ResetDbStatus();
                begrotingOrigineel.Sluiten();
                // Cleared so the finally block does not close the original a second time.
                begrotingOrigineel = null;
                // Reached only after a full copy, so skipped files are not counted.
                ++AantalBegrotingenGeexporteerd;
            }
            catch (Exception ex)
            {
                // Exceptions become the log text, so RunWorkerCompleted does not get them as an
                // Error.
                LogboekMelding = ex.Message;
            }
            finally
            {
                // A skipped or failed estimate is closed as well.
                begrotingOrigineel?.Sluiten();
            }
            _bucStatusbar.IsActief = true;
        }

        /// <summary>
        /// Raised on the UI thread after each worker run, and it moves the status forward.
        /// </summary>
        private void BackgroundWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            switch (ExportStatus)
            {
                case EStatus.Inventaris:
                    // A failed inventory ends in Klaar, so no export can start.
                    if (e.Error != null)
                    {
                        ToonMelding(ProjectResources.TRProbleemOpgetreden + ": " + e.Error.Message);
                        ExportStatus = EStatus.Klaar;
                        EnableButtons();
                        break;
                    }
                    ToonAantalGeexporteerdeBegrotingen();
                    // With the inventory done, the dialog waits for an empty export folder.
                    ExportStatus = EStatus.Voorbereiding;
                    ToonMelding(ProjectResources.LegeMapAlsExportBestemming);
                    EnableButtons();
                    break;
                case EStatus.InUitvoering:
                // An abort still lets the running file finish, so its result is logged too.
                case EStatus.Afbreken:
                    AlsBegrotingGeexporteerd(e.Error);
                    break;
            }
        }
        /// <summary>
        /// Every attempted file gets a log entry under its location: either the success text or the
        /// worker's reason, plus a second entry if the worker threw.
        /// </summary>
        private void AlsBegrotingGeexporteerd(Exception exception)
        {
            AantalBestandenGeprobeerd++;
            ToonVerwachtEinde();
            string feedback = string.IsNullOrEmpty(LogboekMelding) ? ProjectResources.ExportGeslaagd : LogboekMelding;
            _logboek.Toevoegen(BegrotingLocatie, feedback);
            if (exception != null)
                _logboek.Toevoegen(BegrotingLocatie, ProjectResources.TRProbleemOpgetreden + ": " + exception.Message);
            // Als de export wordt afgebroken mag de volgende begroting niet worden geopend
            if (ExportStatus == EStatus.Afbreken)
            {
                this.ExportStatus = EStatus.Klaar;
                this.EnableButtons();
                this.Afsluiten();
                return;
            }
            // The next file starts from here, so the export is a chain of worker runs; an empty
            // result ends the chain.
            BegrotingBestand = this.GeefVolgendeBegroting();
            if (string.IsNullOrEmpty(BegrotingBestand))
            {
                this.ExportStatus = EStatus.Klaar;
                this.EnableButtons();
                this.Afsluiten();
            }
            else
                this.BegrotingExporteren();
        }

        /// <summary>
        /// Creates the worker before Shown starts the inventory. While the status is Inventaris,
        /// every button starts disabled.
        /// </summary>
        private void ServerMapExporteren_Load(object sender, EventArgs e)
        {
            this.Text = string.Format(ProjectResources.ExporteerMapbegrotingen, this.ServerPad);
            this.LabelStartEinde.Visible = false;
            this.MaakBackgroundWorker();
            this.EnableButtons();
        }

        private void ServerMapExporterenDlg_Shown(object sender, EventArgs e)
        {
            LabelNumberOfBudgets.Visible = false;
            LabelExported.Text = string.Empty;
            ToonMelding(ProjectResources.BegrotingenInventarisatie);
            // ExportStatus is still Inventaris here, so DoWork reads the server folders.
            ExportBackgroundWorker?.RunWorkerAsync();
        }

        /// <summary>
        /// The destination must exist and hold no files or folders. This is checked only at the
        /// start, not before each file.
        /// </summary>
        private void ButtonExporteren_Click(object sender, EventArgs e)
        {
            if (ExportStatus != EStatus.Voorbereiding) return;
            if (!Directory.Exists(ExportToMap))
            {
                ToonMelding(ProjectResources.MapBestaatNiet);
                return;
            }
            if (Directory.GetFileSystemEntries(ExportToMap).Length > 0)
            {
                ToonMelding(ProjectResources.MapNietLeeg);
                return;
            }
            ExportStatus = EStatus.InUitvoering;
            EnableButtons();
            ExportUitvoeren();
        }

        /// <summary>
        /// Only requests the abort: the running file completes, and AlsBegrotingGeexporteerd then
        /// stops the chain.
        /// </summary>
        private void ButtonAfbreken_Click(object sender, EventArgs e)
        {
            if (ExportStatus != EStatus.InUitvoering) return;
            ToonMelding(ProjectResources.TRBezigMetAfbreken);
            ExportStatus = EStatus.Afbreken;
            EnableButtons();
        }

        private void ButtonExportToMap_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog browser = new FolderBrowserDialog())
            {
                browser.Description = ProjectResources.ExportBegrotingenNaarMap;
                browser.RootFolder = Environment.SpecialFolder.MyComputer;
                // Opens at the configured export location, or with no preselection when none is
                // set.
                browser.SelectedPath = _locationConfiguration.GetLocation(ApplicationLocation.Export) ?? string.Empty;
                if (browser.ShowDialog(this) == DialogResult.OK)
                    this.TextEditorExportToMap.Text = browser.SelectedPath;
            }
        }

        /// <summary>
        /// Any edit resets the hint and rechecks whether Export may be enabled.
        /// </summary>
        private void TextEditorExportToMap_ValueChanged(object sender, EventArgs e)
        {
            ToonMelding(ProjectResources.LegeMapAlsExportBestemming);
            this.EnableButtons();
        }

        private void ButtonSluiten_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ServerMapExporteren_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closed while files are still being exported: the setting is switched back on here.
            HerstelOpschonen();
            // Disposed and cleared, so the null-conditional calls on the worker start nothing
            // afterwards.
            ExportBackgroundWorker?.Dispose();
            ExportBackgroundWorker = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: texts and positions come from the form's resources, and this is where
        /// the Load, Shown and FormClosed handlers that drive the export are wired.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerMapExporterenDlg));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.ButtonAfbreken = new System.Windows.Forms.Button();
            this.ButtonExporteren = new System.Windows.Forms.Button();
            this.ButtonSluiten = new System.Windows.Forms.Button();
            this.LabelExportToFolder = new Infragistics.Win.Misc.UltraLabel();
            this.TextEditorExportToMap = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ButtonExportToMap = new Infragistics.Win.Misc.UltraButton();
            this.LabelNumberOfBudgets = new Infragistics.Win.Misc.UltraLabel();
            this.LabelExported = new Infragistics.Win.Misc.UltraLabel();
            this.LabelMessage = new Infragistics.Win.Misc.UltraLabel();
            this.LabelStartEinde = new Infragistics.Win.Misc.UltraLabel();
            this.GroupBoxStatus = new Infragistics.Win.Misc.UltraGroupBox();
            this.GroupBoxBestemming = new Infragistics.Win.Misc.UltraGroupBox();
            this.GroupBoxVoortgang = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.TextEditorExportToMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupBoxStatus)).BeginInit();
            this.GroupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupBoxBestemming)).BeginInit();
            this.GroupBoxBestemming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupBoxVoortgang)).BeginInit();
            this.GroupBoxVoortgang.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonAfbreken
            // 
            resources.ApplyResources(this.ButtonAfbreken, "ButtonAfbreken");
            this.ButtonAfbreken.Name = "ButtonAfbreken";
            this.ButtonAfbreken.UseVisualStyleBackColor = true;
            this.ButtonAfbreken.Click += new System.EventHandler(this.ButtonAfbreken_Click);
            // 
            // ButtonExporteren
            // 
            resources.ApplyResources(this.ButtonExporteren, "ButtonExporteren");
            this.ButtonExporteren.Name = "ButtonExporteren";
            this.ButtonExporteren.UseVisualStyleBackColor = true;
            this.ButtonExporteren.Click += new System.EventHandler(this.ButtonExporteren_Click);
            // 
            // ButtonSluiten
            // 
            resources.ApplyResources(this.ButtonSluiten, "ButtonSluiten");
            this.ButtonSluiten.Name = "ButtonSluiten";
            this.ButtonSluiten.UseVisualStyleBackColor = true;
            this.ButtonSluiten.Click += new System.EventHandler(this.ButtonSluiten_Click);
            // 
            // LabelExportToFolder
            // 
            resources.ApplyResources(appearance12, "appearance12");
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            appearance12.ForceApplyResources = "FontData|";
            this.LabelExportToFolder.Appearance = appearance12;
            resources.ApplyResources(this.LabelExportToFolder, "LabelExportToFolder");
            this.LabelExportToFolder.Name = "LabelExportToFolder";
            // 
            // TextEditorExportToMap
            // 
            resources.ApplyResources(this.TextEditorExportToMap, "TextEditorExportToMap");
            this.TextEditorExportToMap.Name = "TextEditorExportToMap";
            this.TextEditorExportToMap.ValueChanged += new System.EventHandler(this.TextEditorExportToMap_ValueChanged);
            // 
            // ButtonExportToMap
            // 
            resources.ApplyResources(this.ButtonExportToMap, "ButtonExportToMap");
            this.ButtonExportToMap.Name = "ButtonExportToMap";
            this.ButtonExportToMap.Click += new System.EventHandler(this.ButtonExportToMap_Click);
            // 
            // LabelNumberOfBudgets
            // 
            resources.ApplyResources(this.LabelNumberOfBudgets, "LabelNumberOfBudgets");
            this.LabelNumberOfBudgets.Name = "LabelNumberOfBudgets";
            // 
            // LabelExported
            // 
            resources.ApplyResources(this.LabelExported, "LabelExported");
            this.LabelExported.Name = "LabelExported";
            // 
            // LabelMessage
            // 
            resources.ApplyResources(this.LabelMessage, "LabelMessage");
            resources.ApplyResources(appearance11, "appearance11");
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            appearance11.ForceApplyResources = "FontData|";
            this.LabelMessage.Appearance = appearance11;
            this.LabelMessage.Name = "LabelMessage";
            // 
            // LabelStartEinde
            // 
            resources.ApplyResources(this.LabelStartEinde, "LabelStartEinde");
            this.LabelStartEinde.Name = "LabelStartEinde";
            // 
            // GroupBoxStatus
            // 
            resources.ApplyResources(this.GroupBoxStatus, "GroupBoxStatus");
            this.GroupBoxStatus.Controls.Add(this.LabelMessage);
            this.GroupBoxStatus.Name = "GroupBoxStatus";
            // 
            // GroupBoxBestemming
            // 
            resources.ApplyResources(this.GroupBoxBestemming, "GroupBoxBestemming");
            this.GroupBoxBestemming.Controls.Add(this.TextEditorExportToMap);
            this.GroupBoxBestemming.Controls.Add(this.LabelExportToFolder);
            this.GroupBoxBestemming.Controls.Add(this.ButtonExportToMap);
            this.GroupBoxBestemming.Name = "GroupBoxBestemming";
            // 
            // GroupBoxVoortgang
            // 
            resources.ApplyResources(this.GroupBoxVoortgang, "GroupBoxVoortgang");
            this.GroupBoxVoortgang.Controls.Add(this.LabelNumberOfBudgets);
            this.GroupBoxVoortgang.Controls.Add(this.LabelExported);
            this.GroupBoxVoortgang.Controls.Add(this.LabelStartEinde);
            this.GroupBoxVoortgang.Name = "GroupBoxVoortgang";
            // 
            // ServerMapExporterenDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GroupBoxVoortgang);
            this.Controls.Add(this.GroupBoxBestemming);
            this.Controls.Add(this.GroupBoxStatus);
            this.Controls.Add(this.ButtonExporteren);
            this.Controls.Add(this.ButtonSluiten);
            this.Controls.Add(this.ButtonAfbreken);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "ServerMapExporterenDlg";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ServerMapExporteren_FormClosed);
            this.Load += new System.EventHandler(this.ServerMapExporteren_Load);
            this.Shown += new System.EventHandler(this.ServerMapExporterenDlg_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.TextEditorExportToMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupBoxStatus)).EndInit();
            this.GroupBoxStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GroupBoxBestemming)).EndInit();
            this.GroupBoxBestemming.ResumeLayout(false);
            this.GroupBoxBestemming.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupBoxVoortgang)).EndInit();
            this.GroupBoxVoortgang.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region controls

        private System.Windows.Forms.Button ButtonAfbreken;
        private System.Windows.Forms.Button ButtonExporteren;
        private System.Windows.Forms.Button ButtonSluiten;
        private UltraLabel LabelExportToFolder;
        private UltraTextEditor TextEditorExportToMap;
        private UltraButton ButtonExportToMap;
        private UltraLabel LabelNumberOfBudgets;
        private UltraLabel LabelExported;
        private UltraLabel LabelMessage;
        private UltraLabel LabelStartEinde;
        private UltraGroupBox GroupBoxStatus;
        private UltraGroupBox GroupBoxBestemming;
        private UltraGroupBox GroupBoxVoortgang;

        #endregion

        /// <summary>
        /// Inventaris is the first state and moves to Voorbereiding after the inventory.
        /// InUitvoering starts on Export, Afbreken follows an abort request, and Klaar comes at the
        /// end or after a failure. No code moves the status out of Klaar.
        /// </summary>
        private enum EStatus
        {
            Inventaris,
            Voorbereiding,
            InUitvoering,
            Afbreken,
            Klaar,
        }
    }
}
