/*
 * Shows a folder hierarchy in an UltraTree rooted at Directory and lets the user create, rename,
 * delete, copy, paste and drag folders and documents through an IMap storage back end. The tree is
 * loaded lazily: each node's Tag holds how many levels below it are loaded, and
 * TreeView_BeforeExpand reloads a node whose Tag is below c_ExpandedDiepte. Results go back to the
 * owning BucBeheerBestanden through its Verversen method and _Directory field, so SetController
 * must run before selection, paste, drop or delete handlers fire. Commands act on the node from
 * GeefActiviteitNode, which prefers the node under the last mouse press and clears it after one
 * read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Business;
using TalviNix.Business.Interfaces;
using TalviNix.BL.Brink;
using TalviNix.UI.Programma;
using TalviNix.UI.Extensions;
using TalviNix.Configuratie;
using TalviNix.Interfaces.Extensions;
using TalviNix.Data;
using TalviNix.Data.MSSQL;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;
using Infragistics.Win.UltraWinTree;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Zoekt een directorie en wordt getoond in een Treeview.
	/// </summary>
	public partial class BucDirTree : BUserControl
	{
        /// <summary>
        /// Resolved once when the type is initialised and shared by every instance; the static
        /// methods IsGebruikerGeautoriseerd and KiesMap can only reach these, not the instance
        /// fields.
        /// </summary>
        private static readonly IServerMap _serverMap = IoC.Resolve<IServerMap>();
        private static readonly ITradClient _client = IoC.Resolve<ITradClient>();
        private static readonly ILogger<BucDirTree> _logger = IoC.ResolveLogger<BucDirTree>();

        /// <summary>
        /// Node under the cursor at the last mouse press. GeefActiviteitNode returns it once and
        /// then sets it back to null, so a later read in the same action falls back to the active
        /// node.
        /// </summary>
        private UltraTreeNode _mouseDownNode;
        /// <summary>
        /// Tag value meaning a node's children and grandchildren are loaded. ToonDir(path, node)
        /// sets it on the node it fills; the children it creates get Tag 1 and the grandchildren
        /// Tag 0, so expanding a child later triggers another load.
        /// </summary>
        private const int c_ExpandedDiepte = 2;

        /// <summary>
        /// Owning file manager, set by SetController; handlers read its _Directory and call its
        /// Verversen and _BestandenLijst.
        /// </summary>
        private BucBeheerBestanden _parent;
        /// <summary>
        /// Root path of the tree, stored already passed through SanitizePath.
        /// </summary>
        private string _directory;
        /// <summary>
        /// Node whose drag was started; it is removed after a drag that ends as a Move and leaves
        /// the folder gone.
        /// </summary>
        private UltraTreeNode _dragNode;
        /// <summary>
        /// Label text from before the current edit, captured in TreeView_BeforeLabelEdit; used to
        /// rebuild the old folder path and to restore the label, and cleared when the edit ends.
        /// </summary>
        private string _huidigeEditNodeText;
        /// <summary>
        /// Include filter, lower case or null; ToonDir shows a folder only when this text contains
        /// the folder name's extension.
        /// </summary>
        private string _inclFilter;
        /// <summary>
        /// Exclude filter, lower case or null; ToonDir hides a folder whose non-empty extension is
        /// contained in this text.
        /// </summary>
        private string _exclFilter;
        /// <summary>
        /// Context passed to the authorisation check; EMapContext.Onbekend makes every location
        /// count as authorised.
        /// </summary>
        private EMapContext _mapContext;
        /// <summary>
        /// Storage back end used for existence checks, listing and changes; it stays null in the
        /// designer, where the tree then only shows its root node.
        /// </summary>
        private IMap _map;

        private readonly IFileUtilities _fileUtilities = IoC.Resolve<IFileUtilities>();
        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
        private readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
        private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();
        private readonly IBStatics _statics = IoC.Resolve<IBStatics>();
        private readonly IClipboardManager _clipboardManager = IoC.Resolve<IClipboardManager>();

        #region Eigenschappen

        /// <summary>
        /// Browsable(false) keeps this runtime-only property out of the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public UltraTree TreeView
		{
			get { return _treeView; }
		}

		[Browsable(false)]
		public string Directory
		{
			get { return _directory; }
            set
            {
                // Setting the path rebuilds the whole tree, so the pending mouse-down node would
                // point at a discarded node and is dropped.
                _directory = SanitizePath(value);

                _mouseDownNode = null;

                // A null value stores null but leaves the current nodes in place; any other value
                // rebuilds the tree with the root node active.
                if (value != null)
                {
                    this.Verversen(false);
                }
            }
		}

		[Browsable(false)]
		public string InclFilter
		{
            get { return _inclFilter; }
			set
			{
				// An empty string becomes null so ToonDir's IsNullOrEmpty test turns filtering
				// off.
				_inclFilter = string.IsNullOrEmpty(value) ? null : value.ToLower();
			}
		}

		[Browsable(false)]
		public string ExclFilter
		{
            get { return _exclFilter; }
			set
			{
				// Same normalisation as InclFilter; null or empty turns the exclude test off.
				_exclFilter = string.IsNullOrEmpty(value) ? null : value.ToLower();
			}
		}

		/// <summary>
		/// Folder that CmStandaardmap_Click returns to; SetController fills it from the parent's
		/// _Directory at that moment.
		/// </summary>
		[Browsable(false)]
		public string StandaardDirectory { get; set; }

		#endregion

		#region Ctors

		/// <summary>
		/// The back end is resolved here and again in OnLoad; the designer skips both so no
		/// container lookup runs at design time.
		/// </summary>
		internal BucDirTree()
		{
			InitializeComponent();

            if ( !this.IsInDesignMode() )
                _map = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType);

            this.AllowDrop = true;
		}
		#endregion

        #region Private methods

        /// <summary>
        /// Returns true without asking the back end when the context is Onbekend. Otherwise a
        /// freshly resolved IMap decides for this location and context, and with melding true a
        /// refusal also shows message BRA013 to the user.
        /// </summary>
        private static bool IsGebruikerGeautoriseerd ( string locatie, EMapContext context, bool melding = false )
        {
            bool geautoriseerd = true;
            if ( context != EMapContext.Onbekend )
            {
                if ( !IoC.Resolve<IMap>( ConfiguratieHelper.DefaultDatabaseType ).IsGebruikerGeautoriseerdVoorMap( locatie, context ) )
                {
                    geautoriseerd = false;
                    if ( melding )
                        _client.ToonMelding( ProjectResources.BRA013 );
                }
            }

            return geautoriseerd;
        }

        /// <summary>
        /// Rebuilds the tree from scratch: an optional remembered active path, a new root node, two
        /// levels of folders, then the active node. With restorepos true the previously active
        /// folder is opened again through Openklappen; otherwise the root becomes active.
        /// </summary>
        public void Verversen ( bool restorepos )
        {
            using ( new BZandloper() )
            {
                string activedir = null;
                if ( restorepos && _treeView.ActiveNode != null )
                {
                    // The active path is read before Nodes.Clear, since the active node is
                    // discarded by the clear.
                    activedir = SanitizePath( _treeView.ActiveNode.FullPath );
                }

                _treeView.Nodes.Clear();

                string rootdirectory = SanitizePath( _directory );
                // Node FullPath values are used as folder paths throughout, so the root's text
                // drops its trailing backslash, e.g. a directory "D:\" gives the title "D:".
                string rootdirectoryTitel = VerwijderAfsluitendeSlash( rootdirectory );
                // Each node gets a new GUID as key so keys never collide, and the root starts with
                // Tag 0, meaning nothing below it is loaded yet.
                UltraTreeNode treeNode =
                    new UltraTreeNode( Guid.NewGuid().ToString(), rootdirectoryTitel ) { Tag = 0 };
                _treeView.Nodes.Add( treeNode );

                // When the back end is missing or the root folder does not exist, the tree keeps
                // only the bare root node.
                if ( _map != null && _map.MapBestaat( rootdirectory ) )
                {
                    ToonDir( _directory, treeNode );    // Rootdirectorie toevoegen   
                }

                if ( activedir != null )
                {
                    _treeView.ActiveNode = Openklappen( activedir );
                }
                else
                {
                    _treeView.ActiveNode = treeNode;
                }
            }
        }

        /// <summary>
        /// Outside SQL Server a bare drive such as "D:" gets a separator appended, giving "D:\", so
        /// it names the drive root. Only a two-character string can change; "D:\Data" or "ab" are
        /// returned as they are, and SQL Server paths are never touched.
        /// </summary>
        private static string SanitizePath ( string path )
        {
            if ( path == null )
                return path;

            if ( ConfiguratieHelper.IsSqlServerDatabase )
                return path;

            // wortel aanpassen
            if ( path.Length != 2 )
                return path;

            Regex r = new Regex( "[A-Za-z]:" );
            Match m = r.Match( path );
            if ( m.Success )
            {
                path += Path.DirectorySeparatorChar;
            }
            return path;
        }

        /// <summary>
        /// Removes exactly one trailing backslash: "C:\" becomes "C:" and "C:\\" becomes "C:\"; a
        /// forward slash is left alone.
        /// </summary>
        internal static string VerwijderAfsluitendeSlash ( string path )
        {
            if ( path == null )
                return path;

            if ( path.EndsWith( '\\' ) )
                return path.Substring( 0, path.Length - 1 );

            return path;
        }

        /// <summary>
        /// Walks down from the root along the part of pad after Directory and its separator,
        /// expanding each matching node, and returns the deepest node reached. Names match
        /// case-insensitively. Example: Directory "C:\Data", pad "C:\Data\A\B" gives segments "A"
        /// and "B"; if only "A" is loaded, node "A" is returned. A pad equal to Directory returns
        /// the root, an empty Directory returns null.
        /// </summary>
        public UltraTreeNode Openklappen ( string pad )
        {
            UltraTreeNode difftree = _treeView.Nodes[0];
            if ( string.IsNullOrEmpty( Directory ) )
                return null;

            if ( string.Compare( pad, Directory, true ) == 0 )
                return difftree;

            int dlen = Directory.Length;
            // The pad is expected to start with Directory followed by one separator and to be
            // longer than it; a shorter pad makes Substring throw.
            string[] subs = pad.Substring( dlen + 1, pad.Length - dlen - 1 ).Split( '\\' );
            foreach ( string sub in subs )
            {
                foreach ( UltraTreeNode tree in difftree.Nodes )
                {
                    if ( string.Compare( tree.Text, sub, true ) == 0 )
                    {
                        tree.Expanded = true;
                        difftree = tree;
                        break;
                    }
                }
            }

            return difftree;
        }

        /// <summary>
        /// Stel het controlform in voor het aansturen van de benodigde parents.
        /// </summary>
        /// <param name="parent">De parent controlform</param>
        public void SetController( BucBeheerBestanden parent, EMapContext mapContext )
        {
            // StandaardDirectory is taken from the parent's _Directory now, so a later change of
            // the parent's folder does not move the default.
            _parent = parent;
            _mapContext = mapContext;
            StandaardDirectory = _parent._Directory;
        }

        /// <summary>
        /// Same walk as Openklappen but without expanding nodes or the shortcut for the root path.
        /// It returns the deepest matching node, which is the parent when only the last segment is
        /// missing and the node itself when the whole path is loaded.
        /// </summary>
        public UltraTreeNode ZoekParentNodeVan( string pad )
        {
            int dlen = Directory.Length;
            string[] subs = pad.Substring( dlen + 1, pad.Length - dlen - 1  ).Split( '\\' );
            UltraTreeNode difftree = _treeView.Nodes[0];
            foreach (string sub in subs)
            {
                foreach (UltraTreeNode tree in difftree.Nodes)
                {
                    if (string.Compare(tree.Text, sub, true) == 0)
                    {
                        difftree = tree;
                        break;
                    }
                }
            }

            return difftree;
        }

		/// <summary>
		/// Uses GeefActiviteitNode, so reading the path also clears any pending mouse-down node;
		/// returns an empty string when no node is chosen.
		/// </summary>
		public string GeefActiefPad()
		{
			UltraTreeNode actnode = this.GeefActiviteitNode();
            if ( actnode == null )
                return string.Empty;

			return actnode.FullPath;
		}

		/// <summary>
		/// Like ZoekParentNodeVan, but returns null unless the final node reached has the last
		/// segment's name. Example: segments "A" and "B" with only "A" loaded end at node "A"; its
		/// text is not "B", so the result is null.
		/// </summary>
		public UltraTreeNode ZoekNode( string pad )
		{
            string? laatsteSub = null;
            
            int dlen = Directory.Length;
            string[] subs = pad.Substring(dlen+1, pad.Length-dlen-1).Split('\\');
            UltraTreeNode difftree = _treeView.Nodes[0];
			foreach (string sub in subs)
			{
				foreach (UltraTreeNode tree in difftree.Nodes)
				{
					if (string.Compare(tree.Text, sub, true) == 0)
					{
                        difftree = tree;
						break;
					}
				}
                // Split always yields at least one segment, so laatsteSub is set after the loop
                // and the final name check is applied.
                laatsteSub = sub;
			}
			if (laatsteSub != null && string.Compare(difftree.Text, laatsteSub, true) != 0)
				difftree = null;

            return difftree;
		}

        /// <summary>
        /// Adds the sorted subfolders of path under parNode, each tagged with diepte, and recurses
        /// into every shown folder while diepte is above zero. A missing folder gives a warning
        /// box; an access error is logged and the nodes added so far stay.
        /// </summary>
        private void ToonDir ( string path, UltraTreeNode parNode, int diepte )
        {
            if ( !_map.MapBestaat( path ) )
            {
                MessageBox.Show( String.Format( "{0} \r\n\r\n'{1}'", ProjectResources.BRB0612, path ), ProjectResources.BRB0812, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return;
            }

            try
            {
                List<string> lijst;
                if ( path == null )
                    return;

                if ( path.Length == 0 )
                    return;

                {
                    lijst = _map.Submappen( path, false );
                    lijst.Sort();;
                }

                foreach ( string submap in lijst )
                {
                    UltraTreeNode newNode = new UltraTreeNode( Guid.NewGuid().ToString(), submap ) { Tag = diepte };

                    UltraTreeNode tNode = newNode;
                    bool show = true;
                    bool exclShow = false;
                    // The extension of the folder name drives the filters. With include filter
                    // ".doc;.xls", "Plan.doc" is shown, "Oud.bak" is hidden, and "Gewoon" has
                    // extension "" which every string contains, so folders without an extension
                    // always pass.
                    string ext = Path.GetExtension( submap );
                    if (ext == null)
                    {
                        ext = string.Empty;
                    }
                    else
                    {
                        ext = ext.ToLower();
                    }
                    if ( !string.IsNullOrEmpty( _inclFilter ) )
                    {
                        show = _inclFilter.Contains( ext, StringComparison.OrdinalIgnoreCase );
                    }
                    // Folders without an extension are never hit by the exclude filter.
                    if ( !string.IsNullOrEmpty( _exclFilter ) && ext.Length > 0 )
                    {
                        exclShow = _exclFilter.Contains( ext, StringComparison.OrdinalIgnoreCase );
                    }

                    if ( show && !exclShow )
                    {
                        parNode.Nodes.Add( tNode );
                        // Only shown folders are recursed into, so a hidden folder's subfolders
                        // are not loaded either.
                        if ( diepte > 0 )
                        {
                            string targetpath = Path.Combine( path, submap );
                            ToonDir( targetpath, tNode, diepte - 1 );
                        }
                    }
                }
            }
            catch ( UnauthorizedAccessException exc )
            {
                _logger.LogExceptionWithMessage(exc);
            }
        }

        /// <summary>
        /// Reloads one node: clears its children, loads children and grandchildren, and marks it
        /// with c_ExpandedDiepte so TreeView_BeforeExpand does not load it again. If the folder has
        /// vanished, the whole tree is rebuilt instead, keeping the active position where possible.
        /// </summary>
        private void ToonDir ( string path, UltraTreeNode parNode )
        {
            if ( !_map.MapBestaat( path ) )
	        {
		        this.Verversen( true );
		        return;
	        }
            using ( new BZandloper() )
            {
                // BeginUpdate and EndUpdate bracket the clear and reload so the tree is not
                // redrawn for each added node.
                _treeView.BeginUpdate();
                parNode.Nodes.Clear();
                ToonDir( path, parNode, 1 );    // Huidige directory tonen
                parNode.Tag = c_ExpandedDiepte;
                if ( _treeView.Nodes.Count > 0 )
                {
                    _treeView.Nodes[0].Expanded = true;
                }
                _treeView.EndUpdate();
            }
        }

        /// <summary>
        /// Asks whether to paste while the node label is being edited. Button2 makes No the
        /// default, so pressing Enter declines; only Yes returns true.
        /// </summary>
        public static bool VraagNodePlakkenInEditMode( string onderwerp )
        {
            StringBuilder msg = new StringBuilder();
            string deel1 = string.Format(ProjectResources.BRB0795, onderwerp);
            msg.Append(deel1).Append(Environment.NewLine);
            msg.Append(ProjectResources.BRB0790).Append(Environment.NewLine);

            msg.Append(ProjectResources.BRB0796).Append(Environment.NewLine);
            msg.Append(ProjectResources.BRB0797).Append(Environment.NewLine).Append(Environment.NewLine);
            msg.Append(ProjectResources.BRB0798);

            string titel = string.Format(ProjectResources.BRB0799, onderwerp);
            MessageBoxButtons button = MessageBoxButtons.YesNo;
            MessageBoxIcon icon = MessageBoxIcon.Question;
            MessageBoxDefaultButton defaultbutton = MessageBoxDefaultButton.Button2;
            DialogResult r = MessageBox.Show( msg.ToString(), titel, button, icon, defaultbutton );

            return ( r == DialogResult.Yes );
        }

        /// <summary>
        /// Copy counterpart of VraagNodePlakkenInEditMode, with its own texts and the same No
        /// default.
        /// </summary>
        public static bool VraagNodeKopierenInEditMode ( string onderwerp )
        {
            StringBuilder msg = new StringBuilder();
            string deel1 = string.Format(ProjectResources.BRB0789, onderwerp);
            msg.Append(deel1).Append(Environment.NewLine);
            msg.Append(ProjectResources.BRB0790).Append(Environment.NewLine);
            msg.Append(ProjectResources.BRB0791).Append(Environment.NewLine);
            msg.Append(ProjectResources.BRB0792).Append(Environment.NewLine).Append(Environment.NewLine);
            msg.Append(ProjectResources.BRB0793);

            string titel = string.Format(ProjectResources.BRB0794, onderwerp);
            MessageBoxButtons button = MessageBoxButtons.YesNo;
            MessageBoxIcon icon = MessageBoxIcon.Question;
            MessageBoxDefaultButton defaultbutton = MessageBoxDefaultButton.Button2;
            DialogResult r = MessageBox.Show( msg.ToString(), titel, button, icon, defaultbutton );

            return ( r == DialogResult.Yes );
        }

        #endregion

        #region Event-behandelaars

        protected override void OnLoad ( EventArgs e )
        {
            base.OnLoad( e );
            
            // Ook in de constructor proberen om de snelheid te verhogen
            if ( this.IsInDesignMode() )
                return;

            // base.OnLoad runs first so the Load event fires even in the designer, where resolving
            // the back end is skipped.
            _map = IoC.Resolve<IMap>( ConfiguratieHelper.DefaultDatabaseType );
        }

		/// <summary>
		/// Expects coordinates in the tree's client area; the tree is docked to fill this control
		/// at offset 0 with no margin, so the control's client coordinates used by the drag
		/// handlers are the same.
		/// </summary>
		private UltraTreeNode GeefXYNode( int x, int y )
		{
            Point p1 = new Point(x, y);
            return _treeView.GetNodeFromPoint(p1);
		}

		/// <summary>
		/// The node under the last mouse press wins over the active node, so a context-menu command
		/// acts on the clicked node. It is handed out once and cleared.
		/// </summary>
		private UltraTreeNode GeefActiviteitNode()
		{
            UltraTreeNode choose = _treeView.ActiveNode;
            if ( _mouseDownNode != null )
            {
                choose = _mouseDownNode;
                _mouseDownNode = null;
            }

            return choose;
		}

        private void NodeEdit ()
        {
            UltraTreeNode n = this.GeefActiviteitNode();
            // With no chosen node nothing happens.
            n?.BeginEdit();
        }

        /// <summary>
        /// Deletes the chosen folder after checks and a confirmation. A folder that still holds
        /// documents or active subfolders is refused with a count message unless Shift is held; the
        /// final Yes/No question defaults to No. With refresh true the node is removed from the
        /// tree after a successful delete; a failed or refused delete keeps it.
        /// </summary>
        private void MapVerwijderen ( bool refresh )
        {
            DialogResult drset = DialogResult.No;
            string path = string.Empty;
            UltraTreeNode node = null;
            IMap map = null;
            try
            {
                node = this.GeefActiviteitNode();
                if (node == null)
                {
                    return;
                }

                path = node.FullPath;

                //Otherwise it leads to an Error
                if (path.EndsWith('\\'))
                {
                    MessageBox.Show(ProjectResources.BRB0617, ProjectResources.BRB0616, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //Map nog leeg?
                map = IoC.Resolve<IMap>(ConfiguratieHelper.DefaultDatabaseType);
                int aantalDocumenten = map.AantalDocumentenInMap(path, 3);
                int aantalActieveSubmappen = map.Submappen(path, true).Count;
                
                if ((aantalDocumenten > 0) || (aantalActieveSubmappen > 0))
                {
                    if ((ModifierKeys & Keys.Shift) == 0)
                    {
                        string aantalDocs = string.Empty;
                        string aantalSubmappen = string.Empty;
                        StringBuilder teLeegId = new StringBuilder(ProjectResources.BRDezeMapBevatNog);
                        if (aantalDocumenten > 0)
                        {
                            StringBuilder sb = new StringBuilder();
                            if (ConfiguratieHelper.IsSqlServerDatabase)
                            {
                                for (int i = 0; i < MapServer._sDocumentNamen.Count; i++)
                                {
                                    if (i > 0)
                                    {
                                        sb.Append(ProjectResources.BREnSlashOf);
                                    }
                                    sb.Append(MapServer._sDocumentNamen[i]);
                                }
                                // Message example for 1 document and 2 subfolders: " 1 " plus the
                                // singular document word, then " " plus BREnSpatie, "2 " and the
                                // plural subfolder word; with 3 items in total the BREn word is
                                // placed into the closing sentence. On SQL Server the document
                                // type names are added in brackets, joined by BREnSlashOf.
                                aantalDocs = string.Format(" {0} {1} ({2})", aantalDocumenten, (aantalDocumenten == 1) ? ProjectResources.BRDocument : ProjectResources.BRDocumenten, sb);
                            }
                            else
                            {
                                aantalDocs = string.Format(" {0} {1}", aantalDocumenten, (aantalDocumenten == 1) ? ProjectResources.BRDocument : ProjectResources.BRDocumenten);
                            }
                        }
                        if (aantalActieveSubmappen > 0)
                        {
                            aantalSubmappen = string.Format(" {0}{1} {2}", (aantalDocumenten > 0) ? ProjectResources.BREnSpatie : string.Empty, aantalActieveSubmappen, (aantalActieveSubmappen == 1) ? ProjectResources.BRSubmap : ProjectResources.BRSubmappen);
                        }

                        string moetwegWerk =
                            string.Format(ProjectResources.BRDezeMoetX0EerstVerwijderdWorden,
                                (aantalActieveSubmappen + aantalDocumenten) > 1 ? ProjectResources.BREn : string.Empty);
                        teLeegId.Append(aantalDocs).Append(aantalSubmappen).Append('.').Append(Environment.NewLine).Append(moetwegWerk);

                        MessageBox.Show(teLeegId.ToString(), ProjectResources.BRB0616, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                string message = ProjectResources.BRDirTree1;
                if ( aantalDocumenten + aantalActieveSubmappen == 0 )
                {
                    message = ProjectResources.BRWeetUZekerDatUDezeMapWiltVerwijderen;
                }
                string title = ProjectResources.BRDirTree0;
                message = string.Format(message, node.FullPath);

                // Any exception while counting or asking is logged and leaves drset at No, so
                // nothing is deleted.
                drset = MessageBox.Show( this, message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2 );
            }
            catch ( Exception e )
            {
                _logger.LogExceptionWithMessage(e);
            }

            // Reaching the delete means drset is Yes, which happens only after map was resolved,
            // so map is not null below.
            if ( drset != DialogResult.Yes )
            {
	        return;
			}

            try
            {
                // When the user is not authorised nothing is deleted, a message is shown and
                // refresh is turned off so the node stays in the tree.
                if ( IsGebruikerGeautoriseerd( path, _mapContext, true ) )
                {
                    if ( !map.MapVerwijderen( path, true ) )
                    {
                        refresh = false;
                        // The refusal text depends on whether the back end is a MapServer.
                        if ( map is MapServer )
                            _client.ToonMelding( ProjectResources.BRA008 );
                        else
                            _client.ToonMelding( ProjectResources.BRA015 );
                    }
                }
                else
                {
                    refresh = false;
                }
            }
            catch ( IOException ioexc )
            {
                // Each of these failures is logged and shown, and the tree is rebuilt with its
                // position kept, so it reflects whatever the back end now holds.
                _logger.LogExceptionWithMessage(ioexc);
                MessageBox.Show( ioexc.Message, ProjectResources.BRB0618 );
                this.Verversen( true );
                return;
            }
            catch ( UnauthorizedAccessException acexc )
            {
                _logger.LogExceptionWithMessage(acexc);
                MessageBox.Show( acexc.Message, ProjectResources.BRB0618 );
                this.Verversen( true );
                return;
            }
            catch ( Microsoft.Data.SqlClient.SqlException acexc )
            {
                _logger.LogExceptionWithMessage(acexc);
                MessageBox.Show( acexc.Message, ProjectResources.BRA0159911 );
                this.Verversen( true );
                return;
            }

            if ( refresh )
            {
                // The parent's directory moves to the deleted node's parent before the node is
                // removed, while node.Parent is still reachable; a root node has no parent, so
                // the directory is then left as it is.
                if ( node.Parent != null )
                    _parent._Directory = node.Parent.FullPath;

                // After removing a top-level node the tree is rebuilt so a root node is present
                // again.
                node.Remove();
                if ( node.Level == 0 )
                {
                    this.Verversen( true );
                }
            }
        }

        /// <summary>
        /// Puts the chosen folder's path on the clipboard as a one-entry FileDrop list. An
        /// unauthorised location is skipped without a message, and during a label edit the user
        /// must first confirm the copy.
        /// </summary>
        private void ClipboardNodeToClipb ()
        {
            UltraTreeNode xnode = this.GeefActiviteitNode();
            if ( xnode == null )
                return;

            using ( new BZandloper() )
            {
                if ( !IsGebruikerGeautoriseerd( xnode.FullPath, _mapContext ) )
                    return;

                if ( !xnode.IsEditing || VraagNodeKopierenInEditMode( ProjectResources.BRB08125 ) )
                {
                    string[] ansxdr = { xnode.FullPath };
                    _clipboardManager.Schrijven( DataFormats.FileDrop, ansxdr );
                }
            }
        }

        /// <summary>
        /// Pastes FileDrop paths from the clipboard into the chosen folder as copies. It needs
        /// authorisation, stops silently when the clipboard cannot be opened, asks first when the
        /// node is being edited, then reloads the node and, when a document was pasted, refreshes
        /// the parent's file list and view.
        /// </summary>
        private void ClipboardClipbToNode ()
        {
            UltraTreeNode xnode = this.GeefActiviteitNode();
            if ( xnode == null )
                return;

            if ( !IsGebruikerGeautoriseerd( xnode.FullPath, _mapContext, true ) ) return;

            bool updateListView = false;
            using ( new BZandloper() )
            {
                string[] bestanden = _clipboardManager.TryLezen<string[]>(DataFormats.FileDrop,out var clipboardOpenFailed);
                
                if ( clipboardOpenFailed )
                {
                    return;
                }

                if ( bestanden != null )
                {
                    if ( !xnode.IsEditing || VraagNodePlakkenInEditMode( ProjectResources.BRB08125 ) )
                    {
                        // dr is shared by all pasted paths: an OK answer from the overwrite dialog
                        // stops further overwrite questions in this batch, and Cancel ends the
                        // loop.
                        DialogResult dr = DialogResult.Yes;
                        string dstpath = xnode.FullPath;
                        foreach ( string s in bestanden )
                        {
                            if ( this.PlakInNode( s, dstpath, true, ref dr, ref updateListView ) )
                                BZandloper.Herstellen();

                            if ( dr == DialogResult.Cancel )
                                break;
                        }
                    }
                }

                // Reloads the target node even when the clipboard held nothing, so its children
                // match the back end.
                this.ToonDir( xnode.FullPath, xnode );
                if ( updateListView )
                {
                    _parent._BestandenLijst.Verversen();
                    _parent.Verversen( xnode.FullPath, true, false );
                }
            }
        }

        /// <summary>
        /// Copies or moves one file or folder into doelDir. It returns true after the early stops
        /// that show a message, after a No or Cancel answer, and after the document-move path;
        /// otherwise it returns whether the overwrite dialog was shown. dialogResult carries the
        /// overwrite answer between calls and updateListView is set when a document was handled.
        /// </summary>
        public bool PlakInNode ( string bronBestand, string doelDir, bool kopieren, ref DialogResult dialogResult, ref bool updateListView )
        {
            string bronBestandNaam = Path.GetFileName( bronBestand );
            string doelBestand = Path.Combine( doelDir, bronBestandNaam );

            //Als de van- en naar-paden hetzelfde zijn is dit waarschijnlijk een fout
            if ( !kopieren && string.Compare( bronBestand, doelBestand, true ) == 0 )
            {
                MessageBox.Show( this, bronBestand, ProjectResources.BRB0619 );
                return true;
            }

            //Controleer dat er niet naar een submap van de oorsprongsmap wordt geknipt
            bool bron_isDocument = _map.DocumentBestaat( bronBestand, out string mapnaambron );
            bool doel_isDocument = _map.DocumentBestaat( doelBestand, out string mapnaamdoel );
            // A folder cannot go into itself or its own subfolders: doelDir is compared
            // case-insensitively on its first bronBestand.Length characters, e.g. source "C:\A"
            // and target "C:\A\B" is refused.
            if ( !bron_isDocument && string.Compare( doelDir, 0, bronBestand, 0, bronBestand.Length, true ) == 0 )
            {
                MessageBox.Show( bronBestand, ProjectResources.BRB0620 );
                return true;
            }

            // A folder cannot replace a document of the same name.
            if ( doel_isDocument && !bron_isDocument )
            {
                MessageBox.Show( string.Format( ProjectResources.BRB0621, doelDir ), bronBestand );
                return true;
            }

            // When the back end reports a blocking target document, the paste stops with a
            // message.
            if ( _map.DoelDocumentBestaat( doel_isDocument, doelBestand ) )
            {
                MessageBox.Show( string.Format( ProjectResources.BRB0622, doelDir ), bronBestandNaam );
                return true;
            }

            bool dialoogGetoond = false;

            if ( doel_isDocument )
            {
                // The overwrite question is asked only while the earlier answer is not OK;
                // dialoogGetoond records that a dialog was shown so the wait cursor is restored.
                if ( dialogResult != DialogResult.OK )
                {
                    BYesAllNoCancelDlg ynnac = new BYesAllNoCancelDlg
                    {
                        _Titel = ProjectResources.BRB0623,
                        _Msg1 = string.Format( ProjectResources.BRB0624, bronBestandNaam ),
                        _Msg2 = string.Format( ProjectResources.BRB0625, Environment.NewLine )
                    };
                    dialogResult = ynnac.ShowDialog();
                    ynnac.Dispose();
                    dialoogGetoond = true;
                }

                // No skips only this file; Cancel also makes the calling loop stop.
                if ( dialogResult == DialogResult.Cancel || dialogResult == DialogResult.No )
                    return true;
            }

            if ( kopieren )     // Copy
            {
                if ( bron_isDocument )
                {
                    if ( _map.DocumentBestaat( bronBestand, out string mnbron ) )
                    {
                        // A non-empty folder name from DocumentBestaat blocks the copy with a
                        // warning naming the document; only an empty one lets the copy run,
                        // overwriting the target.
                        if ( string.IsNullOrEmpty( mnbron ) )
                        {
                            _map.DocumentKopieer( bronBestand, doelBestand, true );
                        }
                        else
                        {
                            MessageBox.Show( ProjectResources.BRA0159912 + " " + bronBestand + " " + ProjectResources.BRA0159913, ProjectResources.BRA0159211, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                        }
                    }
                    else
                    {
                        MessageBox.Show( ProjectResources.BRB0473, ProjectResources.BRA0159211, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    }
                }
                else
                {
                    // The copied folder's node goes under the node whose path is doelDir; the
                    // node GeefActiviteitNode returns is used when it matches, and that read also
                    // clears any pending mouse-down node.
                    UltraTreeNode currentDirNode = this.GeefActiviteitNode();
                    if ( currentDirNode != null && string.Compare( currentDirNode.FullPath, doelDir, true ) != 0 && _treeView.Nodes.Count > 0 )
                        currentDirNode = ZoekNodeOpPad( _treeView.Nodes[0], doelDir );
                    if ( currentDirNode == null )
                        return false;

                    // Picks a free folder name: the first try is the original name, the second
                    // uses format BRB0626 with it, later tries use BRB0627 with the counter 2, 3
                    // and so on. A name is taken when the folder exists in the back end or a
                    // loaded child node has that text, ignoring case.
                    string bestand = Path.GetFileName( doelBestand );
                    string newName = bestand;
                    int count = 0;
                    bool ingebruik = true;
                    while ( ingebruik )
                    {
                        ingebruik = false;
                        if ( count == 1 )
                        {
                            bestand = string.Format( ProjectResources.BRB0626, newName );
                        }
                        else if ( count >= 1 )
                        {
                            bestand = string.Format( ProjectResources.BRB0627, count, newName );
                        }

                        count++;

                        if ( _map.MapBestaat( Path.Combine( currentDirNode.FullPath, bestand ) ) )
                        {
                            ingebruik = true;
                            continue;
                        }

                        foreach ( UltraTreeNode n in currentDirNode.Nodes )
                        {
                            if ( string.Compare( n.Text, bestand, true ) == 0 )
                            {
                                ingebruik = true;
                                break;
                            }
                        }
                    }
                    // The node is added with Tag 0 so expanding it loads its contents; it is added
                    // before the copy runs.
                    currentDirNode.Nodes.Add( bestand ).Tag = 0;

                    // The copy's success is judged by the log: any new log entry during MapKopieer
                    // shows a warning.
                    int aantalLogmeldingen = _logboek.Aantal;
                    _map.MapKopieer( bronBestand, doelDir, bestand );
                    if ( _logboek.Aantal > aantalLogmeldingen )
                        MessageBox.Show( ProjectResources.BRA0159212, ProjectResources.BRA0159211, MessageBoxButtons.OK, MessageBoxIcon.Warning );
                }
            }
            else
            {
                if ( bron_isDocument )
                {
                    try
                    {
                        // An empty folder name lets the move run, but only when the user is
                        // authorised for the source document's folder; otherwise message BRA015 is
                        // shown and false returned. A non-empty name shows a message naming it
                        // instead.
                        if ( string.IsNullOrEmpty( mapnaambron ) )
                        {
                            if ( IsGebruikerGeautoriseerd( _fileUtilities.GeefMapNaam( bronBestand, ConfiguratieHelper.IsSqlServerDatabase ), _mapContext ) )
                            {
                                _map.DocumentVerplaats( bronBestand, doelBestand );
                            }
                            else
                            {
                                _client.ToonMelding( ProjectResources.BRA015 );
                                return false;
                            }
                        }
                        else
                        {
                            string ansFout = (ProjectResources.BRA01599110 + " " + mapnaambron + " " +
                                        ProjectResources.BRA01599111);
                            MessageBox.Show(ansFout, bronBestandNaam);
                        }

                        if ( bron_isDocument )
                            updateListView = true;

                        return true;
                    }
                    catch ( Exception exc )
                    {
                        // An exception here is logged and shown, then control falls through to the
                        // common end, which still marks the list for refresh.
                        _logger.LogExceptionWithMessage(exc);
                        _client.ToonMelding( exc.Message );
                    }
                }
                else
                {
                    string fouttekst = null;
                    // The back end reports a failure through fouttekst, which is then shown with
                    // the source path as title.
                    _map.MapVerplaats( bronBestand, doelDir, ref fouttekst );
                    if ( fouttekst != null )
                    {
                        MessageBox.Show( this, fouttekst, bronBestand );
                    }
                }
            }

            if ( bron_isDocument )
                updateListView = true;

            return dialoogGetoond;
        }

        /// <summary>
        /// Depth-first search of the loaded nodes for a case-insensitive FullPath match; folders
        /// not yet loaded are not found.
        /// </summary>
        private static UltraTreeNode ZoekNodeOpPad ( UltraTreeNode node, string pad )
        {
            if ( string.Compare( node.FullPath, pad, true ) == 0 )
                return node;

            foreach ( UltraTreeNode kind in node.Nodes )
            {
                UltraTreeNode gevonden = ZoekNodeOpPad( kind, pad );
                if ( gevonden != null )
                    return gevonden;
            }

            return null;
        }

        /// <summary>
        /// Reports the first newly selected node to the parent. nodeIsMap is true when the node's
        /// path is not an existing folder; then the nearest ancestor that does exist is reported
        /// with true as third argument, or nothing when none exists. Otherwise the node's own path
        /// is reported with false.
        /// </summary>
        private void TreeView_AfterSelect ( object sender, SelectEventArgs e )
        {
            SelectedNodesCollection sels = e.NewSelections;
            if ( sels.Count < 1 )
                return;

            UltraTreeNode tNode = sels[0];
            if ( tNode != null )
            {
                bool nodeIsMap = !_map.MapBestaat(tNode.FullPath);
                UltraTreeNode parnode = tNode.Parent;
                if (nodeIsMap)
                {
                    while ((parnode != null) && !_map.MapBestaat(parnode.FullPath))
                    {
                        parnode = parnode.Parent;
                    }

                    if (parnode != null)
                    {
                        _parent.Verversen(parnode.FullPath, true, nodeIsMap);
                    }
                }
                else
                {
                    _parent.Verversen( tNode.FullPath, true, nodeIsMap );
                }
            }
        }

        private void TreeView_KeyUp ( object sender, KeyEventArgs e )
        {
            // Only Shift+Delete deletes; a plain Delete press is ignored here.
            if ( e.KeyValue == 46/* delete */ && (ModifierKeys & Keys.Shift) != 0 )
            {
                this.MapVerwijderen( true );
                if ( _treeView.ActiveNode != null )
                {
                    _parent.Verversen( _treeView.ActiveNode.FullPath, true, false );
                }
            }
        }

        /// <summary>
        /// de te plakken mapnaam mag niet voorkomen in de doel directory.
        /// </summary>
        /// <param name="dstnode">Doelmap</param>
        /// <param name="sarr">de te plakken map</param>
        private bool DubbeleMapnaam( UltraTreeNode dstnode, string[] sarr )
        {
            foreach ( UltraTreeNode tn in dstnode.Nodes )
            {
                string s1 = tn.Text;
                foreach ( string s in sarr )
                {
                    string s2 = Path.GetFileName( s );
                    if ( s1 == s2 )
                    {
                        MessageBox.Show(
                            string.Format( ProjectResources.BRB0493, s1 ), _lanraVan.GeefApplicatieNaam() );
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Drops dragged paths onto the folder under the cursor, copying when the Copy bit is set
        /// and moving otherwise. It needs authorisation and aborts the whole drop when any dropped
        /// name already exists there, and finally refreshes the parent with the active node's path.
        /// </summary>
        private void TreeView_DragDrop ( object sender, DragEventArgs e )
        {
            if ( ((e.Effect & DragDropEffects.Move) != 0) || ((e.Effect & DragDropEffects.Copy) != 0) )
            {
                if ( e.Data.GetDataPresent( DataFormats.FileDrop ) )
                {
                    // The drop position arrives in screen coordinates and is converted to client
                    // coordinates before the node lookup.
                    Point point = PointToClient( new Point( e.X, e.Y ) );
                    UltraTreeNode node = this.GeefXYNode( point.X, point.Y );
                    if ( node != null )
                    {
                        string path = node.FullPath;

                        if ( !IsGebruikerGeautoriseerd( path, _mapContext, true ) ) return;

                        using ( new BZandloper() )
                        {
                            bool updateListView = false;
                            string[] sarr = e.Data.GetData( DataFormats.FileDrop ) as string[];

                            if ( DubbeleMapnaam( node, sarr ) )
                            {
                                _parent.Verversen( _treeView.ActiveNode.FullPath, updateListView, true );
                                return;
                            }
                            bool kopieren = ((e.Effect & DragDropEffects.Copy) != 0);
                            // dr works as in ClipboardClipbToNode: an OK answer is kept for later
                            // items and Cancel stops the batch.
                            DialogResult dr = DialogResult.Yes;
                            foreach ( string str in sarr )
                            {
                                if ( PlakInNode( str, path, kopieren, ref dr, ref updateListView ) ) BZandloper.Herstellen();
                                if ( dr == DialogResult.Cancel )
                                    break;
                            }
                            _parent.Verversen( _treeView.ActiveNode.FullPath, updateListView, true );
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Starts a drag of the active node's path as a FileDrop list. DoDragDrop only returns when
        /// the drop has finished; after a Move the node is removed only if its path is no longer an
        /// existing folder, so a folder whose move was refused keeps its node.
        /// </summary>
        private void TreeView_SelectionDragStart ( object sender, EventArgs e )
        {
            IMap map = IoC.Resolve<IMap>( ConfiguratieHelper.DefaultDatabaseType );
            _dragNode = _treeView.ActiveNode;

            if ( !IsGebruikerGeautoriseerd( _dragNode.FullPath, _mapContext, true ) ) return;

            string[] ansxdr = new string[] { _dragNode.FullPath };
            DataObject data = new DataObject();
            data.SetData( DataFormats.FileDrop, ansxdr );
            DragDropEffects dde = this.DoDragDrop( data, (DragDropEffects.Copy | DragDropEffects.Move) );

            if ( dde != DragDropEffects.Move )
                return;

            //Als het niet om een document gaat
            if ( map.MapBestaat( ansxdr[0] ) )
                return;

            _dragNode.Remove();
        }

        /// <summary>
        /// Sets the drop effect while dragging: None off a node or on an unauthorised one, Copy
        /// when Ctrl is held, Move otherwise. Data without FileDrop leaves the effect unchanged.
        /// </summary>
        private void TreeView_DragOver ( object sender, DragEventArgs e )
        {
            [System.Diagnostics.Contracts.Pure]
            bool ControlKeyDown () { return ( (e.KeyState & 8) != 0 ); };  // 8 = ctrl

            if ( !e.Data.GetDataPresent( DataFormats.FileDrop, false ) )
                return;

            Point point = PointToClient( new Point( e.X, e.Y ) );
            UltraTreeNode node = this.GeefXYNode( point.X, point.Y );
            if ( node != null )
            {
                if ( !IsGebruikerGeautoriseerd( node.FullPath, _mapContext ) )
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }

                if ( ControlKeyDown() )
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void TreeView_BeforeCellEnterEditMode ( object sender, BeforeCellEnterEditModeEventArgs e )
        {
            // The root node is never allowed to enter edit mode.
            if ( e.Node == _treeView.Nodes[0] )
                e.Cancel = true;
        }

        /// <summary>
        /// Accepts a new name only when it is non-empty, differs from the old one and passes both
        /// checks below; each refusal except the first shows a message. The comparison with the old
        /// name is ordinal, so a change of case alone counts as a new name.
        /// </summary>
        private bool KanMapHernoemd ( string nieuweMapnaam )
        {
            if ( String.IsNullOrEmpty( nieuweMapnaam ) || string.Compare( _huidigeEditNodeText, nieuweMapnaam, StringComparison.Ordinal ) == 0 )
                return false;

            string titel = ProjectResources.BRB0492;
            if ( "\\".Occurs( nieuweMapnaam ) != 0 )
            {
                MessageBox.Show( this, ProjectResources.BRB0628, titel );
                return false;
            }

            if ( _statics.MapNaamOngeldig( nieuweMapnaam ) )
            {
                MessageBox.Show( string.Format( ProjectResources.BRB0097, nieuweMapnaam ) + ": " + _statics.MapNaamOngeldigTeken( nieuweMapnaam ), titel );
                return false;
            }

            return true;
        }

        /// <summary>
        /// Renames the folder after a label edit. The trimmed name is validated, the old path
        /// rebuilt from the new FullPath and the saved old text, a clash with an existing folder
        /// or, in a BrinkDirectory, file is refused, and then the back end renames it. Every
        /// refusal or failure puts the old text back on the node.
        /// </summary>
        private void TreeView_AfterLabelEdit ( object sender, NodeEventArgs e )
        {
            try
            {
                UltraTreeNode node = e.TreeNode;
                node.Text = node.Text.Trim();
                if ( !KanMapHernoemd( node.Text ) )
                {
                    OudeMapnaamTerugzetten( node );
                    return;
                }

                string nodePad = e.TreeNode.FullPath;
                string vadOude = string.Empty;
                string oudeMapnaam = nodePad;
                // Example: "Oud" renamed to "Nieuw" under "C:\Data" gives FullPath
                // "C:\Data\Nieuw", so vadOude is "C:\Data" and the old path "C:\Data\Oud". Without
                // a backslash vadOude stays empty and the whole path is used.
                int oudeMapIndex = nodePad.LastIndexOf( '\\' );
                if ( oudeMapIndex >= 0 )
                {
                    vadOude = nodePad.Substring( 0, oudeMapIndex );
                    oudeMapnaam = _huidigeEditNodeText;
                }
                nodePad = Path.Combine(vadOude, oudeMapnaam);
                // If the old folder no longer exists, the label is restored and nothing is
                // renamed.
                if ( !_map.MapBestaat( nodePad ) )
                {
                    OudeMapnaamTerugzetten( node );
                    return;
                }

                string titel = ProjectResources.BRB0492;

                string dirnieuw = Path.Combine( vadOude, node.Text );
                // The root node's text is a full path, so its new path is the text alone.
                if ( node == _treeView.Nodes[0] )
                {
                    dirnieuw = node.Text;
                }

                if ( _map.MapBestaat( dirnieuw ) || ( _map is BrinkDirectory && File.Exists( dirnieuw ) ) )
                {
                    string bestaand = _fileUtilities.GeefMapNaam(dirnieuw, ConfiguratieHelper.IsSqlServerDatabase);
                    string msg = string.Format( ProjectResources.BRB0630, Path.GetFileName(dirnieuw), Environment.NewLine, bestaand );
                    MessageBox.Show( this, msg, titel, MessageBoxButtons.OK );
                    OudeMapnaamTerugzetten(node);
                    return;
                }

                try
                {
                    _map.MapHernoemen( vadOude, oudeMapnaam, node.Text );
                    // Only an active node's new path is reported to the parent.
                    if ( node.IsActive )
                    {
                        _parent.Verversen( dirnieuw, true, false );
                    }
                }
                catch ( Exception exc )
                {
                    _logger.LogExceptionWithMessage(exc);
                    string msg = string.Format( ProjectResources.BRB0631, nodePad, exc.Message );
                    MessageBox.Show( this, msg, titel );
                    OudeMapnaamTerugzetten(node);
                }
            }
            catch (Exception exc)
            {
                _logger.LogExceptionWithMessage(exc);
                _client.ToonMelding( ProjectResources.BRA015991911 );
            }
            finally
            {
                // Runs after every path, including the early returns, which restore the label
                // before this clear; the next edit then starts from fresh text.
                _huidigeEditNodeText = string.Empty;
            }
        }

        private void OudeMapnaamTerugzetten( UltraTreeNode node )
        {
            node.Text = _huidigeEditNodeText;
        }

        private void TreeView_MouseDown ( object sender, MouseEventArgs e )
        {
            // The pressed node is kept for the next command, and a right click also makes it
            // active so the context menu's target is shown.
            _mouseDownNode = GeefXYNode( e.X, e.Y );
            if ( (int)e.Button == (int)MouseButtons.Right )
            {
                _treeView.ActiveNode = _mouseDownNode;
            }
        }

        /// <summary>
        /// The menu handlers each record the menu item in telemetry under the class and method name
        /// and then hand over to the matching private method.
        /// </summary>
        public void CmKopieren_Click()
        {
            _telemetryClient.TrackMenuItem(nameof(BucDirTree)+"."+nameof(CmKopieren_Click));
            this.ClipboardNodeToClipb();
        }

        public void CmPlakken_Click()
        {
            _telemetryClient.TrackMenuItem(nameof(BucDirTree)+"."+nameof(CmPlakken_Click));
            this.ClipboardClipbToNode();
        }

        public void CmVerwijderen_Click()
        {
            _telemetryClient.TrackMenuItem(nameof(BucDirTree)+"."+nameof(CmVerwijderen_Click));
            this.MapVerwijderen(true);
        }

        public void CmHernoemen_Click()
        {
            _telemetryClient.TrackMenuItem(nameof(BucDirTree)+"."+nameof(CmHernoemen_Click));
            this.NodeEdit();
        }

        /// <summary>
        /// Creates a new folder under the chosen node with a unique default name, adds and expands
        /// its node, makes it active and starts renaming it.
        /// </summary>
        public void CmNieuw_Click()
        {
            _telemetryClient.TrackMenuItem(nameof(BucDirTree)+"."+nameof(CmNieuw_Click));

            string nieuweMapNaam = ProjectResources.BRB0632;
            UltraTreeNode n = this.GeefActiviteitNode();
            if ( n == null )
                return;

            string newname = nieuweMapNaam;
            int count = 0;
            bool ingebruik = true;
            // Each pass raises count and, on a clash with a loaded child, tries the base name with
            // the count in brackets: "Nieuwe map" taken gives "Nieuwe map(1)", that taken gives
            // "Nieuwe map(2)". Only loaded child nodes are checked, not the back end.
            while ( ingebruik )
            {
                ingebruik = false;
                count++;

                foreach ( UltraTreeNode tNode in n.Nodes )
                {
                    if ( string.Compare( tNode.Text, newname, true ) == 0 )
                    {
                        newname = nieuweMapNaam.Insert( nieuweMapNaam.Length, "(" );
                        newname = newname.Insert( newname.Length, count.ToString() );
                        newname = newname.Insert( newname.Length, ")" );
                        ingebruik = true;
                        break;
                    }
                }
            }

            _map.Aanmaken( n.FullPath, newname );

            UltraTreeNode newNode = n.Nodes.Add( Guid.NewGuid().ToString(), newname );
            newNode.Tag = 0;
            n.Expanded = true;
            // Expanding a node whose Tag is below c_ExpandedDiepte can make TreeView_BeforeExpand
            // reload its children, so the new folder is looked up by name instead of keeping
            // newNode.
            foreach ( UltraTreeNode tn in n.Nodes )
            {
                if ( string.Compare( tn.Text, newname, true ) == 0 )
                {
                    newNode = tn;
                    _treeView.ActiveNode = newNode;
                    break;
                }
            }

            // The earlier GeefActiviteitNode call already cleared the mouse-down node, so this
            // edit starts on the newly activated folder.
            this.NodeEdit();
        }

        public void CmUitklappen_Click()
        {
            _telemetryClient.TrackMenuItem(nameof(BucDirTree)+"."+nameof(CmUitklappen_Click));
            // Expanding can trigger TreeView_BeforeExpand and so load deeper levels.
            UltraTreeNode n = this.GeefActiviteitNode();
            if ( n != null )
                n.Expanded = true;
        }

        private void TreeView_BeforeExpand ( object sender, CancelableNodeEventArgs e )
        {
            UltraTreeNode tNode = e.TreeNode;
            // Every node this control adds gets an int Tag, which this unboxing cast relies on; a
            // node with Tag below c_ExpandedDiepte has its children and grandchildren loaded now.
            if ( (int)tNode.Tag < c_ExpandedDiepte )
            {
                this.ToonDir( tNode.FullPath, tNode );
            }
        }

        public void CmInklappen_Click()
        {
            _telemetryClient.TrackMenuItem(nameof(BucDirTree)+"."+nameof(CmInklappen_Click));
            UltraTreeNode n = this.GeefActiviteitNode();
            if ( n != null )
                n.Expanded = false;
        }

        /// <summary>
        /// Lets the user choose a new root folder: a server folder dialog on SQL Server, started at
        /// the current folder's id or id 1 when it has none, or a folder browser otherwise. On OK
        /// the parent's _Directory is set first, then Directory rebuilds the tree, and the file
        /// list and parent view are refreshed.
        /// </summary>
        public void CmBegrotingsmap_Click()
        {
            _telemetryClient.TrackMenuItem(nameof(BucDirTree)+"."+nameof(CmBegrotingsmap_Click));

            if ( ConfiguratieHelper.DefaultDatabaseType == BrinkDatabaseType.MicrosoftSqlServer )
            {
                int mapId = _serverMap.GeefMapId( _directory );
                if ( mapId <= 0 )
                    mapId = 1;

                using ( BServerMapDlgMetIcon mapdlg = new BServerMapDlgMetIcon( mapId, true, _mapContext ) { _Title = ProjectResources.BRB0634 } )
                {
                    if ( mapdlg.ShowDialog( this ) == DialogResult.OK )
                    {
                        this.Directory = _parent._Directory = mapdlg._ActiefMapPad;
                        _parent._BestandenLijst?.Verversen();
                        _parent.Verversen( _treeView.ActiveNode.FullPath, true, false );
                    }
                }
            }
            else
            {
                using ( FolderBrowserDialog fbd = new FolderBrowserDialog() { Description = ProjectResources.BRB0633, RootFolder = Environment.SpecialFolder.MyComputer, SelectedPath = _directory } )
                {
                    if ( fbd.ShowDialog( this ) == DialogResult.OK )
                    {
                        this.Directory = _parent._Directory = fbd.SelectedPath;
                        _parent._BestandenLijst?.Verversen();
                        _parent.Verversen( _treeView.ActiveNode.FullPath, true, false );
                    }
                }
            }
        }

        /// <summary>
        /// Shows a folder chooser and writes the chosen path into doelpad only on OK. Outside SQL
        /// Server it is a folder browser starting at doelpad; on SQL Server a server folder dialog
        /// starting at doelpad's id, or id 1 when it has none. Errors are logged and reported, and
        /// the result stays Cancel when no dialog result was obtained.
        /// </summary>
        public static DialogResult KiesMap ( string titel, ref string doelpad )
        {
            DialogResult dr = DialogResult.Cancel;
            if ( !ConfiguratieHelper.IsSqlServerDatabase )
            {
                try
                {
                    using ( FolderBrowserDialog fbd = new FolderBrowserDialog() { Description = titel, RootFolder = Environment.SpecialFolder.MyComputer, SelectedPath = doelpad } )
                    {
                        dr = fbd.ShowDialog();
                        if ( dr == DialogResult.OK ) doelpad = fbd.SelectedPath;
                    }
                }
                catch ( Exception exc )
                {
                    _logger.LogError( exc, "{message}", exc.Message );
                    _client.ToonMenuExceptionMelding( nameof(BucDirTree)+"."+nameof(KiesMap) + " SQL", exc );
                }
            }
            else
            {
                try
                {
                    int mapId = _serverMap.GeefMapId(doelpad);
                    if ( mapId <= 0 )
                        mapId = 1;

                    using ( BServerMapDlgMetIcon mapdlg = new BServerMapDlgMetIcon( mapId, true, 0 )
                    {
                        StartPosition = FormStartPosition.CenterParent,
                        _Title = titel
                    } )
                    {
                        dr = mapdlg.ShowDialog();
                        if ( dr == DialogResult.OK )
                            doelpad = mapdlg._ActiefMapPad;
                    }
                }
                catch ( Exception exc )
                {
                    _logger.LogError( exc, "{message}", exc.Message );
                    _client.ToonMenuExceptionMelding( nameof(BucDirTree)+"."+nameof(KiesMap) + " XTBF", exc );
                }
            }

            return dr;
        }

        public void CmStandaardmap_Click()
        {
            _telemetryClient.TrackMenuItem(nameof(BucDirTree)+"."+nameof(CmStandaardmap_Click));
            // Returns both this tree and the parent to the default folder captured by
            // SetController.
            this.Directory =  _parent._Directory = this.StandaardDirectory;
            _parent._BestandenLijst.Verversen();
            _parent.Verversen( _treeView.ActiveNode.FullPath, true, false );
        }

        #region Activeer

        /// <summary>
        /// Tells the parent about the folder first, then expands the tree down to it and makes that
        /// node active and selected. Directory must be non-empty, since Openklappen otherwise
        /// returns null.
        /// </summary>
        public void ActiveerDirectorie( string directorie )
        {
            _parent.Verversen( directorie, true, false );
            UltraTreeNode tn =this.Openklappen( directorie );
            _treeView.ActiveNode = tn;
            tn.Selected = true;
        }

		#endregion

        #region Hernoemen

        private void TreeView_BeforeLabelEdit ( object sender, CancelableNodeEventArgs e )
        {
            // Saves the text before editing so TreeView_AfterLabelEdit can rebuild the old path or
            // restore the label.
            _huidigeEditNodeText = e.TreeNode.Text;
        }

        #endregion
        #endregion
    }
}
