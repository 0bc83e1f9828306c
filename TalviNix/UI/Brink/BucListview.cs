/*
 * Wraps a WinForms ListView in a titled user control that fills it, adds it to an optional parent,
 * and routes its double-click, Enter, drag-drop and column-click events to overridable hooks.
 * Column sorting runs through a private IComparer that compares one subitem column,
 * case-insensitively or through a pluggable comparer delegate, and flips direction on repeated
 * header clicks. Column widths are stored as a comma-separated string under the control's Name in
 * a shared settings list. They are read back on load, and after that every width change writes
 * them out again. Some members are available only once Vullen has created the inner ListView.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Extensions;
using System.Text;
using System.Linq;

#nullable enable

namespace TalviNix.UI.Brink
{
    [ToolboxItem(false)]
    public partial class BucListview : BucTitel
    {
        //--Declaratie-objecten-------------
        private ListView? m_ListView;
        /// <summary>
        /// Created only when the header is clickable or a comparer is set; while it is null, header
        /// clicks do not sort.
        /// </summary>
        private ListViewColumnSorter? m_ListViewSorter;
        /// <summary>
        /// Cleared on every mouse-up over the list; nothing in this class sets it.
        /// </summary>
        private bool m_DragOwner;
        protected string? m_RegSubKey;
        protected string? m_RegKeyNaam;
        /// <summary>
        /// While true, width changes are not written to the settings list.
        /// </summary>
        protected bool _bezigMetInitialiseren;
        /// <summary>
        /// Run on double-click and on Enter. Init points it at the virtual DefaultAktie, and the
        /// setter can replace it.
        /// </summary>
        protected EventHandler<EventArgs>? m_ListviewDefaultAktieDlgte;

        /// <summary>
        /// Throws if no sorter has been created yet.
        /// </summary>
        protected int _SortColumn { get => m_ListViewSorter!._SortColumn; }

        [Browsable(false)]
        public ListView? _ListView { get => m_ListView; }

        [Browsable(false)]
        public bool _DragOwner { get => m_DragOwner; set => m_DragOwner = value; }

        [Browsable(false)]
        public EventHandler<EventArgs>? _ListviewDefaultAktieDlgte { set => m_ListviewDefaultAktieDlgte = value; }

        [Browsable(false)]
        public string? _RegSubKey { get => m_RegSubKey; }

        [Browsable(false)]
        public string? _RegKeyNaam { get => m_RegKeyNaam; }
        //-----------------------------------

        protected BucListview()
        {
            // Only this constructor runs the designer setup. The public ones build the list
            // through Init instead.
            InitializeComponent();
        }

        public BucListview(ContainerControl? parent)
        {
            Init(parent);
        }
        public BucListview(ContainerControl? parent, string? naam)
        {
            Name = naam;
            Init(parent);
        }
        private void Init(ContainerControl? parent)
        {
            // Vullen must run before anything touches _ListView, because it is the only place the
            // inner ListView is created.
            AllowDrop = true;
            Vullen();
            if (parent != null)
            {
                // The control is hidden before it is added to the parent, so showing it is left to
                // the caller.
                this.Visible = false;
                parent.Controls.Add(this);
            }
            m_ListviewDefaultAktieDlgte = DefaultAktie;
        }

        private void Vullen()
        {
            m_ListView = new ListView();
            DefaultEigenschappen();
            Controls.AddRange(new Control[] { _ListView! });
        }

        /// <summary>
        /// Public and subscribes the event handlers, so calling it again on the same list attaches
        /// every handler a second time.
        /// </summary>
        public void DefaultEigenschappen()
        {
            _ListView!.Dock = DockStyle.Fill;
            _ListView.Name = "m_ListView";
            _ListView.TabIndex = 4;
            _ListView.View = View.Details;
            _ListView.Sorting = SortOrder.Ascending;
            _ListView.DoubleClick += new EventHandler(ListView_DoubleClick);
            _ListView.KeyDown += new KeyEventHandler(ListView_KeyDown);
            _ListView.MouseUp += new MouseEventHandler(ListView_MouseUp);
            _ListView.FullRowSelect = true;
            _ListView.AllowColumnReorder = true;
            _ListView.MultiSelect = true;
            _ListView.AllowDrop = true;
            _ListView.HideSelection = false;
            _ListView.DragDrop += new DragEventHandler(ListView_DragDrop);
            _ListView.ColumnClick += new ColumnClickEventHandler(ListView_ColumnClick);
        }
        /// <summary>
        /// Does nothing when multi-select is off. Batching the selection between BeginUpdate and
        /// EndUpdate avoids a repaint per item.
        /// </summary>
        public override void SelecteerAlles()
        {
            if( _ListView!.MultiSelect )
            {
                _ListView.BeginUpdate();
                foreach( ListViewItem item in _ListView.Items )
                    item.Selected = true;
                _ListView.EndUpdate();
            }
        }
        /// <summary>
        /// Gives column 1 whatever the other columns leave free, minus a fixed 24 pixels, with a
        /// floor of 100. Example: list width 500 and other columns 100 and 150 gives
        /// 500-250-24=226. It needs at least two columns.
        /// </summary>
        public void BreedteListviewKolomWijzigen()
        {
            //----Dynamische-breedteberekening--van-de-tweede-listview-kolom--
            int showKolom = 1;

            int lvWidth = _ListView!.Width;
            int kolomWidth = 0;
            foreach (ColumnHeader col in _ListView.Columns)
            {
                if (col.Index != showKolom)
                    kolomWidth += col.Width;
            }
            int subKolomWidth = lvWidth - kolomWidth - 24;
            if (subKolomWidth < 100) subKolomWidth = 100;
            _ListView.Columns[showKolom].Width = subKolomWidth;
        }
        //-----------------------------
        public bool GaNaarItem(int index)
        {
            bool foundIndex = false;
            // Out-of-range indexes, including -1, return false and leave focus and selection
            // unchanged.
            if (index > -1 && index < m_ListView!.Items.Count)
            {
                m_ListView.Items[index].Focused = true;
                m_ListView.Items[index].Selected = true;
                foundIndex = true;
            }
            return foundIndex;
        }
        /// <summary>
        /// Focuses and selects only the first item whose text in the given column matches
        /// case-insensitively. Earlier selections are not cleared, and an empty name returns false.
        /// </summary>
        public bool GaNaarItem(string? naam, int subitemindex)
        {
            bool itemFound = false;
            if (subitemindex > -1 && subitemindex < m_ListView!.Columns.Count)
            {
                if (naam!.Length > 0)
                {
                    foreach (ListViewItem item in m_ListView.Items)
                    {
                        if (string.Compare(item.SubItems[subitemindex].Text, naam, true) == 0)
                        {
                            item.Focused = true;
                            item.Selected = true;
                            itemFound = true;
                            break;
                        }
                    }
                }

            }
            return itemFound;
        }
        public int GeefFocusIndex()
        {
            // Returns -1 when no item has focus.
            if (m_ListView!.FocusedItem is not null)
                return m_ListView.FocusedItem.Index; return -1;
        }
        public string? GeefFocusTekst(int subitemindex)
        {
            if (subitemindex > -1 && subitemindex < m_ListView!.Columns.Count)
            {
                if (m_ListView.FocusedItem is not null)
                    return m_ListView.FocusedItem.SubItems[subitemindex].Text;
            }
            // An empty string covers both a column index out of range and no focused item.
            return string.Empty;
        }
        protected virtual void InstellenSorteerFunctie()
        {
            // A sorter is attached only to clickable headers, and an existing one (for example one
            // made by the _Comparer setter) is reused.
            if (m_ListView!.HeaderStyle == ColumnHeaderStyle.Clickable)
            {
                if (m_ListViewSorter == null) m_ListViewSorter = new ListViewColumnSorter();
                m_ListView.ListViewItemSorter = m_ListViewSorter;
            }
        }

        private void LeesKolomBreedtes()
        {
            try
            {
                // Looks up the entry named like this control. No entry or an empty value leaves
                // the designer widths unchanged.
                string? breedteString = _lanraVan.Dialog.Lijsten!.Values
                    .FirstOrDefault((cv) => cv.Name == Name)?.Value;
                if (string.IsNullOrEmpty(breedteString))
                    return;

                string[] breedtes = breedteString.Split(',');
                if (breedtes.Length <= 0)
                    return;

                // Extra stored values or extra columns are ignored. Example: "120,abc" with three
                // columns sets column 0 to 120, and columns 1 and 2 keep their widths.
                int kolommen = Math.Min(breedtes.Length, m_ListView!.Columns.Count);
                int value = 0;
                for (int i = 0; i < kolommen; i++)
                {
                    if (int.TryParse(breedtes[i], out value))
                    {
                        m_ListView!.Columns[i].Width = value;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure is logged and swallowed, so loading continues with whatever widths
                // were already applied.
                _logger!.LogExceptionWithMessage(e);
            }
        }
        private void SchrijfKolomBreedtes()
        {
            try
            {
                if (_bezigMetInitialiseren)
                    return;

                StringBuilder sb = new();
                for (int i = 0; i < m_ListView!.Columns.Count; i++)
                {
                    // Writes all widths in column order. Example: widths 120, 200 and 80 become
                    // "120,200,80", the same format LeesKolomBreedtes parses.
                    sb.Append($"{(i > 0? "," : string.Empty)}{m_ListView.Columns[i].Width}");
                }
                // Uses Name as the key, so two lists with the same Name share one stored entry.
                _lanraVan.Dialog.Lijsten!.AddOrUpdate(Name!, sb.ToString());
            }
            catch (Exception e)
            {
                _logger!.LogExceptionWithMessage(e);
            }
        }

        //--voor-afleidende-klassen--------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer no sorter is attached, no widths are loaded and no width handler is
            // subscribed.
            if (this.IsInDesignMode())
                return;

            InstellenSorteerFunctie();
            // Widths are applied before the ColumnWidthChanged handler is added, so applying them
            // does not immediately write them back.
            LeesKolomBreedtes();
            m_ListView!.ColumnWidthChanged += new ColumnWidthChangedEventHandler(ListView_ColumnWidthChanged);
        }
        //---------------------------------
        //--event-methoden-----------------
        private void ListView_ColumnWidthChanged(object? sender, ColumnWidthChangedEventArgs e)
        {
            SchrijfKolomBreedtes();
        }
        private void ListView_MouseUp(object? sender, MouseEventArgs e)
        {
            m_DragOwner = false;
        }
        private void ListView_DoubleClick(object? sender, EventArgs e)
        {
            if (m_ListviewDefaultAktieDlgte != null)
                m_ListviewDefaultAktieDlgte.Invoke(sender!, e);
        }
        private void ListView_ColumnClick(object? sender, ColumnClickEventArgs e)
        {
            if (m_ListViewSorter != null)
            {
                // Clicking the sorted column flips the direction, while clicking another column
                // sorts it ascending. Example: column 2 ascending, click 2 gives descending, then
                // click 0 gives column 0 ascending.
                if (e.Column == m_ListViewSorter._SortColumn)
                {
                    if (m_ListViewSorter._Order == SortOrder.Ascending)
                        m_ListViewSorter._Order = SortOrder.Descending;
                    else
                        m_ListViewSorter._Order = SortOrder.Ascending;
                }
                else
                {
                    m_ListViewSorter._SortColumn = e.Column;
                    m_ListViewSorter._Order = SortOrder.Ascending;
                }
                _ListView!.Sort();
            }
        }
        private void ListView_DragDrop(object? sender, DragEventArgs e)
        {
            ListViewDragDrop(e);
        }
        private void ListView_KeyDown(object? sender, KeyEventArgs e)
        {
            // Ctrl+A selects every item directly, without checking MultiSelect or batching the
            // update as SelecteerAlles does.
            if (e.KeyData == (Keys.Control | Keys.A))
            {
                foreach (ListViewItem item in _ListView!.Items)
                {
                    item.Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Enter && m_ListviewDefaultAktieDlgte is not null)
            {
                m_ListviewDefaultAktieDlgte.Invoke(sender!, e);
                // Marks Enter as handled once the default action has run.
                e.Handled = true;
            }
        }

        //-------------------------------------

        public void WisselDragEventHandler(DragEventHandler newhandler)
        {
            // The removal works with a new delegate because delegates for the same method on the
            // same instance compare equal. Calling it twice leaves both custom handlers attached.
            _ListView!.DragDrop -= new DragEventHandler(ListView_DragDrop);
            _ListView.DragDrop += newhandler;
        }

        public virtual void ListViewDragDrop(DragEventArgs e)
        {
            // default does nothing, should be overriden by the dialogs
        }
        public virtual void DefaultAktie(object? sender, EventArgs e)
        {
            // default does nothing, should be overriden by the dialogs
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // BucListview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "BucListview";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Creates the sorter when needed but does not attach it to the ListView. That happens in
        /// InstellenSorteerFunctie, and only for clickable headers.
        /// </summary>
        public ListViewItemComparerDlgte? _Comparer { set {
                if (m_ListViewSorter == null) m_ListViewSorter = new ListViewColumnSorter();
                m_ListViewSorter!._Comparer = value; 
            } }
        protected SortOrder _SortOrder
        {
            // Reads the order from the sorter actually attached to the list and reports None when
            // none of this type is attached.
            get { var sorter = m_ListView!.ListViewItemSorter as ListViewColumnSorter; return ( sorter != null ) ? sorter._Order : SortOrder.None; }
            set { var sorter = m_ListView!.ListViewItemSorter as ListViewColumnSorter; if( sorter != null ) sorter._Order = value;}
        }
        //------------------------------------
        //---Last-part-of-the-usefull-code-of-listviewcoulmnsorter----------
        public void SetSortColumn(int column)
        {
            // Has an effect only once a sorter exists and the column changes. The current
            // direction is kept unless it is None. It does not re-sort the list.
            if (m_ListViewSorter != null && m_ListViewSorter._SortColumn != column)
            {
                m_ListViewSorter._SortColumn = column;
                if (m_ListViewSorter._Order == SortOrder.None)
                    m_ListViewSorter._Order = SortOrder.Ascending;
            }
        }
        private class ListViewColumnSorter : IComparer
        {
            private int m_ColumnToSort;
            private SortOrder m_OrderOfSort;
            /// <summary>
            /// Used when no comparer delegate is set, comparing the subitem texts without regard to
            /// case.
            /// </summary>
            private readonly CaseInsensitiveComparer m_ObjectCompare;
            private ListViewItemComparerDlgte? m_Comparer;

            public ListViewItemComparerDlgte? _Comparer { set { m_Comparer = value; } }
            public int _SortColumn { get => m_ColumnToSort; set => m_ColumnToSort = value; }
            public SortOrder _Order { get => m_OrderOfSort; set => m_OrderOfSort = value; }

            public ListViewColumnSorter()
            {
                m_OrderOfSort = SortOrder.Ascending;
                m_ObjectCompare = new CaseInsensitiveComparer();
            }
            public int Compare(object? x, object? y)
            {
                int compareResult;
                var listviewX = (ListViewItem) x!;
                var listviewY = (ListViewItem) y!;

                // The delegate receives the sort column and both items, so it can compare by
                // something other than text.
                if (m_Comparer != null)
                    compareResult = m_Comparer(m_ColumnToSort, listviewX, listviewY);
                else
                    compareResult = m_ObjectCompare.Compare(listviewX.SubItems[m_ColumnToSort].Text, listviewY.SubItems[m_ColumnToSort].Text);

                // A positive result means x sorts after y when ascending and before y when
                // descending. With SortOrder.None every pair compares equal.
                if (m_OrderOfSort == SortOrder.Ascending)
                    return compareResult;
                else if (m_OrderOfSort == SortOrder.Descending)
                    return (-compareResult);
                else
                    return 0;
            }
        }
    }
}
