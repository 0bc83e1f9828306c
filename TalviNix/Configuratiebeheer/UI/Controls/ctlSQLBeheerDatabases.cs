/*
 * Lists SQL databases from a host-supplied DataTable in an Infragistics grid. A toolbar creates,
 * upgrades, adds, fills and removes databases, and a checkbox column picks the company database.
 * The host sets ServerNaam, HuidigeDatabaseVersie, Verbonden, the SQL manager and the table. Each
 * of those setters reruns SetMenuitems, which decides per tool whether it is visible and enabled
 * from the connection state, the server name, and the active row's version and application.
 * Toolbar clicks reach the action methods through ToolClick; these change the shared table, rebind
 * the grid and report progress through UpdateStatus. Ticking a company-database box calls the
 * registered IBeheerBedrijfsdatabase service, and on success the other rows are unchecked.
 */
#region Using Directives

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ApplicationType = TalviNix.Configuratiebeheer.Enumeraties.ApplicationType;
using IxtavoStatusEventArgs = TalviNix.Configuratiebeheer.BL.IxtavoStatusEventArgs;
using UpdateStatusEventHandler = TalviNix.Configuratiebeheer.BL.UpdateStatusEventHandler;
using TalviNix.Configuratiebeheer.UI;
using Configuratie = TalviNix.Configuratiebeheer.BL.Configuratie;
using clsSqlManagerBase = TalviNix.Configuratiebeheer.BL.SqlDb.clsSqlManagerBase;
using clsSqlManager = TalviNix.Configuratiebeheer.BL.SqlDb.clsSqlManager;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.Configuratiebeheer.Enumeraties;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using TalviNix.Configuratiebeheer.Structures;
using TalviNix.Business.ConnectionStrings;
using TalviNix.DependencyConfiguration;
using System.Collections.Generic;

#endregion

namespace TalviNix.Configuratiebeheer.UI.Controls
{
    /// <summary>
    /// The grid binds straight to the DataTable reference the host passes in, so rows added or
    /// removed by the actions land in that same table object.
    /// </summary>
    public class ctlSqlBeheerDatabases : UserControl
    {
        #region Private Constants

        /// <summary>
        /// These keys must match the ButtonTool keys created in InitializeComponent.
        /// </summary>
        private const string c_mnu_DatabaseToevoegen = "DatabaseToevoegen";
        /// <summary>
        /// Keys of the Bijwerken, Vullen and Verwijderen tools; ToolClick switches on them and
        /// ZetMenuoptieAanUit looks the tools up by them.
        /// </summary>
        private const string c_mnu_DatabaseBijwerken = "DatabaseBijwerken";
        private const string c_mnu_DatabaseVullen = "DatabaseVullen";
        private const string c_mnu_DatabaseVerwijderen = "DatabaseVerwijderen";

        /// <summary>
        /// Column names of the bound DataTable. InitializeLayout, InitializeRow and the actions
        /// look columns up by these keys, so the table given through Databases needs all seven.
        /// </summary>
        private const string c_KolomDatabase = "Database";
        private const string c_KolomVersie = "Versie";
        private const string c_KolomApplicatie = "Applicatie";
        private const string c_KolomBedrijfsdatabase = "Bedrijfsdatabase";
        private const string c_KolomDatumGemaakt = "Gemaakt";
        private const string c_KolomConnectionString = "ConnectionString";
        /// <summary>
        /// Display copy of the connection string. The raw value in ConnectionString stays hidden
        /// and is the one used for lookups and configuration calls.
        /// </summary>
        private const string c_KolomConnectionStringSafe = "ConnectionStringSafe";

        /// <summary>
        /// Sentinel server name. When ServerNaam holds this value the control works in
        /// connection-string mode, and DatabaseVullen passes it as the server argument.
        /// </summary>
        private const string c_AndereDatabases = "AndereDatabases";

        /// <summary>
        /// Versie text that marks an empty database; a row must show exactly this text for Vullen
        /// to be enabled.
        /// </summary>
        private const string c_VersieLegeDatabase = "Leeg";

        #endregion

        #region Private Enums

        /// <summary>
        /// Where a database version stands relative to a reference version; Geen means the two were
        /// not compared.
        /// </summary>
        private enum VersieType
        {
            Geen,
            Gelijk,
            Groter,
            Kleiner
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// Passed to the configuration when databases are added or removed, and checked in
        /// DatabaseBijwerken to decide the legacy flag.
        /// </summary>
        private readonly ApplicationType _ApplicatieType;
        /// <summary>
        /// Rows whose Applicatie value equals this name count as this application's own. They show
        /// without "Toon alle", their company-database box is editable, and only they can enable
        /// Bijwerken.
        /// </summary>
        private readonly string _ApplicatieNaam;
        private readonly BL.Configuratie _Configuratie;
        /// <summary>
        /// Set through InstellenSqlManager after construction. The create, upgrade, fill and add
        /// actions all call it, so the host must hand it over before those tools are used.
        /// </summary>
        private clsSqlManager _SqlManager;

        /// <summary>
        /// Starts empty, which keeps Toevoegen disabled until the host sets a server name.
        /// </summary>
        private string _ServerNaam = string.Empty;
        /// <summary>
        /// Script version that rows are compared against when SetMenuitems decides whether
        /// Bijwerken is enabled.
        /// </summary>
        private string _HuidigeDatabaseVersie = string.Empty;

        private DataTable _Databases;

        /// <summary>
        /// True only while Initialiseren runs; BeforeRowActivate checks it.
        /// </summary>
        private bool _Initialiseer;
        /// <summary>
        /// Backing field for Verbonden. While it is false, every toolbar tool is disabled.
        /// </summary>
        private bool _IsServerVerbonden;
        #endregion

        #region Public Constructors

        /// <summary>
        /// InitializeComponent must run first, because Initialiseren touches the checkbox and the
        /// toolbar tools it creates.
        /// </summary>
        public ctlSqlBeheerDatabases(ApplicationType applicatieType, string applicatieNaam, BL.Configuratie configuratie)
        {
            InitializeComponent();
            _ApplicatieType = applicatieType;
            _ApplicatieNaam = applicatieNaam;
            _Configuratie = configuratie;
            // The as cast gives null when the service is not registered, and every
            // company-database selection then reports failure.
            Bedrijfsdatabase = ServiceProviderRegister.ServiceProvider.GetService(typeof(IBeheerBedrijfsdatabase)) as IBeheerBedrijfsdatabase;

            // Runs with the defaults: not connected, empty server name and no table. As a result
            // all four tools end disabled, and the checkbox ends enabled because SetMenuitems runs
            // after SetControls.
            Initialiseren();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Every setter here re-runs SetMenuitems, so the toolbar ends up consistent whatever order
        /// the properties are assigned in.
        /// </summary>
        public bool Verbonden
        {
            get { return _IsServerVerbonden; }
            set
            {
                _IsServerVerbonden = value;
                SetMenuitems(_HuidigeDatabaseVersie, _ServerNaam, string.Empty);
            }
        }

        /// <summary>
        /// The toolbar follows a new value at once. Which columns are hidden is decided only in
        /// InitializeLayout.
        /// </summary>
        [System.ComponentModel.Description("Sql servernaam")]
        [System.ComponentModel.Category("Data")]
        public string ServerNaam
        {
            get { return _ServerNaam; }
            set
            {
                _ServerNaam = value;
                SetMenuitems(_HuidigeDatabaseVersie, _ServerNaam, string.Empty);
            }
        }

        /// <summary>
        /// Gemaakt shows in normal mode only. ToonKolomConnectionString is its exact opposite.
        /// </summary>
        private bool ToonKolomDatumGemaakt
        {
            get { return _ServerNaam != c_AndereDatabases; }
        }

        private bool ToonKolomConnectionString
        {
            get { return _ServerNaam == c_AndereDatabases; }
        }

        /// <summary>
        /// ServerNaam equal to c_AndereDatabases switches the control to databases identified by
        /// connection string. The creation date is hidden and the connection string shown, Vullen
        /// and Verwijderen are offered, and Bijwerken is hidden.
        /// </summary>
        private bool IsConnectionStringDatabaseSet
        {
            get { return _ServerNaam == c_AndereDatabases; }
        }
        

        /// <summary>
        /// Assigning a table binds it to the grid, which initialises the layout and every row. The
        /// add, fill and delete actions then edit this same table in place.
        /// </summary>
        [System.ComponentModel.Description("Lijst van databases")]
        [System.ComponentModel.Category("Data")]
        public DataTable Databases
        {
            get { return _Databases; }
            set
            {
                _Databases = value;
                BindDatabasesTableToGrid();
            }
        }

        /// <summary>
        /// A dot-separated version whose segments must each parse as Int16 in Controleerversie. The
        /// empty default makes every comparison return Geen.
        /// </summary>
        [System.ComponentModel.Description("Huidige versie van de dababase scripts.")]
        [System.ComponentModel.Category("Data")]
        public string HuidigeDatabaseVersie
        {
            get { return _HuidigeDatabaseVersie; }
            set
            {
                _HuidigeDatabaseVersie = value;
                SetMenuitems(_HuidigeDatabaseVersie, _ServerNaam, string.Empty);
            }
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Raised for every status text, including the empty text each action sends from its
        /// finally block to clear the status.
        /// </summary>
        public event UpdateStatusEventHandler UpdateStatus;

        /// <summary>
        /// Raises the event synchronously on the calling thread; with no subscribers the status is
        /// dropped.
        /// </summary>
        protected virtual void OnUpdateStatus(IxtavoStatusEventArgs e)
        {
            if (UpdateStatus != null) UpdateStatus(this, e);
        }

        #endregion

        #region Private Methods

        
        /// <summary>
        /// Reassigns DataSource even when it holds the same table, so the grid reloads after the
        /// table changed. The tools are then recomputed without a row's application name, so
        /// Bijwerken stays disabled until a row is activated again, unless the application name
        /// itself is empty.
        /// </summary>
        private void BindDatabasesTableToGrid()
        {
            ugrdDatabases.DataSource = _Databases;
            SetMenuitems(_HuidigeDatabaseVersie, _ServerNaam, string.Empty);
        }

        /// <summary>
        /// Public hand-off of the manager used by the database actions. The toolbar is recomputed,
        /// although none of its rules look at the manager.
        /// </summary>
        public void InstellenSqlManager(clsSqlManager sqlManager)
        {
            _SqlManager = sqlManager;
            SetMenuitems(_HuidigeDatabaseVersie, _ServerNaam, string.Empty);
        }

        #region Private Events UI-controls

        /// <summary>
        /// Dispatches toolbar clicks by tool key; any other key is ignored.
        /// </summary>
        private void SqlDatabasesToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case c_mnu_DatabaseToevoegen:
                    // In connection-string mode adding registers an existing database; otherwise a
                    // new one is created on ServerNaam. The guards below repeat the tool
                    // visibility that SetMenuitems sets.
                    if (this.IsConnectionStringDatabaseSet)
                        this.DatabaseToevoegen();
                    else
                        this.DatabaseAanmaken();
                    break;
                case c_mnu_DatabaseBijwerken:
                    if (this.IsConnectionStringDatabaseSet)
                        break;
                    else
                        this.DatabaseBijwerken();
                    break;
                case c_mnu_DatabaseVullen:
                    if (!this.IsConnectionStringDatabaseSet)
                        break;
                    else
                        this.DatabaseVullen();
                    break;
                // Verwijderen is dispatched in either mode; SetMenuitems shows its tool only in
                // connection-string mode.
                case c_mnu_DatabaseVerwijderen:
                    this.DatabaseVerwijderen();
                    break;
            }
        }

        private void DatabasesGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            ugrdDatabases.Dock = DockStyle.Fill;
            // With OnUpdate, cell edits reach the DataTable only when the row's Update() is
            // called, which is why the selection code commits rows itself.
            ugrdDatabases.UpdateMode = UpdateMode.OnUpdate;

            // InitializeLayout can run again each time DataSource is set, and
            // BindDatabasesTableToGrid sets it after every add, fill and delete. The flag
            // subscribes CellChange and BeforeEnterEditMode only once; a second subscription would
            // run the selection and its message twice.
            if (!AreGridEventhandlersLoaded)
            {
                ugrdDatabases.CellChange += DatabasesGrid_CellChange;
                ugrdDatabases.BeforeEnterEditMode += DatabasesGrid_BeforeEnterEditMode;
                AreGridEventhandlersLoaded = true;
            }

            // Single band, with no adding or deleting through the grid. Cell updates are allowed
            // here, and InitializeRow narrows them to the company-database checkbox.
            e.Layout.BorderStyle = UIElementBorderStyle.Solid;
            e.Layout.CaptionVisible = DefaultableBoolean.False;
            e.Layout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            e.Layout.ScrollStyle = ScrollStyle.Immediate;
            e.Layout.TabNavigation = TabNavigation.NextControlOnLastCell;
            e.Layout.ViewStyle = ViewStyle.SingleBand;
            e.Layout.ViewStyleBand = ViewStyleBand.Horizontal;
            e.Layout.GroupByBox.Hidden = false;
            e.Layout.GroupByBox.PromptAppearance.BackGradientStyle = GradientStyle.Horizontal;

            e.Layout.Override.AllowAddNew = AllowAddNew.No;
            e.Layout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            e.Layout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            e.Layout.Override.AllowDelete = DefaultableBoolean.False;
            e.Layout.Override.AllowUpdate = DefaultableBoolean.True;
            e.Layout.Override.AllowGroupBy = DefaultableBoolean.False;
            e.Layout.Override.AllowGroupMoving = AllowGroupMoving.NotAllowed;
            e.Layout.Override.AllowGroupSwapping = AllowGroupSwapping.NotAllowed;
            e.Layout.Override.GroupByRowInitialExpansionState = GroupByRowInitialExpansionState.Collapsed;
            e.Layout.Override.AllowMultiCellOperations = AllowMultiCellOperation.None;
            e.Layout.Override.AllowRowLayoutCellSizing = RowLayoutSizing.None;
            e.Layout.Override.AllowRowLayoutColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
            e.Layout.Override.CellClickAction = CellClickAction.Default;
            e.Layout.Override.CellPadding = 0;
            // Clicking a header sorts on that column alone.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            e.Layout.Override.HeaderStyle = HeaderStyle.XPThemed;
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.ActiveCellAppearance.BorderColor = System.Drawing.SystemColors.Highlight;
            e.Layout.Override.ActiveCellAppearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            e.Layout.Override.CellAppearance.BorderColor = System.Drawing.Color.Silver;
            e.Layout.Override.CellAppearance.TextTrimming = TextTrimming.EllipsisCharacter;
            e.Layout.Override.HeaderAppearance.TextHAlign = HAlign.Left;
            e.Layout.Override.RowAppearance.BackColor = System.Drawing.SystemColors.Window;
            e.Layout.Override.RowAppearance.BorderColor = System.Drawing.Color.Silver;
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;
            e.Layout.Override.FilterUIType = FilterUIType.FilterRow;
            e.Layout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Default;
            e.Layout.Override.FilterOperandStyle = FilterOperandStyle.Edit;
            e.Layout.Override.FilterOperandDropDownItems = FilterOperandDropDownItems.Custom;

            // Each Init method addresses its column by key in band 0. The ConnectionString column
            // gets only the hidden flag in ZetKolomHidden.
            InitKolomDatabase(e);
            InitKolomApplicatie(e);
            InitKolomBedrijfsdatabase(e);
            InitKolomGemaakt(e);
            InitKolomVersie(e);
            InitKolomConnectionString(e);

            // Column visibility follows ServerNaam as it is when the layout is initialised. Set
            // ServerNaam before Databases so the right columns show.
            ZetKolomHidden(e);
            ZetKolomVolgorde(e);
        }

        /// <summary>
        /// Runs for each row when the table is bound and again on every Refresh with
        /// FireInitializeRow. Visibility and cell editability are therefore recomputed from the
        /// row's current values each time.
        /// </summary>
        private void DatabasesGrid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (!e.Row.IsDataRow)
                return;

            // The static Equals compares the cell object, so a DBNull application never matches.
            bool rijIsVanApplicatie = ((Equals(e.Row.Cells[c_KolomApplicatie].Value, _ApplicatieNaam)));
            // Rows of other applications are hidden unless "Toon alle" is checked.
            e.Row.Hidden = !(uchkSqlDatabasesToonAlle.Checked) && !rijIsVanApplicatie;

            foreach (var cell in e.Row.Cells)
            {
                // Only Bedrijfsdatabase can be edited, and only on rows of this application. On
                // other rows the checkbox is shown disabled.
                if (((string)cell.Column.Key) != c_KolomBedrijfsdatabase)
                {
                    cell.Activation = Activation.ActivateOnly;
                    continue;
                }

                if (rijIsVanApplicatie)
                {
                    cell.Style = ColumnStyle.CheckBox;
                    cell.Activation = Activation.AllowEdit;
                    continue;
                }
                cell.Style = ColumnStyle.CheckBoxWithDropDownEdit;
                cell.Activation = Activation.Disabled;
            }
        }

        private void ugrdDatabases_BeforeRowActivate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // Skipped while Initialiseren runs.
            if (_Initialiseer) return;
            SetControls();
            // Uses the version and application of the row about to become active, so the toolbar
            // follows the selection rather than the previous row.
            SetMenuitems(e.Row.Cells[c_KolomVersie].Text, _ServerNaam, e.Row.Cells[c_KolomApplicatie].Text);
        }

        /// <summary>
        /// With no active cell, the null-conditional makes the key test false, so the bool cast is
        /// never reached.
        /// </summary>
        private void DatabasesGrid_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A checked company-database cell cannot be edited, so the company database can only
            // move by checking another row and can never be cleared. As a result CellChange only
            // sees a box being checked.
            if (ugrdDatabases.ActiveCell?.Column.Key == c_KolomBedrijfsdatabase &&
                (bool)ugrdDatabases.ActiveCell.Value) e.Cancel = true;
        }

        /// <summary>
        /// Fires as the box is ticked, before the edit reaches the DataTable. The selection routine
        /// commits the row itself when the service accepts it.
        /// </summary>
        private void DatabasesGrid_CellChange(object sender, CellEventArgs e)
        {
            if ((e.Cell.Column.Key != c_KolomBedrijfsdatabase)) return;

            // When the selection fails, the box is reset and the other rows keep their state.
            if (!DatabaseSelecterenAlsBedrijfsDatabase(e.Cell.Row))
            {
                // Undoes the tick in the grid cell only. The row was not updated, so the DataTable
                // keeps its old value.
                e.Cell.Value = false;
                return;
            }

            // Only after a successful selection are all other checked rows cleared and committed,
            // leaving exactly one row marked.
            var isNotActiveCellAndBedrijfsDatabase = (UltraGridRow r) => {
                            return (bool)r.Cells[c_KolomBedrijfsdatabase].Value && r != e.Cell.Row;
                    };

            // Rows hidden by the "Toon alle" filter are in Rows too, so a checked row of another
            // application is cleared as well.
            foreach (UltraGridRow row in this.ugrdDatabases.Rows.Where(isNotActiveCellAndBedrijfsDatabase))
            {
                row.Cells[c_KolomBedrijfsdatabase].Value = false;
                // Each cleared row is committed right away, so the table matches the grid.
                row.Update();
            }

            // Reached only after the service accepted the new company database and the other rows
            // were cleared.
            MessageBox.Show(this, Ixtavo.Configuratiebeheer.Properties.Resources.AndereBedrijfsdatabaseEerstHerstarten, "Database selecteren", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        private void uchkSqlDatabasesToonAlle_CheckedChanged(object sender, EventArgs e)
        {
            // Re-runs InitializeRow for every row so the Hidden flags follow the checkbox.
            ugrdDatabases.Rows.Refresh(RefreshRow.FireInitializeRow);
        }

        #endregion Private Events UI-controls

        #region Private Methods

        /// <summary>
        /// The finally clears the guard even when SetMenuitems throws from ZetMenuoptieAanUit, so
        /// later row activations are not suppressed.
        /// </summary>
        private void Initialiseren()
        {
            _Initialiseer = true;
            try
            {
                SetControls();
                SetMenuitems(_HuidigeDatabaseVersie, _ServerNaam, string.Empty);
            }
            finally
            {
                _Initialiseer = false;
            }
        }

        /// <summary>
        /// Scans the bound table, not the grid, so rows hidden by the filter are found too.
        /// </summary>
        private DataRow ZoekConnectionString(string connectionString)
        {
            foreach (DataRow row in this.Databases.Rows)
            {
                // First case-insensitive ordinal match wins; null when none matches.
                if (string.Compare(connectionString, (string)row[c_KolomConnectionString], StringComparison.OrdinalIgnoreCase) == 0) return row;
            }

            return null;
        }

        /// <summary>
        /// Becomes true once the grid's CellChange and BeforeEnterEditMode handlers are attached.
        /// </summary>
        private bool AreGridEventhandlersLoaded;
        /// <summary>
        /// Resolved once in the constructor and used only by DatabaseSelecterenAlsBedrijfsDatabase.
        /// </summary>
        private readonly IBeheerBedrijfsdatabase Bedrijfsdatabase;

        /// <summary>
        /// Registers an existing database by connection string. It asks for the string in a dialog,
        /// derives the database name, skips duplicates, adds a row and hands the table to the SQL
        /// manager. It then saves the database in the configuration and selects the new row.
        /// </summary>
        private void DatabaseToevoegen()
        {
            using (DatabaseToevoegen dlg = new DatabaseToevoegen())
            {
                // Cancelling returns before the try, so status and cursor are never touched.
                if (dlg.ShowDialog() != DialogResult.OK) return;

                string status = string.Empty;
                try
                {
                    var connectionString = dlg.ConnectionString;
                    var databaseNaam = clsSqlManagerBase.BepaalDatabaseNaam(connectionString);
                    // The return runs the finally, which sends an empty status and resets the
                    // cursor, though neither was changed yet.
                    if (string.IsNullOrEmpty(databaseNaam))
                    {
                        MessageBox.Show(this, $"Geen bruikbare connection string: {connectionString}", dlg.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    ZetUpdateStatus("Database onderzoeken...");
                    Cursor = Cursors.WaitCursor;

                    var connectionStringRow = this.ZoekConnectionString(connectionString);
                    // A connection string already listed, compared case-insensitively, is ignored
                    // without a message. The finally block still clears the status and cursor.
                    if (connectionStringRow != null) return;

                    // The row goes into the table before the configuration is saved, and the grid
                    // is rebound only after both calls return. Any exception ends in the general
                    // status text.
                    clsSqlManagerBase.ToevoegenDatabase(_Databases, databaseNaam, "-", "-", DateTime.Today, connectionString);
                    // The table is passed right after the row was added with "-" as its version
                    // and application.
                    _SqlManager.LeesAndereDatabases(_Databases);

                    _Configuratie.DatabaseToevoegen(_ApplicatieType, ApplicationModuleType.sqldb, databaseNaam, connectionString);

                    BindDatabasesTableToGrid();
                    ZetActieveRij(databaseNaam, connectionString);
                }
                catch
                {
                    // The exception itself is dropped; only this fixed text reaches the status.
                    status = "Er is iets misgegaan";
                }
                finally
                {
                    ZetUpdateStatus(status);
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Asks for no confirmation. The row leaves the table before the configuration call, and
        /// the grid is rebound last.
        /// </summary>
        private void DatabaseVerwijderen()
        {
            if (ugrdDatabases.ActiveRow == null) return;
            // The row is looked up by the hidden ConnectionString value, not the displayed
            // ConnectionStringSafe text, and removed from both the table and the configuration.
            var connectionString = ugrdDatabases.ActiveRow.Cells[c_KolomConnectionString].Text;

            var row = this.ZoekConnectionString(connectionString);
            if (row == null) return;

            Databases.Rows.Remove(row);
            _Configuratie.DatabaseVerwijderen(_ApplicatieType, ApplicationModuleType.sqldb, connectionString);
            // Rebinding reruns layout and row initialisation and recomputes the tools without row
            // context.
            BindDatabasesTableToGrid();
        }

        /// <summary>
        /// Fills the empty database behind the active row. The SQL manager gets the AndereDatabases
        /// sentinel as server name together with the raw connection string.
        /// </summary>
        private void DatabaseVullen()
        {
            try
            {
                // This early return still runs the finally, which sends an empty status and resets
                // the cursor.
                if (ugrdDatabases.ActiveRow == null) return;

                ZetUpdateStatus("Database vullen...");
                Cursor = Cursors.WaitCursor;

                var connectionString = ugrdDatabases.ActiveRow.Cells[c_KolomConnectionString].Text;

                // Only on success is the list reread and the row reselected by its connection
                // string. Exceptions are swallowed and the status is cleared.
                if (_SqlManager.DatabaseVullen(c_AndereDatabases, connectionString))
                {
                    _SqlManager.LeesAndereDatabases(Databases);
                    BindDatabasesTableToGrid();
                    // The name argument is empty, so the row is reselected by its connection
                    // string.
                    ZetActieveRij(string.Empty, connectionString);
                }
            }
            catch { }
            finally
            {
                ZetUpdateStatus(string.Empty);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Creates a database on ServerNaam after frmDatabase confirms, with the application name
        /// stripped of spaces as the form's last argument. A row is added only when the SQL manager
        /// reports success.
        /// </summary>
        private void DatabaseAanmaken()
        {
            try
            {
                ZetUpdateStatus("Database aanmaken...");

                var frmDatabase = new frmDatabase(true, false, _Databases,
                    _ApplicatieNaam.Replace(" ", string.Empty));
                frmDatabase.ShowDialog(this);
                if (frmDatabase.DialogResult == DialogResult.OK)
                {
                    ZetUpdateStatus($"Database '{frmDatabase.PakketDatabase}' op server '{_ServerNaam}' aanmaken...");
                    Cursor = Cursors.WaitCursor;
                    if (_SqlManager.DatabaseAanmaken(_ServerNaam, frmDatabase.PakketDatabase, string.Empty))
                    {
                        // The new row gets the current script version, so it compares as Gelijk
                        // and Bijwerken stays disabled for it. It has no connection string.
                        ToevoegenRij(frmDatabase.PakketDatabase, _HuidigeDatabaseVersie, _ApplicatieNaam, DateTime.Now.Date);
                        ZetActieveRij(frmDatabase.PakketDatabase, string.Empty);
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions from the dialog or the SQL manager are shown with their message. The
                // finally clears status and cursor either way.
                MessageBox.Show(this, exc.Message, "Aanmaken database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ZetUpdateStatus(string.Empty);
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Upgrades the active row's database. It compares the row's version with the server's
        /// minimum, confirms through frmDatabase in upgrade mode, runs the upgrade and writes the
        /// new version into the row.
        /// </summary>
        private void DatabaseBijwerken()
        {
            try
            {
                ZetUpdateStatus("Database bijwerken...");

                // With no active row, the status is only shown and cleared.
                if (ugrdDatabases.ActiveRow != null)
                {
                    var pakketDatabase = ugrdDatabases.ActiveRow.Cells[c_KolomDatabase].Text;
                    var databaseVersie = ugrdDatabases.ActiveRow.Cells[c_KolomVersie].Text;
                    var applicatienaam = ugrdDatabases.ActiveRow.Cells[c_KolomApplicatie].Text;
                    // True only for this application type when the row's version text sorts before
                    // the fixed version string in an ordinal, case-insensitive text comparison.
                    // The flag goes to frmDatabase as its second argument.
                    bool legacyWerkplek = (_ApplicatieType == ApplicationType.ibiscalculatie) && (String.Compare(databaseVersie, "2.00.00.00", StringComparison.OrdinalIgnoreCase) < 0);
                    // The reference here is the minimum version the SQL manager reports for the
                    // server, not the script version SetMenuitems uses. Kleiner therefore means
                    // below that minimum.
                    VersieType versiecheck = Controleerversie(applicatienaam,
                                                              _SqlManager.OphalenMinimaleDatabaseVersie(ServerNaam),
                                                              databaseVersie);

                    // Geen, from another application's row or an empty version, matches neither
                    // branch, so nothing happens.
                    if (versiecheck == VersieType.Kleiner)
                    {
                        MessageBox.Show(this,
                                        $"Deze versie van de database kan niet met {Ixtavo.Configuratiebeheer.Properties.Resources.Applicatie} bijgewerkt worden.",
                                        "Bijwerken database", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if ((versiecheck == VersieType.Gelijk) ||
                             (versiecheck == VersieType.Groter))
                    {
                        var frmDatabase = new frmDatabase(false, legacyWerkplek, _Databases, pakketDatabase);
                        frmDatabase.ShowDialog(this);
                        if (frmDatabase.DialogResult == DialogResult.OK)
                        {
                            ZetUpdateStatus($"Database '{frmDatabase.PakketDatabase}' op server '{_ServerNaam}' bijwerken...");
                            if (_SqlManager.DataBaseBijwerken(_ServerNaam, frmDatabase.PakketDatabase, string.Empty, frmDatabase.IxtavoDatabase, frmDatabase.IxtavoDatabaseVersie))
                            {
                                // The row takes the version the server reports after the upgrade,
                                // not a value from the dialog.
                                BijwerkenRij(frmDatabase.PakketDatabase, _SqlManager.OphalenHuidigeDatabaseVersie(_ServerNaam));
                            }

                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, exc.Message, "Bijwerken database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Unlike DatabaseAanmaken, this method never changes the cursor, so there is
                // nothing to reset.
                ZetUpdateStatus(string.Empty);
            }
        }

        /// <summary>
        /// Returns true only when the service accepted the database and the row was committed. A
        /// null row, an empty key value, a false answer or any exception all give false.
        /// </summary>
        private bool DatabaseSelecterenAlsBedrijfsDatabase(UltraGridRow gridRow)
        {
            try
            {
                if (gridRow == null) return false;

                ZetUpdateStatus("Database selecteren...");

                bool ok = false;

                // In connection-string mode the company database is set from the row's connection
                // string, otherwise from ServerNaam and the Database cell. An empty value returns
                // false without calling the service.
                if (IsConnectionStringDatabaseSet)
                {
                    // A missing value ends in false too, either through the empty check or through
                    // the catch. The finally still clears the status.
                    var connectionString = (string)gridRow.Cells[c_KolomConnectionString].Value;
                    if (string.IsNullOrEmpty(connectionString)) return false;
                    ok = Bedrijfsdatabase.InstellenHuidigeBedrijfsdatabase(connectionString);
                }
                else
                {
                    var pakketDatabase = (string)gridRow.Cells[c_KolomDatabase].Value;
                    if (string.IsNullOrEmpty(pakketDatabase)) return false;
                    ok = Bedrijfsdatabase.InstellenHuidigeBedrijfsdatabase(this.ServerNaam, pakketDatabase);
                }

                if (ok)
                {
                    // Commits the checked cell to the DataTable, needed because of
                    // UpdateMode.OnUpdate.
                    gridRow.Update();
                    return true;
                }
            }
            catch { }
            finally
            {
                ZetUpdateStatus(string.Empty); 
            }

            return false;
        }

        /// <summary>
        /// Adds a row for a newly created server database, with no connection string. The grid
        /// shows it because the table is its DataSource.
        /// </summary>
        private void ToevoegenRij(string databaseNaam, string databaseVersie, string applicatieNaam, DateTime datum)
        {
            clsSqlManagerBase.ToevoegenDatabase(_Databases, databaseNaam, databaseVersie, applicatieNaam, datum, null);
        }

        /// <summary>
        /// Writes the version to the active row's grid cell and refreshes that row, so
        /// InitializeRow recomputes its visibility and cell styles.
        /// </summary>
        private void BijwerkenRij(string databaseNaam, string databaseVersie)
        {
            ugrdDatabases.ActiveRow.Cells[c_KolomVersie].Value = databaseVersie;
            ugrdDatabases.ActiveRow.Refresh(RefreshRow.FireInitializeRow);
        }

        /// <summary>
        /// Used after add, fill and create to select the affected row. Activating a row raises
        /// BeforeRowActivate, which recomputes the toolbar for that row.
        /// </summary>
        private void ZetActieveRij(string databaseNaam, string connectionString)
        {
            // Nothing happens on an empty grid. The active row is cleared first, so when nothing
            // matches no row is left active.
            if (ugrdDatabases.Rows.Count == 0) return;

            if (ugrdDatabases.ActiveRow != null)
            {
                ugrdDatabases.ActiveRow.Selected = false;
                ugrdDatabases.ActiveRow = null;
            }

            for (int i = 0; i < ugrdDatabases.Rows.Count; i++)
            {
                var row = ugrdDatabases.Rows[i];
                // A row matches on the exact database name or on the connection string ignoring
                // case; the first match wins.
                if (((string)row.GetCellValue(row.Band.Columns[c_KolomDatabase]) == databaseNaam) ||
                    string.Compare((string)row.GetCellValue(row.Band.Columns[c_KolomConnectionString]), connectionString, true)==0)
                {
                    ugrdDatabases.ActiveRow = row;
                    ugrdDatabases.ActiveRow.Refresh(RefreshRow.FireInitializeRow);
                    return;
                }
            }
        }

        private void SetControls()
        {
            // Enables "Toon alle" only when rows exist; SetMenuitems may change this again
            // afterwards.
            uchkSqlDatabasesToonAlle.Enabled = (_Databases != null) && (_Databases.Rows.Count > 0);
        }

        #region Event methods

        /// <summary>
        /// Wraps each text in a new StatusItem and raises UpdateStatus. Actions pass an empty text
        /// in their finally blocks to clear the status.
        /// </summary>
        private void ZetUpdateStatus(string status)
        {
            var item = new StatusItem();
            // Interpolation turns a null status into an empty string.
            item.Status = $"{status}";
            OnUpdateStatus(new IxtavoStatusEventArgs(item));
        }
        #endregion

        #region Init Kolom

        /// <summary>
        /// The caption equals the column key. Width is given in characters and converted by
        /// ZetKolomBreedte.
        /// </summary>
        private void InitKolomDatabase(InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns[c_KolomDatabase].Header.Appearance.TextHAlign = HAlign.Left;
            e.Layout.Bands[0].Columns[c_KolomDatabase].Header.Caption = c_KolomDatabase;
            e.Layout.Bands[0].Columns[c_KolomDatabase].Width = ZetKolomBreedte(30);
            // These length limits apply to editing, while InitializeRow leaves this column
            // activate-only.
            e.Layout.Bands[0].Columns[c_KolomDatabase].MaxLength = 50;
            e.Layout.Bands[0].Columns[c_KolomDatabase].MinLength = 1;
            e.Layout.Bands[0].Columns[c_KolomDatabase].DefaultCellValue = string.Empty;
        }

        private void InitKolomApplicatie(InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns[c_KolomApplicatie].Header.Appearance.TextHAlign = HAlign.Left;
            e.Layout.Bands[0].Columns[c_KolomApplicatie].Header.Caption = c_KolomApplicatie;
            e.Layout.Bands[0].Columns[c_KolomApplicatie].Width = ZetKolomBreedte(18);
            e.Layout.Bands[0].Columns[c_KolomApplicatie].MaxLength = 50;
            e.Layout.Bands[0].Columns[c_KolomApplicatie].MinLength = 1;
            e.Layout.Bands[0].Columns[c_KolomApplicatie].DefaultCellValue = string.Empty;
        }

        /// <summary>
        /// Checkbox style for the whole column. InitializeRow then overrides the style per cell
        /// depending on the row's application.
        /// </summary>
        private void InitKolomBedrijfsdatabase(InitializeLayoutEventArgs e)
        {
            var column = e.Layout.Bands[0].Columns[c_KolomBedrijfsdatabase];
            column.Style = ColumnStyle.CheckBox;
            column.Width = ZetKolomBreedte(15);
        }

        private void InitKolomGemaakt(InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns[c_KolomDatumGemaakt].Header.Appearance.TextHAlign = HAlign.Left;
            e.Layout.Bands[0].Columns[c_KolomDatumGemaakt].Header.Caption = c_KolomDatumGemaakt;
            e.Layout.Bands[0].Columns[c_KolomDatumGemaakt].Width = ZetKolomBreedte(15);
            e.Layout.Bands[0].Columns[c_KolomDatumGemaakt].MaxLength = 50;
            e.Layout.Bands[0].Columns[c_KolomDatumGemaakt].MinLength = 1;
            e.Layout.Bands[0].Columns[c_KolomDatumGemaakt].DefaultCellValue = string.Empty;
        }

        /// <summary>
        /// Versie defaults to the number 0, while the other text columns default to an empty
        /// string.
        /// </summary>
        private void InitKolomVersie(InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns[c_KolomVersie].Header.Appearance.TextHAlign = HAlign.Left;
            e.Layout.Bands[0].Columns[c_KolomVersie].Header.Caption = c_KolomVersie;
            e.Layout.Bands[0].Columns[c_KolomVersie].Width = ZetKolomBreedte(10);
            e.Layout.Bands[0].Columns[c_KolomVersie].MaxLength = 50;
            e.Layout.Bands[0].Columns[c_KolomVersie].MinLength = 1;
            e.Layout.Bands[0].Columns[c_KolomVersie].DefaultCellValue = 0;
        }

        /// <summary>
        /// Configures the Safe column rather than the raw one, since only the Safe column can be
        /// shown. Its caption reuses the raw column's name.
        /// </summary>
        private void InitKolomConnectionString(InitializeLayoutEventArgs e)
        {
            var column = e.Layout.Bands[0].Columns[c_KolomConnectionStringSafe];
            column.Header.Appearance.TextHAlign = HAlign.Left;
            column.Header.Caption = c_KolomConnectionString;
            column.Width = ZetKolomBreedte(50);
        }

        private void ZetKolomHidden(InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns[c_KolomConnectionString].Hidden = true;
            // The raw ConnectionString column is always hidden. The Safe column, captioned
            // "ConnectionString", shows only in connection-string mode.
            e.Layout.Bands[0].Columns[c_KolomConnectionStringSafe].Hidden = !ToonKolomConnectionString;
            e.Layout.Bands[0].Columns[c_KolomDatumGemaakt].Hidden = !ToonKolomDatumGemaakt;
        }

        /// <summary>
        /// Fixes the visible order of the six displayable columns. The raw ConnectionString column
        /// is always hidden and gets no position.
        /// </summary>
        private void ZetKolomVolgorde(InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns[c_KolomDatabase].Header.VisiblePosition = 0;
            e.Layout.Bands[0].Columns[c_KolomVersie].Header.VisiblePosition = 1;
            e.Layout.Bands[0].Columns[c_KolomApplicatie].Header.VisiblePosition = 2;
            e.Layout.Bands[0].Columns[c_KolomBedrijfsdatabase].Header.VisiblePosition = 3;
            e.Layout.Bands[0].Columns[c_KolomDatumGemaakt].Header.VisiblePosition = 4;
            e.Layout.Bands[0].Columns[c_KolomConnectionStringSafe].Header.VisiblePosition = 5;
        }
        #endregion

        private int ZetKolomBreedte(int aantalchars)
        {
            // The width is the font size in points times the character count divided by 1.33, with
            // truncation at each step. For 30 characters at 9 points: 30 / 1.33 = 22.55, truncated
            // to 22, then 9 × 22 = 198 pixels.
            aantalchars = (int)(aantalchars / 1.33);
            return (int)(this.Font.SizeInPoints * aantalchars);
        }

        /// <summary>
        /// Recomputes all four tools and the "Toon alle" checkbox from the connection state, the
        /// server name, and the given row's version and application. Callers without row context
        /// pass the current script version and an empty application name.
        /// </summary>
        private void SetMenuitems(string versie, string serverNaam, string applicatienaam)
        {
            var visible = true;
            bool enabled;
            var showInCustomizer = false;
            var isEigenApplicatie = applicatienaam.Equals(_ApplicatieNaam);
            var isConnectionStringDatabaseSet = IsConnectionStringDatabaseSet;

            // Toevoegen stays visible in both modes. In connection-string mode the sentinel name
            // counts as non-empty, so the tool is enabled whenever connected.
            enabled = (_IsServerVerbonden && !string.IsNullOrEmpty(serverNaam));
            ZetMenuoptieAanUit(c_mnu_DatabaseToevoegen, visible, enabled, showInCustomizer);

            visible = !isConnectionStringDatabaseSet;
            VersieType versiecheck = Controleerversie(applicatienaam, _HuidigeDatabaseVersie, versie);
            // Bijwerken needs a connected server and a row of this application that has a version
            // older than HuidigeDatabaseVersie. The property setters pass HuidigeDatabaseVersie
            // itself as versie, which compares as Gelijk or Geen, so only BeforeRowActivate can
            // enable it.
            enabled = _IsServerVerbonden && isEigenApplicatie && (!string.IsNullOrEmpty(versie)) &&
                (versiecheck == VersieType.Kleiner);
            ZetMenuoptieAanUit(c_mnu_DatabaseBijwerken, visible, enabled, showInCustomizer);

            visible = isConnectionStringDatabaseSet;
            // Vullen is enabled only for a row whose Versie text is exactly c_VersieLegeDatabase.
            enabled = _IsServerVerbonden && (versie == c_VersieLegeDatabase);
            ZetMenuoptieAanUit(c_mnu_DatabaseVullen, visible, enabled, showInCustomizer);

            visible = isConnectionStringDatabaseSet;
            // Verwijderen ignores the row. With no active row the action itself returns early.
            enabled = _IsServerVerbonden;
            ZetMenuoptieAanUit(c_mnu_DatabaseVerwijderen, visible, enabled, showInCustomizer);

            // In connection-string mode all rows must show, so the filter is forced on and locked.
            // Otherwise the checkbox is re-enabled here, and because this runs after SetControls
            // in Initialiseren and BeforeRowActivate, this value is the one that stays.
            if (isConnectionStringDatabaseSet)
            {
                // If the box was unchecked, setting Checked fires CheckedChanged, which refreshes
                // every row so that all of them become visible.
                this.uchkSqlDatabasesToonAlle.Checked = true;
                this.uchkSqlDatabasesToonAlle.Enabled = false;
            }
            else
            {
                this.uchkSqlDatabasesToonAlle.Enabled = true;
            }
        }

        /// <summary>
        /// The tool is looked up by key in the manager's Tools collection, so the key must be one
        /// of those created in InitializeComponent. Each shared property is written only when it
        /// differs, and any exception is wrapped with a Dutch message.
        /// </summary>
        private void ZetMenuoptieAanUit(string key, bool visible, bool enabled, bool showInCustomizer)
        {
            try
            {
                var tool = SqlDatabasesToolbarsManager.Tools[key];
                // A hidden tool is always disabled, whatever enabled says.
                var actEnabled = (visible && enabled);

                if (tool.SharedProps.Enabled != actEnabled)
                    tool.SharedProps.Enabled = actEnabled;

                if (tool.SharedProps.ShowInCustomizer != showInCustomizer)
                    tool.SharedProps.ShowInCustomizer = showInCustomizer;

                if (tool.SharedProps.Visible != visible)
                    tool.SharedProps.Visible = visible;
            }
            catch (Exception exc)
            {
                // The original exception is kept as the inner exception.
                throw new Exception("Het aan-/uitzetten van een menuoptie is niet gelukt.", exc);
            }
        }

        /// <summary>
        /// Compares databaseVersie with huidigeVersie and says where the database stands relative
        /// to it. Groter means the database is newer, Kleiner older and Gelijk equal. Geen is
        /// returned when the row belongs to another application or either version is empty.
        /// </summary>
        private VersieType Controleerversie(string applicatienaam, string huidigeVersie, string databaseVersie)
        {
            // 3.5.0.0  Als databaseversie groter dan huidige is; applicatie is niet up-to-date.
            // 4.2.0.0  Als databaseversie gelijk is aan de huidige; applicatie is up-to-date.
            // 3.1.0.2  Als de databaseversie kleiner is dan huidige; deze kan worden bijgewerkt.
            // -        bijwerken mag alleen voor databases die bij deze applicatie horen (dwz applicatieNaam moet);  


            VersieType type = VersieType.Geen;

            // string.Equals here is ordinal and case-sensitive, so an application name that
            // differs only in case yields Geen.
            if (applicatienaam.Equals(_ApplicatieNaam))
            {
                // Splitting comes before the empty check. An empty string gives one empty segment,
                // but that case never reaches the loop.
                var stHuidigeVersie = huidigeVersie.Split('.');
                var stDatabaseVersie = databaseVersie.Split('.');

                if (!(string.IsNullOrEmpty(huidigeVersie)) && !(string.IsNullOrEmpty(databaseVersie)))
                {
                    if (stHuidigeVersie.Length == stDatabaseVersie.Length)
                    {
                        for (var i = 0; i < stHuidigeVersie.Length; i++)
                        {
                            // Each segment goes through Convert.ToInt16. A segment outside
                            // -32768..32767, one that is not a whole number, or an empty one as in
                            // "4..0" throws. Nothing here catches it: SetMenuitems passes it on to
                            // its caller, while DatabaseBijwerken swallows it.
                            if (Convert.ToInt16(stHuidigeVersie[i]) == Convert.ToInt16(stDatabaseVersie[i]))
                            {
                                type = VersieType.Gelijk;
                                continue;
                            }

                            if (Convert.ToInt16(stHuidigeVersie[i]) < Convert.ToInt16((stDatabaseVersie[i])))
                            {
                                type = VersieType.Groter;
                                break;
                            }
                            type = VersieType.Kleiner;
                            break;
                        }
                    }
                    else
                    {
                        if (stHuidigeVersie.Length < stDatabaseVersie.Length)
                        {
                            type = VersieType.Groter;
                        }
                        else
                        {
                            type = VersieType.Kleiner;
                        }
                    }
                }
            }


            return type;
        }
        #endregion

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the four button tools keyed by the c_mnu constants. ToolClick is attached to it in
        /// InitializeComponent.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager SqlDatabasesToolbarsManager;
        private Infragistics.Win.Misc.UltraPanel ctlSqlBeheerDatabases_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Bound to _Databases through DataSource. Its layout, row and activation handlers are
        /// attached in InitializeComponent, and the editing handlers later in InitializeLayout.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugrdDatabases;
        private Infragistics.Win.Misc.UltraPanel upnlSqlBeheerdatabases;
        private Infragistics.Win.Misc.UltraPanel upnlSqlBeheerdatabasesOpties;
        /// <summary>
        /// Starts disabled in the designer. SetMenuitems enables it, and in connection-string mode
        /// forces it checked and locked.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkSqlDatabasesToonAlle;

        /// <summary>
        /// Disposes the container that holds the toolbars manager; base.Dispose disposes the child
        /// controls through the Controls collection.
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
        /// The toolbar shows one instance of each tool in the order Toevoegen, Bijwerken, Vullen,
        /// Verwijderen, while captions, images and starting states sit on the root tools. Vullen is
        /// the only one not created disabled, until the constructor's SetMenuitems pass sets it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Databaseses");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DatabaseToevoegen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DatabaseBijwerken");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DatabaseVerwijderen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DatabaseToevoegen");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSqlBeheerDatabases));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DatabaseBijwerken");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DatabaseVerwijderen");
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DatabaseVullen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("DatabaseVullen");
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            this.SqlDatabasesToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ctlSqlBeheerDatabases_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.upnlSqlBeheerdatabases = new Infragistics.Win.Misc.UltraPanel();
            this.ugrdDatabases = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.upnlSqlBeheerdatabasesOpties = new Infragistics.Win.Misc.UltraPanel();
            this.uchkSqlDatabasesToonAlle = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.SqlDatabasesToolbarsManager)).BeginInit();
            this.ctlSqlBeheerDatabases_Fill_Panel.ClientArea.SuspendLayout();
            this.ctlSqlBeheerDatabases_Fill_Panel.SuspendLayout();
            this.upnlSqlBeheerdatabases.ClientArea.SuspendLayout();
            this.upnlSqlBeheerdatabases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugrdDatabases)).BeginInit();
            this.upnlSqlBeheerdatabasesOpties.ClientArea.SuspendLayout();
            this.upnlSqlBeheerdatabasesOpties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uchkSqlDatabasesToonAlle)).BeginInit();
            this.SuspendLayout();
            // 
            // SqlDatabasesToolbarsManager
            // 
            this.SqlDatabasesToolbarsManager.DesignerFlags = 1;
            this.SqlDatabasesToolbarsManager.DockWithinContainer = this;
            this.SqlDatabasesToolbarsManager.LockToolbars = true;
            this.SqlDatabasesToolbarsManager.MdiMergeable = false;
            this.SqlDatabasesToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.SqlDatabasesToolbarsManager.ShowFullMenusDelay = 500;
            this.SqlDatabasesToolbarsManager.ShowQuickCustomizeButton = false;
            this.SqlDatabasesToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2013;
            this.SqlDatabasesToolbarsManager.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool8,
            buttonTool3});
            ultraToolbar1.Text = "Databaseses";
            this.SqlDatabasesToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance1.Image = resources.GetObject("appearance1.Image");
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = resources.GetObject("appearance2.Image");
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool4.SharedPropsInternal.Caption = "Database toevoegen";
            buttonTool4.SharedPropsInternal.Enabled = false;
            buttonTool4.SharedPropsInternal.ShowInCustomizer = false;
            appearance3.Image = resources.GetObject("appearance3.Image");
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool5.SharedPropsInternal.Caption = "Database bijwerken";
            buttonTool5.SharedPropsInternal.Enabled = false;
            appearance111.Image = resources.GetObject("appearance111.Image");
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance111;
            buttonTool6.SharedPropsInternal.Caption = "Database verwijderen";
            buttonTool6.SharedPropsInternal.Enabled = false;
            appearance112.Image = resources.GetObject("appearance112.Image");
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance112;
            buttonTool7.SharedPropsInternal.Caption = "Database vullen";
            this.SqlDatabasesToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7});
            this.SqlDatabasesToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.SqlDatabasesToolbarsManager_ToolClick);
            // 
            // ctlSqlBeheerDatabases_Fill_Panel
            // 
            this.ctlSqlBeheerDatabases_Fill_Panel.ClientArea.Controls.Add(this.upnlSqlBeheerdatabases);
            this.ctlSqlBeheerDatabases_Fill_Panel.ClientArea.Controls.Add(this.upnlSqlBeheerdatabasesOpties);
            this.ctlSqlBeheerDatabases_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlSqlBeheerDatabases_Fill_Panel.Location = new System.Drawing.Point(0, 24);
            this.ctlSqlBeheerDatabases_Fill_Panel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ctlSqlBeheerDatabases_Fill_Panel.Name = "ctlSqlBeheerDatabases_Fill_Panel";
            this.ctlSqlBeheerDatabases_Fill_Panel.Size = new System.Drawing.Size(351, 312);
            this.ctlSqlBeheerDatabases_Fill_Panel.TabIndex = 0;
            // 
            // upnlSqlBeheerdatabases
            // 
            this.upnlSqlBeheerdatabases.ClientArea.Controls.Add(this.ugrdDatabases);
            this.upnlSqlBeheerdatabases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upnlSqlBeheerdatabases.Location = new System.Drawing.Point(0, 0);
            this.upnlSqlBeheerdatabases.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.upnlSqlBeheerdatabases.Name = "upnlSqlBeheerdatabases";
            this.upnlSqlBeheerdatabases.Size = new System.Drawing.Size(351, 280);
            this.upnlSqlBeheerdatabases.TabIndex = 2;
            this.upnlSqlBeheerdatabases.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // ugrdDatabases
            // 
            this.ugrdDatabases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugrdDatabases.Location = new System.Drawing.Point(0, 0);
            this.ugrdDatabases.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ugrdDatabases.Name = "ugrdDatabases";
            this.ugrdDatabases.Size = new System.Drawing.Size(351, 280);
            this.ugrdDatabases.TabIndex = 0;
            this.ugrdDatabases.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ugrdDatabases.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.DatabasesGrid_InitializeLayout);
            this.ugrdDatabases.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.DatabasesGrid_InitializeRow);
            this.ugrdDatabases.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugrdDatabases_BeforeRowActivate);
            // 
            // upnlSqlBeheerdatabasesOpties
            // 
            this.upnlSqlBeheerdatabasesOpties.ClientArea.Controls.Add(this.uchkSqlDatabasesToonAlle);
            this.upnlSqlBeheerdatabasesOpties.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upnlSqlBeheerdatabasesOpties.Location = new System.Drawing.Point(0, 280);
            this.upnlSqlBeheerdatabasesOpties.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.upnlSqlBeheerdatabasesOpties.Name = "upnlSqlBeheerdatabasesOpties";
            this.upnlSqlBeheerdatabasesOpties.Size = new System.Drawing.Size(351, 32);
            this.upnlSqlBeheerdatabasesOpties.TabIndex = 1;
            this.upnlSqlBeheerdatabasesOpties.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // uchkSqlDatabasesToonAlle
            // 
            this.uchkSqlDatabasesToonAlle.Enabled = false;
            this.uchkSqlDatabasesToonAlle.Location = new System.Drawing.Point(4, 3);
            this.uchkSqlDatabasesToonAlle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.uchkSqlDatabasesToonAlle.Name = "uchkSqlDatabasesToonAlle";
            this.uchkSqlDatabasesToonAlle.Size = new System.Drawing.Size(140, 23);
            this.uchkSqlDatabasesToonAlle.TabIndex = 0;
            this.uchkSqlDatabasesToonAlle.Text = "&Toon alle";
            this.uchkSqlDatabasesToonAlle.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.uchkSqlDatabasesToonAlle.UseMnemonics = true;
            this.uchkSqlDatabasesToonAlle.CheckedChanged += new System.EventHandler(this.uchkSqlDatabasesToonAlle_CheckedChanged);
            // 
            // _ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left
            // 
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left.Name = "_ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left";
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 312);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left.ToolbarsManager = this.SqlDatabasesToolbarsManager;
            // 
            // _ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right
            // 
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(351, 24);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right.Name = "_ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right";
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 312);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right.ToolbarsManager = this.SqlDatabasesToolbarsManager;
            // 
            // _ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top
            // 
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top.Name = "_ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top";
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(351, 24);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top.ToolbarsManager = this.SqlDatabasesToolbarsManager;
            // 
            // _ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom
            // 
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 336);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom.Name = "_ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom";
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(351, 0);
            this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.SqlDatabasesToolbarsManager;
            // 
            // ctlSqlBeheerDatabases
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctlSqlBeheerDatabases_Fill_Panel);
            this.Controls.Add(this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ctlSqlBeheerDatabases_Toolbars_Dock_Area_Top);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "ctlSqlBeheerDatabases";
            this.Size = new System.Drawing.Size(351, 336);
            ((System.ComponentModel.ISupportInitialize)(this.SqlDatabasesToolbarsManager)).EndInit();
            this.ctlSqlBeheerDatabases_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ctlSqlBeheerDatabases_Fill_Panel.ResumeLayout(false);
            this.upnlSqlBeheerdatabases.ClientArea.ResumeLayout(false);
            this.upnlSqlBeheerdatabases.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugrdDatabases)).EndInit();
            this.upnlSqlBeheerdatabasesOpties.ClientArea.ResumeLayout(false);
            this.upnlSqlBeheerdatabasesOpties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uchkSqlDatabasesToonAlle)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
