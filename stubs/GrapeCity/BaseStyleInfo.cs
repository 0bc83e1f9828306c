// Stand-in for GrapeCity.Spreadsheet (the style base that FarPoint Spread's styles build on);
// only the members TalviNix uses, written from its callers.
using System.Drawing;

namespace GrapeCity.Spreadsheet.Win
{
    /// <summary>
    /// A set of cell style settings. Each setting is "not set" until it is assigned, so a style can
    /// be layered over another one; the Is...Set members tell which settings this style carries.
    /// </summary>
    public class BaseStyleInfo
    {
        private Color m_BackColor = Color.Empty;
        private Color m_ForeColor = Color.Empty;
        private Font m_Font;
        private bool? m_Locked;

        public virtual Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; OnChanged(); }
        }

        public virtual Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; OnChanged(); }
        }

        public virtual Font Font
        {
            get { return m_Font; }
            set { m_Font = value; OnChanged(); }
        }

        public virtual bool Locked
        {
            get { return m_Locked ?? false; }
            set { m_Locked = value; OnChanged(); }
        }

        public bool IsBackColorSet => !m_BackColor.IsEmpty;
        public bool IsForeColorSet => !m_ForeColor.IsEmpty;
        public bool IsFontSet => m_Font != null;
        public bool IsLockedSet => m_Locked.HasValue;

        /// <summary>Forgets the lock setting, so an underlying style decides again.</summary>
        public void ResetLocked()
        {
            m_Locked = null;
            OnChanged();
        }

        /// <summary>Forgets the font setting.</summary>
        protected void ClearFont()
        {
            m_Font = null;
        }

        /// <summary>Takes over every setting of <paramref name="other"/>, set or not.</summary>
        protected void CopyBaseFrom(BaseStyleInfo other)
        {
            m_BackColor = other.m_BackColor;
            m_ForeColor = other.m_ForeColor;
            m_Font = other.m_Font;
            m_Locked = other.m_Locked;
        }

        /// <summary>Fills each setting that is not set here from <paramref name="under"/>.</summary>
        protected void MergeBaseFrom(BaseStyleInfo under)
        {
            if (m_BackColor.IsEmpty) m_BackColor = under.m_BackColor;
            if (m_ForeColor.IsEmpty) m_ForeColor = under.m_ForeColor;
            if (m_Font == null) m_Font = under.m_Font;
            if (!m_Locked.HasValue) m_Locked = under.m_Locked;
        }

        /// <summary>Called after every change, so an owner can repaint.</summary>
        protected virtual void OnChanged()
        {
        }
    }
}
