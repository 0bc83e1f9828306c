/*
 * Checks every budget database under the tree's active folder, one at a time, and logs a message
 * for each database that is skipped or has structure problems. Uitvoeren reads the ticked steps,
 * collects databases from all subfolders recursively, sorts them by location, and hands the first
 * to a BackgroundWorker. Each RunWorkerCompleted writes the log line and starts the next database,
 * which forms a queue driven by completion events. m_Status moves from Voorbereiding to
 * InUitvoering to Klaar, or through Afbreken to Klaar, and it controls which buttons act and
 * whether the dialog may close.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Business.Interfaces;
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using static TalviNix.Data.BegrotingDb;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using LanraVan;
using Microsoft.ApplicationInsights;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace TalviNix.UI.Beheer
{
    #region MapControleDlg

    public class MapControleDlg : BDialog
    {
        #region Class BegrotingDbSorter

        /// <summary>
        /// Orders databases by GeefLocatie using culture-sensitive string comparison. A null entry
        /// sorts before any non-null one, and two nulls are equal.
        /// </summary>
        private class BegrotingDbSorter : IComparer<IBegrotingDb>
        {
            #region IComparer<BegrotingDb> Membranen

            public int Compare(IBegrotingDb x, IBegrotingDb y)
            {
                if ((x == null) || (y == null))
                {
                    if ((x == null) && (y == null))
                    {
                        return 0;
                    }
                    if (x != null)
                    {
                        return 1;
                    }
                    return -1;
                }
                return string.Compare(x.GeefLocatie(), y.GeefLocatie());
            }

            #endregion
        }

        #endregion

        #region Properties

        /// <summary>
        /// Write-only shortcut to the message label, so every status text shown to the user goes
        /// through this one setter.
        /// </summary>
        private string Melding
        {
            set { m_lblMelding.Text = value; }
        }

        #endregion

        #region MapControleDlg - Members

        private readonly IStructuurStatusFout _structuurStatusFout = IoC.Resolve<IStructuurStatusFout>();
        private readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
        private readonly IBegrotingFactory _begrotingFactory = IoC.Resolve<IBegrotingFactory>();
        private readonly Microsoft.Extensions.Logging.ILogger<MapControleDlg> _logger = IoC.ResolveLogger<MapControleDlg>();
        private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();
        private readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();

        /// <summary>
        /// Shared between the button handlers, the form-closing guard and the worker completion
        /// handler. It is only read or written on the UI thread.
        /// </summary>
        private EStatus m_Status;
        /// <summary>
        /// Bit flags of the selected check steps, passed as a whole to ControleerStructuur.
        /// </summary>
        private EBegrotingControleStap m_BegrotingControlestappen;

        private readonly BucDirTree m_DirTree;
        private readonly IMap m_Map = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType);
        /// <summary>
        /// Number of characters cut from the front of each database location for display and
        /// logging. It is set by BepaalRootmapLengte.
        /// </summary>
        private int m_RootmapLengte;
        /// <summary>
        /// Queue of databases still to be checked. BegrotingControle consumes it from the front.
        /// </summary>
        private readonly List<IBegrotingDb> Begrotingen = new List<IBegrotingDb>();
        /// <summary>
        /// Incremented on the worker thread and read by Afsluiten only after the last completion
        /// event.
        /// </summary>
        private int m_AantalBegrotingenGecontroleerd;
        private BackgroundWorker m_BackgroundWorker;
        /// <summary>
        /// Shortened location of the database currently being checked. It is set before the worker
        /// starts and used as the log key in the completion handler.
        /// </summary>
        private string BegrotingLocatie;
        /// <summary>
        /// Result message from DoWork, handed to the completion handler through this field. It is
        /// reset at the start of each database.
        /// </summary>
        private string m_LogboekMelding;

        #endregion

        #region Private methodes

        public MapControleDlg(BucDirTree dirTree)
        {
            InitializeComponent();

            m_DirTree = dirTree;
            // Text already holds the caption applied from resources by InitializeComponent.
            Melding = Text;
        }

        /// <summary>
        /// Finds the position of the last backslash in m_DirTree.Directory. For
        /// "C:\Data\Begrotingen" that is 7, so a location "C:\Data\Begrotingen\A\b.db" later shows
        /// as "\Begrotingen\A\b.db". An empty path or a path without a backslash gives 0, so
        /// nothing is cut.
        /// </summary>
        private void BepaalRootmapLengte()
        {
            string pad = m_DirTree.Directory;
            m_RootmapLengte = 0;
            if (!string.IsNullOrEmpty(pad))
            {
                int index = pad.LastIndexOf('\\');
                if (index >= 0) m_RootmapLengte = index;
            }
        }

        private void LeesBegrotingControlestappen()
        {
            // When no value is stored, the default enables five steps but leaves
            // MaximaleNauwkeurigheid off.
            m_BegrotingControlestappen = (EBegrotingControleStap)(_lanraVan.Option.BegrotingControlSteps.Value ?? (int)(EBegrotingControleStap.HierarchieElementen | EBegrotingControleStap.Kostenposten | EBegrotingControleStap.Middelen | EBegrotingControleStap.Elementen | EBegrotingControleStap.Meetstaten));
        }

        private void BewaarBegrotingControlestappen()
        {
            _lanraVan.Option.BegrotingControlSteps.SetValue((int)m_BegrotingControlestappen, "User");
        }

        private void Uitvoeren()
        {
            // The selection is read from the list and saved before anything else runs, so it
            // persists even if collecting databases throws.
            BepaalBegrotingControlestappen();
            BepaalRootmapLengte();
            m_AantalBegrotingenGecontroleerd = 0;
            try
            {
                string pad = m_DirTree.GeefActiefPad();
                Begrotingen.Clear();
                InventariseerBegrotingen(pad);
                // Sorting after the recursive collection makes the check order independent of the
                // order folders are traversed.
                Begrotingen.Sort(new BegrotingDbSorter());
                MaakBackgroundWorker();
                BegrotingControle();
            }
            catch (Exception e)
            {
                _logger.LogExceptionWithMessage(e);
                // An exception here ends the run as Klaar, so FormClosing no longer blocks
                // closing.
                m_Status = EStatus.Klaar;
            }
        }

        private void Afsluiten()
        {
            if (m_Status == EStatus.Klaar)
            {
                Melding = string.Format(ProjectResources.TRMapcontroleKlaar, m_AantalBegrotingenGecontroleerd, Environment.NewLine);
            }
        }

        /// <summary>
        /// Depth-first recursion. Each folder first adds its own databases with filter "*", then
        /// descends into every subfolder that m_Map reports.
        /// </summary>
        private void InventariseerBegrotingen(string pad)
        {
            string filter = "*";
            Begrotingen.AddRange(_begrotingFactory.GeefBegrotingen(pad, filter));

            string[] mappen = m_Map.Submappen(pad, true).ToArray();
            foreach (string map in mappen)
            {
                InventariseerBegrotingen(map);
            }
        }

        /// <summary>
        /// Runs on the pool thread, so it touches no controls. Its only result is m_LogboekMelding
        /// plus the counter and shared status object.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IBegrotingDb begroting = e.Argument as IBegrotingDb;
            if (begroting == null) return;

            m_LogboekMelding = null;
            _bucStatusbar.IsActief = false;

            string opgensttGeopendDoor;
            var status = begroting.GeefBegrotingOpenStatus(false, out opgensttGeopendDoor);
            // A database opened by someone else is skipped, and that person's name goes into the
            // log message.
            if (status != EOpenBegrotingStatus.OpenVoorAlleGebruikers && !string.IsNullOrEmpty(opgensttGeopendDoor))
            {
                m_LogboekMelding = string.Format(ProjectResources.TRBgrGeopendDoorGeenControle, opgensttGeopendDoor);
                return;
            }

            if (BucBeheerWeergave.IsBegrotingOpen(begroting) != EOpenBegrotingStatus.OpenVoorAlleGebruikers)
            {
                m_LogboekMelding = ProjectResources.TRE2;
                return;
            }

            // If reading fails, the message tells an outdated database apart from one that cannot
            // be opened. The database is closed before returning either way.
            if (!begroting.LeesBegroting() || !begroting.Inlezen(true) || (begroting._Begroting == null))
            {
                if (begroting._Verouderd)
                {
                    m_LogboekMelding = ProjectResources.TRBgrVerouderdGeenControle;
                }
                else
                {
                    m_LogboekMelding = ProjectResources.TRBgrKanNietGeopendWorden;
                }
                begroting.Sluiten();
                return;
            }
            begroting.ControleerFileheaderVersie();
            // A damaged file is only flagged, without running the structure checks. In both
            // branches the database still counts as checked.
            if (begroting._Verstoord)
            {
                _structuurStatusFout.VoegStatusToe(EStructuurStatusFout.DatabaseInhoudIsVerstoord);
            }
            else
            {
                _structuurStatusFout.ZetStatusOpGeen();
                _structuurStatusFout.WijzigControleerBegrotingStatus(EControleerBegrotingStatus.Mapcontrole);
                // The structure checks run inside the BLogboekFilter scope, which is disposed when
                // they finish.
                using (new BLogboekFilter(false))
                {
                    begroting.ControleerStructuur(m_BegrotingControlestappen);
                    begroting.ControleerLosseKostenpostenMiddelen(false);
                }
            }
            m_AantalBegrotingenGecontroleerd++;

            // Any status other than Geen, whether from damage or from the checks, produces a log
            // message and a telemetry event with the status, saving version and location type.
            if (_structuurStatusFout.Status != EStructuurStatusFout.Geen)
            {
                m_LogboekMelding = ProjectResources.TRBgrProbleemEerstControlerenRepareren;

                Dictionary<string, string> properties = new Dictionary<string, string>
                {
                    { "StructuurStatus", _structuurStatusFout.Status.ToString() },
                    { "OpgeslagenDoorVersie", begroting._Begroting!._OpgeslagenDoorVersie },
                    { "LocatieType", begroting._LocatieType.ToString() }
                };
                _telemetryClient.TrackEvent("VerstoordeBegroting", properties);
            }
            begroting.Sluiten();

            _bucStatusbar.IsActief = true;
        }

        private void MaakBackgroundWorker()
        {
            // The worker is created once and reused for every database in the queue. Only one run
            // is active at a time because the next one starts from the completion handler.
            if (m_BackgroundWorker != null) return;

            m_BackgroundWorker = new BackgroundWorker
            {
                WorkerReportsProgress = false,
                WorkerSupportsCancellation = false
            };
            m_BackgroundWorker.DoWork += BackgroundWorker_DoWork;
            m_BackgroundWorker.RunWorkerCompleted += BackgroundWorker_Completed;
        }

        /// <summary>
        /// Raised on the UI thread after DoWork ends. Here the log line is written and the next
        /// database is started.
        /// </summary>
        private void BackgroundWorker_Completed(object? sender, RunWorkerCompletedEventArgs e)
        {
            if (string.IsNullOrEmpty(BegrotingLocatie)) return;
            if (!string.IsNullOrEmpty(m_LogboekMelding)) _logboek.Toevoegen(BegrotingLocatie, m_LogboekMelding);
            // An exception from DoWork is logged and stops the whole queue.
            if (e.Error != null)
            {
                _logboek.Toevoegen(BegrotingLocatie, ProjectResources.TRProbleemOpgetreden + @": " + e.Error.Message);
                m_Status = EStatus.Klaar;
                return;
            }

            // Abort is honoured only between databases: the current check always finishes, because
            // the worker does not support cancellation.
            if (m_Status == EStatus.Afbreken)
            {
                m_Status = EStatus.Klaar;
                Afsluiten();
            }
            else
            {
                BegrotingControle();
            }
        }

        private void MaakBegrotingLocatie(IBegrotingDb begroting)
        {
            string pad = begroting.GeefLocatie();
            // Strips the root prefix when the location is longer than m_RootmapLengte. Otherwise
            // the full location is kept.
            BegrotingLocatie = pad.Length > m_RootmapLengte ? pad.Substring(m_RootmapLengte) : pad;
        }

        private void BegrotingControle()
        {
            if (Begrotingen.Count == 0)
            {
                m_Status = EStatus.Klaar;
                Afsluiten();
            }
            else
            {
                IBegrotingDb begroting = Begrotingen[0];
                // Removes the front element, which is the one just read, so the list shrinks by
                // one per cycle until the Count check ends the run.
                Begrotingen.Remove(begroting);
                MaakBegrotingLocatie(begroting);
                Melding = string.Format(ProjectResources.TRControleVan, Path.GetDirectoryName(BegrotingLocatie), Environment.NewLine, Path.GetFileName(BegrotingLocatie));
                // DoWork receives the database as e.Argument.
                m_BackgroundWorker?.RunWorkerAsync(begroting);
            }
        }

        private void MapControleDlg_Load(object? sender, EventArgs e)
        {
            Melding = string.Format(ProjectResources.TRControleBegrotingenInMap, Environment.NewLine, m_DirTree.GeefActiefPad());
            LeesBegrotingControlestappen();

            // type doorlopen van het begrotingscontroletype en er een controle voor aan maken --
            foreach (EBegrotingControleStap type in Enum.GetValues(typeof(EBegrotingControleStap)))
            {
                // Allemaal is not offered as a choice. Every other value must have a case in
                // GeefBegrotingControleStapOmschrijving, or its default arm throws.
                if (type == EBegrotingControleStap.Allemaal) continue;
                string omschrijving = GeefBegrotingControleStapOmschrijving(type);
                if (string.IsNullOrEmpty(omschrijving)) continue;
                // An item is ticked when its flag is set in the stored selection.
                CheckState status = (m_BegrotingControlestappen & type) == 0 ? CheckState.Unchecked : CheckState.Checked;
                m_lbxControles.Items.Add(omschrijving, status);
            }
        }

        private void BepaalBegrotingControlestappen()
        {
            m_BegrotingControlestappen = 0;
            foreach (string? controle in m_lbxControles.CheckedItems)
            {
                EBegrotingControleStap stap = GeefBegrotingControleStap(controle);
                m_BegrotingControlestappen |= stap;
            }
            BewaarBegrotingControlestappen();
        }

        /// <summary>
        /// The returned texts double as list items and as lookup keys in GeefBegrotingControleStap,
        /// so they must be distinct.
        /// </summary>
        private static string GeefBegrotingControleStapOmschrijving(EBegrotingControleStap stap)
        {
            return stap switch
            {
                EBegrotingControleStap.Elementen => ProjectResources.TRElementen,
                EBegrotingControleStap.Kostenposten => ProjectResources.TRKostenposten,
                EBegrotingControleStap.MaximaleNauwkeurigheid => ProjectResources.TRMaximaleNauwkeurigheid,
                EBegrotingControleStap.Meetstaten => ProjectResources.TRMeetstaten,
                EBegrotingControleStap.Middelen => ProjectResources.TRMiddelen,
                EBegrotingControleStap.HierarchieElementen => ProjectResources.TRHierarchieElementen,
                _ => throw new InvalidEnumArgumentException(nameof(stap))
            };
        }

        /// <summary>
        /// Reverses GeefBegrotingControleStapOmschrijving by comparing texts. It returns 0, which
        /// adds no flag, when nothing matches.
        /// </summary>
        private static EBegrotingControleStap GeefBegrotingControleStap(string omschrijving)
        {
            foreach (EBegrotingControleStap type in Enum.GetValues(typeof(EBegrotingControleStap)))
            {
                if (omschrijving == GeefBegrotingControleStapOmschrijving(type)) return type;
            }
            return 0;
        }

        #endregion

        #region Event Handlers

        private void Uitvoeren_Click(object? sender, EventArgs e)
        {
            // Only starts from Voorbereiding, so repeated clicks during or after a run do nothing.
            if (m_Status != EStatus.Voorbereiding) return;
            m_Status = EStatus.InUitvoering;
            Uitvoeren();
        }

        private void Afbreken_Click(object? sender, EventArgs e)
        {
            // Only sets the flag. The completion handler stops the queue after the current
            // database finishes.
            if (m_Status != EStatus.InUitvoering) return;
            Melding = ProjectResources.TRBezigMetAfbreken;
            m_Status = EStatus.Afbreken;
        }

        private void Sluiten_Click(object? sender, EventArgs e)
        {
            Close();
        }

        private void MapControleDlg_FormClosing(object? sender, FormClosingEventArgs e)
        {
            // Closing is refused while a check is running or being aborted, so the worker never
            // completes on a closed form.
            if ((m_Status != EStatus.Voorbereiding) && (m_Status != EStatus.Klaar)) e.Cancel = true;
        }

        private void MapControleDlg_FormClosed(object? sender, FormClosedEventArgs e)
        {
            m_BackgroundWorker?.Dispose();
            m_BackgroundWorker = null;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapControleDlg));
            this.m_lblMelding = new System.Windows.Forms.Label();
            this.m_btnAfbreken = new System.Windows.Forms.Button();
            this.m_btnUitvoeren = new System.Windows.Forms.Button();
            this.m_btnSluiten = new System.Windows.Forms.Button();
            this.m_lbxControles = new System.Windows.Forms.CheckedListBox();
            this.m_lblControles = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_lblMelding
            // 
            resources.ApplyResources(this.m_lblMelding, "m_lblMelding");
            this.m_lblMelding.Name = "m_lblMelding";
            // 
            // m_btnAfbreken
            // 
            resources.ApplyResources(this.m_btnAfbreken, "m_btnAfbreken");
            this.m_btnAfbreken.Name = "m_btnAfbreken";
            this.m_btnAfbreken.UseVisualStyleBackColor = true;
            this.m_btnAfbreken.Click += new System.EventHandler(this.Afbreken_Click);
            // 
            // m_btnUitvoeren
            // 
            resources.ApplyResources(this.m_btnUitvoeren, "m_lblUitvoeren");
            this.m_btnUitvoeren.Name = "m_lblUitvoeren";
            this.m_btnUitvoeren.UseVisualStyleBackColor = true;
            this.m_btnUitvoeren.Click += new System.EventHandler(this.Uitvoeren_Click);
            // 
            // m_btnSluiten
            // 
            resources.ApplyResources(this.m_btnSluiten, "m_btnSluiten");
            this.m_btnSluiten.Name = "m_btnSluiten";
            this.m_btnSluiten.UseVisualStyleBackColor = true;
            this.m_btnSluiten.Click += new System.EventHandler(this.Sluiten_Click);
            // 
            // m_lbxControles
            // 
            resources.ApplyResources(this.m_lbxControles, "m_lbxControles");
            this.m_lbxControles.CheckOnClick = true;
            this.m_lbxControles.FormattingEnabled = true;
            this.m_lbxControles.Name = "m_lbxControles";
            // 
            // m_lblControles
            // 
            resources.ApplyResources(this.m_lblControles, "m_lblControles");
            this.m_lblControles.Name = "m_lblControles";
            // 
            // MapControleDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_lblControles);
            this.Controls.Add(this.m_lbxControles);
            this.Controls.Add(this.m_btnUitvoeren);
            this.Controls.Add(this.m_btnSluiten);
            this.Controls.Add(this.m_btnAfbreken);
            this.Controls.Add(this.m_lblMelding);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "MapControleDlg";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MapControleDlg_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MapControleDlg_FormClosed);
            this.Load += new System.EventHandler(this.MapControleDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Target of the Melding setter.
        /// </summary>
        private System.Windows.Forms.Label m_lblMelding;
        private System.Windows.Forms.Button m_btnAfbreken;
        private System.Windows.Forms.Button m_btnUitvoeren;
        private System.Windows.Forms.Button m_btnSluiten;
        private System.Windows.Forms.CheckedListBox m_lbxControles;
        private System.Windows.Forms.Label m_lblControles;
        /// <summary>
        /// Not assigned by InitializeComponent, so Dispose skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Voorbereiding is the default value of m_Status before any run.
        /// </summary>
        private enum EStatus
        {
            Voorbereiding,
            InUitvoering,
            Afbreken,
            Klaar,
        }
    }

    #endregion
}
