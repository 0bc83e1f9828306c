// Stand-in for FarPoint Spread for WinForms (FarPoint.Win.Spread): cell styles, named styles and
// the appearance handed to cell types; only what TalviNix uses, written from its callers.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread.CellType;
using GrapeCity.Spreadsheet.Win;

namespace FarPoint.Win.Spread
{
    /// <summary>
    /// Style settings of a cell, row, column or sheet. Settings that are not set let the level
    /// underneath decide (cell over row over column over sheet).
    /// </summary>
    public class StyleInfo : BaseStyleInfo
    {
        private ICellType m_CellType;
        private CellHorizontalAlignment? m_HorizontalAlignment;
        private CellVerticalAlignment? m_VerticalAlignment;
        private IBorder m_Border;
        private NoteStyle? m_NoteStyle;

        /// <summary>The sheet to repaint when a setting changes.</summary>
        internal SheetView Owner;

        public StyleInfo()
        {
        }

        public ICellType CellType
        {
            get { return m_CellType; }
            set { m_CellType = value; OnChanged(); }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return m_HorizontalAlignment ?? CellHorizontalAlignment.General; }
            set { m_HorizontalAlignment = value; OnChanged(); }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { return m_VerticalAlignment ?? CellVerticalAlignment.General; }
            set { m_VerticalAlignment = value; OnChanged(); }
        }

        public IBorder Border
        {
            get { return m_Border; }
            set { m_Border = value; OnChanged(); }
        }

        /// <summary>How notes of the cells with this style are shown.</summary>
        public NoteStyle NoteStyle
        {
            get { return m_NoteStyle ?? NoteStyle.PopupNote; }
            set { m_NoteStyle = value; OnChanged(); }
        }

        /// <summary>Forgets every setting.</summary>
        public void Reset()
        {
            CopyFrom(new StyleInfo());
            OnChanged();
        }

        public void ResetFont()
        {
            ClearFont();
            OnChanged();
        }

        public void ResetBorder()
        {
            m_Border = null;
            OnChanged();
        }

        /// <summary>Takes over from <paramref name="other"/> each setting that is not set here.</summary>
        public void Merge(StyleInfo other)
        {
            MergeFrom(other);
            OnChanged();
        }

        internal void CopyFrom(StyleInfo other)
        {
            CopyBaseFrom(other);
            m_NoteStyle = other.m_NoteStyle;
            m_CellType = other.m_CellType;
            m_HorizontalAlignment = other.m_HorizontalAlignment;
            m_VerticalAlignment = other.m_VerticalAlignment;
            m_Border = other.m_Border;
        }

        /// <summary>Fills the settings that are not set here from <paramref name="under"/>.</summary>
        internal void MergeFrom(StyleInfo under)
        {
            if (under == null)
            {
                return;
            }
            MergeBaseFrom(under);
            m_CellType ??= under.m_CellType;
            m_HorizontalAlignment ??= under.m_HorizontalAlignment;
            m_VerticalAlignment ??= under.m_VerticalAlignment;
            m_Border ??= under.m_Border;
            m_NoteStyle ??= under.m_NoteStyle;
        }

        protected override void OnChanged()
        {
            Owner?.Repaint();
        }
    }

    /// <summary>A style with a name, kept in the sheet's NamedStyles and referred to by name.</summary>
    public class NamedStyle : StyleInfo
    {
        public NamedStyle()
        {
        }

        public NamedStyle(string name)
        {
            Name = name;
        }

        public NamedStyle(string name, string parentName)
        {
            Name = name;
            Parent = parentName;
        }

        public string Name { get; set; }

        /// <summary>The name of the style whose settings fill those not set here.</summary>
        public string Parent { get; set; }
    }

    /// <summary>The named styles of a sheet.</summary>
    public class NamedStyleCollection : IEnumerable<NamedStyle>
    {
        private readonly List<NamedStyle> m_Styles = new List<NamedStyle>();
        private SheetView m_Owner;

        public NamedStyleCollection()
        {
        }

        internal SheetView Owner
        {
            get { return m_Owner; }
            set
            {
                m_Owner = value;
                foreach (var s in m_Styles)
                {
                    s.Owner = value;
                }
            }
        }

        public int Count => m_Styles.Count;

        public int IndexOf(NamedStyle style) => m_Styles.IndexOf(style);

        public NamedStyle this[int index] => m_Styles[index];

        /// <summary>Adds the style; a style with the same name is replaced.</summary>
        public int Add(NamedStyle style)
        {
            int i = m_Styles.FindIndex(s => s.Name == style.Name);
            style.Owner = m_Owner;
            if (i >= 0)
            {
                m_Styles[i] = style;
            }
            else
            {
                m_Styles.Add(style);
                i = m_Styles.Count - 1;
            }
            m_Owner?.Repaint();
            return i;
        }

        /// <summary>The style with this name, or null.</summary>
        public virtual NamedStyle Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            return m_Styles.Find(s => s.Name == name);
        }

        /// <summary>Removes the style; cells that named it fall back to their parent styles.</summary>
        public void Remove(NamedStyle style)
        {
            if (m_Styles.Remove(style))
            {
                style.Owner = null;
                m_Owner?.Repaint();
            }
        }

        /// <summary>Removes all styles.</summary>
        public void Clear()
        {
            foreach (var s in m_Styles)
            {
                s.Owner = null;
            }
            m_Styles.Clear();
            m_Owner?.Repaint();
        }

        public IEnumerator<NamedStyle> GetEnumerator() => m_Styles.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => m_Styles.GetEnumerator();
    }

    /// <summary>How the note of a cell is shown.</summary>
    public enum NoteStyle { Hidden, PopupNote, StickyNote }

    /// <summary>The styles the parts of a sheet start with.</summary>
    public static class DefaultStyleCollection
    {
        /// <summary>The look of header cells.</summary>
        public static NamedStyle HeaderDefault { get; } = new NamedStyle("HeaderDefault")
        {
            BackColor = SystemColors.Control,
            ForeColor = SystemColors.ControlText,
            Font = System.Windows.Forms.Control.DefaultFont
        };
    }

    /// <summary>How a cell looks while it is painted or edited; built from its composite style.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
    }

    /// <summary>The colours a sheet is drawn with where no style says otherwise.</summary>
    public class SheetSkin
    {
        public Color HeaderBackColor { get; set; } = SystemColors.Control;
        public Color HeaderForeColor { get; set; } = SystemColors.ControlText;
        public Color GridLineColor { get; set; } = Color.FromArgb(208, 215, 229);
        public Color SelectionBackColor { get; set; } = Color.FromArgb(100, 51, 153, 255);
    }
}
