/*
 * Defines FarPoint Spread cell types tied to a BucGrid. They cover a masked text cell, number,
 * currency and percent cells, an indented tree text cell and an image cell. The editable types
 * replace the editor's key handlers. Enter, PageUp/PageDown and Ctrl+Home/End end editing, and
 * Enter, F9 and F11 are also handed to the grid. The number, currency and percent types save
 * DecimalPlaces and FixedPoint in GetEditorControl and put them back in StopEditing or
 * CancelEditing, so an editor must be created before editing stops. Separators come from
 * BucGridEgsVerdeler; the program setting wins when it is set and differs from the Windows
 * setting.
 */
#region using

using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using TalviNix.UI.Brink.Extensions;
using Appearance = FarPoint.Win.Spread.Appearance;

#endregion

namespace TalviNix.UI.Brink;

/// <summary>
/// Mask cell that can show one mask while idle and another while editing. When _EditMasker is
/// non-empty, the cell shows a same-length mask of 'X' with a blank fill char, and switches to the
/// edit mask with '_' for the duration of editing. It can also indent its content by tree level
/// through the BEditTreeTextCellType helpers.
/// </summary>
[Serializable]
public class BEditMaskCellType : MaskCellType {

    #region Instance Variables

    /// <summary>
    /// Fill character used while the edit mask is active.
    /// </summary>
    private readonly char m_EditMaskerChar = '_';
    /// <summary>
    /// Fill character used with the display mask.
    /// </summary>
    private readonly char m_ToonMaskerChar = ' ';

    /// <summary>
    /// Captured in GetEditorControl; stays null if the base editor is not a GeneralEditor.
    /// </summary>
    protected GeneralEditor m_GeneralEditor;

    /// <summary>
    /// Pixels of indent per tree level; zero disables indenting in PaintCell and StartEditing.
    /// </summary>
    private int   m_Inspringing;
    /// <summary>
    /// Horizontal shift computed by the last indented PaintCell, subtracted from the width in
    /// GetPreferredSize; zero until the first indented paint.
    /// </summary>
    private int   m_InspringMarge;
    private readonly BucGrid m_Grid;
    private string m_EditMasker;
    private string m_ToonMasker;
    /// <summary>
    /// Set by _EditMasker; when false, StartEditing and StopEditing leave Mask and MaskChar
    /// untouched.
    /// </summary>
    private bool   m_MaskerAlleenInEditMode;

    #endregion Instance Variables

    #region Public properties

    /// <summary>
    /// Negative values are ignored and the previous value is kept.
    /// </summary>
    public int _Inspringing {
        get { return m_Inspringing; }
        set {
            if (value >= 0) {
                m_Inspringing = value;
            }
        }
    }

    /// <summary>
    /// Derives the display mask from the edit mask length, e.g. "99-99" gives "XXXXX", and applies
    /// it at once. A null or empty value turns mask switching off, and null yields an empty display
    /// mask.
    /// </summary>
    public string _EditMasker {
        get { return m_EditMasker; }
        set {
            m_EditMasker = value;
            m_MaskerAlleenInEditMode = !String.IsNullOrEmpty(m_EditMasker);
            m_ToonMasker = new string('X', m_EditMasker?.Length ?? 0);
            Mask = m_ToonMasker;
            MaskChar = m_ToonMaskerChar;
        }
    }

    /// <summary>
    /// Ignored unless _EditMasker is already non-null, so set _EditMasker first; a later
    /// _EditMasker assignment overwrites this value with the 'X' mask again.
    /// </summary>
    public string _ToonMasker {
        get { return m_ToonMasker; }
        set {
            if (value  != null && m_EditMasker != null) {
                m_ToonMasker = value;
                Mask = m_ToonMasker;
                MaskChar = m_ToonMaskerChar;
            }
        }
    }

    #endregion Public properties

    /// <summary>
    /// Serialization constructor; none of this class's fields are read from info, so they keep
    /// their initial values.
    /// </summary>
    protected BEditMaskCellType(SerializationInfo info, StreamingContext context) :
                        base(info, context) { }

    public BEditMaskCellType(BucGrid grid) {
        m_Grid = grid;
}

#region Public overriden methods

        /// <summary>
        /// Builds the base editor and, when it is a GeneralEditor, routes its KeyDown to
        /// Editor_KeyDown. The editor is also set to accept all arrow keys.
        /// </summary>
        public override System.Windows.Forms.Control
                        GetEditorControl(Appearance appearance, float zoomFactor) {
            System.Windows.Forms.Control editor =
                            base.GetEditorControl(appearance, zoomFactor);
            m_GeneralEditor = editor as GeneralEditor;
            if (m_GeneralEditor != null) {
                // RemoveEvent comes before the subscription, so the handler below is attached
                // after any KeyDown cleanup that call performs.
                m_GeneralEditor.RemoveEvent("KeyDown");
                m_GeneralEditor.KeyDown += new KeyEventHandler(Editor_KeyDown);
                m_GeneralEditor.AcceptsArrowKeys = FarPoint.Win.SuperEdit.AcceptsArrowKeys.AllArrows;
            }
            return editor;
        }

        /// <summary>
        /// With indenting on, InspringenRechthoek paints the full cell background and returns a
        /// rectangle shifted right by (level-1)*_Inspringing. The base then draws the text only in
        /// that narrower area.
        /// </summary>
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value,
                                        bool isSelected, bool isLocked, float zoomFactor) {
            if (m_Inspringing > 0) {
                r = BEditTreeTextCellType.InspringenRechthoek(m_Inspringing, m_Grid, r, g, out m_InspringMarge);
            }
            base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
        }

        /// <summary>
        /// Uses the margin from the most recent paint, so the preferred size reflects the indented
        /// width only after the cell has been painted once.
        /// </summary>
        public override Size GetPreferredSize(Graphics g, Size size, Appearance appearance,
                                               object value, float zoomFactor) {
            if (m_InspringMarge > 0) {
                size.Width -= m_InspringMarge;
            }
            return base.GetPreferredSize(g, size, appearance, value, zoomFactor);
        }

        /// <summary>
        /// The indent is applied to the editor margin, and the edit mask is set, before
        /// base.StartEditing so the editor starts in its edit form.
        /// </summary>
        public override void StartEditing(EventArgs ev, bool selectAll, bool autoClipboard) {
            if (m_Inspringing > 0) {
                BEditTreeTextCellType.InspringenStartEditing(m_Inspringing, m_Grid);
        }
            if (m_MaskerAlleenInEditMode) {
            Mask = m_EditMasker;
            MaskChar = m_EditMaskerChar;
            }
            base.StartEditing(ev, selectAll, autoClipboard);
        }

        /// <summary>
        /// The display mask is restored before the base stops editing.
        /// </summary>
        public override bool StopEditing() {
        if (m_MaskerAlleenInEditMode) {
            Mask = m_ToonMasker;
            MaskChar = m_ToonMaskerChar;
        }
         return base.StopEditing();
        }

    #endregion Public overriden methods

    #region Private methods

    /// <summary>
    /// Enter ends editing and forwards the key to the grid, but only without Shift. PageDown and
    /// PageUp (Keys.Next/Prior) only end editing. Home and End end editing only with Ctrl held.
    /// Other keys are left to the editor.
    /// </summary>
    private void Editor_KeyDown(object sender, KeyEventArgs e) {
        switch (e.KeyCode) {
            case Keys.Enter :
                if (!e.Shift) {
                    StopEditing();
                    m_Grid.DoBGrid_KeyDown(e);
                }
                break;

            case Keys.Next  :
            case Keys.Prior :
                StopEditing();
                break;

            case Keys.End  :
            case Keys.Home :
                if (e.Control) StopEditing();
                break;
        }
    }
#endregion Private methods
}

/// <summary>
/// Number cell limited to plus or minus c_MaxGetal that uses the configured separators. While
/// editing it allows up to _MaxDecimalPlaces without a fixed point, and restores the saved
/// formatting afterwards. When _OnGetEditor is set, that callback is invoked instead of creating an
/// editor.
/// </summary>
[Serializable]
public class BEditNumberCellType : NumberCellType {

    #region Consts
    /// <summary>
    /// Assigned to MaximumValue and the negation to MinimumValue in Init.
    /// </summary>
    public const double c_MaxGetal = 99999999999.99;
    #endregion Consts

    #region Instance Variables

    /// <summary>
    /// Decimal places applied while editing; default 5.
    /// </summary>
    private int    m_MaxDecimalPlaces = 5;
    private BucGrid m_Grid;

    /// <summary>
    /// Formatting saved by GetEditorControl and restored by StopEditing or CancelEditing.
    /// </summary>
    private int    m_PrevDecimalPlaces;
    private bool   m_PrevFixedPoint;
    private readonly bool    m_VoorEditMode;
    /// <summary>
    /// When true, PaintCell fills the whole cell with m_Brush if set and draws the value 4 pixels
    /// narrower.
    /// </summary>
    private bool   m_RuimteAanHetEind;
    private Brush  m_Brush;

    private GeneralEditor m_Editor;

    /// <summary>
    /// When set, GetEditorControl calls it with this cell type and returns no editor.
    /// </summary>
    private OnGetEditorDlgte m_OnGetEditor;

    #endregion Instance Variables

#region Public properties
    public int _MaxDecimalPlaces {
        get { return m_MaxDecimalPlaces; }
        set {
            m_MaxDecimalPlaces = value;
        }
    }

    public bool _VoorEditMode {
        get { return m_VoorEditMode; }
    }

    public bool _RuimteAanHetEind {
        get { return m_RuimteAanHetEind; }
        set { m_RuimteAanHetEind = value; }
    }

    public Brush _Brush {
        get { return m_Brush; }
        set { m_Brush = value; }
    }

    public OnGetEditorDlgte _OnGetEditor{
        get { return m_OnGetEditor; }
        set { m_OnGetEditor = value; }
    }

    public BucGrid _Grid {
        get { return m_Grid; }
    }

#endregion Public properties

    protected BEditNumberCellType(SerializationInfo info, StreamingContext context) :
                        base(info, context) { }

    public BEditNumberCellType(BucGrid grid) {
        Init(grid);
    }

    /// <summary>
    /// DecimalPlaces and FixedPoint set here survive Init, which does not touch them.
    /// </summary>
    public BEditNumberCellType(BucGrid grid, bool vooreditmode, int decimalplaces) {
        m_VoorEditMode = vooreditmode;
        DecimalPlaces = decimalplaces;
        FixedPoint = false;
        Init(grid);
    }

    /// <summary>
    /// Copies this class's fields except m_Brush and m_Editor, so the copy starts with no brush and
    /// no captured editor.
    /// </summary>
    public BEditNumberCellType(BEditNumberCellType brinkNumberCellTtype) : base(brinkNumberCellTtype) {
        m_VoorEditMode        = brinkNumberCellTtype.m_VoorEditMode;
        m_Grid                = brinkNumberCellTtype.m_Grid;
        m_MaxDecimalPlaces    = brinkNumberCellTtype.m_MaxDecimalPlaces;
        m_PrevDecimalPlaces   = brinkNumberCellTtype.m_PrevDecimalPlaces;
        m_PrevFixedPoint      = brinkNumberCellTtype.m_PrevFixedPoint;
        m_RuimteAanHetEind    = brinkNumberCellTtype.m_RuimteAanHetEind;
        m_OnGetEditor         = brinkNumberCellTtype.m_OnGetEditor;
    }

    /// <summary>
    /// Example: Windows decimal "," and program decimal "." give "."; if the program value is empty
    /// or equal to the Windows value, the existing or Windows value stays. The thousands separator
    /// changes only under the same condition.
    /// </summary>
    private void Init(BucGrid grid){
        m_Grid              = grid;
        MaximumValue        = c_MaxGetal;
        MinimumValue        = -c_MaxGetal;

        // Only fills an empty separator; a non-empty base value is left as is here.
        if (String.IsNullOrEmpty(DecimalSeparator)) {
            DecimalSeparator = BucGridEgsVerdeler._sWinNumDeciSeparator;
        }
        if (!String.IsNullOrEmpty(BucGridEgsVerdeler._sProgNumDeciSeparator) &&
             BucGridEgsVerdeler._sProgNumDeciSeparator != BucGridEgsVerdeler._sWinNumDeciSeparator) {
            DecimalSeparator = BucGridEgsVerdeler._sProgNumDeciSeparator;
        }
        if (!String.IsNullOrEmpty(BucGridEgsVerdeler._sProgNumDuizSeparator) &&
            BucGridEgsVerdeler._sProgNumDuizSeparator != BucGridEgsVerdeler._sWinNumDuizSeparator) {
            Separator = BucGridEgsVerdeler._sProgNumDuizSeparator;
        }
    }

#region Public overriden methodss

    /// <summary>
    /// Example of the swap below: DecimalPlaces 2 with FixedPoint true becomes 5 without a fixed
    /// point during editing, then 2 fixed again after StopEditing.
    /// </summary>
    public override System.Windows.Forms.Control
                GetEditorControl(System.Windows.Forms.Control parent, Appearance appearance, float zoomFactor) {
        // The early return skips handler wiring and the formatting snapshot.
        if (m_OnGetEditor != null) {
            m_OnGetEditor(this);
            return null;
            }
        System.Windows.Forms.Control editor =
            base.GetEditorControl(parent, appearance, zoomFactor);

        editor.RemoveEvent("KeyDown", "KeyUp", "KeyPress");
        editor.KeyDown  += new KeyEventHandler(Editor_KeyDown);
        editor.KeyUp    += new KeyEventHandler(Editor_KeyUp);
        editor.KeyPress += new KeyPressEventHandler(Editor_KeyPress);

        // Save before overwriting; the restore in StopEditing/CancelEditing depends on these
        // values.
        m_PrevDecimalPlaces = DecimalPlaces;
        m_PrevFixedPoint    = FixedPoint;
        DecimalPlaces       = m_MaxDecimalPlaces;
        FixedPoint          = false;

        m_Editor = editor as GeneralEditor;

        return editor;
    }

    // Het gegeven aan de ixtavo-omgeving ter beschikking gesteld.
    public override bool StopEditing() {
        // The base finishes editing while the editing formatting is still in place; only then is
        // the saved formatting restored.
        bool result = base.StopEditing();

        DecimalPlaces = m_PrevDecimalPlaces;
        FixedPoint    = m_PrevFixedPoint;
        return result;
    }

    // Cancel van het bewerken.
    public override void CancelEditing() {
        // Unlike StopEditing, formatting is restored before the base cancels.
        DecimalPlaces = m_PrevDecimalPlaces;
        FixedPoint    = m_PrevFixedPoint;
        base.CancelEditing();
    }
    #endregion Public overriden methodss

    #region Private methods

    #region Event handlers

    /// <summary>
    /// Enter ends editing and goes to the grid even with Shift held, unlike the mask cell.
    /// </summary>
    private void Editor_KeyDown(object sender, KeyEventArgs e) {
        switch (e.KeyCode) {
            case Keys.Enter :
                StopEditing();
                m_Grid.DoBGrid_KeyDown(e);
                break;

            case Keys.Next  :
            case Keys.Prior :
                StopEditing();
                break;

            case Keys.End  :
            case Keys.Home :
                if (e.Control) StopEditing();
                break;
            }
        }

        /// <summary>
        /// Only F9 and F11 are handled; both go to the grid, wrapped in ZetVerversStatus(false) and
        /// ZetVerversStatus(true).
        /// </summary>
        private void Editor_KeyUp(object sender, KeyEventArgs e) {
                bool isProcessed = false;

                switch (e.KeyCode) {
                case Keys.F9:
                    isProcessed = true;
                    break;

                case Keys.F11:
                    isProcessed = true;
                    break;
            }

                if (isProcessed) {
                /*
                 * Nodig indien het bericht weggaat naar het hoofdprogramma.
                 * Alleen dan kun je een MessageBox laten zien.
                 */
                ZetVerversStatus(false);
                m_Grid.DoBGrid_KeyDown(e);
                ZetVerversStatus(true);
                return;
            }
        }

        /// <summary>
        /// Acts only when '.' or ',' is typed and it differs from the first char of the decimal
        /// separator. Example: with separator "," a typed '.' calls GetalVerwerkPuntEnKomma with
        /// "," and "0,". The key is not marked handled here.
        /// </summary>
        private void Editor_KeyPress(object sender, KeyPressEventArgs e) {
                if (",.".IndexOf(e.KeyChar) >= 0) {
                string myDeciSeparator = this.DecimalSeparator ?? BucGridEgsVerdeler._sWinNumDeciSeparator;

                if (e.KeyChar != myDeciSeparator[0]) {
                    string popularDecimalPoint = $"0{myDeciSeparator}";
                    BCellTypeFunc.GetalVerwerkPuntEnKomma(m_Editor, myDeciSeparator, popularDecimalPoint);
                }
            }
        }

        /// <summary>
        /// False turns the grid's replace mode off; true puts the grid back into edit mode. Replace
        /// mode is only ever set to false by this method, never switched on.
        /// </summary>
        private void ZetVerversStatus(bool brestore){
            if (brestore) {
                if (!m_Grid.BGetEditModeReplace()) {
                    m_Grid.BSetEditModeReplace(false);
                }
                m_Grid.BSetEditMode(true);
            }
            else {
                m_Grid.BGetEditModeReplace();
                m_Grid.BSetEditModeReplace(false);
            }
        }
    #endregion Event handlers

#endregion Private methods

    #region Overriden methods

    /// <summary>
    /// Example: a 100-pixel-wide cell is filled over 100 pixels but the value is drawn in 96,
    /// leaving a strip at the right end; without a brush it is narrowed but not filled.
    /// </summary>
    public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value,
                                    bool isSelected, bool isLocked, float zoomFactor){
        if (m_RuimteAanHetEind) {
            if (m_Brush != null) {
                g.FillRectangle(m_Brush, r);
            }
            r.Size = new Size(r.Width - 4, r.Height);
        }
        base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
    }

    #endregion Overriden methods
}

/// <summary>
/// Currency counterpart of BEditNumberCellType, limited to plus or minus c_MaxBedrag with the
/// currency symbol hidden; it has no _OnGetEditor callback.
/// </summary>
[Serializable]
public class BEditCurrencyCellType : CurrencyCellType {

    #region Consts
    /// <summary>
    /// Assigned to MaximumValue and the negation to MinimumValue in Init.
    /// </summary>
    public const decimal c_MaxBedrag = 99999999999.99M;
    #endregion Consts

#region Instance Variables
    /// <summary>
    /// Decimal places applied while editing; default 5.
    /// </summary>
    private int    m_MaxDecimalPlaces = 5;
    private BucGrid m_Grid;

    /// <summary>
    /// Formatting saved in GetEditorControl and restored on stop or cancel.
    /// </summary>
    private int    m_PrevDecimalPlaces;
    private bool   m_PrevFixedPoint;
    private readonly bool    m_VoorEditMode;
    private bool   m_RuimteAanHetEind;
    private Brush  m_Brush;

    private GeneralEditor m_Editor;

#endregion Instance Variables

#region Public properties
    public int _MaxDecimalPlaces {
        get { return m_MaxDecimalPlaces; }
        set {
            m_MaxDecimalPlaces = value;
        }
    }

    public bool _VoorEditMode {
        get { return m_VoorEditMode; }
    }

    public bool _RuimteAanHetEind {
        get { return m_RuimteAanHetEind; }
        set { m_RuimteAanHetEind = value; }
    }

    public Brush _Brush {
        get { return m_Brush; }
        set { m_Brush = value; }
    }

    #endregion Public properties

    protected BEditCurrencyCellType(SerializationInfo info, StreamingContext context) :
                        base(info, context) { }

    public BEditCurrencyCellType(BucGrid grid) {
        Init(grid);
    }

    public BEditCurrencyCellType(BucGrid grid, bool vooreditmode, int decimalplaces) {
        m_VoorEditMode = vooreditmode;
        DecimalPlaces = decimalplaces;
        FixedPoint = false;
        Init(grid);
    }

    public BEditCurrencyCellType(BEditCurrencyCellType brinkCurrencyCellTtype) :
                                 base(brinkCurrencyCellTtype) {
        // m_Brush and m_Editor are not copied.
        m_VoorEditMode        = brinkCurrencyCellTtype.m_VoorEditMode;
        m_Grid                = brinkCurrencyCellTtype.m_Grid;
        m_MaxDecimalPlaces    = brinkCurrencyCellTtype.m_MaxDecimalPlaces;
        m_PrevDecimalPlaces   = brinkCurrencyCellTtype.m_PrevDecimalPlaces;
        m_PrevFixedPoint      = brinkCurrencyCellTtype.m_PrevFixedPoint;
        m_RuimteAanHetEind    = brinkCurrencyCellTtype.m_RuimteAanHetEind;
    }

    /// <summary>
    /// Unlike the number cell, an empty thousands separator is also filled from the Windows
    /// currency setting before the program override.
    /// </summary>
    private void Init(BucGrid grid) {
        ShowCurrencySymbol  = false;
        m_Grid              = grid;
        MaximumValue        =  c_MaxBedrag;
        MinimumValue        = -c_MaxBedrag;

        if (String.IsNullOrEmpty(DecimalSeparator)) {
            DecimalSeparator = BucGridEgsVerdeler._sWinCurDeciSeparator;
        }
        if (String.IsNullOrEmpty(Separator)) {
            Separator        = BucGridEgsVerdeler._sWinCurDuizSeparator;
        }

        if (!String.IsNullOrEmpty(BucGridEgsVerdeler._sProgCurDeciSeparator) &&
             BucGridEgsVerdeler._sProgCurDeciSeparator != BucGridEgsVerdeler._sWinCurDeciSeparator) {
            DecimalSeparator = BucGridEgsVerdeler._sProgCurDeciSeparator;
        }
        if (!String.IsNullOrEmpty(BucGridEgsVerdeler._sProgCurDuizSeparator) &&
             BucGridEgsVerdeler._sProgCurDuizSeparator != BucGridEgsVerdeler._sWinCurDuizSeparator) {
            Separator = BucGridEgsVerdeler._sProgCurDuizSeparator;
        }
    }

#region Public overriden methods

    /// <summary>
    /// Same sequence as the number cell: handlers replaced, formatting saved, then widened to
    /// _MaxDecimalPlaces without a fixed point.
    /// </summary>
    public override System.Windows.Forms.Control
                    GetEditorControl(System.Windows.Forms.Control parent, Appearance appearance, float zoomFactor) {
        System.Windows.Forms.Control editor =
            base.GetEditorControl(parent, appearance, zoomFactor);

        editor.RemoveEvent("KeyDown", "KeyUp", "KeyPress");
        editor.KeyDown  += new KeyEventHandler(Editor_KeyDown);
        editor.KeyUp    += new KeyEventHandler(Editor_KeyUp);
        editor.KeyPress += new KeyPressEventHandler(Editor_KeyPress);

         m_PrevDecimalPlaces = DecimalPlaces;
        m_PrevFixedPoint    = FixedPoint;
        DecimalPlaces       = m_MaxDecimalPlaces;
        FixedPoint          = false;

        m_Editor = editor as GeneralEditor;

        return editor;
    }

    public override bool StopEditing() {
        // The base finishes with the editing formatting in place; only then is it restored.
        bool result = base.StopEditing();

        DecimalPlaces = m_PrevDecimalPlaces;
        FixedPoint    = m_PrevFixedPoint;
        return result;
    }
    public override void CancelEditing() {
        // Formatting is restored before the base cancels.
        DecimalPlaces = m_PrevDecimalPlaces;
        FixedPoint    = m_PrevFixedPoint;
        base.CancelEditing();
    }
    #endregion Public overriden methods

#region Private methods

    #region Event handlers
    /// <summary>
    /// Enter ends editing and goes to the grid, with or without Shift.
    /// </summary>
    private void Editor_KeyDown(object sender, KeyEventArgs e) {
        switch (e.KeyCode) {
            case Keys.Enter :
                StopEditing();
                m_Grid.DoBGrid_KeyDown(e);
                break;

            case Keys.Next  :
            case Keys.Prior :
                StopEditing();
                break;

            case Keys.End  :
            case Keys.Home :
                if (e.Control) StopEditing();
                break;
        }
    }

    /// <summary>
    /// F9 and F11 go to the grid between the two ZetVerversStatus calls; other keys are ignored.
    /// </summary>
    private void Editor_KeyUp(object sender, KeyEventArgs e) {
        bool isProcessed = false;

        switch (e.KeyCode) {
            case Keys.F9:
                isProcessed = true;
                break;

            case Keys.F11:
                isProcessed = true;
                break;
        }

        if (isProcessed) {
            /*
             * Nodig indien het bericht weggaat naar het hoofdprogramma.
             * Alleen dan kun je een MessageBox laten zien.
             */
            ZetVerversStatus(false);
            m_Grid.DoBGrid_KeyDown(e);
            ZetVerversStatus(true);
            return;
        }
    }

    /// <summary>
    /// Same trigger as the number cell, but a leading space pattern is used before the separator.
    /// </summary>
    private void Editor_KeyPress(object sender, KeyPressEventArgs e) {
        if (",.".IndexOf(e.KeyChar) >= 0) {
            string myDeciSeparator = this.DecimalSeparator ?? BucGridEgsVerdeler._sWinCurDeciSeparator;

            if (e.KeyChar != myDeciSeparator[0]) {
                // Init sets ShowCurrencySymbol false, so by default this is " 0"; with separator
                // "," a typed '.' passes " 0,".
                string currencyPopularDecimalPlaces = this.ShowCurrencySymbol ? "  0" : " 0";
                string popularDecimalPoint = $"{currencyPopularDecimalPlaces}{myDeciSeparator}";
                BCellTypeFunc.GetalVerwerkPuntEnKomma(m_Editor, myDeciSeparator, popularDecimalPoint);
            }
        }
    }

    /// <summary>
    /// False turns replace mode off; true restores edit mode without switching replace mode on.
    /// </summary>
    private void ZetVerversStatus(bool brestore){
        if (brestore) {
            if (!m_Grid.BGetEditModeReplace()) {
                m_Grid.BSetEditModeReplace(false);
            }
            m_Grid.BSetEditMode(true);
        }
        else {
            m_Grid.BGetEditModeReplace();
            m_Grid.BSetEditModeReplace(false);
        }
    }
    #endregion Event handlers

#endregion Private methods

#region Overriden methods

        /// <summary>
        /// Fills with m_Brush when set and narrows the drawn value by 4 pixels when
        /// m_RuimteAanHetEind is true.
        /// </summary>
        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value,
                                    bool isSelected, bool isLocked, float zoomFactor){
        if (m_RuimteAanHetEind) {
            if (m_Brush != null) {
                g.FillRectangle(m_Brush, r);
            }
            r.Size = new Size(r.Width - 4, r.Height);
        }
        base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
    }

    #endregion Overriden methods
}

/// <summary>
/// Percent cell shown with a fixed point, the sign before the number and the percent sign after it.
/// While editing it allows up to _MaxDecimalPlaces without a fixed point. It sets no range limits
/// and has no right-end strip.
/// </summary>
[Serializable]
public class BEditPercentCellType : PercentCellType {

    #region Instance Variables

    /// <summary>
    /// Decimal places applied while editing; default 3.
    /// </summary>
    private int    m_MaxDecimalPlaces = 3;
    private GeneralEditor m_Editor;
    private BucGrid m_Grid;

    /// <summary>
    /// Formatting saved in GetEditorControl and restored on stop or cancel.
    /// </summary>
    private int    m_PrevDecimalPlaces;
    private bool   m_PrevFixedPoint;
    private readonly bool   m_VoorEditMode;

    #endregion Instance Variables

#region Public properties
    public int _MaxDecimalPlaces {
        get { return m_MaxDecimalPlaces; }
        set {
            m_MaxDecimalPlaces = value;
        }
    }

    public bool _VoorEditMode {
        get { return m_VoorEditMode; }
    }

    #endregion Public properties

    protected BEditPercentCellType(SerializationInfo info, StreamingContext context) :
                        base(info, context) { }

    public BEditPercentCellType(BucGrid grid) {
        Init(grid);
    }

    /// <summary>
    /// FixedPoint is not set here because Init sets it to true.
    /// </summary>
    public BEditPercentCellType(BucGrid grid, bool vooreditmode, int decimalplaces) {
        m_VoorEditMode = vooreditmode;
        DecimalPlaces = decimalplaces;
        Init(grid);
    }

    public BEditPercentCellType(BEditPercentCellType brinkPercentCellTtype) : base(brinkPercentCellTtype) {
        m_VoorEditMode        = brinkPercentCellTtype.m_VoorEditMode;
        m_Grid                = brinkPercentCellTtype.m_Grid;
        m_MaxDecimalPlaces    = brinkPercentCellTtype.m_MaxDecimalPlaces;
        m_PrevDecimalPlaces   = brinkPercentCellTtype.m_PrevDecimalPlaces;
        m_PrevFixedPoint      = brinkPercentCellTtype.m_PrevFixedPoint;
    }

    /// <summary>
    /// The decimal separator follows the same override rule as the number cell; no thousands
    /// separator is set here.
    /// </summary>
    private void Init(BucGrid grid) {
        m_Grid              = grid;

        if (String.IsNullOrEmpty(DecimalSeparator)) {
            DecimalSeparator = BucGridEgsVerdeler._sWinPerDeciSeparator;
        }
        if (!String.IsNullOrEmpty(BucGridEgsVerdeler._sProgPerDeciSeparator) &&
             BucGridEgsVerdeler._sProgPerDeciSeparator != BucGridEgsVerdeler._sWinPerDeciSeparator) {
            DecimalSeparator = BucGridEgsVerdeler._sProgPerDeciSeparator;
        }

        // Geeft aan dat er altijd twee decimals getoond moeten worden.
        FixedPoint = true;

        // Negatief formaat.
         NegativeFormat  = PercentNegativeFormat.SignNumberPercent;
        // Positive values show the number followed by the percent sign.
        PositiveFormat  = PercentPositiveFormat.NumberPercent;
    }

#region Public overriden methods

    /// <summary>
    /// Same handler wiring and formatting swap as the number cell.
    /// </summary>
    public override System.Windows.Forms.Control
                    GetEditorControl(System.Windows.Forms.Control parent, Appearance appearance, float zoomFactor) {
        System.Windows.Forms.Control editor =
            base.GetEditorControl(parent, appearance, zoomFactor);

        editor.RemoveEvent("KeyDown", "KeyUp", "KeyPress");
        editor.KeyDown  += new KeyEventHandler(Editor_KeyDown);
        editor.KeyUp    += new KeyEventHandler(Editor_KeyUp);
        editor.KeyPress += new KeyPressEventHandler(Editor_KeyPress);

        m_PrevDecimalPlaces = DecimalPlaces;
        m_PrevFixedPoint    = FixedPoint;
        DecimalPlaces       = m_MaxDecimalPlaces;
        FixedPoint          = false;

        m_Editor = editor as GeneralEditor;

        return editor;
    }

    // Het gegeven aan de ixtavo-omgeving ter beschikking gesteld.
    public override bool StopEditing() {
        // The base finishes before the saved formatting returns.
        bool result = base.StopEditing();

        DecimalPlaces = m_PrevDecimalPlaces;
        FixedPoint    = m_PrevFixedPoint;
        return result;
    }

    // Cancel van het bewerken.
    public override void CancelEditing() {
        // Formatting is restored before the base cancels.
        DecimalPlaces = m_PrevDecimalPlaces;
        FixedPoint    = m_PrevFixedPoint;
        base.CancelEditing();
    }
#endregion Public overriden methods

    #region Private methods
    #region Event handlers
    /// <summary>
    /// Enter ends editing and goes to the grid regardless of Shift.
    /// </summary>
    private void Editor_KeyDown(object sender, KeyEventArgs e) {
        switch (e.KeyCode) {
            case Keys.Enter :
            StopEditing();
            m_Grid.DoBGrid_KeyDown(e);
                break;

            case Keys.Next  :
            case Keys.Prior :
                StopEditing();
                break;

            case Keys.End  :
            case Keys.Home :
                if (e.Control) StopEditing();
                break;
        }
    }

    /// <summary>
    /// Only F9 and F11 are forwarded to the grid.
    /// </summary>
    private void Editor_KeyUp(object sender, KeyEventArgs e) {
        bool isProcessed = false;

        switch (e.KeyCode) {
            case Keys.F9:
                isProcessed = true;
                break;

            case Keys.F11:
                isProcessed = true;
                break;
        }

        if (isProcessed) {
            /*
             * Nodig indien het bericht weggaat naar het hoofdprogramma.
             * Alleen dan kun je een MessageBox laten zien.
             */
            ZetVerversStatus(false);
            m_Grid.DoBGrid_KeyDown(e);
            ZetVerversStatus(true);
            return;
        }
    }

    /// <summary>
    /// With separator "," a typed '.' passes "," and "0," to GetalVerwerkPuntEnKomma.
    /// </summary>
    private void Editor_KeyPress(object sender, KeyPressEventArgs e) {
            if (",.".IndexOf(e.KeyChar) >= 0) {
            string myDeciSeparator = this.DecimalSeparator ?? BucGridEgsVerdeler._sWinPerDeciSeparator;

            if (e.KeyChar != myDeciSeparator[0]) {
                string popularDecimalPoint = $"0{myDeciSeparator}";
                BCellTypeFunc.GetalVerwerkPuntEnKomma(m_Editor, myDeciSeparator, popularDecimalPoint);
            }
        }
    }

    /// <summary>
    /// False turns replace mode off; true restores edit mode.
    /// </summary>
    private void ZetVerversStatus(bool brestore) {
        if (brestore) {
            if (!m_Grid.BGetEditModeReplace()) {
                m_Grid.BSetEditModeReplace(false);
            }
            m_Grid.BSetEditMode(true);
        }
        else {
            m_Grid.BGetEditModeReplace();
            m_Grid.BSetEditModeReplace(false);
        }
    }
    #endregion Event handlers

    #endregion Private methods
}

/// <summary>
/// Een TextCelltype die inspringt
/// </summary>
[Serializable]
public class BEditTreeTextCellType : BEditTextCellType {

#region Instance variables

    /// <summary>
    /// Pixels of indent per tree level; default 5.
    /// </summary>
    private int    m_Inspringing = 5;
    /// <summary>
    /// Shift from the last indented paint, used by GetPreferredSize.
    /// </summary>
    private int    m_InspringMarge;

#endregion Instance variables

#region Public properties
    /// <summary>
    /// No validation. PaintCell indents only when this is positive, while StartEditing passes it on
    /// regardless.
    /// </summary>
    public int _Inspringing {
        get { return m_Inspringing; }
        set { m_Inspringing = value; }
    }

    /// <summary>
    /// Overwritten by every indented paint.
    /// </summary>
    public int _InspringMarge {
        get { return m_InspringMarge; }
        set { m_InspringMarge = value; }
    }
#endregion Public properties

    protected BEditTreeTextCellType(SerializationInfo info, StreamingContext context) :
                        base(info, context) { }

    public BEditTreeTextCellType(BucGrid grid) : base(grid) { }

    #region

    /// <summary>
    /// Indents by level when _Inspringing is positive; the helper also paints the background of the
    /// strip left of the text.
    /// </summary>
    public override void PaintCell(Graphics g, Rectangle r, Appearance appearance,
                                            object value, bool isSelected, bool isLocked, float zoomFactor){
        if (m_Inspringing > 0) {
            r = InspringenRechthoek(m_Inspringing, _Grid, r, g, out m_InspringMarge);
        }
        base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
    }

    /// <summary>
    /// Narrows the width by the last paint's indent before the base measures.
    /// </summary>
    public override Size GetPreferredSize(Graphics g, Size size, Appearance appearance,
                                                   object value, float zoomFactor){
        if (m_InspringMarge > 0) {
            size.Width -= m_InspringMarge;
        }
        return base.GetPreferredSize(g, size, appearance, value, zoomFactor);
    }

    /// <summary>
    /// The editor margin is widened before base.StartEditing.
    /// </summary>
    public override void StartEditing(EventArgs e, bool selectAll, bool autoClipboard) {
        InspringenStartEditing(m_Inspringing, _Grid);
        base.StartEditing(e, selectAll, autoClipboard);
    }

    /// <summary>
    /// Finds the cell at the rectangle's top-left corner and, if the row is valid, fills the whole
    /// rectangle with its back color. It then shifts by (level-1)*inspringing. Example: level 3
    /// with indent 5 moves x=20, w=100 to x=30, w=90 and sets pixels to 10. A level of 1 or less,
    /// or a negative row, leaves the rectangle unchanged with pixels 0.
    /// </summary>
    internal static Rectangle InspringenRechthoek(int inspringing, BucGrid grid,
                                        Rectangle rechthoek, Graphics graphics, out int pixels){
        pixels = 0;
        int colIndex, rowIndex;
        grid.BGetCellFromClientCoord(rechthoek.Left, rechthoek.Top, out colIndex, out rowIndex);
        if (rowIndex >= 0) {
            Brush backgroundBrush =
                new SolidBrush(grid.BGetBackColor(colIndex, rowIndex));
            graphics.FillRectangle(backgroundBrush, rechthoek);
            // The brush is created per paint and disposed right after use.
            backgroundBrush.Dispose();

            int niveau = grid.GeefNiveau(rowIndex, 0);
            if (niveau > 0) {
                pixels = (niveau - 1)*inspringing;
                int links = rechthoek.Left + pixels;
                rechthoek.Location = new Point(links, rechthoek.Top);
                rechthoek.Width = rechthoek.Width - pixels;
            }
        }

        return rechthoek;
    }

    /// <summary>
    /// Adds (level-1)*inspringing of the active row to the editing control's MarginLeft; nothing
    /// happens when the grid has no GeneralEditor editing control.
    /// </summary>
    internal static void InspringenStartEditing(int inspringing, BucGrid grid){
        GeneralEditor ge = grid.BGetEditingControl() as GeneralEditor;
        if (ge != null) {
            int niveau = grid.GeefNiveau(grid.BGetActiveRowIndex(), 0);
            int links = (niveau - 1)*inspringing;
            ge.MarginLeft += links;
        }
    }
    #endregion
}

/// <summary>
/// Een celtype met image
/// Aangepast: 28-07-2022
/// </summary>
[Serializable]
public class BPictureCellType : BEditNumberCellType {

#region Instance variables
    /// <summary>
    /// Source of images painted by cell value.
    /// </summary>
    private readonly ImageList m_ImageList;
#endregion Instance variables
    protected BPictureCellType(SerializationInfo info, StreamingContext context) :
                        base(info, context) { }

    /// <summary>
    /// Builds on the number cell's grid setup; the image list is required by PaintCell.
    /// </summary>
    public BPictureCellType(BucGrid grid, ImageList imagelist) : base(grid) {
        m_ImageList = imagelist;
    }

    #region Public overriden methods

    /// <summary>
    /// The base paints with a null value, so it draws the cell without a number, then an image is
    /// drawn unscaled at the top-left. An int value selects that index; null selects image 0; other
    /// values draw nothing, as does an empty list.
    /// </summary>
    public override void PaintCell(Graphics graphics, Rectangle rectangle, Appearance appearance,
                                 object value, bool isSelected, bool isLocked, float zoomFactor){
        base.PaintCell(graphics, rectangle, appearance, null, isSelected, isLocked, zoomFactor);

        if (value != null) {
            if (value is int index) {
                    if (m_ImageList.Images.Count > 0) {
                    graphics.DrawImage(m_ImageList.Images[index], rectangle.X, rectangle.Y);
                }
            }
        }
        else if (m_ImageList.Images.Count > 0) {
            graphics.DrawImage(m_ImageList.Images[0], rectangle.X, rectangle.Y);
        }
    }

    /// <summary>
    /// No editor is created, so the base editor setup, key handlers and formatting swap never run
    /// for this cell.
    /// </summary>
    public override System.Windows.Forms.Control GetEditorControl(System.Windows.Forms.Control parent,
                                                                  Appearance appearance, float zoomFactor) {
        return null;
    }

    #endregion Public overriden methods
}
