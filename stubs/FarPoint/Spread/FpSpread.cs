// Stand-in for FarPoint Spread for WinForms (FarPoint.Win.Spread.FpSpread): the spreadsheet
// control. It shows its active sheet, lets the user move, select, edit and sort, and raises the
// events TalviNix handles. Only what TalviNix uses, written from its callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.SuperEdit;

namespace FarPoint.Win.Spread
{
    /// <summary>Draws the mark around the active cell.</summary>
    public interface IFocusIndicatorRenderer
    {
        void Paint(Graphics g, Rectangle bounds);
    }

    /// <summary>A solid frame of one colour and thickness around the active cell.</summary>
    public class SolidFocusIndicatorRenderer : IFocusIndicatorRenderer
    {
        public SolidFocusIndicatorRenderer(Color color, int thickness)
        {
            Color = color;
            Thickness = thickness;
        }

        public Color Color { get; }
        public int Thickness { get; }

        public void Paint(Graphics g, Rectangle bounds)
        {
            using (var pen = new Pen(Color, Math.Max(1, Thickness)) { Alignment = System.Drawing.Drawing2D.PenAlignment.Inset })
            {
                g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
        }
    }

    public partial class FpSpread : Control, ISupportInitialize
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        private readonly SheetViewCollection m_Sheets;
        private int m_ActiveSheetIndex;
        private readonly InputMap m_FocusedMap = new InputMap();
        private readonly InputMap m_AncestorMap = new InputMap();
        private readonly ActionMap m_ActionMap = new ActionMap();

        // Editing
        private bool m_Editing;
        private bool m_Ending;
        private bool m_LoadingEditor;
        private BaseCellType m_EditType;
        private Control m_Editor;
        private Control m_OldEditor;
        private SheetView m_EditSheet;
        private int m_EditRow;
        private int m_EditColumn;
        private bool m_ForwardingEditorKey;
        private bool m_NoAutoEdit;

        private BorderStyle m_BorderStyle = BorderStyle.Fixed3D;

        public FpSpread()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            TabStop = true;
            m_Sheets = new SheetViewCollection(this);
            InitScrolling();
            InitMaps();
        }

        #region Events

        public event EventHandler EditModeOn;
        public event EventHandler EditModeOff;
        public event EditorNotifyEventHandler EditChange;
        public event EditorNotifyEventHandler ButtonClicked;
        public event EditorNotifyEventHandler ComboCloseUp;
        public event EditorNotifyEventHandler ComboDropDown;
        public event EditorNotifyEventHandler ComboSelChange;
        public event CellClickEventHandler CellClick;
        public event CellClickEventHandler CellDoubleClick;
        public event ChangeEventHandler Change;
        public event LeaveCellEventHandler LeaveCell;
        public event SelectionChangedEventHandler SelectionChanged;
        public event SelectionChangingEventHandler SelectionChanging;
        public event TextTipFetchEventHandler TextTipFetch;
        public event TopChangeEventHandler TopChange;
        public event LeftChangeEventHandler LeftChange;
        public event UserZoomingEventHandler UserZooming;
        public event AutoSortingColumnEventHandler AutoSortingColumn;
        public event AutoSortedColumnEventHandler AutoSortedColumn;
        public event ColumnWidthChangedEventHandler ColumnWidthChanged;
        public event RowHeightChangedEventHandler RowHeightChanged;

        /// <summary>Raised when the user fills a block by dragging; the drag fill itself is not offered by this stand-in.</summary>
        public event DragFillBlockCompletedEventHandler DragFillBlockCompleted;

        #endregion

        #region Settings

        public SheetViewCollection Sheets => m_Sheets;

        public SheetView ActiveSheet
        {
            get { return m_ActiveSheetIndex < m_Sheets.Count ? m_Sheets[m_ActiveSheetIndex] : null; }
            set
            {
                int i = m_Sheets.IndexOf(value);
                if (i >= 0) ActiveSheetIndex = i;
            }
        }

        public int ActiveSheetIndex
        {
            get { return m_ActiveSheetIndex; }
            set
            {
                if (value == m_ActiveSheetIndex || value < 0 || value >= m_Sheets.Count) return;
                CommitEdit();
                m_ActiveSheetIndex = value;
                m_TopRow = m_LeftColumn = 0;
                SheetsChanged();
            }
        }

        public bool AllowCellOverflow { get; set; }
        public bool AllowEditOverflow { get; set; }
        public bool AllowDragDrop { get; set; }
        public bool AllowDragFill { get; set; }
        public DragFillMode RangeDragFillMode { get; set; } = DragFillMode.Copy;

        /// <summary>Whether Ctrl+C, Ctrl+X and Ctrl+V copy, cut and paste cells.</summary>
        public bool AutoClipboard { get; set; } = true;

        public ClipboardOptions ClipboardOptions { get; set; }
        public ButtonDrawModes ButtonDrawMode { get; set; }

        /// <summary>Whether the selection stays visible while the spread has no focus.</summary>
        public bool RetainSelectionBlock { get; set; } = true;

        public SelectionBlockOptions SelectionBlockOptions { get; set; } =
            SelectionBlockOptions.Cells | SelectionBlockOptions.Rows | SelectionBlockOptions.Columns | SelectionBlockOptions.Sheet;

        public bool ShowCellErrors { get; set; }
        public TextTipPolicy TextTipPolicy { get; set; } = TextTipPolicy.Off;
        public TabStripPolicy TabStripPolicy { get; set; } = TabStripPolicy.AsNeeded;

        public IFocusIndicatorRenderer FocusRenderer
        {
            get { return m_FocusRenderer; }
            set { m_FocusRenderer = value; Invalidate(); }
        }
        private IFocusIndicatorRenderer m_FocusRenderer;

        public BorderStyle BorderStyle
        {
            get { return m_BorderStyle; }
            set { m_BorderStyle = value; Invalidate(); }
        }

        /// <summary>When set, a cell opens its editor as soon as it becomes active.</summary>
        public bool EditModePermanent { get; set; }

        /// <summary>When set, an editor opens with all its text selected, so typing replaces it.</summary>
        public bool EditModeReplace { get; set; }

        /// <summary>The editor over the active cell while editing, else null.</summary>
        public Control EditingControl => m_Editing ? m_Editor : null;

        /// <summary>Whether the active cell is being edited; setting it opens or closes (committing) the editor.</summary>
        public bool EditMode
        {
            get { return m_Editing; }
            set
            {
                if (value) BeginEdit(EventArgs.Empty);
                else CommitEdit();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            SheetsChanged();
        }

        public InputMap GetInputMap(InputMapMode mode) => mode == InputMapMode.WhenFocused ? m_FocusedMap : m_AncestorMap;

        public ActionMap GetActionMap() => m_ActionMap;

        #endregion

        #region Sheet notifications (from SheetView)

        internal void SheetsChanged()
        {
            m_LayoutDirty = true;
            Invalidate();
        }

        internal void SheetChanged(SheetView sheet)
        {
            if (sheet != ActiveSheet) return;
            m_LayoutDirty = true;
            Invalidate();
        }

        /// <summary>The active cell of <paramref name="sheet"/> is about to change: an open editor commits first.</summary>
        internal void BeforeActiveCellChange(SheetView sheet)
        {
            if (m_Editing && sheet == m_EditSheet) CommitEdit();
        }

        internal void AfterActiveCellChange(SheetView sheet)
        {
            if (sheet != ActiveSheet) return;
            if (EditModePermanent && !m_NoAutoEdit && (Focused || ContainsFocus)) BeginEdit(EventArgs.Empty);
        }

        /// <summary>Rows or columns are about to move: an open editor commits first.</summary>
        internal void BeforeStructureChange(SheetView sheet)
        {
            if (m_Editing && sheet == m_EditSheet) CommitEdit();
        }

        /// <summary>A value was stored; an editor open on that cell shows it.</summary>
        internal void CellValueSet(SheetView sheet, int row, int column)
        {
            if (!m_Editing || m_Ending || sheet != m_EditSheet || row != m_EditRow || column != m_EditColumn) return;
            m_LoadingEditor = true;
            try
            {
                m_EditType.SetEditorValue(sheet.GetValue(row, column));
            }
            finally
            {
                m_LoadingEditor = false;
            }
        }

        #endregion

        #region Editing

        /// <summary>Opens the editor of the active cell's type over it; locked cells and read-only modes do not open.</summary>
        internal bool BeginEdit(EventArgs cause)
        {
            if (m_Editing) return true;
            var sheet = ActiveSheet;
            if (sheet == null || !sheet.HasActiveCell) return false;
            if (sheet.OperationMode != OperationMode.Normal && sheet.OperationMode != OperationMode.RowMode) return false;
            int row = sheet.ActiveRowIndex, column = sheet.ActiveColumnIndex;
            if (sheet.Protect && sheet.IsLockedCell(row, column)) return false;
            var type = sheet.GetCellTypeOf(SheetArea.Cells, row, column);
            var appearance = ScaledAppearance(sheet.GetAppearance(SheetArea.Cells, row, column));
            EnsureVisible(row, column);
            var editor = type.GetEditorControl(this, appearance, sheet.ZoomFactor);
            if (editor == null) return false;

            DisposeOldEditor();
            m_Editing = true;
            m_EditType = type;
            m_EditSheet = sheet;
            m_EditRow = row;
            m_EditColumn = column;
            m_Editor = editor;
            type.Host = this;
            m_LoadingEditor = true;
            try
            {
                type.SetEditorValue(sheet.GetValue(row, column));
            }
            finally
            {
                m_LoadingEditor = false;
            }
            var rect = CellRectangle(row, column);
            if (editor is GeneralEditor ge)
            {
                ge.Place(rect);
            }
            else
            {
                editor.Bounds = rect;
            }
            HookEditor(editor, true);
            Controls.Add(editor);
            editor.BringToFront();
            type.StartEditing(cause, EditModeReplace, AutoClipboard);
            if (!m_Editing) return false;
            if (!editor.ContainsFocus) editor.Focus();
            Invalidate();
            EditModeOn?.Invoke(this, EventArgs.Empty);
            if (m_Editing && cause is KeyPressEventArgs typed && !char.IsControl(typed.KeyChar)) type.TypeFirstChar(typed.KeyChar);
            return true;
        }

        /// <summary>Closes the editor through its cell type, committing the value.</summary>
        internal bool CommitEdit()
        {
            if (!m_Editing) return true;
            return m_EditType.StopEditing();
        }

        internal void CancelEdit()
        {
            if (m_Editing) m_EditType.CancelEditing();
        }

        /// <summary>
        /// Ends the edit started with <paramref name="type"/> (called by the cell type's StopEditing
        /// and CancelEditing). A commit stores the editor's value and raises Change when it differs.
        /// </summary>
        internal bool EndEditFrom(BaseCellType type, bool commit)
        {
            if (!m_Editing || m_Ending || type != m_EditType) return true;
            m_Ending = true;
            var sheet = m_EditSheet;
            int row = m_EditRow, column = m_EditColumn;
            bool hadFocus = m_Editor.ContainsFocus;
            try
            {
                if (commit && row < sheet.RowCount && column < sheet.ColumnCount)
                {
                    object value = type.GetEditorValue();
                    object old = sheet.GetValue(row, column);
                    if (!Equals(value, old) && !(value is string s && s.Length == 0 && old == null))
                    {
                        sheet.SetValue(row, column, value);
                        Change?.Invoke(this, new ChangeEventArgs(sheet, row, column));
                    }
                }
                var editor = m_Editor;
                HookEditor(editor, false);
                m_Editing = false;
                m_Editor = null;
                m_EditType = null;
                type.Host = null;
                Controls.Remove(editor);
                m_OldEditor = editor;
                if (hadFocus)
                {
                    m_NoAutoEdit = true;
                    try { Focus(); }
                    finally { m_NoAutoEdit = false; }
                }
                Invalidate();
                EditModeOff?.Invoke(this, EventArgs.Empty);
            }
            finally
            {
                m_Ending = false;
            }
            return true;
        }

        private void DisposeOldEditor()
        {
            m_OldEditor?.Dispose();
            m_OldEditor = null;
        }

        private void HookEditor(Control editor, bool on)
        {
            if (editor is GeneralEditor ge)
            {
                ge.Host = on ? this : null;
            }
            else if (editor is FpCombo fc)
            {
                fc.Host = on ? this : null;
            }
            else if (on)
            {
                editor.KeyDown += (s, e) => { if (!e.Handled) EditorKeyDown(s, e); };
                editor.KeyUp += (s, e) => { if (!e.Handled) EditorKeyUp(s, e); };
            }
            if (on)
            {
                editor.TextChanged += Editor_TextChanged;
            }
            else
            {
                editor.TextChanged -= Editor_TextChanged;
            }
            if (editor is ComboBox combo)
            {
                if (on)
                {
                    combo.DropDown += Combo_DropDown;
                    combo.DropDownClosed += Combo_DropDownClosed;
                    combo.SelectedIndexChanged += Combo_SelectedIndexChanged;
                }
                else
                {
                    combo.DropDown -= Combo_DropDown;
                    combo.DropDownClosed -= Combo_DropDownClosed;
                    combo.SelectedIndexChanged -= Combo_SelectedIndexChanged;
                }
            }
        }

        private EditorNotifyEventArgs EditorArgs() => new EditorNotifyEventArgs(m_EditSheet, m_Editor, m_EditRow, m_EditColumn);

        private void Editor_TextChanged(object sender, EventArgs e)
        {
            if (m_Editing && !m_LoadingEditor && sender == m_Editor) EditChange?.Invoke(this, EditorArgs());
        }

        private void Combo_DropDown(object sender, EventArgs e)
        {
            if (m_Editing && sender == m_Editor) ComboDropDown?.Invoke(this, EditorArgs());
        }

        private void Combo_DropDownClosed(object sender, EventArgs e)
        {
            if (m_Editing && sender == m_Editor) ComboCloseUp?.Invoke(this, EditorArgs());
        }

        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Editing && !m_LoadingEditor && sender == m_Editor) ComboSelChange?.Invoke(this, EditorArgs());
        }

        /// <summary>
        /// The spread's own key handling in the editor, after the editor's KeyDown handlers (when
        /// they leave the key and the edit is still open): the key goes to the spread's KeyDown,
        /// then arrow keys the editor does not keep move to the next cell.
        /// </summary>
        internal void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (!m_Editing || sender != m_Editor) return;
            m_ForwardingEditorKey = true;
            try
            {
                OnKeyDown(e);
            }
            finally
            {
                m_ForwardingEditorKey = false;
            }
            if (e.Handled || !m_Editing || e.Alt || e.Control) return;
            var accepts = m_Editor is GeneralEditor ge ? ge.AcceptsArrowKeys
                        : m_EditType is ComboBoxCellType ct ? ct.AcceptsArrowKeys : AcceptsArrowKeys.Never;
            bool multiline = m_Editor is TextBox tb && tb.Multiline;
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    if (accepts != AcceptsArrowKeys.AllArrows && !multiline && !(m_Editor is ComboBox cb && cb.DroppedDown))
                    {
                        e.Handled = true;
                        RunBuiltIn(e.KeyCode == Keys.Up ? SpreadActions.MoveToPreviousRow : SpreadActions.MoveToNextRow);
                    }
                    break;
                case Keys.Left:
                case Keys.Right:
                    if (accepts == AcceptsArrowKeys.Never)
                    {
                        e.Handled = true;
                        RunBuiltIn(e.KeyCode == Keys.Left ? SpreadActions.MoveToPreviousColumn : SpreadActions.MoveToNextColumn);
                    }
                    break;
            }
        }

        internal void EditorKeyUp(object sender, KeyEventArgs e)
        {
            if (!m_Editing || sender != m_Editor) return;
            m_ForwardingEditorKey = true;
            try
            {
                OnKeyUp(e);
            }
            finally
            {
                m_ForwardingEditorKey = false;
            }
        }

        #endregion

        #region Keyboard

        private void InitMaps()
        {
            foreach (var name in new[]
            {
                SpreadActions.StartEditing, SpreadActions.StopEditing, SpreadActions.CancelEditing, SpreadActions.ClipboardCopy,
                SpreadActions.ClipboardCut, SpreadActions.ClipboardPaste, SpreadActions.MoveToNextRow, SpreadActions.MoveToPreviousRow,
                SpreadActions.MoveToNextColumn, SpreadActions.MoveToPreviousColumn, SpreadActions.MoveToNextColumnWrap,
                SpreadActions.MoveToPreviousColumnWrap, SpreadActions.MoveToFirstColumn, SpreadActions.MoveToLastColumn,
                SpreadActions.MoveToFirstRow, SpreadActions.MoveToLastRow, SpreadActions.MoveToNextPageOfRows,
                SpreadActions.MoveToPreviousPageOfRows, SpreadActions.ExtendToNextRow, SpreadActions.ExtendToPreviousRow,
                SpreadActions.ExtendToNextColumn, SpreadActions.ExtendToPreviousColumn, SpreadActions.SelectAll
            })
            {
                m_ActionMap.Put(name, new BuiltInAction(name));
            }

            var f = m_FocusedMap;
            f.Put(new Keystroke(Keys.Up, Keys.None), SpreadActions.MoveToPreviousRow);
            f.Put(new Keystroke(Keys.Down, Keys.None), SpreadActions.MoveToNextRow);
            f.Put(new Keystroke(Keys.Left, Keys.None), SpreadActions.MoveToPreviousColumn);
            f.Put(new Keystroke(Keys.Right, Keys.None), SpreadActions.MoveToNextColumn);
            f.Put(new Keystroke(Keys.Tab, Keys.None), SpreadActions.MoveToNextColumnWrap);
            f.Put(new Keystroke(Keys.Tab, Keys.Shift), SpreadActions.MoveToPreviousColumnWrap);
            f.Put(new Keystroke(Keys.Enter, Keys.None), SpreadActions.MoveToNextRow);
            f.Put(new Keystroke(Keys.Home, Keys.None), SpreadActions.MoveToFirstColumn);
            f.Put(new Keystroke(Keys.End, Keys.None), SpreadActions.MoveToLastColumn);
            f.Put(new Keystroke(Keys.Home, Keys.Control), SpreadActions.MoveToFirstRow);
            f.Put(new Keystroke(Keys.End, Keys.Control), SpreadActions.MoveToLastRow);
            f.Put(new Keystroke(Keys.PageDown, Keys.None), SpreadActions.MoveToNextPageOfRows);
            f.Put(new Keystroke(Keys.PageUp, Keys.None), SpreadActions.MoveToPreviousPageOfRows);
            f.Put(new Keystroke(Keys.Down, Keys.Shift), SpreadActions.ExtendToNextRow);
            f.Put(new Keystroke(Keys.Up, Keys.Shift), SpreadActions.ExtendToPreviousRow);
            f.Put(new Keystroke(Keys.Right, Keys.Shift), SpreadActions.ExtendToNextColumn);
            f.Put(new Keystroke(Keys.Left, Keys.Shift), SpreadActions.ExtendToPreviousColumn);
            f.Put(new Keystroke(Keys.F2, Keys.None), SpreadActions.StartEditing);
            f.Put(new Keystroke(Keys.C, Keys.Control), SpreadActions.ClipboardCopy);
            f.Put(new Keystroke(Keys.X, Keys.Control), SpreadActions.ClipboardCut);
            f.Put(new Keystroke(Keys.V, Keys.Control), SpreadActions.ClipboardPaste);
            f.Put(new Keystroke(Keys.A, Keys.Control), SpreadActions.SelectAll);

            var a = m_AncestorMap;
            a.Put(new Keystroke(Keys.Escape, Keys.None), SpreadActions.CancelEditing);
            a.Put(new Keystroke(Keys.Enter, Keys.None), SpreadActions.MoveToNextRow);
            a.Put(new Keystroke(Keys.Tab, Keys.None), SpreadActions.MoveToNextColumnWrap);
            a.Put(new Keystroke(Keys.Tab, Keys.Shift), SpreadActions.MoveToPreviousColumnWrap);
        }

        /// <summary>While the editor has the focus, the keys of the WhenAncestorOfFocused map go to their actions first.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (m_Editing && m_Editor != null && m_Editor.ContainsFocus && (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN))
            {
                var name = m_AncestorMap.Get(new Keystroke(keyData & Keys.KeyCode, keyData & Keys.Modifiers, false));
                var action = Equals(name, SpreadActions.None) ? null : m_ActionMap.Get(name);
                if (action != null)
                {
                    // Anything but cancelling works on the committed value.
                    if (!Equals(name, SpreadActions.CancelEditing)) CommitEdit();
                    action.PerformAction(this);
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Enter:
                case Keys.Tab:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Escape:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>KeyDown handlers go first; a key they leave unhandled starts the action the WhenFocused map gives it.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || m_ForwardingEditorKey || m_Editing) return;
            if (RunMapped(new Keystroke(e.KeyCode, e.Modifiers, false))) e.Handled = true;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.Handled || m_ForwardingEditorKey || m_Editing) return;
            if (RunMapped(new Keystroke(e.KeyCode, e.Modifiers, true))) e.Handled = true;
        }

        /// <summary>A typed character opens the editor of the active cell with that character.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || m_Editing || char.IsControl(e.KeyChar)) return;
            var sheet = ActiveSheet;
            if (sheet == null || !sheet.HasActiveCell) return;
            var type = sheet.GetCellTypeOf(SheetArea.Cells, sheet.ActiveRowIndex, sheet.ActiveColumnIndex);
            if (type is CheckBoxCellType)
            {
                if (e.KeyChar == ' ') ToggleCheckBox(sheet, sheet.ActiveRowIndex, sheet.ActiveColumnIndex);
                e.Handled = true;
                return;
            }
            if (BeginEdit(new KeyPressEventArgs(e.KeyChar))) e.Handled = true;
        }

        private bool RunMapped(Keystroke keystroke)
        {
            var name = m_FocusedMap.Get(keystroke);
            if (name == null) return false;
            if (Equals(name, SpreadActions.None)) return true;
            var action = m_ActionMap.Get(name);
            if (action == null) return false;
            action.PerformAction(this);
            return true;
        }

        private sealed class BuiltInAction : Action
        {
            private readonly object m_Name;

            public BuiltInAction(object name)
            {
                m_Name = name;
            }

            public override void PerformAction(object sender)
            {
                (sender as FpSpread)?.RunBuiltIn(m_Name);
            }
        }

        /// <summary>Does what a built-in action's name says.</summary>
        internal void RunBuiltIn(object name)
        {
            var sheet = ActiveSheet;
            if (sheet == null) return;
            int row = sheet.ActiveRowIndex, column = sheet.ActiveColumnIndex;
            string n = (string)name;
            switch (n)
            {
                case "StartEditing": BeginEdit(EventArgs.Empty); return;
                case "StopEditing": CommitEdit(); return;
                case "CancelEditing": CancelEdit(); return;
                case "ClipboardCopy": if (AutoClipboard) sheet.ClipboardCopy(); return;
                case "ClipboardCut": if (AutoClipboard) { sheet.ClipboardCut(); RaiseChangesForSelection(sheet); } return;
                case "ClipboardPaste": if (AutoClipboard) { sheet.ClipboardPaste(); Change?.Invoke(this, new ChangeEventArgs(sheet, row, column)); } return;
                case "SelectAll": UserSelect(new CellRange(-1, -1, sheet.RowCount, sheet.ColumnCount), false, false); return;
            }
            if (n.StartsWith("Extend"))
            {
                ExtendSelection(n == "ExtendToNextRow" ? 1 : n == "ExtendToPreviousRow" ? -1 : 0,
                                n == "ExtendToNextColumn" ? 1 : n == "ExtendToPreviousColumn" ? -1 : 0);
                return;
            }
            CommitEdit();
            switch (n)
            {
                case "MoveToNextRow": row = NextVisible(SheetAxis.Rows, row, 1); break;
                case "MoveToPreviousRow": row = NextVisible(SheetAxis.Rows, row, -1); break;
                case "MoveToNextColumn": column = NextVisible(SheetAxis.Columns, column, 1); break;
                case "MoveToPreviousColumn": column = NextVisible(SheetAxis.Columns, column, -1); break;
                case "MoveToNextColumnWrap":
                    int next = NextVisible(SheetAxis.Columns, column, 1);
                    if (next == column && row < sheet.RowCount - 1) { row = NextVisible(SheetAxis.Rows, row, 1); next = NextVisible(SheetAxis.Columns, -1, 1); }
                    column = next;
                    break;
                case "MoveToPreviousColumnWrap":
                    int previous = NextVisible(SheetAxis.Columns, column, -1);
                    if (previous == column && row > 0) { row = NextVisible(SheetAxis.Rows, row, -1); previous = NextVisible(SheetAxis.Columns, sheet.ColumnCount, -1); }
                    column = previous;
                    break;
                case "MoveToFirstColumn": column = NextVisible(SheetAxis.Columns, -1, 1); break;
                case "MoveToLastColumn": column = NextVisible(SheetAxis.Columns, sheet.ColumnCount, -1); break;
                case "MoveToFirstRow": row = NextVisible(SheetAxis.Rows, -1, 1); break;
                case "MoveToLastRow": row = NextVisible(SheetAxis.Rows, sheet.RowCount, -1); break;
                case "MoveToNextPageOfRows": row = Math.Min(sheet.RowCount - 1, row + Math.Max(1, VisibleRowCount() - 1)); break;
                case "MoveToPreviousPageOfRows": row = Math.Max(0, row - Math.Max(1, VisibleRowCount() - 1)); break;
                default: return;
            }
            UserMoveTo(row, column);
        }

        /// <summary>The next visible row or column from <paramref name="from"/> in <paramref name="step"/>'s direction; <paramref name="from"/> itself when there is none.</summary>
        private int NextVisible(SheetAxis axis, int from, int step)
        {
            var sheet = ActiveSheet;
            var list = sheet.Axis(axis);
            for (int i = from + step; i >= 0 && i < list.Count; i += step)
            {
                if (list.Get(i, false)?.Visible ?? true) return i;
            }
            return from < 0 || from >= list.Count ? Math.Max(0, Math.Min(list.Count - 1, from)) : from;
        }

        private void RaiseChangesForSelection(SheetView sheet)
        {
            foreach (var range in sheet.GetSelections().Length > 0 ? sheet.GetSelections() : new[] { new CellRange(sheet.ActiveRowIndex, sheet.ActiveColumnIndex, 1, 1) })
            {
                int r0 = range.Row, c0 = range.Column, rc = range.RowCount, cc = range.ColumnCount;
                sheet.ClampRange(ref r0, ref c0, ref rc, ref cc);
                for (int r = r0; r < r0 + rc; r++)
                    for (int c = c0; c < c0 + cc; c++)
                        Change?.Invoke(this, new ChangeEventArgs(sheet, r, c));
            }
        }

        #endregion

        #region User moves and selection

        private int m_AnchorRow;
        private int m_AnchorColumn;
        private int m_ExtendRow;
        private int m_ExtendColumn;

        /// <summary>
        /// Moves the active cell as the user asked: the editor commits, LeaveCell may cancel, the
        /// selection becomes the new cell (or row), and the cell is scrolled into view.
        /// </summary>
        internal bool UserMoveTo(int row, int column)
        {
            var sheet = ActiveSheet;
            if (sheet == null || sheet.RowCount == 0 || sheet.ColumnCount == 0) return false;
            row = Math.Max(0, Math.Min(row, sheet.RowCount - 1));
            column = Math.Max(0, Math.Min(column, sheet.ColumnCount - 1));
            int oldRow = sheet.ActiveRowIndex, oldColumn = sheet.ActiveColumnIndex;
            if (row != oldRow || column != oldColumn)
            {
                if (!CommitEdit()) return false;
                var leave = new LeaveCellEventArgs(sheet, oldRow, oldColumn, row, column);
                LeaveCell?.Invoke(this, leave);
                if (leave.Cancel || sheet.ActiveRowIndex != oldRow || sheet.ActiveColumnIndex != oldColumn)
                {
                    Invalidate();
                    return false;
                }
                m_NoAutoEdit = true;
                try { sheet.SetActiveCell(row, column, false); }
                finally { m_NoAutoEdit = false; }
            }
            m_AnchorRow = m_ExtendRow = row;
            m_AnchorColumn = m_ExtendColumn = column;
            bool rows = sheet.OperationMode != OperationMode.Normal && sheet.OperationMode != OperationMode.ReadOnly;
            UserSelect(rows ? new CellRange(row, -1, 1, -1) : new CellRange(row, column, 1, 1), false, false);
            EnsureVisible(row, column);
            if (EditModePermanent && (Focused || ContainsFocus)) BeginEdit(EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// A selection made by the user: SelectionChanging may switch the unit (cells, rows or
        /// columns), the block is widened to it, stored, and SelectionChanged follows.
        /// </summary>
        internal void UserSelect(CellRange range, bool add, bool replaceLast)
        {
            var sheet = ActiveSheet;
            SelectionChanging?.Invoke(this, new SelectionChangingEventArgs(sheet, range, sheet.ActiveRowIndex, sheet.ActiveColumnIndex));
            if (sheet.SelectionUnit == SelectionUnit.Row && range.Row >= 0) range = new CellRange(range.Row, -1, range.RowCount, -1);
            else if (sheet.SelectionUnit == SelectionUnit.Column && range.Column >= 0) range = new CellRange(-1, range.Column, -1, range.ColumnCount);
            if (replaceLast) sheet.ReplaceLastSelection(range);
            else if (add && sheet.SelectionPolicy == SelectionPolicy.MultiRange) sheet.AddSelection(range.Row, range.Column, range.RowCount, range.ColumnCount);
            else sheet.SetSingleSelection(range);
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(sheet, range));
        }

        /// <summary>Shift with an arrow: the block from the anchor to the moved end.</summary>
        private void ExtendSelection(int rowStep, int columnStep)
        {
            var sheet = ActiveSheet;
            if (sheet.SelectionPolicy == SelectionPolicy.Single || !sheet.HasActiveCell) return;
            if (!sheet.IsSelected(m_AnchorRow, m_AnchorColumn) || m_AnchorRow >= sheet.RowCount || m_AnchorColumn >= sheet.ColumnCount)
            {
                m_AnchorRow = m_ExtendRow = sheet.ActiveRowIndex;
                m_AnchorColumn = m_ExtendColumn = sheet.ActiveColumnIndex;
            }
            if (rowStep != 0) m_ExtendRow = NextVisible(SheetAxis.Rows, m_ExtendRow, rowStep);
            if (columnStep != 0) m_ExtendColumn = NextVisible(SheetAxis.Columns, m_ExtendColumn, columnStep);
            UserSelect(BlockBetween(m_AnchorRow, m_AnchorColumn, m_ExtendRow, m_ExtendColumn), false, true);
            EnsureVisible(m_ExtendRow, m_ExtendColumn);
        }

        private static CellRange BlockBetween(int r1, int c1, int r2, int c2) =>
            new CellRange(Math.Min(r1, r2), Math.Min(c1, c2), Math.Abs(r1 - r2) + 1, Math.Abs(c1 - c2) + 1);

        private static CellRange RowsBetween(int r1, int r2) => new CellRange(Math.Min(r1, r2), -1, Math.Abs(r1 - r2) + 1, -1);

        private void ToggleCheckBox(SheetView sheet, int row, int column)
        {
            if (sheet.OperationMode != OperationMode.Normal && sheet.OperationMode != OperationMode.RowMode) return;
            if (sheet.Protect && sheet.IsLockedCell(row, column)) return;
            if (!(sheet.GetCellTypeOf(SheetArea.Cells, row, column) is CheckBoxCellType box)) return;
            sheet.SetValue(row, column, box.Toggle(sheet.GetValue(row, column)));
            ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(sheet, null, row, column));
            Change?.Invoke(this, new ChangeEventArgs(sheet, row, column));
        }

        #endregion

        #region Search and export

        /// <summary>
        /// Looks for a cell whose text contains (or with <paramref name="exactMatch"/> equals) the
        /// text, row by row within the block (or the whole sheet), forwards or backwards. The cell
        /// found is given in <paramref name="foundRow"/> and <paramref name="foundColumn"/>, else both stay as they were.
        /// </summary>
        public bool Search(int sheetIndex, string searchString, bool matchCase, bool exactMatch, bool entireSheet, bool searchBackward,
                           int rowStart, int columnStart, int rowEnd, int columnEnd, ref int foundRow, ref int foundColumn)
        {
            if (sheetIndex < 0 || sheetIndex >= m_Sheets.Count || searchString == null) return false;
            var sheet = m_Sheets[sheetIndex];
            if (entireSheet)
            {
                rowStart = 0; columnStart = 0; rowEnd = sheet.RowCount - 1; columnEnd = sheet.ColumnCount - 1;
            }
            rowStart = Math.Max(0, rowStart);
            columnStart = Math.Max(0, columnStart);
            rowEnd = Math.Min(rowEnd, sheet.RowCount - 1);
            columnEnd = Math.Min(columnEnd, sheet.ColumnCount - 1);
            var comparison = matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
            int count = (rowEnd - rowStart + 1) * (columnEnd - columnStart + 1);
            int width = columnEnd - columnStart + 1;
            for (int i = 0; i < count; i++)
            {
                int k = searchBackward ? count - 1 - i : i;
                int r = rowStart + k / width, c = columnStart + k % width;
                string text = sheet.GetText(r, c);
                bool hit = exactMatch ? string.Equals(text, searchString, comparison) : text.IndexOf(searchString, comparison) >= 0;
                if (hit)
                {
                    foundColumn = c;
                    foundRow = r;
                    return true;
                }
            }
            return false;
        }

        /// <summary>Writes the active sheet as an Excel XML workbook (SpreadsheetML): column labels first, then the cells.</summary>
        public bool SaveExcel(string fileName)
        {
            // The stub writes only the active sheet, as SpreadsheetML XML text, unlike Spread,
            // whose SaveExcel writes every sheet of the control into a binary Excel (BIFF)
            // workbook.
            var sheet = ActiveSheet;
            if (sheet == null) return false;
            var sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\"?>");
            sb.AppendLine("<?mso-application progid=\"Excel.Sheet\"?>");
            sb.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            sb.AppendLine($" <Worksheet ss:Name=\"{SecurityElement.Escape(sheet.SheetName ?? "Sheet1")}\">");
            sb.AppendLine("  <Table>");
            void Cell(object value, string text)
            {
                if (SheetView.IsNumber(value))
                    sb.Append($"<Cell><Data ss:Type=\"Number\">{Convert.ToDouble(value).ToString("R", CultureInfo.InvariantCulture)}</Data></Cell>");
                else if (value is bool b)
                    sb.Append($"<Cell><Data ss:Type=\"Boolean\">{(b ? 1 : 0)}</Data></Cell>");
                else
                    sb.Append($"<Cell><Data ss:Type=\"String\">{SecurityElement.Escape(text ?? string.Empty)}</Data></Cell>");
            }
            if (sheet.ColumnHeaderVisible)
            {
                sb.Append("   <Row>");
                for (int c = 0; c < sheet.ColumnCount; c++) Cell(null, sheet.GetColumnLabel(c));
                sb.AppendLine("</Row>");
            }
            for (int r = 0; r < sheet.RowCount; r++)
            {
                sb.Append("   <Row>");
                for (int c = 0; c < sheet.ColumnCount; c++) Cell(sheet.GetValue(r, c), sheet.GetText(r, c));
                sb.AppendLine("</Row>");
            }
            sb.AppendLine("  </Table>");
            sb.AppendLine(" </Worksheet>");
            sb.AppendLine("</Workbook>");
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
            return true;
        }

        #endregion

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
            if (EditModePermanent && !m_NoAutoEdit && !m_Editing) BeginEdit(EventArgs.Empty);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        /// <summary>Leaving the spread altogether commits an open editor.</summary>
        protected override void OnLeave(EventArgs e)
        {
            CommitEdit();
            base.OnLeave(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeOldEditor();
                m_TipTimer?.Dispose();
                m_ToolTip?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
