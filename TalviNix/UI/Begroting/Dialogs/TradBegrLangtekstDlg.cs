using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Begroting.Dialogs
{
    /// <summary>
    /// The long text of the active line of an estimate, in a pane of the estimate window. Toon
    /// shows the text of row _GridRij of _Tabel; a changed text is written back to the row it was
    /// shown for when the text box is left or another row is shown (not when read-only).
    /// </summary>
    public class TradBegrLangtekstDlg : UserControl
    {
        private const int c_KolomLangeTekst = (int)BBegrotingsRegel.EGegeven.LangeTekst;

        private readonly TextBox m_txbLangtekst;
        private IFCTabel m_GetoondeTabel;
        private int m_GetoondeRij = -1;

        public TradBegrLangtekstDlg()
        {
            m_txbLangtekst = new TextBox
            {
                Multiline = true,
                AcceptsReturn = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill
            };
            m_txbLangtekst.Leave += (sender, e) => Bewaren();
            Controls.Add(m_txbLangtekst);
        }

        /// <summary>The grid that shows the table; its changed rows are redrawn after a change.</summary>
        public BucGrid _Grid { get; set; }

        public IFCTabel _Tabel { get; set; }

        public int _GridRij { get; set; }

        public bool _AlleenLezen { get; set; }

        /// <summary>The text shown.</summary>
        public string _LngTekst
        {
            get => m_txbLangtekst.Text;
            set => m_txbLangtekst.Text = value ?? string.Empty;
        }

        /// <summary>The settings key of the pane.</summary>
        public string _RegSubKey { get; set; }

        /// <summary>Shows the long text of row _GridRij of _Tabel (empty without a table or row).</summary>
        public void Toon()
        {
            Bewaren();
            m_GetoondeTabel = _Tabel;
            m_GetoondeRij = _Tabel != null && _GridRij >= 0 && _GridRij < _Tabel.AantalRijen() ? _GridRij : -1;
            _LngTekst = m_GetoondeRij >= 0 ? m_GetoondeTabel.VeldString(c_KolomLangeTekst, m_GetoondeRij) : string.Empty;
            m_txbLangtekst.Modified = false;
            m_txbLangtekst.ReadOnly = _AlleenLezen || m_GetoondeRij < 0;
        }

        private void Bewaren()
        {
            if (!m_txbLangtekst.Modified || _AlleenLezen || m_GetoondeTabel == null || m_GetoondeRij < 0)
                return;
            m_txbLangtekst.Modified = false;
            if (m_GetoondeRij < m_GetoondeTabel.AantalRijen() && m_GetoondeTabel.VeldString(c_KolomLangeTekst, m_GetoondeRij, _LngTekst))
                _Grid?.TekenGewijzigdeRijen();
        }
    }
}
