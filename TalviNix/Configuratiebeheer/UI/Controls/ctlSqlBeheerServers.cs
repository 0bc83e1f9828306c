/*
 * A Windows Forms user control that shows SQL servers as a tree under a fixed root node, next to
 * one Andere databases node, and lets the user add, remove and connect servers from a toolbar. On
 * construction it reads Server and Database entries from the configuration object, registers them
 * with a clsSqlManager and builds the tree. The _Initialiseer flag mutes the tree's select
 * handlers while this happens. Selecting a node checks its connection and loads its database list
 * into Databases. Toolbar actions change both the tree and the configuration, then recompute which
 * buttons are enabled. Progress text is raised through UpdateStatus and selection changes through
 * AfterSelect.
 */
using TalviNix.Configuratiebeheer.BL;
using TalviNix.Configuratiebeheer.BL.SqlDb;
using TalviNix.Configuratiebeheer.Enumeraties;
using TalviNix.Configuratiebeheer.Structures;
using TalviNix.Configuratiebeheer.UI.Views;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win.UltraWinTree;

namespace TalviNix.Configuratiebeheer.UI.Controls
{
    public partial class ctlSqlBeheerServers : UserControl
    {
        private readonly ApplicationType _ApplicatieType;
        private clsSqlManager? _SqlManager;
        private readonly BL.Configuratie? _Configuratie;
        /// <summary>
        /// Table behind the Andere databases node. InlezenStructuur creates it and fills it from
        /// the Database entries, and OphalenDatabases refills it.
        /// </summary>
        private DataTable? _AndereDatabases;
        private string _ServerNaam = string.Empty;
        /// <summary>
        /// True only while Initialiseren runs. BeforeSelect, AfterSelect and OnAfterSelect check it
        /// so that selections made while the tree is built do no connection checks and raise no
        /// events.
        /// </summary>
        private bool _Initialiseer = false;
        private IAesEncryptie? AesEncryptie;

        /// <summary>
        /// Must equal the root node key set in InitializeComponent, because every lookup of the
        /// root goes through GetNodeByKey with this value.
        /// </summary>
        private const string c_SqlServerNode = "SqlServers";
        private const string c_AndereDatabasesNode = "AndereDatabases";
        /// <summary>
        /// These must equal the ButtonTool keys in InitializeComponent. Removal is bound to the key
        /// ServerDisconnect.
        /// </summary>
        private const string c_mnu_ServerToevoegen = "ServerToevoegen";
        private const string c_mnu_ServerVerwijderen = "ServerDisconnect";
        private const string c_mnu_ServerVerbinden = "ServerVerbinden";

        #region Constructors

        /// <summary>
        /// InitializeComponent must create the tree and toolbar first, and both fields must be set
        /// before Initialiseren, because InlezenStructuur reads _Configuratie and _ApplicatieType.
        /// </summary>
        public ctlSqlBeheerServers(ApplicationType applicatieType, string applicatieNaam, BL.Configuratie configuratie)
            : base()
        {
            InitializeComponent();
            _ApplicatieType = applicatieType;
            _Configuratie = configuratie;
            Initialiseren();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Connection state of the node most recently added, selected or connected. SetMenuitems
        /// reads it to enable Verbinden only when it is false. Selecting the root leaves it
        /// unchanged.
        /// </summary>
        public bool Verbonden { get; set; }

        /// <summary>
        /// Sql servernaam
        /// </summary>
        [System.ComponentModel.Description("Sql servernaam")]
        [System.ComponentModel.Category("Data")]
        public string ServerNaam
        {
            // Trimmed on read. The stored value is the key of the last node handled by
            // BeforeSelect or ServerVerbinden, and server keys are lower-cased. It is empty before
            // any selection.
            get { return _ServerNaam.Trim(); }
        }

        /// <summary>
        /// Lijst van databases
        /// </summary>
        [System.ComponentModel.Description("Lijst van databases")]
        [System.ComponentModel.Category("Data")]
        public DataTable? Databases { get; set; }

        public string? HuidigeDatabaseVersie
        {
            get
            {
                // Passes the untrimmed _ServerNaam. The null-forgiving operator relies on
                // InlezenStructuur having created the manager.
                return _SqlManager!.OphalenHuidigeDatabaseVersie(_ServerNaam);
            }
        }

        public clsSqlManager? SqlManager => _SqlManager;

        #endregion

        #region UltraToolbarsManager

        /// <summary>
        /// Removal and connect act on the tree's active node. SetMenuitems runs after every click,
        /// so the button states follow the changed tree.
        /// </summary>
        private void SqlServerToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case c_mnu_ServerToevoegen:
                    // Opens the dialog with no preset name, no connection string and direct
                    // connect off.
                    ServerToevoegen("Toevoegen server", "Geef de naam van de SQLServer", string.Empty, false, string.Empty);
                    break;
                case c_mnu_ServerVerwijderen:
                    ServerVerwijderen(utvSqlServer.ActiveNode);
                    break;
                case c_mnu_ServerVerbinden:
                    ServerVerbinden(utvSqlServer.ActiveNode);
                    break;
            }
            SetMenuitems();
        }

        #endregion

        #region UltraTreeviews

        private void utvSqlServer_BeforeSelect(object sender, BeforeSelectEventArgs e)
        {
            // Skipped during Initialiseren, so filling the tree does not start connection checks.
            if (_Initialiseer != true)
            {
                // Scherm - SQL - Servernaam
                _ServerNaam = utvSqlServer.ActiveNode.Key;
                // The root node has no server behind it. Every other node, including Andere
                // databases, is checked with the manager first, and databases are loaded only when
                // the check passes.
                if (_ServerNaam != c_SqlServerNode)
                {
                    if (_SqlManager!.IsServerConnectionOk(_ServerNaam))
                    {
                        Cursor = Cursors.WaitCursor;

                        Verbonden = true;
                        Databases = OphalenDatabases();

                        Cursor = Cursors.Default;
                    }
                    else
                    {
                        // A failed check clears the list, so consumers never see the databases of
                        // a previously selected server.
                        Verbonden = false;
                        Databases = null;
                    }
                }
                else
                    Databases = null;

                SetMenuitems();
            }
        }

        /// <summary>
        /// Forwards the tree's event as this control's own AfterSelect, except during
        /// initialisation.
        /// </summary>
        private void utvSqlServer_AfterSelect(object sender, SelectEventArgs e)
        {
            if (_Initialiseer != true)
            {
                OnAfterSelect(e);
            }
        }

        public event EventHandler? AfterSelect;

        /// <summary>
        /// ServerVerbinden also calls this directly, passing a SelectEventArgs built from null.
        /// Subscribers therefore get an event without selected nodes in that case.
        /// </summary>
        protected virtual void OnAfterSelect(SelectEventArgs e)
        {
            if (_Initialiseer != true)
            {
                if (AfterSelect != null)
                {
                    AfterSelect(this, e);
                }
            }
        }

        #endregion

        #region InternalEvents

        public event UpdateStatusEventHandler? UpdateStatus;

        /// <summary>
        /// Raised through ZetUpdateStatus. An empty status is sent after each operation to clear
        /// the text.
        /// </summary>
        protected virtual void OnUpdateStatus(IxtavoStatusEventArgs e)
        {
            if (this.UpdateStatus != null)
            {
                this.UpdateStatus(this, e);
            }
        }

        #endregion

        #region Methods

        private void OphalenAesEncryptie()
        {
            // Resolved once from the global service provider and then kept. The as cast leaves the
            // field null when no IAesEncryptie is registered. The DecryptString call in
            // InlezenStructuur then throws, and Initialiseren shows the error.
            if (AesEncryptie is null)
            {
                AesEncryptie = ServiceProviderRegister.ServiceProvider.GetService(typeof(IAesEncryptie)) as IAesEncryptie;
            }
        }
        private void Initialiseren()
        {
            // The flag is set before the tree is filled and cleared in finally, so it is reset
            // even when reading fails.
            _Initialiseer = true;
            try
            {
                Cursor = Cursors.WaitCursor;
                InlezenStructuur();

                Cursor = Cursors.Default;

                SetMenuitems();
            }
            catch (Exception ex)
            {
                // On failure, whatever part of the tree was already built stays in place. The
                // error is only shown, not rethrown, and SetMenuitems is skipped.
                Cursor = Cursors.Default;
                MessageBox.Show("Het inlezen van de SQL servers is niet gelukt." + Environment.NewLine + ex.Message, "Inlezen SQL servers", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _Initialiseer = false;
            }
        }

        private void InlezenStructuur()
        {
            XElement sqlServers = _Configuratie!.OphalenSqlServers(_ApplicatieType, ApplicationModuleType.sqldb);
            // The manager is created even when the configuration returns no servers, so the Andere
            // databases node can still be registered with it.
            _SqlManager = new clsSqlManager() { ApplicatieType = _ApplicatieType };
            if (sqlServers != null)
            {
                foreach (var xSqlServer in sqlServers.Descendants("Server"))
                {
                    // A missing Naam gives null, which ServerToevoegen ignores as a blank name. A
                    // missing Verbinden element makes the bool cast throw and ends the whole load.
                    // Server connection strings are passed on as stored, while Database ones below
                    // are decrypted first.
                    ServerToevoegen((string)xSqlServer.Element("Naam"), (bool)xSqlServer.Element("Verbinden"), (string)xSqlServer.Element("ConnectieString"));
                }
            }

            AndereDatabasesNodeToevoegen();

            // The table gets its columns from DatabaseLijstDefinitie before any row is added.
            // Database entries become rows here and get no tree nodes of their own.
            _AndereDatabases = clsSqlManagerBase.DatabaseLijstDefinitie();
            if (sqlServers != null)
            {
                foreach (var xSqlServer in sqlServers.Descendants("Database"))
                {
                    OphalenAesEncryptie();
                    string encryptList = (string)xSqlServer.Element("ConnectieString");
                    this.DatabaseToevoegen((string)xSqlServer.Element("Naam"), AesEncryptie!.DecryptString(encryptList));
                }
            }

            // Leaves the root active and selected. SetMenuitems, called next in Initialiseren,
            // reads ActiveNode.Key.
            utvSqlServer.ActiveNode = utvSqlServer.GetNodeByKey(c_SqlServerNode);
            utvSqlServer.ActiveNode.Selected = true;
        }

        private void DatabaseToevoegen(string databaseNaam, string connectionString)
        {
            // Only the name and the decrypted connection string come from configuration. Two
            // fields get "-" and the date is today.
            clsSqlManagerBase.ToevoegenDatabase(_AndereDatabases, databaseNaam, "-", "-", DateTime.Today, connectionString);
        }

        private void AndereDatabasesNodeToevoegen()
        {
            // Created at most once. The manager registers it under its node key with no connect
            // and an empty connection string, so BeforeSelect and ServerVerbinden can pass that
            // key to the manager like a server name.
            if (utvSqlServer.GetNodeByKey(c_AndereDatabasesNode) == null)
            {
                UltraTreeNode rootNode = utvSqlServer.GetNodeByKey(c_SqlServerNode);
                UltraTreeNode andereDbNode = new UltraTreeNode(c_AndereDatabasesNode, "Andere databases");
                andereDbNode.Tag = string.Empty;
                andereDbNode.Override.NodeAppearance.Image = global::Ixtavo.Configuratiebeheer.Properties.Resources.database_16x16;
                rootNode.Nodes.Add(andereDbNode);
                _SqlManager!.ServerOpenen(c_AndereDatabasesNode, false, string.Empty);
            }
        }

        /// <summary>
        /// Blank names are ignored. The tree key is the lower-cased name, so SRV1 and srv1 count as
        /// duplicates, but the manager is opened with the name as given.
        /// </summary>
        private void ServerToevoegen(string serverNaam, bool verbinden, string connectieString)
        {
            if (string.IsNullOrWhiteSpace(serverNaam) == false)
            {
                string serverKey = serverNaam.ToLower();
                if (utvSqlServer.GetNodeByKey(serverKey) == null)
                {
                    _SqlManager!.ServerOpenen(serverNaam, verbinden, connectieString);
                    UltraTreeNode rootNode = utvSqlServer.GetNodeByKey(c_SqlServerNode);
                    UltraTreeNode serverNode = new UltraTreeNode(serverKey, serverNaam);
                    rootNode.Nodes.Add(serverNode);

                    // The plain server icon appears only when a connect was requested and the
                    // check succeeds; otherwise the node gets the warning icon. Verbonden follows
                    // this server because it becomes the active node.
                    if (verbinden == true &&_SqlManager!.IsServerConnectionOk(serverNaam))
                    {
                        serverNode.Override.NodeAppearance.Image = global::Ixtavo.Configuratiebeheer.Properties.Resources.server_16x16;
                        this.Verbonden = true;
                    }
                    else
                    {
                        serverNode.Override.NodeAppearance.Image = global::Ixtavo.Configuratiebeheer.Properties.Resources.server_waarschuwing_16x16;
                        this.Verbonden = false;
                    }

                    rootNode.ExpandAll();
                    utvSqlServer.ActiveNode = serverNode;
                    // The node's Tag keeps the connection string.
                    utvSqlServer.ActiveNode.Tag = connectieString;
                    utvSqlServer.ActiveNode.Selected = true;
                }
                else
                    MessageBox.Show(this, "Server is al toegevoegd.", "Toevoegen server", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On OK, the tree is updated first and the server is then written to the configuration
        /// using the dialog's values. Any exception is swallowed, so a failed add shows no error.
        /// The status is cleared and the dialog closed and disposed in finally.
        /// </summary>
        private void ServerToevoegen(string titel, string omschrijving, string? serverNaam, bool verbinden, string connectieString)
        {
            ZetUpdateStatus("Toevoegen Server...");

            var frmserver = new frmSqlServer(titel, omschrijving, serverNaam);
            frmserver.ServerDirectVerbinden = verbinden;
            frmserver.SqlAuthenticatieWachtwoordOpslaan = false;
            frmserver.SqlConnectieString = connectieString;

            try
            {
                frmserver.ShowDialog(this);

                if (frmserver.DialogResult == DialogResult.OK)
                {
                    this.ServerToevoegen(frmserver.Servernaam, frmserver.ServerDirectVerbinden, frmserver.SqlConnectieString);
                    _Configuratie!.SqlServerToevoegen(_ApplicatieType, ApplicationModuleType.sqldb, frmserver.Servernaam, frmserver.ServerDirectVerbinden, frmserver.SqlConnectieString);
                }
            }
            catch
            { }
            finally
            {
                ZetUpdateStatus(string.Empty);

                frmserver.Close();
                frmserver.Dispose();
            }
        }

        private void ServerVerwijderen(UltraTreeNode serverNode)
        {
            try
            {
                // Nothing happens for the root and Andere databases nodes, not even a status
                // message.
                if (serverNode.Key != c_SqlServerNode
                    && serverNode.Key != c_AndereDatabasesNode)
                {
                    ZetUpdateStatus("Verwijderen Server...");
                    string serverNaam = serverNode.Key;
                    // The key is read before Remove. Reselecting the root afterwards keeps
                    // ActiveNode valid for the SetMenuitems call that ToolClick makes next.
                    serverNode.Remove();

                    UltraTreeNode rootNode = utvSqlServer.GetNodeByKey(c_SqlServerNode);
                    utvSqlServer.ActiveNode = rootNode;
                    utvSqlServer.ActiveNode.Selected = true;
                    // Manager and configuration receive the lower-cased node key, not the name as
                    // typed.
                    _SqlManager!.ServerVerwijderen(serverNaam);
                    _Configuratie!.SqlServerVerwijderen(_ApplicatieType, ApplicationModuleType.sqldb, serverNaam);
                }
            }
            catch { }
            finally
            {
                ZetUpdateStatus(string.Empty);
            }
        }

        /// <summary>
        /// Unlike add and remove, this method has no catch. An exception from the manager
        /// propagates out of ToolClick after the status is cleared.
        /// </summary>
        private void ServerVerbinden(UltraTreeNode serverNode)
        {
            try
            {
                if (serverNode.Key != c_SqlServerNode)
                {
                    ZetUpdateStatus(string.Format("Server '{0}' verbinden...", serverNode.Key));
                    string s = "De connectie met de Sql server is niet geslaagd.";
                    string t = "Verbinden Sql server";
                    MessageBoxIcon i = MessageBoxIcon.Error;
                    _ServerNaam = serverNode.Key;
                    this.Cursor = Cursors.WaitCursor;
                    // On failure the cursor is reset before the message box, and the node gets the
                    // warning icon.
                    if (_SqlManager!.ServerVerbinden(_ServerNaam) == false)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(s, t, MessageBoxButtons.OK, i);
                        serverNode.Override.NodeAppearance.Image = global::Ixtavo.Configuratiebeheer.Properties.Resources.server_waarschuwing_16x16;
                        this.Verbonden = false;
                    }
                    else
                    {
                        // Both branches load databases, set Verbonden and raise AfterSelect. Only
                        // real server nodes switch to the connected icon; the Andere databases
                        // node keeps its database image.
                        if (_ServerNaam == c_AndereDatabasesNode)
                        {
                            Databases = OphalenDatabases();

                            this.Verbonden = true;

                            OnAfterSelect(new SelectEventArgs(null));
                        }
                        else
                        {
                            Databases = OphalenDatabases();

                            serverNode.Override.NodeAppearance.Image = global::Ixtavo.Configuratiebeheer.Properties.Resources.server_16x16;

                            this.Verbonden = true;

                            OnAfterSelect(new SelectEventArgs(null));
                        }
                    }

                    this.Cursor = Cursors.Default;
                }
            }
            finally
            {
                ZetUpdateStatus(string.Empty);
            }
        }

        private void ZetUpdateStatus(string status)
        {
            // The format call turns a null status into an empty string before UpdateStatus is
            // raised.
            StatusItem item = new();
            item.Status = string.Format("{0}", status);

            OnUpdateStatus(new IxtavoStatusEventArgs(item));
        }

        /// <summary>
        /// The result depends on the active node, not on a parameter. For Andere databases, the
        /// _AndereDatabases field is refilled and returned itself, so Databases then refers to that
        /// same table. A server node gets its list from the manager, and the root gives null. Any
        /// exception also gives null, and the status is cleared in finally.
        /// </summary>
        private DataTable? OphalenDatabases()
        {
            try
            {
                if (utvSqlServer.ActiveNode.Key == c_AndereDatabasesNode)
                {
#pragma warning disable CS8602 
                    _SqlManager.LeesAndereDatabases(_AndereDatabases);
                    return _AndereDatabases;
#pragma warning restore CS8602
                }
                else if (utvSqlServer.ActiveNode.Key != c_SqlServerNode)
                {
                    ZetUpdateStatus(string.Format("Server '{0}' verbinden...", utvSqlServer.ActiveNode.Key));
#pragma warning disable CS8602
                    return _SqlManager.ServerOphalenDatabases(utvSqlServer.ActiveNode.Key);
#pragma warning restore CS8602
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
            finally
            {
                ZetUpdateStatus(string.Empty);
            }
        }

        /// <summary>
        /// Example: Andere databases active with Verbonden false gives Toevoegen on, Verwijderen
        /// off (not a server node) and Verbinden on. A connected server node gives Toevoegen and
        /// Verwijderen on and Verbinden off. ActiveNode must not be null here, since its Key is
        /// read.
        /// </summary>
        private void SetMenuitems()
        {
            bool visible = true;
            bool enabled;
            bool showInCustomizer = false;
            bool _isRootNode = utvSqlServer.ActiveNode.Key.Equals(c_SqlServerNode);
            bool _isServerNode = !_isRootNode && (!utvSqlServer.ActiveNode.Key.Equals(c_AndereDatabasesNode));
            bool _isVerbonden = this.Verbonden;
            enabled = true;
            ZetMenuoptieAanUit(c_mnu_ServerToevoegen, visible, enabled, showInCustomizer);
            enabled = _isServerNode;
            ZetMenuoptieAanUit(c_mnu_ServerVerwijderen, visible, enabled, showInCustomizer);
            enabled = !_isRootNode && (!_isVerbonden);
            ZetMenuoptieAanUit(c_mnu_ServerVerbinden, visible, enabled, showInCustomizer);
        }

        /// <summary>
        /// A tool is enabled only when it is both visible and enabled, and each property is written
        /// only when its value differs. Any failure is rethrown wrapped in a new exception with the
        /// original as inner exception.
        /// </summary>
        private void ZetMenuoptieAanUit(string key, bool visible, bool enabled, bool showInCustomizer)
        {
            ToolBase? tool = null;
            try
            {
                tool = SqlServerToolbarsManager.Tools[key];
                bool value = visible & enabled;
                if (tool.SharedProps.Enabled != value)
                    tool.SharedProps.Enabled = value;
                if (tool.SharedProps.ShowInCustomizer != showInCustomizer)
                    tool.SharedProps.ShowInCustomizer = showInCustomizer;
                if (tool.SharedProps.Visible != visible)
                    tool.SharedProps.Visible = visible;
            }
            catch (Exception ex)
            {
                throw new Exception("Het aan-/uitzetten van een menuoptie is niet gelukt.", ex);
            }
        }

        #endregion
    }
}
