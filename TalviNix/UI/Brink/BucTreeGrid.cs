/*
 * A user control showing a tree on one side and a grid filling the rest, with a splitter between
 * them. The constructor builds grid, splitter and tree in that order. Once the control has loaded,
 * selecting a tree node refills the grid through a caller-supplied delegate. WijzigMode changes
 * the mode handed to that delegate and redraws the grid at once. Double-clicking the splitter
 * hides or shows the tree, or, with Ctrl held, moves the tree to the next side.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win.UltraWinTabControl;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;

namespace TalviNix.UI.Brink
{
  [ToolboxItem(false)]
  public class BucTreeGrid : BucTitel
  {

    private System.ComponentModel.Container components;
    private BucTreeView m_UcTree;
    private Splitter m_Splitter;
    private BucGrid m_UcGrid;
    public enum ETreeGridMode { Navigatie, Verkenner, Filter, Onbekend };
    private ETreeGridMode m_Mode = ETreeGridMode.Onbekend;
    /// <summary>
    /// Gate for Synchroniseer: it returns at once while this is false and clears it during its own
    /// run, so AfterSelect events raised while the delegate works are ignored; callers can also set
    /// it false to pause syncing.
    /// </summary>
    private bool m_NuGridMetTreeSync = true;
    private SynchroniseerGridDlgte m_SynchroniseerGrid;
    private SyncGridAfterSelectDlgte m_SyncGridAfterSelect;

    [Browsable(false)]
    public ETreeGridMode _Mode
    {
      get
      {
        return m_Mode;
      }
    }

    [Browsable(false)]
    public Splitter _Splitter
    {
      get
      {
        return m_Splitter;
      }
    }

    private readonly IROTabel m_Tabel;

    [Browsable(false)]
    public IROTabel _Tabel
    {
      get
      {
        return m_Tabel;
      }
    }

    [Browsable(false)]
    public BucGrid _UcGrid
    {
      get
      {
        return m_UcGrid;
      }
    }

    protected BucGrid _UcGrid_prot
    {
      set
      {
        m_UcGrid = value;
      }
    }

    [Browsable(false)]
    public virtual BucTreeView _UcTree
    {
      get
      {
        return m_UcTree;
      }
    }

    [Browsable(false)]
    public bool _NuGridMetTreeSync
    {
      set
      {
        m_NuGridMetTreeSync = value;
      }
      get
      {
        return m_NuGridMetTreeSync;
      }
    }

    public BucTreeGrid(IROTabel tabel, BTabelOpmaak opmaak, bool tekenen)
    {

      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      Dock = System.Windows.Forms.DockStyle.Fill;
      m_Tabel = tabel;      
      // The tree is added last, so docking gives it its left edge first, the splitter (Splitter
      // docks Left by default) sits beside it, and the grid, set to Fill below, takes the
      // remaining space.
      MaakGrid(opmaak, tekenen);
      MaakSplitter();
      MaakTree();

      // An override of MaakGrid may leave the grid unset, hence the check.
      if (m_UcGrid != null)
        m_UcGrid.Dock = System.Windows.Forms.DockStyle.Fill;

    }

    public virtual void MaakTree()
    {
      m_UcTree = new BucTreeView();
      this.m_UcTree.Dock = System.Windows.Forms.DockStyle.Left;
      this.m_UcTree.Name = "m_UcTree";
      this.m_UcTree.Size = new System.Drawing.Size(150, 480);
      this.m_UcTree.TabIndex = 0;
      this.m_UcTree.TabStop = false;
      this.m_UcTree.VisibleChanged += new System.EventHandler(this.UcTree_VisibleChanged);
      Controls.Add(m_UcTree);
    }

    public virtual void MaakSplitter()
    {
      this.m_Splitter = new System.Windows.Forms.Splitter();
      this.m_Splitter.Location = new System.Drawing.Point(150, 0);
      this.m_Splitter.Name = "m_Splitter";
      this.m_Splitter.Size = new System.Drawing.Size(3, 480);
      this.m_Splitter.TabIndex = 1;
      this.m_Splitter.TabStop = false;
      this.m_Splitter.DoubleClick += new System.EventHandler(this.Splitter_DoubleClick);
      Controls.Add(m_Splitter);
    }

    public virtual void MaakGrid(BTabelOpmaak opmaak, bool tekenen)
    {
      m_UcGrid = new BucGrid(m_Tabel, opmaak, tekenen);
      if (m_UcGrid != null)
        Controls.Add(m_UcGrid);
    }


    public void SynchroniseerGridFunctie(SynchroniseerGridDlgte dlgte)
    {
      // Only this delegate makes WijzigMode redraw the grid; Synchroniseer also prefers it over
      // the after-select delegate.
      m_SynchroniseerGrid = dlgte;
    }


    public void SyncGridAfterSelectFunctie(SyncGridAfterSelectDlgte dlgte)
    {
      m_SyncGridAfterSelect = dlgte;
      // Clearing the other delegate makes Synchroniseer fall back to this one.
      m_SynchroniseerGrid = null;
    }

    public void WijzigMode(ETreeGridMode mode)
    {
      // Setting the current mode again causes no redraw.
      if (m_Mode == mode)
        return;
      m_Mode = mode;
      if (m_SynchroniseerGrid != null)
      {
        var grid = this._UcGrid;
        var tree = _UcTree.TreeView;
        // Drawing is paused while the grid is cleared and refilled by the delegate; afterwards
        // rows are drawn, the first cell becomes active, focus returns to the tree, and drawing
        // resumes with a forced refresh.
        grid.Hertekenen(false);
        grid.WisGegevens(false);
        m_SynchroniseerGrid(m_UcGrid, m_UcTree, m_Mode);
        grid.TekenRijen();
        grid.BSetActiveCell(0, 0, true);
        tree.Select();
        grid.Hertekenen(true);
        grid.Refresh();
      }

    }

    public void WisselBucGrid(BucGrid nieuwGrid)
    {
      // Only the field changes; the grid stays in Controls as it was, but later delegate calls and
      // syncs use the new grid.
      m_UcGrid = nieuwGrid;
    }

    private void BucTreeGrid_Load(object sender, System.EventArgs e)
    {

      if (m_UcGrid != null)
      {
        m_UcGrid._Tabel = m_Tabel;
        m_UcGrid.InitGrid();
      }

      if (m_UcTree != null)
      {
        // Handlers are attached only here, so selections made before Load do not sync the grid.
        m_UcTree.TreeView.AfterSelect += new TreeViewEventHandler(TreeView_AfterSelect);
        m_UcTree.TreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(TreeView_NodeMouseClick);
      }

    }

    private void TreeView_NodeMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
    }

    private void TreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
      Synchroniseer(sender);
    }

    private void Synchroniseer(object sender)
    {
      if (m_NuGridMetTreeSync == false)
        return;
      m_NuGridMetTreeSync = false;
      var tree = (TreeView)sender;
      m_UcGrid.Hertekenen(false);
      if (m_SynchroniseerGrid != null)
        m_SynchroniseerGrid(m_UcGrid, m_UcTree, m_Mode);
      else
        if (m_SyncGridAfterSelect != null)
        m_SyncGridAfterSelect(m_UcGrid, m_UcTree, m_Mode);
      m_UcGrid.Hertekenen(true);
      // Raises the row-enter handling for whichever row the delegate left active.
      m_UcGrid.OnRijEnter(m_UcGrid.BGetActiveRowIndex());
      m_NuGridMetTreeSync = true;
    }

    private void BucTreeGrid_Resize(object sender, System.EventArgs e)
    {
    }


    private void Splitter_DoubleClick(object sender, System.EventArgs e)
    {
      OnSplitterDoubleClick(sender, e);
    }

    private void UcTree_VisibleChanged(object sender, System.EventArgs e)
    {
      // A visible tree gives a normal splitter; a hidden one turns it dark gray with a pan cursor
      // as a cue that a double-click brings the tree back.
      if (m_UcTree.Visible == true)
      {
        m_Splitter.BackColor = SystemColors.Control;
        m_Splitter.Cursor = Cursors.VSplit;
        return;
      }
      m_Splitter.BackColor = Color.DarkGray;
      m_Splitter.Cursor = Cursors.PanEast;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      // BucTreeGrid
      this.Name = "BucTreeGrid";
      this.Size = new System.Drawing.Size(272, 176);
      this.Resize += new System.EventHandler(this.BucTreeGrid_Resize);
      this.Load += new System.EventHandler(this.BucTreeGrid_Load);
    }


    public virtual void OnSplitterDoubleClick(object sender, EventArgs e)
    {
      // In Filter mode a hidden tree stays hidden.
      if ((m_UcTree.Visible == false) && (m_Mode == ETreeGridMode.Filter))
        return;

      if ((ModifierKeys & Keys.Control) == Keys.Control && m_UcTree.Visible)
      {
        // Sets the size along the new axis before rotating: a 300-wide, 180-high control moving
        // the tree from Left to Top gives it a height of 60.
        if ((m_UcTree.Dock == DockStyle.Top) || (m_UcTree.Dock == DockStyle.Bottom))
          m_UcTree.Width = Width / 3;
        else
          m_UcTree.Height = Height / 3;
        // Cycles Left, Top, Right, Bottom, Left; the splitter takes the same dock so it stays
        // beside the tree. Any other dock value leaves both unchanged.
        switch (m_UcTree.Dock)
        {
          case DockStyle.Left:
            m_UcTree.Dock = m_Splitter.Dock = DockStyle.Top;
            break;
          case DockStyle.Top:
            m_UcTree.Dock = m_Splitter.Dock = DockStyle.Right;
            break;
          case DockStyle.Right:
            m_UcTree.Dock = m_Splitter.Dock = DockStyle.Bottom;
            break;
          case DockStyle.Bottom:
            m_UcTree.Dock = m_Splitter.Dock = DockStyle.Left;
            break;

        }

        return;
      }
      else
      {
        m_UcTree.Visible = !m_UcTree.Visible;
        // Disabling along with hiding keeps the tree out of keyboard focus.
        m_UcTree.Enabled = m_UcTree.Visible;
      }

      if (m_UcTree.Visible)
      {
        // Re-enables the inner tree view when the tree is shown again.
        m_UcTree.TreeView.Enabled = true;
        m_UcTree.TreeView.Visible = true;
      }

    }


  }
}
