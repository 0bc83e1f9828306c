// Stand-in for FarPoint Spread for WinForms (FarPoint.Win.Spread.CellType): the cell types that
// show, format, parse and edit cell values. Only what TalviNix uses, written from its callers.
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;
using FarPoint.Win.SuperEdit;

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>What a cell type does for the spread: paint a cell and edit its value.</summary>
    public interface ICellType
    {
        void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor);
        Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor);
        void SetEditorValue(object value);
        object GetEditorValue();
        void StartEditing(EventArgs e, bool selectAll, bool autoClipboard);
        bool StopEditing();
        void CancelEditing();
        Size GetPreferredSize(Graphics g, Size size, Appearance appearance, object value, float zoomFactor);
    }

    /// <summary>
    /// Base of all cell types. StopEditing and CancelEditing end the edit in the spread that is
    /// editing with this type (committing or dropping the editor's value).
    /// </summary>
    [Serializable]
    public abstract class BaseCellType : ICellType, ICloneable
    {
        /// <summary>The spread that is editing with this type, while it does.</summary>
        [NonSerialized]
        internal FpSpread Host;

        protected BaseCellType()
        {
        }

        protected BaseCellType(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>Draws the value as text; the spread has painted the background already.</summary>
        public virtual void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            if (value == null) return;
            DrawText(g, r, appearance, Format(value), DefaultAlignment(value), WrapsText, TextColor(value, appearance), StringTrim, Orientation);
        }

        /// <summary>How text that does not fit is cut off.</summary>
        public StringTrimming StringTrim { get; set; } = StringTrimming.None;

        /// <summary>A copy with the same settings, not tied to a spread that is editing.</summary>
        public virtual object Clone()
        {
            var copy = (BaseCellType)MemberwiseClone();
            copy.Host = null;
            return copy;
        }

        public virtual Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor)
        {
            return GetEditorControl(appearance, zoomFactor);
        }

        public virtual Control GetEditorControl(Appearance appearance, float zoomFactor)
        {
            return null;
        }

        public virtual void SetEditorValue(object value)
        {
        }

        public virtual object GetEditorValue()
        {
            return null;
        }

        public virtual void StartEditing(EventArgs e, bool selectAll, bool autoClipboard)
        {
        }

        /// <summary>Ends editing and stores the editor's value in the cell.</summary>
        public virtual bool StopEditing()
        {
            return Host == null || Host.EndEditFrom(this, true);
        }

        /// <summary>Ends editing and keeps the cell's old value.</summary>
        public virtual void CancelEditing()
        {
            Host?.EndEditFrom(this, false);
        }

        /// <summary>The size the value needs; with a width in <paramref name="size"/> wrapping text wraps at it.</summary>
        public virtual Size GetPreferredSize(Graphics g, Size size, Appearance appearance, object value, float zoomFactor)
        {
            string text = value == null ? string.Empty : Format(value);
            if (text.Length == 0) return Size.Empty;
            var font = appearance?.Font ?? Control.DefaultFont;
            SizeF s = WrapsText && size.Width > 0 ? g.MeasureString(text, font, Math.Max(1, size.Width - 4)) : g.MeasureString(text, font);
            return new Size((int)Math.Ceiling(s.Width) + 4, (int)Math.Ceiling(s.Height) + 2);
        }

        /// <summary>The character the user typed to open the editor, given after EditModeOn; it replaces the value.</summary>
        internal virtual void TypeFirstChar(char c)
        {
        }

        /// <summary>The text the value is shown as.</summary>
        internal virtual string Format(object value) => value?.ToString() ?? string.Empty;

        /// <summary>The text shown in the editor for the value.</summary>
        internal virtual string FormatForEdit(object value) => Format(value);

        /// <summary>The value typed text stands for.</summary>
        internal virtual object Parse(string text) => text;

        internal virtual bool WrapsText => false;

        internal virtual TextOrientation Orientation => TextOrientation.TextHorizontal;

        internal virtual Color TextColor(object value, Appearance appearance) => appearance?.ForeColor ?? SystemColors.WindowText;

        internal virtual CellHorizontalAlignment DefaultAlignment(object value) =>
            SheetView.IsNumber(value) ? CellHorizontalAlignment.Right : CellHorizontalAlignment.Left;

        /// <summary>Draws text in the cell with the appearance's font and alignment.</summary>
        internal static void DrawText(Graphics g, Rectangle r, Appearance appearance, string text,
                                      CellHorizontalAlignment general, bool wrap, Color color,
                                      StringTrimming trimming = StringTrimming.Character,
                                      TextOrientation orientation = TextOrientation.TextHorizontal)
        {
            if (string.IsNullOrEmpty(text) || r.Width <= 0 || r.Height <= 0) return;
            var align = appearance?.HorizontalAlignment ?? CellHorizontalAlignment.General;
            if (align == CellHorizontalAlignment.General) align = general;
            var valign = appearance?.VerticalAlignment ?? CellVerticalAlignment.General;
            using (var sf = new StringFormat())
            using (var brush = new SolidBrush(color))
            {
                sf.Alignment = align == CellHorizontalAlignment.Right ? StringAlignment.Far
                             : align == CellHorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
                sf.LineAlignment = valign == CellVerticalAlignment.Top ? StringAlignment.Near
                                 : valign == CellVerticalAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
                sf.Trimming = trimming;
                if (orientation == TextOrientation.TextVertical || orientation == TextOrientation.TextVerticalFlipped)
                {
                    // Letters stacked from top to bottom.
                    text = string.Join("\n", text.ToCharArray());
                    wrap = true;
                }
                if (!wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
                var inner = new RectangleF(r.X + 2, r.Y + 1, Math.Max(1, r.Width - 4), Math.Max(1, r.Height - 2));
                var state = g.Save();
                try
                {
                    switch (orientation)
                    {
                        case TextOrientation.TextRotateUp:
                            // Read from bottom to top: the cell is turned a quarter to the left.
                            g.TranslateTransform(inner.Left, inner.Bottom);
                            g.RotateTransform(-90);
                            inner = new RectangleF(0, 0, inner.Height, inner.Width);
                            break;
                        case TextOrientation.TextRotateDown:
                            g.TranslateTransform(inner.Right, inner.Top);
                            g.RotateTransform(90);
                            inner = new RectangleF(0, 0, inner.Height, inner.Width);
                            break;
                        case TextOrientation.TextHorizontalFlipped:
                        case TextOrientation.TextVerticalFlipped:
                            g.TranslateTransform(inner.Right, inner.Bottom);
                            g.RotateTransform(180);
                            inner = new RectangleF(0, 0, inner.Width, inner.Height);
                            break;
                    }
                    g.DrawString(text, appearance?.Font ?? Control.DefaultFont, brush, inner, sf);
                }
                finally
                {
                    g.Restore(state);
                }
            }
        }

        /// <summary>A string alignment for an editor's text, from the cell's alignment.</summary>
        internal static System.Windows.Forms.HorizontalAlignment EditorAlignment(CellHorizontalAlignment align, CellHorizontalAlignment general)
        {
            if (align == CellHorizontalAlignment.General) align = general;
            return align == CellHorizontalAlignment.Right ? System.Windows.Forms.HorizontalAlignment.Right
                 : align == CellHorizontalAlignment.Center ? System.Windows.Forms.HorizontalAlignment.Center
                 : System.Windows.Forms.HorizontalAlignment.Left;
        }
    }

    /// <summary>The cell type of cells that have none: text shown as is, edited as text.</summary>
    [Serializable]
    internal sealed class GeneralCellType : EditBaseCellType
    {
    }

    /// <summary>A cell edited in a <see cref="GeneralEditor"/>, optionally with a picture behind the text.</summary>
    [Serializable]
    public class EditBaseCellType : BaseCellType
    {
        [NonSerialized]
        private GeneralEditor m_Editor;

        public EditBaseCellType()
        {
        }

        protected EditBaseCellType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected EditBaseCellType(EditBaseCellType other)
        {
            BackgroundImage = other.BackgroundImage;
            AcceptsArrowKeys = other.AcceptsArrowKeys;
            StringTrim = other.StringTrim;
        }

        public Picture BackgroundImage { get; set; }

        public AcceptsArrowKeys AcceptsArrowKeys { get; set; } = AcceptsArrowKeys.Allow;

        internal GeneralEditor Editor => m_Editor;

        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            BackgroundImage?.Paint(g, r);
            base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
        }

        public override Control GetEditorControl(Appearance appearance, float zoomFactor)
        {
            var editor = new GeneralEditor
            {
                AcceptsArrowKeys = AcceptsArrowKeys,
                Font = appearance?.Font ?? Control.DefaultFont,
                BackColor = appearance?.BackColor ?? SystemColors.Window,
                ForeColor = appearance?.ForeColor ?? SystemColors.WindowText,
                TextAlign = EditorAlignment(appearance?.HorizontalAlignment ?? CellHorizontalAlignment.General, EditorGeneralAlignment)
            };
            ConfigureEditor(editor);
            editor.KeyPress += FilterKeyPress;
            m_Editor = editor;
            return editor;
        }

        public override void SetEditorValue(object value)
        {
            if (m_Editor != null) m_Editor.Text = value == null ? string.Empty : FormatForEdit(value);
        }

        public override object GetEditorValue()
        {
            if (m_Editor == null) return null;
            string text = m_Editor.Text;
            return text.Length == 0 ? null : Parse(text);
        }

        /// <summary>Focuses the editor with all text selected, or with the caret at the end.</summary>
        public override void StartEditing(EventArgs e, bool selectAll, bool autoClipboard)
        {
            if (m_Editor == null) return;
            m_Editor.Focus();
            if (selectAll)
            {
                m_Editor.SelectAll();
            }
            else
            {
                m_Editor.Select(m_Editor.TextLength, 0);
            }
        }

        internal override void TypeFirstChar(char c)
        {
            m_Editor?.TypeChar(c);
        }

        internal virtual CellHorizontalAlignment EditorGeneralAlignment => CellHorizontalAlignment.Left;

        internal virtual void ConfigureEditor(GeneralEditor editor)
        {
        }

        /// <summary>Characters the cell type does not take are dropped while typing.</summary>
        internal virtual bool AcceptsChar(char c) => true;

        private void FilterKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !AcceptsChar(e.KeyChar)) e.Handled = true;
        }
    }

    /// <summary>A text cell.</summary>
    [Serializable]
    public class TextCellType : EditBaseCellType
    {
        public TextCellType()
        {
        }

        protected TextCellType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public int MaxLength { get; set; } = 255;
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; }
        public CharacterCasing CharacterCasing { get; set; } = CharacterCasing.Normal;

        /// <summary>The direction the text is written in.</summary>
        public TextOrientation TextOrientation { get; set; }

        internal override bool WrapsText => WordWrap || Multiline;

        internal override TextOrientation Orientation => TextOrientation;

        internal override CellHorizontalAlignment DefaultAlignment(object value) => CellHorizontalAlignment.Left;

        internal override string Format(object value)
        {
            string s = value?.ToString() ?? string.Empty;
            return CharacterCasing == CharacterCasing.Upper ? s.ToUpper() : CharacterCasing == CharacterCasing.Lower ? s.ToLower() : s;
        }

        internal override void ConfigureEditor(GeneralEditor editor)
        {
            editor.MaxLength = MaxLength > 0 ? MaxLength : 32767;
            editor.Multiline = Multiline;
            editor.WordWrap = WordWrap || Multiline;
            editor.CharacterCasing = CharacterCasing;
        }
    }

    /// <summary>A text cell shown and typed through a mask (placeholders 0 9 # L l A a ? & C X).</summary>
    [Serializable]
    public class MaskCellType : EditBaseCellType
    {
        private const string c_Placeholders = "09#LlAa?&CX";

        public MaskCellType()
        {
        }

        protected MaskCellType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public string Mask { get; set; } = string.Empty;
        public char MaskChar { get; set; } = '_';

        /// <summary>The value's characters put in the mask's placeholders; empty places show MaskChar.</summary>
        internal override string Format(object value)
        {
            string raw = value?.ToString() ?? string.Empty;
            if (string.IsNullOrEmpty(Mask)) return raw;
            var sb = new System.Text.StringBuilder();
            int i = 0;
            foreach (char m in Mask)
            {
                if (c_Placeholders.IndexOf(m) >= 0) sb.Append(i < raw.Length ? raw[i++] : MaskChar);
                else sb.Append(m);
            }
            return sb.ToString();
        }

        /// <summary>Whether the text fits the mask: no more characters than it has places, each of the right kind.</summary>
        public bool IsValid(string text)
        {
            if (string.IsNullOrEmpty(Mask) || text == null) return true;
            int i = 0;
            foreach (char m in Mask)
            {
                if (c_Placeholders.IndexOf(m) < 0) continue;
                if (i >= text.Length) return true;
                char c = text[i++];
                bool ok = m == '0' || m == '9' || m == '#' ? char.IsDigit(c) || (m != '0' && c == ' ')
                        : m == 'L' || m == 'l' || m == '?' ? char.IsLetter(c)
                        : m == 'A' || m == 'a' ? char.IsLetterOrDigit(c)
                        : true;
                if (!ok) return false;
            }
            return i >= text.Length;
        }

        /// <summary>The characters typed in the placeholders, without literals and MaskChar.</summary>
        internal override object Parse(string text)
        {
            if (string.IsNullOrEmpty(Mask)) return text;
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                bool placeholder = i >= Mask.Length || c_Placeholders.IndexOf(Mask[i]) >= 0;
                if (placeholder && text[i] != MaskChar) sb.Append(text[i]);
            }
            return sb.ToString().TrimEnd();
        }
    }

    /// <summary>A date and/or time cell.</summary>
    [Serializable]
    public class DateTimeCellType : EditBaseCellType
    {
        public DateTimeCellType()
        {
        }

        protected DateTimeCellType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public DateTimeFormat DateTimeFormat { get; set; } = DateTimeFormat.ShortDate;
        public string UserDefinedFormat { get; set; }
        public string DateSeparator { get; set; }

        private string Pattern
        {
            get
            {
                var dtf = CultureInfo.CurrentCulture.DateTimeFormat;
                switch (DateTimeFormat)
                {
                    case DateTimeFormat.LongDate: return dtf.LongDatePattern;
                    case DateTimeFormat.ShortDateWithTime: return dtf.ShortDatePattern + " " + dtf.ShortTimePattern;
                    case DateTimeFormat.TimeOnly: return dtf.LongTimePattern;
                    case DateTimeFormat.UserDefined: return string.IsNullOrEmpty(UserDefinedFormat) ? dtf.ShortDatePattern : UserDefinedFormat;
                    default: return dtf.ShortDatePattern;
                }
            }
        }

        private DateTimeFormatInfo Info
        {
            get
            {
                var dtf = (DateTimeFormatInfo)CultureInfo.CurrentCulture.DateTimeFormat.Clone();
                if (!string.IsNullOrEmpty(DateSeparator)) dtf.DateSeparator = DateSeparator;
                return dtf;
            }
        }

        internal override string Format(object value) =>
            value is DateTime dt ? dt.ToString(Pattern, Info) : value?.ToString() ?? string.Empty;

        internal override object Parse(string text)
        {
            if (DateTime.TryParseExact(text, Pattern, Info, DateTimeStyles.AllowWhiteSpaces, out var dt)) return dt;
            if (DateTime.TryParse(text, Info, DateTimeStyles.AllowWhiteSpaces, out dt)) return dt;
            return null;
        }

        internal override CellHorizontalAlignment DefaultAlignment(object value) => CellHorizontalAlignment.Right;
    }

    /// <summary>A drop-down list cell; its value is the chosen or typed text.</summary>
    [Serializable]
    public class ComboBoxCellType : BaseCellType
    {
        [NonSerialized]
        private FpCombo m_Combo;

        public ComboBoxCellType()
        {
        }

        protected ComboBoxCellType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public string[] Items { get; set; } = new string[0];

        /// <summary>Whether text other than the items may be typed.</summary>
        public bool Editable { get; set; }

        /// <summary>Width of the list: 0 the cell's width, -1 the widest item, above 0 that many pixels.</summary>
        public int ListWidth { get; set; }

        public AcceptsArrowKeys AcceptsArrowKeys { get; set; } = AcceptsArrowKeys.Never;

        public AutoSearch AutoSearch { get; set; } = AutoSearch.SingleCharacter;

        internal FpCombo Combo => m_Combo;

        public override Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor)
        {
            var combo = new FpCombo
            {
                DropDownStyle = Editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList,
                Font = appearance?.Font ?? Control.DefaultFont,
                AutoSearch = AutoSearch,
                IntegralHeight = false
            };
            combo.Items.AddRange(Items ?? new string[0]);
            if (ListWidth > 0)
            {
                combo.DropDownWidth = ListWidth;
            }
            else if (ListWidth < 0)
            {
                int widest = 0;
                foreach (var item in combo.Items) widest = Math.Max(widest, TextRenderer.MeasureText(item.ToString(), combo.Font).Width);
                combo.DropDownWidth = widest + SystemInformation.VerticalScrollBarWidth + 4;
            }
            m_Combo = combo;
            return combo;
        }

        public override void SetEditorValue(object value)
        {
            if (m_Combo == null) return;
            string text = value?.ToString() ?? string.Empty;
            int index = m_Combo.FindStringExact(text);
            if (index >= 0) m_Combo.SelectedIndex = index;
            else if (Editable) m_Combo.Text = text;
            else m_Combo.SelectedIndex = -1;
        }

        public override object GetEditorValue()
        {
            if (m_Combo == null) return null;
            string text = m_Combo.Text;
            return text.Length == 0 ? null : text;
        }

        public override void StartEditing(EventArgs e, bool selectAll, bool autoClipboard)
        {
            if (m_Combo == null) return;
            m_Combo.Focus();
        }

        /// <summary>The character typed to open the editor: new text in an editable combo, else the first item it starts.</summary>
        internal override void TypeFirstChar(char c)
        {
            if (m_Combo == null) return;
            if (Editable)
            {
                m_Combo.Text = c.ToString();
                m_Combo.Select(1, 0);
            }
            else
            {
                int index = m_Combo.FindString(c.ToString());
                if (index >= 0) m_Combo.SelectedIndex = index;
            }
        }

        internal override CellHorizontalAlignment DefaultAlignment(object value) => CellHorizontalAlignment.Left;
    }

    /// <summary>The images a check box cell shows for each state.</summary>
    public class CheckBoxPicture
    {
        public Image False { get; set; }
        public Image FalseDisabled { get; set; }
        public Image FalsePressed { get; set; }
        public Image True { get; set; }
        public Image TrueDisabled { get; set; }
        public Image TruePressed { get; set; }
        public Image Indeterminate { get; set; }
        public Image IndeterminateDisabled { get; set; }
        public Image IndeterminatePressed { get; set; }
    }

    /// <summary>A check box cell; a click or the space bar toggles its value.</summary>
    [Serializable]
    public class CheckBoxCellType : BaseCellType
    {
        public CheckBoxCellType()
        {
        }

        protected CheckBoxCellType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>Whether the box also has the undecided state (value null).</summary>
        public bool ThreeState { get; set; }

        public CheckBoxPicture Picture { get; set; }

        /// <summary>True, false or (three-state) null for undecided.</summary>
        internal static bool? State(object value)
        {
            switch (value)
            {
                case null: return null;
                case bool b: return b;
                case string s: return bool.TryParse(s, out var sb) ? sb : s == "1";
                default:
                    try { return Convert.ToDouble(value) != 0; }
                    catch (Exception) { return null; }
            }
        }

        /// <summary>The value after a click: off, on, and with ThreeState undecided, then off again.</summary>
        internal object Toggle(object value)
        {
            var state = State(value);
            if (state == true) return ThreeState ? (object)null : false;
            if (state == false) return true;
            return ThreeState && value != null ? false : (object)true;
        }

        public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
        {
            var state = State(value);
            Image image = Picture == null ? null
                        : state == true ? (isLocked ? Picture.TrueDisabled ?? Picture.True : Picture.True)
                        : state == false || !ThreeState ? (isLocked ? Picture.FalseDisabled ?? Picture.False : Picture.False)
                        : (isLocked ? Picture.IndeterminateDisabled ?? Picture.Indeterminate : Picture.Indeterminate);
            if (image != null)
            {
                g.DrawImage(image, r.X + (r.Width - image.Width) / 2, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
                return;
            }
            int size = Math.Max(6, Math.Min(13, Math.Min(r.Width, r.Height) - 2));
            var box = new Rectangle(r.X + (r.Width - size) / 2, r.Y + (r.Height - size) / 2, size, size);
            var look = state == true ? ButtonState.Checked : ButtonState.Normal;
            if (isLocked) look |= ButtonState.Inactive;
            if (state == null && ThreeState) ControlPaint.DrawMixedCheckBox(g, box, ButtonState.Checked);
            else ControlPaint.DrawCheckBox(g, box, look | ButtonState.Flat);
        }

        public override Size GetPreferredSize(Graphics g, Size size, Appearance appearance, object value, float zoomFactor) => new Size(17, 17);
    }

    /// <summary>How dates are shown.</summary>
    public enum DateTimeFormat { ShortDate, LongDate, ShortDateWithTime, TimeOnly, UserDefined }

    /// <summary>The direction text is written in: left to right, letters stacked, turned up, turned down, upside down, stacked upside down.</summary>
    public enum TextOrientation { TextHorizontal, TextVertical, TextRotateUp, TextRotateDown, TextHorizontalFlipped, TextVerticalFlipped }
}
