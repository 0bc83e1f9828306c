/*
 * Wraps a WinForms TreeView in a user control with drag-and-drop, label renaming, keyboard
 * handling and a context menu taken from the client's Infragistics toolbars manager. On Load,
 * MaakPopupMenu finds the structure popup menu and its button tools by key, attaches that menu to
 * this control and clears the tool shortcuts. OnEnter then assigns F2, Del and Shift+Del, and
 * OnLeave clears them again, so the shortcuts act only while this control has focus. Host code
 * changes behaviour by installing delegates through the Set methods; without them, default
 * drag-over and drop handling applies. A mouse-down records the node under the cursor, and
 * GeefActiviteitNode prefers that node over the selection and consumes it.
 */
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TalviNix.UI.Brink;

public class BucTreeView : BUserControl
{
    /// <summary>
    /// Exposes m_TreeView; the event handlers from InitializeComponent are attached to the instance
    /// created there.
    /// </summary>
    public System.Windows.Forms.TreeView TreeView
    {
        get { return m_TreeView; }
        set { m_TreeView = value; }
    }

    /// <summary>
    /// These tools are null until Load has run MaakPopupMenu and found the popup menu.
    /// </summary>
    public Infragistics.Win.UltraWinToolbars.ButtonTool BgrClcTvwNieuw => cm_BgrClcTvwNieuw;
    public Infragistics.Win.UltraWinToolbars.ButtonTool BgrClcTvwVerwijder => cm_BgrClcTvwVerwijder;
    public Infragistics.Win.UltraWinToolbars.ButtonTool BgrClcTvwTussenuit => cm_BgrClcTvwTussenuit;
    public Infragistics.Win.UltraWinToolbars.ButtonTool BgrClcTvwHernoem => cm_BgrClcTvwHernoem;
    public Infragistics.Win.UltraWinToolbars.ButtonTool BgrClcTvwPlakken => cm_BgrClcTvwPlakken;
    public Infragistics.Win.UltraWinToolbars.ButtonTool BgrClcTvwVerbergen => cm_BgrClcTvwVerbergen;

    /// <summary>
    /// Consulted by the default drop handling; when it returns false, the default copy of the
    /// dragged node is made.
    /// </summary>
    public void SetDragDropDelegate(TreeGridDragDropDlgte value)
    {
        m_DragDropDelegate = value;
    }

    public void SetAltKeyPressed(AltKeyPressedDlgte value) 
    {
        m_AltKeyPressed = value;
    }

    /// <summary>
    /// When set, this delegate replaces the default drag-over effect logic entirely; drag scrolling
    /// still runs afterwards.
    /// </summary>
    public void SetDragOverDlgte(Tree_DragOverDlgte value)
    {
        m_DragOverDlgte = value;
    }

    /// <summary>
    /// When set, this delegate handles every drop by itself and the default TreeNode handling is
    /// skipped.
    /// </summary>
    public void SetDragDropDlgte(Tree_DragDropDlgte value)
    {
        m_DragDropDlgte = value;
    }

    public void SetAfterExpandDlgte(Tree_AfterExpandDlgte value)
    {
        m_AfterExpandDlgte = value;
    }

    public void SetOnTreeNodeDoubleClick(TreeNode_DoubleClickDelegate value)
    {
        m_TreeNodeDoubleClickDelegate = value;
    }

    /// <summary>
    /// Stores the flag and updates the menu at once; OnEnter reapplies it each time the control
    /// gains focus.
    /// </summary>
    public void SetReadOnly(bool value)
    {
        m_AlleenLezen = value;
        SetMenuStatus(m_AlleenLezen);
    }

    /// <summary>
    /// Each chained assignment sets Visible and Enabled to the same value. Tussenuit also needs
    /// m_NiveauTussenuit: with alleenLezen false and m_NiveauTussenuit false it is hidden while the
    /// other four are shown. The hide tool is handled in PopupMenuTool_BeforeToolDropdown instead.
    /// </summary>
    private void SetMenuStatus(bool alleenLezen)
    
    {
        cm_BgrClcTvwNieuw.SharedProps.Visible    = cm_BgrClcTvwNieuw.SharedProps.Enabled = !alleenLezen;
        cm_BgrClcTvwVerwijder.SharedProps.Visible = cm_BgrClcTvwVerwijder.SharedProps.Enabled = !alleenLezen;
        cm_BgrClcTvwTussenuit.SharedProps.Visible = cm_BgrClcTvwTussenuit.SharedProps.Enabled = !alleenLezen && m_NiveauTussenuit ;
        cm_BgrClcTvwHernoem.SharedProps.Visible = cm_BgrClcTvwHernoem.SharedProps.Enabled = !alleenLezen;
        cm_BgrClcTvwPlakken.SharedProps.Visible = cm_BgrClcTvwPlakken.SharedProps.Enabled = !alleenLezen;
    }

    #region Constants

        /// <summary>
        /// These keys must match tool keys registered in the client's toolbars manager. Note that
        /// the ELEMENT_MET key is used for the delete tool and the ELEMENT_ZONDER key for the
        /// Tussenuit tool.
        /// </summary>
        public const string CMNU_POPUPMENU_STRUCTUUR                   = "Structuur popup menu";
        public const string MNU_STRUCTUUR_MAP_NIEUW                    = "Structuur Map nieuw";
        public const string MNU_STRUCTUUR_ELEMENT_MET_ONDERB_VERWIJDEREN   = "Structuur Element verwijderen";
        public const string MNU_STRUCTUUR_MAP_HERNOEMEN                 = "Structuur Map Hernoemen";
        public const string MNU_STRUCTUUR_ELEMENT_ZONDER_ONDERB_VERWIJDEREN   = "Structuur Map verwijderen";
        public const string MNU_STRUCTUUR_MAP_PLAKKEN               = "Structuur Map Plakken";
        public const string MNU_STRUCTUUR_MAP_KOPIEREN              = "Structuur Map Kopieren";
        public const string MNU_STRUCTUUR_MAP_INKLAPPEN             = "Structuur Map Samenvouwen";
        public const string MNU_STRUCTUUR_MAP_UITKLAPPEN            = "Structuur Map Uitvouwen";
        public const string MNU_STRUCTUUR_MAP_VERBERGEN           = "Structuur Verbergen";

        /// <summary>
        /// Positions in il_TreeView, in the order of the SetKeyName calls in InitializeComponent (0
        /// closed map through 7 Word document).
        /// </summary>
        public const int IMAGEINDEX_GESLOTENMAP                         = 0;
        public const int IMAGEINDEX_OPENMAP                             = 1;
        public const int IMAGEINDEX_DOCUMENT                            = 2;
        public const int IMAGEINDEX_GESLOTENMAPROOD                     = 3;
        public const int IMAGEINDEX_OPENMAPROOD                         = 4;
        public const int IMAGEINDEX_GESLOTENMAPVAAG                     = 5;
        public const int IMAGEINDEX_OPENMAPVAAG                         = 6;
        public const int IMAGEINDEX_WORDDOCUMENT                        = 7;
    #endregion

    #region private properties

        ButtonTool cm_BgrClcTvwNieuw;
        ButtonTool cm_BgrClcTvwVerwijder;
        ButtonTool cm_BgrClcTvwHernoem;
        ButtonTool cm_BgrClcTvwPlakken;
        ButtonTool cm_BgrClcTvwTussenuit;
        ButtonTool cm_BgrClcTvwVerbergen;

        /// <summary>
        /// Set on every mouse-down, to null when the press is on empty space, and cleared by
        /// GeefActiviteitNode.
        /// </summary>
        System.Windows.Forms.TreeNode m_MouseDownNode;
        TreeGridDragDropDlgte m_DragDropDelegate;

        bool m_AlleenLezen = false;
        AltKeyPressedDlgte m_AltKeyPressed;
        Tree_DragOverDlgte m_DragOverDlgte;
        Tree_DragDropDlgte m_DragDropDlgte;
        Tree_AfterExpandDlgte m_AfterExpandDlgte;
        TreeNode_DoubleClickDelegate m_TreeNodeDoubleClickDelegate;
        /// <summary>
        /// Copied from _tradBijzonderheden when the popup menu is built, so it stays false before
        /// Load.
        /// </summary>
        bool m_NiveauTussenuit = false;
        /// <summary>
        /// Resolved from the IoC container when the control is constructed, before
        /// InitializeComponent runs.
        /// </summary>
        private readonly Programma.ITradClient _client = DependencyConfiguration.IoC.Resolve<Programma.ITradClient>();
        private readonly IBTradBijzonderheden _tradBijzonderheden = DependencyConfiguration.IoC.Resolve<IBTradBijzonderheden>();
        private readonly ILogger<BucTreeView> _logger = DependencyConfiguration.IoC.ResolveLogger<BucTreeView>();
        private readonly TelemetryClient _telemetryClient = DependencyConfiguration.IoC.Resolve<TelemetryClient>();

    #endregion

    #region Constructors
    public BucTreeView()
    {
        InitializeComponent();
        // Scrolling while dragging is off unless the host sets DragScroll.
        this.DragScroll = false;
    }

    #endregion
        #region public methodes

            /// <summary>
            /// Mouse-down node first, selection otherwise. For example, after a mouse-down on node
            /// B while A is selected, the first call returns B and a second call returns A, because
            /// the recorded node is cleared on use.
            /// </summary>
            public System.Windows.Forms.TreeNode GeefActiviteitNode()
            {
                System.Windows.Forms.TreeNode node = m_TreeView.SelectedNode;

                if (m_MouseDownNode != null)
                {
                    node = m_MouseDownNode;
                    m_MouseDownNode = null;
                }

                return node;
            }

            /// <summary>
            /// Acts only while the tree is still a child of this control, returning true in that
            /// case and false otherwise. Visible and Enabled are flipped together, and
            /// ZetControlStatus then derives this control's own state from its children.
            /// </summary>
            public bool ToggleTreeviewZichtbaar()
            {
                bool result = false;

                if (this.Controls.Contains(m_TreeView))
                {
                    bool state = m_TreeView.Visible;

                    // A child's Visible reads false while its parent is hidden, so this control is
                    // shown first; otherwise ZetControlStatus would find no visible child and hide
                    // everything again.
                    if (!state && !this.Visible)
                    {
                        this.Visible = true;
                        this.Enabled = true;
                    }

                    m_TreeView.Enabled = !state;
                    m_TreeView.Visible = !state;
                    this.ZetControlStatus();
                    result = true;
                }

                return result;

            }
    #endregion
        #region private methodes

            /// <summary>
            /// Called from OnEnter; the button fields must already have been assigned by
            /// MaakPopupMenu.
            /// </summary>
            private void ShortcutsInstellen()
            {
                cm_BgrClcTvwHernoem.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F2;
                cm_BgrClcTvwVerwijder.SharedProps.Shortcut = System.Windows.Forms.Shortcut.Del;
                cm_BgrClcTvwTussenuit.SharedProps.Shortcut = System.Windows.Forms.Shortcut.ShiftDel;

            }

            /// <summary>
            /// F2 is kept while the selected node's label is being edited; Del and Shift+Del are
            /// always cleared.
            /// </summary>
            public void ShortcutsVrijgeven()
            {
                if (m_TreeView.SelectedNode == null || !m_TreeView.SelectedNode.IsEditing)
                    cm_BgrClcTvwHernoem.SharedProps.Shortcut = System.Windows.Forms.Shortcut.None;

                cm_BgrClcTvwVerwijder.SharedProps.Shortcut = System.Windows.Forms.Shortcut.None;
                cm_BgrClcTvwTussenuit.SharedProps.Shortcut = System.Windows.Forms.Shortcut.None;
            }

            /// <summary>
            /// Returns before assigning any button field when the popup menu key is not registered,
            /// which leaves those fields null. The BeforeToolDropdown subscription is removed again
            /// in Dispose.
            /// </summary>
            private void MaakPopupMenu()
            {
                // Read before the existence check, so the flag is set even when the menu is
                // missing.
                m_NiveauTussenuit = _tradBijzonderheden._NiveauTussenuit;

                if (!_client.ToolbarsManager.Tools.Exists(CMNU_POPUPMENU_STRUCTUUR)) return;

                ((PopupMenuTool)_client.ToolbarsManager.Tools[CMNU_POPUPMENU_STRUCTUUR]).BeforeToolDropdown +=
                    PopupMenuTool_BeforeToolDropdown;
                
                cm_BgrClcTvwNieuw = (ButtonTool)_client.ToolbarsManager.Tools[MNU_STRUCTUUR_MAP_NIEUW];
                cm_BgrClcTvwVerwijder = (ButtonTool)_client.ToolbarsManager.Tools[MNU_STRUCTUUR_ELEMENT_MET_ONDERB_VERWIJDEREN];
                cm_BgrClcTvwHernoem = (ButtonTool)_client.ToolbarsManager.Tools[MNU_STRUCTUUR_MAP_HERNOEMEN];
                cm_BgrClcTvwPlakken = (ButtonTool)_client.ToolbarsManager.Tools[MNU_STRUCTUUR_MAP_PLAKKEN];
                cm_BgrClcTvwTussenuit = (ButtonTool)_client.ToolbarsManager.Tools[MNU_STRUCTUUR_ELEMENT_ZONDER_ONDERB_VERWIJDEREN];
                cm_BgrClcTvwVerbergen = (ButtonTool)_client.ToolbarsManager.Tools[MNU_STRUCTUUR_MAP_VERBERGEN];

                _client.ToolbarsManager.SetContextMenuUltra(this, CMNU_POPUPMENU_STRUCTUUR);

                // Shortcuts start cleared and are assigned only when OnEnter fires.
                cm_BgrClcTvwHernoem.SharedProps.Shortcut = Shortcut.None;
                cm_BgrClcTvwVerwijder.SharedProps.Shortcut = Shortcut.None;
                cm_BgrClcTvwTussenuit.SharedProps.Shortcut = Shortcut.None;
            }

            /// <summary>
            /// The hide tool is enabled only while the tree is still a child of this control.
            /// </summary>
            void PopupMenuTool_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
            {
                if (cm_BgrClcTvwVerbergen != null)
                    cm_BgrClcTvwVerbergen.SharedProps.Enabled = this.Controls.Contains(m_TreeView);

            }

        #endregion
        #region callback

            /// <summary>
            /// This control is visible and enabled exactly when at least one child is visible; with
            /// no children, or only hidden ones, it is hidden and disabled.
            /// </summary>
            public void ZetControlStatus()
            {
                bool visibiel = false;

                if (this.Controls.Count > 0)
                {
                    foreach (Control control in this.Controls)
                    {
                        if (control.Visible)
                        {
                            visibiel = true;
                            break;
                        }
                    }
                }

                this.Enabled = visibiel;
                this.Visible = visibiel;
            }

            #pragma warning disable IDE1006 // Naming Styles

            /// <summary>
            /// Used only by TreeView_DragScroll to send message 0x115 to the tree's window.
            /// </summary>
            [DllImport("user32.dll")]
            private static extern int SendMessage([In]IntPtr hWnd, [In]int wMsg, [In]int wParam, [In]int lParam);

            #pragma warning restore IDE1006 // Naming Styles

            public bool DragScroll { get; set; }

            #endregion
        #region overridden

            /// <summary>
            /// Runs on every focus entry, so the shortcuts and the read-only menu state are
            /// refreshed each time.
            /// </summary>
            override protected void OnEnter(System.EventArgs e)
            {
                base.OnEnter( e );

                this.ShortcutsInstellen();
                this.SetMenuStatus(m_AlleenLezen);
            }

            override protected void OnLeave(System.EventArgs e)
            {
                base.OnLeave (e);

                this.ShortcutsVrijgeven();
            }


        #endregion
    #region eigen events

    /// <summary>
    /// There are three cases. When losKoppelen is set and the tree is a child, it fills the
    /// control. When the tree is a child among other controls, it docks to the top. Otherwise, with
    /// losKoppelen set and a single remaining child that is not the tree, this control is hidden.
    /// For example, the tree plus one other child with losKoppelen false gives Top.
    /// </summary>
    internal void ZetTreeViewDock(bool losKoppelen)
    {
        if (m_TreeView.Parent == this && losKoppelen)
        {
            m_TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            return;
        }
        if (m_TreeView.Parent == this && this.Controls.Count > 1)
        {
            m_TreeView.Dock = System.Windows.Forms.DockStyle.Top;
            return;
        }
        if (losKoppelen && this.Controls.Count == 1)
            this.Visible = false;
    }

    #endregion
    #region Events
        /// <summary>
        /// The menu is built on Load, not in the constructor, so the button fields stay null until
        /// then.
        /// </summary>
        private void BucTreeView_Load(object sender, System.EventArgs e)
        {
            MaakPopupMenu();
        }

        public void CmBgrClcTvwVerbergen()
        {
            _telemetryClient.TrackEvent(nameof(BucTreeView) + ".cm_BgrClcTvwVerbergen_Click");
            if (this.Controls.Contains(m_TreeView))
            {
                m_TreeView.Visible = false;
                // The tree stays enabled while this control is visible, even though it is hidden.
                m_TreeView.Enabled = this.Visible;
                m_TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            }

            // May hide this whole control when the tree was its only visible child.
            this.ZetControlStatus();
        }

        /// <summary>
        /// Restores the Del shortcut that TreeView_BeforeLabelEdit cleared for the duration of the
        /// edit.
        /// </summary>
        private void TreeView_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            cm_BgrClcTvwVerwijder.SharedProps.Shortcut = System.Windows.Forms.Shortcut.Del;
        }

        private void TreeView_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            m_AfterExpandDlgte?.Invoke(e);
        }

        internal void HernoemNode()
        {
            System.Windows.Forms.TreeNode node = GeefActiviteitNode();
            if (node == null) return;
            // The first root node is never renamed. Reaching this check means node is non-null, so
            // the tree has at least one node.
            if (node == m_TreeView.Nodes[0]) return;

            // LabelEdit is switched on here because BeginEdit requires it.
            m_TreeView.LabelEdit = true;
            node.BeginEdit();
        }

        private void TreeView_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            // Clears Del while a label is edited, so the Delete key is not taken by the delete
            // tool.
            cm_BgrClcTvwVerwijder.SharedProps.Shortcut = System.Windows.Forms.Shortcut.None;
        }


        private void TreeView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (m_DragDropDlgte != null)
            {
                m_DragDropDlgte(e);
                return;
            }
            else if (e.Data.GetDataPresent(typeof(System.Windows.Forms.TreeNode)))
            {
                // Drop coordinates arrive in screen units and are converted to tree client
                // coordinates before the hit test.
                System.Drawing.Point point = m_TreeView.PointToClient(new Point(e.X, e.Y));
                System.Windows.Forms.TreeNode targetNode = m_TreeView.GetNodeAt(point);
                System.Windows.Forms.TreeNode sourceNode = e.Data.GetData(typeof(System.Windows.Forms.TreeNode)) as System.Windows.Forms.TreeNode;
                
                // The grid delegate gets the first chance; only when it is absent or returns false
                // is a clone of the source added under the target and the target expanded. A drop
                // on empty space or on the node itself does nothing. Removing the original after a
                // Move is done in TreeView_ItemDrag.
                if (m_DragDropDelegate == null || m_DragDropDelegate(e, targetNode, sourceNode) == false)
                {
                    if (targetNode != null &&
                        targetNode.Equals(sourceNode) == false)
                    {
                        targetNode.Nodes.Add((System.Windows.Forms.TreeNode)sourceNode.Clone());
                        targetNode.Expand();
                    }
                }
            }
        }

        private void TreeView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (m_DragOverDlgte != null)
            { 
                m_DragOverDlgte(e);
            }
            else
            {
                // The default is no drop. A TreeNode is accepted only when the control is not
                // read-only: Move when it is allowed and Ctrl is not held (KeyState bit 8),
                // otherwise Copy when allowed. For example, with Copy and Move allowed and Ctrl
                // held, the effect is Copy.
                e.Effect = System.Windows.Forms.DragDropEffects.None;

                if (m_AlleenLezen == false)
                {
                    if (e.Data.GetDataPresent(typeof(System.Windows.Forms.TreeNode)))
                    {
                        if ((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Move) != 0
                            && (e.KeyState & 8) == 0) // CTRL key
                            e.Effect = System.Windows.Forms.DragDropEffects.Move;
                        else if ((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Copy) != 0)
                            e.Effect = System.Windows.Forms.DragDropEffects.Copy;
                    }
                }
            }

            TreeView_DragScroll(sender, e);
        }

        /// <summary>
        /// Works only when DragScroll is set, using the cursor position relative to the tree. For
        /// example, with a tree height of 200 and a cursor Y of 185, 205 &gt; 200 and wParam 1 is
        /// sent; a Y within 20 of the tree's Top sends wParam 0.
        /// </summary>
        private void TreeView_DragScroll(object sender, DragEventArgs e)
        {
            if (this.DragScroll)
            {
                System.Drawing.Point point = ((TreeView)sender).PointToClient(System.Windows.Forms.Cursor.Position);
                if (point.Y + 20 > ((TreeView)sender).Height)
                {
                    SendMessage(((TreeView)sender).Handle, 0x115, 1, 0);
                }
                else if (point.Y < ((TreeView)sender).Top + 20)
                {
                    SendMessage(((TreeView)sender).Handle, 0x115, 0, 0);
                }
            }
        }

        private void TreeView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            // Copy is always offered, and Move only when the control is not read-only.
            DragDropEffects allowedDropDropEffects = System.Windows.Forms.DragDropEffects.Copy;
            if (m_AlleenLezen == false)
                allowedDropDropEffects |= System.Windows.Forms.DragDropEffects.Move;

            // The node under the mouse-down is used, so dragging an unselected node drags that
            // node and selects it.
            System.Windows.Forms.TreeNode node = this.GeefActiviteitNode();
            if (node == null)
                return;

            this.TreeView.SelectedNode = node;
            object nodetag = node.Tag;

            System.Windows.Forms.TreeNode parentTreeNode = node.Parent;
            // DoDragDrop returns only when the drag ends, with the effect the drop target chose.
            DragDropEffects dragDropEffect = this.DoDragDrop(e.Item, allowedDropDropEffects);
            if (dragDropEffect == System.Windows.Forms.DragDropEffects.Move)
            {
                if (parentTreeNode != null &&
                     parentTreeNode.Nodes.Contains(node) == true)
                {
                    // After a Move the original is removed only while it is still under its old
                    // parent and its Tag is the same reference as before the drag, so a node that
                    // a delegate moved or retagged is left alone.
                    if (nodetag == null || nodetag == node.Tag)
                        node.Remove();
                }
            }
        }

        private void TreeView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Alt+F6 moves focus backward through the parent's controls, not limited to tab stops
            // and wrapping around, and consumes the key.
            if (e.KeyCode == System.Windows.Forms.Keys.F6 && e.Alt)
            {
                this.Parent.SelectNextControl(this, false, false, false, true);
                e.Handled = true;
                return;
            }

            if (e.Alt && m_AltKeyPressed != null)
            {
                System.Windows.Forms.TreeNode node = this.GeefActiviteitNode();
                if (node == null)
                    return;

                object tag = node.Tag;

                // Other Alt keys are passed on with the active node's Tag; the key is marked
                // handled only when the delegate returns true.
                if (m_AltKeyPressed(e.KeyCode, tag))
                    e.Handled = true;
            }
        }

        private void TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse button records the node under the cursor, or null on empty space.
            m_MouseDownNode = m_TreeView.GetNodeAt(e.X, e.Y);
        }

        private void TreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            m_TreeNodeDoubleClickDelegate?.Invoke(e);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Unsubscribes from the popup menu tool held by the client's toolbars manager, so
                // that tool no longer calls into this disposed control.
                if (_client.ToolbarsManager.Tools.Exists(CMNU_POPUPMENU_STRUCTUUR))
                {
                    (_client.ToolbarsManager.Tools[CMNU_POPUPMENU_STRUCTUUR] as PopupMenuTool)!.BeforeToolDropdown -=
                        PopupMenuTool_BeforeToolDropdown;
                }
            }

            base.Dispose(disposing);
        }


        #region component designer genegeted code
            /// <summary>
            /// Designer code: the image list key order here defines the IMAGEINDEX constants, and
            /// every tree event handler is wired here.
            /// </summary>
            private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BucTreeView));
            this.m_TreeView = new System.Windows.Forms.TreeView();
            this.il_TreeView = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_TreeView
            // 
            resources.ApplyResources(this.m_TreeView, "m_TreeView");
            this.m_TreeView.AllowDrop = true;
            this.m_TreeView.HideSelection = false;
            this.m_TreeView.ImageList = this.il_TreeView;
            this.m_TreeView.Name = "m_TreeView";
            this.m_TreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TreeView_BeforeLabelEdit);
            this.m_TreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TreeView_AfterLabelEdit);
            this.m_TreeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterExpand);
            this.m_TreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TreeView_ItemDrag);
            this.m_TreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeView_NodeMouseDoubleClick);
            this.m_TreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeView_DragDrop);
            this.m_TreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.TreeView_DragOver);
            this.m_TreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeView_KeyDown);
            this.m_TreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseDown);
            // 
            // il_TreeView
            // 
            this.il_TreeView.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.il_TreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_TreeView.ImageStream")));
            this.il_TreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.il_TreeView.Images.SetKeyName(0, "Mapclosed.png");
            this.il_TreeView.Images.SetKeyName(1, "Mapopen.png");
            this.il_TreeView.Images.SetKeyName(2, "DOCUMENT1.bmp");
            this.il_TreeView.Images.SetKeyName(3, "maproodclosed.png");
            this.il_TreeView.Images.SetKeyName(4, "maproodopen.png");
            this.il_TreeView.Images.SetKeyName(5, "mapvaagclosed.png");
            this.il_TreeView.Images.SetKeyName(6, "mapvaagopen.png");
            this.il_TreeView.Images.SetKeyName(7, "Word 2007-document 16x16.PNG");
            // 
            // BucTreeView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_TreeView);
            this.Name = "BucTreeView";
            this.Load += new System.EventHandler(this.BucTreeView_Load);
            this.ResumeLayout(false);

            }
        #endregion

        #region datamembers
        private System.Windows.Forms.ImageList il_TreeView;
        private System.Windows.Forms.TreeView m_TreeView;
        private System.ComponentModel.IContainer components;

    #endregion
}
