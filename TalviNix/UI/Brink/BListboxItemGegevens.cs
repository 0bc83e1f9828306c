/*
 * Pairs an integer id with a display text for one list item and exposes both as read-write
 * properties.
 */
namespace TalviNix.UI.Brink
{
    public class BListboxItemGegevens
    {
        /// <summary>
        /// These strings equal the _Tekst and _Id property names, so they work wherever a member is
        /// named by string.
        /// </summary>
        public const string c_DisplayMember = "_Tekst";
        public const string c_ValueMember = "_Id";
        private int m_Id;
        private string m_Tekst;

        public BListboxItemGegevens(int id, string tekst)
        {
            m_Id = id;
            m_Tekst = tekst;
        }

        public int _Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public string _Tekst
        {
            get { return m_Tekst; }
            set { m_Tekst = value; }
        }

    }
}
