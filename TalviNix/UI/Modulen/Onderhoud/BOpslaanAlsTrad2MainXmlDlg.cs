using System;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.Data;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Modulen.Onderhoud
{
    /// <summary>
    /// The data of the maintenance management export (trad2main XML) of an estimate: its project
    /// (_Id, with name and code, taken from the estimate's project where it has one and else its
    /// own name) and the year the maintenance plan starts (the delivery year of the maintenance
    /// settings, else this year).
    /// </summary>
    public class BOpslaanAlsTrad2MainXmlDlg : BOkCancelDialog
    {
        private readonly NumericUpDown m_nudStartJaar = new NumericUpDown();
        private readonly TextBox m_txbProjectNaam = new TextBox();
        private readonly TextBox m_txbProjectCode = new TextBox();

        public BOpslaanAlsTrad2MainXmlDlg(IBegroting begroting)
        {
            _Id = begroting._ProjectId;
            var project = _Id > 0 ? ProjectDb.GeefProject(_Id)?._Project : null;
            Text = "Opslaan als Trad2Main XML";
            ClientSize = new Size(400, 150);

            m_nudStartJaar.Minimum = 1900;
            m_nudStartJaar.Maximum = 9999;
            int jaar = begroting._BrinkKostenbestandEigenschappenOnderhoud?._MJOBOpleverJaar ?? 0;
            m_nudStartJaar.Value = jaar >= 1900 && jaar <= 9999 ? jaar : DateTime.Now.Year;
            m_nudStartJaar.SetBounds(110, 12, 80, 20);
            m_txbProjectNaam.Text = string.IsNullOrEmpty(project?._Oms) ? begroting._Naam : project!._Oms;
            m_txbProjectNaam.SetBounds(110, 42, 275, 20);
            m_txbProjectCode.Text = project?._Code ?? string.Empty;
            m_txbProjectCode.SetBounds(110, 72, 275, 20);
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Startjaar", Location = new Point(12, 15), AutoSize = true }, m_nudStartJaar,
                new Label { Text = "Projectnaam", Location = new Point(12, 45), AutoSize = true }, m_txbProjectNaam,
                new Label { Text = "Projectcode", Location = new Point(12, 75), AutoSize = true }, m_txbProjectCode,
            });
        }

        public int _Id { get; }

        public int _StartJaar { get; private set; }

        public string _ProjectNaam { get; private set; } = string.Empty;

        public string _ProjectCode { get; private set; } = string.Empty;

        protected override void UitvoerenOk(object sender, EventArgs e)
        {
            _StartJaar = (int)m_nudStartJaar.Value;
            _ProjectNaam = m_txbProjectNaam.Text.Trim();
            _ProjectCode = m_txbProjectCode.Text.Trim();
            base.UitvoerenOk(sender, e);
        }
    }
}
