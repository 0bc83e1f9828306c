using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TalviNix.Interfaces;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Leest een tekstbestand in een tabel: elke regel wordt een nieuwe rij aan het eind van de
    /// tabel, de velden van de regel (gescheiden door tab, puntkomma of komma) gaan naar de kolommen.
    /// Met kolomnamen op de eerste regel gaat elk veld naar de kolom met die naam (oude veldnamen
    /// omgezet via de tabel oud-naar-nieuw), anders naar de kolommen op volgorde. Het voorbeeld laat
    /// zien welk veld naar welke kolom gaat.
    /// </summary>
    public class BConvVanTekstbestandDlg : BDialog
    {
        private static readonly char[] s_Scheidingstekens = { '\t', ';', ',' };
        private static readonly string[] s_ScheidingstekenNamen = { "Tab", "Puntkomma", "Komma" };

        private readonly IFCTabel m_Tabel;
        private readonly Hashtable m_VeldOud2Nieuw;
        private readonly string[] m_Regels;

        private readonly Label m_lblBestand = new Label();
        private readonly Label m_lblScheiding = new Label();
        private readonly ComboBox m_cbScheiding = new ComboBox();
        private readonly CheckBox m_chkKolomnamen = new CheckBox();
        private readonly ListView m_lvKoppeling = new ListView();
        private readonly Button m_btnOk = new Button();
        private readonly Button m_btnAnnuleren = new Button();

        /// <param name="bestand">Het tekstbestand.</param>
        /// <param name="tabel">De tabel die de regels krijgt.</param>
        /// <param name="veldOud2Nieuw">Oude veldnaam naar de huidige kolomnaam; null als er geen zijn.</param>
        public BConvVanTekstbestandDlg(string bestand, IFCTabel tabel, Hashtable veldOud2Nieuw)
        {
            m_Tabel = tabel;
            m_VeldOud2Nieuw = veldOud2Nieuw;
            m_Regels = File.ReadAllLines(bestand, Encoding.GetEncoding(1252)).Where(r => r.Trim().Length > 0).ToArray();
            InitializeComponent(bestand);

            string eerste = m_Regels.Length > 0 ? m_Regels[0] : string.Empty;
            int scheiding = Array.FindIndex(s_Scheidingstekens, t => eerste.IndexOf(t) >= 0);
            m_cbScheiding.SelectedIndex = Math.Max(0, scheiding);
            // Kolomnamen worden verondersteld als elk veld van de eerste regel een kolom van de tabel is.
            m_chkKolomnamen.Checked = m_Regels.Length > 0 && Velden(eerste).All(v => KolomVanNaam(v) >= 0);
            ToonKoppeling();
        }

        private char Scheiding => s_Scheidingstekens[Math.Max(0, m_cbScheiding.SelectedIndex)];

        private string[] Velden(string regel) => regel.Split(Scheiding).Select(v => v.Trim().Trim('"')).ToArray();

        private int KolomVanNaam(string naam)
        {
            string kolomNaam = m_VeldOud2Nieuw != null && m_VeldOud2Nieuw.ContainsKey(naam) ? m_VeldOud2Nieuw[naam] as string ?? naam : naam;
            return m_Tabel.KolomIndex(kolomNaam);
        }

        /// <summary>De tabelkolom per veld van een regel (-1: het veld wordt overgeslagen).</summary>
        private int[] Koppeling()
        {
            if (m_Regels.Length == 0)
            {
                return new int[0];
            }

            string[] eerste = Velden(m_Regels[0]);
            return m_chkKolomnamen.Checked
                ? eerste.Select(KolomVanNaam).ToArray()
                : Enumerable.Range(0, eerste.Length).Select(i => i < m_Tabel.AantalKolommen() ? i : -1).ToArray();
        }

        private void ToonKoppeling()
        {
            m_lvKoppeling.Items.Clear();
            if (m_Regels.Length == 0)
            {
                return;
            }

            string[] eerste = Velden(m_Regels[0]);
            int[] koppeling = Koppeling();
            for (int i = 0; i < koppeling.Length; i++)
            {
                string kolom = koppeling[i] >= 0 ? m_Tabel.KolomNaam(koppeling[i]) : "(overslaan)";
                m_lvKoppeling.Items.Add(new ListViewItem(new[] { eerste[i], kolom }));
            }
        }

        /// <summary>
        /// Voegt per regel een rij toe en vult de gekoppelde kolommen; een waarde die geen getal of
        /// datum is voor zo'n kolom blijft leeg.
        /// </summary>
        private void Inlezen()
        {
            int[] koppeling = Koppeling();
            for (int r = m_chkKolomnamen.Checked ? 1 : 0; r < m_Regels.Length; r++)
            {
                int aantal = m_Tabel.AantalRijen();
                bool toegevoegd = aantal > 0 ? m_Tabel.RijToevoegen(aantal - 1, false) : m_Tabel.RijToevoegen(0, true);
                if (!toegevoegd || m_Tabel.AantalRijen() <= aantal)
                {
                    break;
                }

                string[] velden = Velden(m_Regels[r]);
                for (int v = 0; v < velden.Length && v < koppeling.Length; v++)
                {
                    int kolom = koppeling[v];
                    if (kolom >= 0 && m_Tabel.KolomWijzigbaar(kolom))
                    {
                        SchrijfVeld(kolom, aantal, velden[v]);
                    }
                }
            }
        }

        private void SchrijfVeld(int kolom, int rij, string tekst)
        {
            switch (m_Tabel.KolomDatatype(kolom)._Datatype)
            {
                case EDatatype.Double:
                    if (Getal(tekst, out double getal))
                    {
                        m_Tabel.VeldDouble(kolom, rij, getal);
                    }
                    break;
                case EDatatype.Integer:
                    if (Getal(tekst, out double geheel))
                    {
                        m_Tabel.VeldInteger(kolom, rij, (int)Math.Round(geheel));
                    }
                    break;
                case EDatatype.Datum:
                    if (DateTime.TryParse(tekst, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime datum))
                    {
                        m_Tabel.VeldDatum(kolom, rij, datum);
                    }
                    break;
                case EDatatype.Boolean:
                    m_Tabel.VeldBoolean(kolom, rij, tekst == "1" || tekst.Equals("true", StringComparison.OrdinalIgnoreCase) || tekst.Equals("j", StringComparison.OrdinalIgnoreCase) || tekst.Equals("ja", StringComparison.OrdinalIgnoreCase));
                    break;
                default:
                    m_Tabel.VeldString(kolom, rij, tekst);
                    break;
            }
        }

        private static bool Getal(string tekst, out double getal) =>
            double.TryParse(tekst, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out getal)
            || double.TryParse(tekst, NumberStyles.Float, CultureInfo.InvariantCulture, out getal);

        private void BtnOk_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                Inlezen();
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent(string bestand)
        {
            SuspendLayout();
            Text = "Tekstbestand inlezen";
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(480, 380);

            m_lblBestand.Text = bestand;
            m_lblBestand.AutoEllipsis = true;
            m_lblBestand.SetBounds(12, 12, 456, 20);
            m_lblScheiding.Text = "Scheidingsteken";
            m_lblScheiding.SetBounds(12, 43, 110, 20);
            m_cbScheiding.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cbScheiding.Items.AddRange(s_ScheidingstekenNamen);
            m_cbScheiding.SetBounds(128, 40, 140, 23);
            m_cbScheiding.SelectedIndexChanged += (s, e) => ToonKoppeling();
            m_chkKolomnamen.Text = "Eerste regel bevat kolomnamen";
            m_chkKolomnamen.SetBounds(12, 70, 300, 24);
            m_chkKolomnamen.CheckedChanged += (s, e) => ToonKoppeling();
            m_lvKoppeling.View = View.Details;
            m_lvKoppeling.FullRowSelect = true;
            m_lvKoppeling.Columns.Add("Veld", 220);
            m_lvKoppeling.Columns.Add("Kolom", 220);
            m_lvKoppeling.SetBounds(12, 100, 456, 232);
            m_lvKoppeling.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_btnOk.Text = "Inlezen";
            m_btnOk.SetBounds(312, 343, 75, 25);
            m_btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_btnOk.Click += BtnOk_Click;
            m_btnAnnuleren.Text = "Annuleren";
            m_btnAnnuleren.DialogResult = DialogResult.Cancel;
            m_btnAnnuleren.SetBounds(393, 343, 75, 25);
            m_btnAnnuleren.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            AcceptButton = m_btnOk;
            CancelButton = m_btnAnnuleren;
            Controls.AddRange(new Control[] { m_lblBestand, m_lblScheiding, m_cbScheiding, m_chkKolomnamen, m_lvKoppeling, m_btnOk, m_btnAnnuleren });
            Name = "BConvVanTekstbestandDlg";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
