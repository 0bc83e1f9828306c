/*
 * Runs a three-page selection wizard over a table. The user builds conditions on the Selectie
 * page, picks AND/OR and what happens to the existing selection on the Opties page, and saves or
 * loads selections on the Beheer page. Conditions collect in a private list and reach the criteria
 * object only when the wizard is completed on the last page. Saved selections are XML files with
 * the .sel extension in the standard-files location. LeesCriteria fills a criteria object from
 * such a file, then BodyRegelsLees copies it back into the wizard. Derived wizards hook in through
 * the virtual MaakSelCrt, DoeVoltooien and the XML methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Selectiewizard: voorwaarden op kolommen van een tabel (pagina Selectie), hoe ze samengaan en
    /// wat er met de bestaande selectie gebeurt (pagina Opties), en bewaarde selecties (pagina
    /// Beheer). Voltooien levert de <see cref="_SelectieCriteria"/>.
    /// </summary>
    public class BwrKlmSelectieDlg : BDialog
    {
        /// <summary>Elementnamen in het bestand van een bewaarde selectie.</summary>
        private const string c_Root = "Selectie";
        private const string c_Conditie = "Conditie";
        private const string c_En = "En";
        private const string c_Bestaand = "BestaandeSelectie";
        /// <summary>
        /// Used for the file listing, both file dialogs and to rebuild a full path from a name
        /// shown in the list.
        /// </summary>
        private const string c_Extensie = ".sel";

        /// <summary>
        /// Resolved once per instance; Map uses it to find the folder of saved selections.
        /// </summary>
        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();

        /// <summary>De tabel waarop de selectie van toepassing is.</summary>
        protected IROTabel m_Tabel;

        /// <summary>De criteria; gemaakt door <see cref="MaakSelCrt"/>.</summary>
        protected BSelectieCriteria m_SelCrt;

        /// <summary>
        /// Working list of conditions. It is copied into the criteria only in DoeVoltooien, and
        /// reading a file replaces its contents.
        /// </summary>
        private readonly List<BSelectieConditie> m_Condities = new List<BSelectieConditie>();
        private readonly Dictionary<string, string> m_GelezenItems = new Dictionary<string, string>();

        protected TabControl m_tcPaginas;
        protected TabPage m_tpSelectie;
        protected TabPage m_tpOptie;
        protected TabPage m_tpBeheer;
        protected Label m_lblSelectieTekst;
        protected ComboBox m_cobSelectieKolom;
        protected Label m_lblSelectieKolom;
        protected ComboBox m_cobSelectieOperator;
        protected Label m_lblSelectieOperator;
        protected TextBox m_txbSelectieTekst;
        protected Button m_btnSelectieToevoegen;
        protected RichTextBox m_rtbSelectie;
        protected RichTextBox m_rtbOptie;
        protected GroupBox m_gbxOptieCondities;
        protected RadioButton m_rbtOptieConditieEn;
        protected RadioButton m_rbtOptieConditieOf;
        protected Button m_btnOpslaan;
        protected GroupBox m_gbxOptieBestaandeSelectie;
        protected RadioButton m_rbtOptieBSOpheffen;
        protected RadioButton m_rbtOptieBSUitsluitenVan;
        protected RadioButton m_rbtOptieBSToevoegen;
        protected Label m_lblOptieAantalRegelsWaarde;
        protected Label m_lblOptieAantalRegelsToelichting;
        protected CheckBox m_cbxOptieNiet;
        protected CheckBox m_cbxOptieNegeerCase;
        protected Label m_lblOptieToelichting;
        protected Button m_btnBeheerBladeren;
        protected Label m_lblBeheerToelichting;
        protected Button m_btnBeheerVerwijder;
        protected ListBox m_lbxBeheerBestand;
        protected Button m_btnVolgend;
        protected Button m_btnVorig;
        protected Button m_btnAnnuleren;

        /// <summary>
        /// Builds only the controls; without a table the column list stays empty and no criteria
        /// exist until they are created lazily.
        /// </summary>
        public BwrKlmSelectieDlg()
        {
            InitializeComponent();
        }

        public BwrKlmSelectieDlg(IROTabel tabel)
            : this(tabel, false)
        {
        }

        /// <param name="tabel">De tabel.</param>
        /// <param name="selCrtLaterMaken">
        /// True als een afgeleide wizard de criteria pas maakt als hij zelf klaar is (bij Voltooien),
        /// omdat zijn eigen velden in de constructor nog niet gezet zijn.
        /// </param>
        public BwrKlmSelectieDlg(IROTabel tabel, bool selCrtLaterMaken)
        {
            // Must run first, because VulKolommen and VulBeheerLijst fill controls that it
            // creates.
            InitializeComponent();
            m_Tabel = tabel;
            if (!selCrtLaterMaken)
            {
                // When postponed, m_SelCrt stays null; DoeVoltooien and Lees both create it on
                // first use.
                MaakSelCrt();
            }

            VulKolommen();
            VulBeheerLijst();
        }

        /// <summary>De criteria zoals voltooid; null zolang de wizard niet voltooid is.</summary>
        public BSelectieCriteria _SelectieCriteria { get; private set; }

        /// <summary>
        /// Het aantal regels dat nu geselecteerd is; zonder selectie doet de bestaande selectie niet
        /// mee.
        /// </summary>
        public void AantalGeselecteerdeRegels(int aantal)
        {
            m_lblOptieAantalRegelsWaarde.Text = aantal.ToString();
            m_gbxOptieBestaandeSelectie.Enabled = aantal > 0;
            if (aantal == 0)
            {
                // Forces Opheffen while the group is disabled, so DoeVoltooien never picks an
                // option the user could not see.
                m_rbtOptieBSOpheffen.Checked = true;
            }
        }

        protected virtual void MaakSelCrt()
        {
            // Virtual so a derived wizard can supply its own criteria type; it may run from the
            // base constructor, before the derived fields are set.
            m_SelCrt = new BSelectieCriteria(m_Tabel);
        }

        /// <summary>
        /// Zet de voorwaarden en opties in de criteria.
        /// </summary>
        protected virtual void DoeVoltooien()
        {
            if (m_SelCrt == null)
            {
                MaakSelCrt();
            }

            // Clearing first makes repeated completion replace the conditions instead of appending
            // duplicates; the list receives the same condition objects, not copies.
            m_SelCrt._Condities.Clear();
            m_SelCrt._Condities.AddRange(m_Condities);
            m_SelCrt._En = m_rbtOptieConditieEn.Checked;
            // The radio buttons are tested in this order: Toevoegen wins, then UitsluitenVan, and
            // anything else is Opheffen.
            m_SelCrt._BestaandeSelectie = m_rbtOptieBSToevoegen.Checked ? BSelectieCriteria.EBestaandeSelectie.Toevoegen
                : m_rbtOptieBSUitsluitenVan.Checked ? BSelectieCriteria.EBestaandeSelectie.UitsluitenVan
                : BSelectieCriteria.EBestaandeSelectie.Opheffen;
            // The only place this property is set, so it stays null after cancelling.
            _SelectieCriteria = m_SelCrt;
        }

        #region XML

        /// <summary>Schrijft de voorwaarden en opties van de selectie.</summary>
        public virtual void BodyRegelsSchrijf(BSchrijfXml xmlBestand)
        {
            // Writes one En item, one BestaandeSelectie item, then one Conditie item per condition
            // in the form column name|operator number|not|ignore case|value. Example:
            // "Prijs|3|0|1|10". The value is last so it may itself contain '|'. Columns are stored
            // by name and mapped back to an index by name on reading.
            xmlBestand.Item(c_En, m_rbtOptieConditieEn.Checked ? "true" : "false");
            xmlBestand.Item(c_Bestaand, m_rbtOptieBSToevoegen.Checked ? "Toevoegen" : m_rbtOptieBSUitsluitenVan.Checked ? "UitsluitenVan" : "Opheffen");
            foreach (var conditie in m_Condities)
            {
                xmlBestand.Item(c_Conditie, string.Join("|", m_Tabel.KolomNaam(conditie._KolomNr), ((int)conditie._Operator).ToString(),
                    conditie._Niet ? "1" : "0", conditie._NegeerCase ? "1" : "0", conditie._Waarde));
            }
        }

        /// <summary>
        /// Zet de gelezen selectie in de wizard; de criteria hebben de gelezen items al gekregen.
        /// </summary>
        public virtual void BodyRegelsLees()
        {
            // Both radio buttons are set explicitly so the displayed connective matches the
            // criteria read from the file.
            m_rbtOptieConditieEn.Checked = m_SelCrt._En;
            m_rbtOptieConditieOf.Checked = !m_SelCrt._En;
            m_Condities.Clear();
            m_Condities.AddRange(m_SelCrt._Condities);
            ToonCondities();
        }

        /// <summary>
        /// Empty when the location is unknown; Directory.Exists then returns false, so the saved
        /// list stays empty.
        /// </summary>
        private string Map => _lanraVan.GetLocation(ApplicationLocation.Standaardbestanden) ?? string.Empty;

        private void Opslaan(string bestand)
        {
            using (var schrijver = XmlWriter.Create(bestand, new XmlWriterSettings { Indent = true }))
            {
                // The root element wraps whatever BodyRegelsSchrijf writes, including items a
                // derived wizard adds.
                schrijver.WriteStartElement(c_Root);
                BodyRegelsSchrijf(new BSchrijfXml(schrijver));
                schrijver.WriteEndElement();
            }

            // Refreshes the list so a newly saved file shows up; only files saved in Map appear
            // there.
            VulBeheerLijst();
        }

        /// <summary>
        /// Leest een bewaarde selectie: elk item gaat naar de criteria, daarna zet BodyRegelsLees de
        /// wizard.
        /// </summary>
        private void Lees(string bestand)
        {
            if (m_SelCrt == null)
            {
                MaakSelCrt();
            }

            m_GelezenItems.Clear();
            // Order matters: the file is loaded into the criteria first, because BodyRegelsLees
            // reads the wizard's state back from m_SelCrt.
            LeesCriteria(bestand, m_SelCrt, m_Tabel);

            BodyRegelsLees();
        }

        /// <summary>
        /// Reads a saved selection file into the criteria (conditions by column name of the table;
        /// other items go to the criteria's LeesItem).
        /// </summary>
        public static void LeesCriteria(string bestand, BSelectieCriteria selCrt, IROTabel tabel)
        {
            // Only the conditions are reset here. En and BestaandeSelectie keep their previous
            // values when the file lacks those items. Load errors from a missing or malformed file
            // are not caught here; they reach the caller.
            selCrt._Condities.Clear();
            var document = new XmlDocument();
            document.Load(bestand);
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                {
                    // Skips whitespace, comments and other non-element nodes among the children of
                    // the root.
                    continue;
                }

                string waarde = node.InnerText;
                switch (node.Name)
                {
                    case c_En:
                        // Any text other than exactly "true" reads as OR.
                        selCrt._En = waarde == "true";
                        break;
                    case c_Bestaand:
                        // An unknown name leaves the current setting unchanged.
                        if (Enum.TryParse(waarde, out BSelectieCriteria.EBestaandeSelectie bestaand))
                        {
                            selCrt._BestaandeSelectie = bestaand;
                        }
                        break;
                    case c_Conditie:
                        // Splitting into at most five parts keeps every '|' inside the value. A
                        // line with fewer parts, or a column name the table does not have, is
                        // dropped without notice.
                        var delen = waarde.Split(new[] { '|' }, 5);
                        int kolom = delen.Length == 5 ? tabel.KolomIndex(delen[0]) : -1;
                        if (kolom >= 0 && int.TryParse(delen[1], out int bewerking))
                        {
                            // The constructor takes the value before the two flags, unlike the
                            // order in the file. Example: "Prijs|3|0|1|10" gives operator 3, value
                            // "10", not false, ignore case true.
                            selCrt._Condities.Add(new BSelectieConditie(kolom, (BSelectieConditie.EOperator)bewerking, delen[4], delen[2] == "1", delen[3] == "1"));
                        }
                        break;
                    default:
                        // Unrecognised elements go to the criteria object, so a derived criteria
                        // type can read its own items.
                        selCrt.LeesItem(node.Name, waarde);
                        break;
                }
            }
        }

        #endregion XML

        private void VulKolommen()
        {
            m_cobSelectieKolom.Items.Clear();
            if (m_Tabel != null)
            {
                for (int k = 0; k < m_Tabel.AantalKolommen(); k++)
                {
                    // Names are added in column order; the add handler maps the chosen text back
                    // with KolomIndex.
                    m_cobSelectieKolom.Items.Add(m_Tabel.KolomNaam(k));
                }
            }

            if (m_cobSelectieKolom.Items.Count > 0)
            {
                m_cobSelectieKolom.SelectedIndex = 0;
            }

            m_cobSelectieOperator.Items.Clear();
            // The operator's list index is cast directly to EOperator, so the order of these texts
            // must follow the enum values.
            m_cobSelectieOperator.Items.AddRange(BSelectieConditie.s_OperatorTeksten);
            m_cobSelectieOperator.SelectedIndex = 0;
        }

        private void VulBeheerLijst()
        {
            m_lbxBeheerBestand.Items.Clear();
            if (Directory.Exists(Map))
            {
                foreach (string bestand in Directory.GetFiles(Map, "*" + c_Extensie))
                {
                    // Shown without the extension; double-click and delete rebuild the path as Map
                    // + name + .sel.
                    m_lbxBeheerBestand.Items.Add(Path.GetFileNameWithoutExtension(bestand));
                }
            }

            m_btnBeheerVerwijder.Enabled = m_lbxBeheerBestand.Items.Count > 0;
        }

        private void ToonCondities()
        {
            string voegwoord = m_rbtOptieConditieEn.Checked ? " en" : " of";
            var regels = new List<string>();
            for (int i = 0; i < m_Condities.Count; i++)
            {
                // The connective ends every line except the last. Example: three conditions give
                // "A en", "B en", "C". Both pages show the same lines.
                regels.Add(m_Condities[i].GeefTekst(m_Tabel) + (i < m_Condities.Count - 1 ? voegwoord : string.Empty));
            }

            m_rtbSelectie.Lines = regels.ToArray();
            m_rtbOptie.Lines = regels.ToArray();
        }

        private void BtnSelectieToevoegen_Click(object sender, EventArgs e)
        {
            // A missing table or an unknown column gives -1 and nothing is added.
            int kolom = m_Tabel?.KolomIndex(m_cobSelectieKolom.Text) ?? -1;
            if (kolom < 0 || m_cobSelectieOperator.SelectedIndex < 0)
            {
                return;
            }

            // The not and ignore-case check boxes on the Opties page are read at the moment of
            // adding, so they apply only to conditions added afterwards. An empty value is
            // accepted.
            m_Condities.Add(new BSelectieConditie(kolom, (BSelectieConditie.EOperator)m_cobSelectieOperator.SelectedIndex,
                m_txbSelectieTekst.Text, m_cbxOptieNiet.Checked, m_cbxOptieNegeerCase.Checked));
            m_txbSelectieTekst.Clear();
            ToonCondities();
        }

        private void Conditie_CheckedChanged(object sender, EventArgs e)
        {
            // Hooked only to the En button; its CheckedChanged also fires when Of is chosen, so
            // both choices refresh the text.
            ToonCondities();
        }

        private void BtnOpslaan_Click(object sender, EventArgs e)
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.DefaultExt = c_Extensie;
                dlg.Filter = "Selectie (*" + c_Extensie + ")|*" + c_Extensie;
                dlg.InitialDirectory = Map;
                // Appends .sel when the user types a name without it.
                dlg.AddExtension = true;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    Opslaan(dlg.FileName);
                }
            }
        }

        private void BtnBeheerBladeren_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = "Selectie (*" + c_Extensie + ")|*" + c_Extensie;
                dlg.InitialDirectory = Map;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    Lees(dlg.FileName);
                }
            }
        }

        private void LbxBeheerBestand_DoubleClick(object sender, EventArgs e)
        {
            if (m_lbxBeheerBestand.SelectedItem is string naam)
            {
                Lees(Path.Combine(Map, naam + c_Extensie));
            }
        }

        private void BtnBeheerVerwijder_Click(object sender, EventArgs e)
        {
            if (m_lbxBeheerBestand.SelectedItem is string naam)
            {
                File.Delete(Path.Combine(Map, naam + c_Extensie));
                // Rebuilds the list, which also disables Verwijderen once the list is empty.
                VulBeheerLijst();
            }
        }

        private void BtnVorig_Click(object sender, EventArgs e)
        {
            if (m_tcPaginas.SelectedIndex > 0)
            {
                m_tcPaginas.SelectedIndex--;
            }
        }

        /// <summary>Naar de volgende pagina; op de laatste pagina voltooit de wizard.</summary>
        private void BtnVolgend_Click(object sender, EventArgs e)
        {
            if (m_tcPaginas.SelectedIndex < m_tcPaginas.TabPages.Count - 1)
            {
                m_tcPaginas.SelectedIndex++;
                return;
            }

            // The criteria are filled before DialogResult is set, so a caller reading
            // _SelectieCriteria after ShowDialog returns OK sees them complete.
            DoeVoltooien();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void TcPaginas_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_btnVorig.Enabled = m_tcPaginas.SelectedIndex > 0;
            // The button text shows that the last page completes the wizard instead of moving on.
            m_btnVolgend.Text = m_tcPaginas.SelectedIndex == m_tcPaginas.TabPages.Count - 1 ? "Voltooien" : "Volgende >";
        }

        /// <summary>
        /// The page order Selectie, Opties, Beheer sets the order of Vorige and Volgende. Annuleren
        /// closes the form through CancelButton without calling DoeVoltooien.
        /// </summary>
        private void InitializeComponent()
        {
            m_tcPaginas = new TabControl();
            m_tpSelectie = new TabPage();
            m_tpOptie = new TabPage();
            m_tpBeheer = new TabPage();
            m_lblSelectieTekst = new Label();
            m_cobSelectieKolom = new ComboBox();
            m_lblSelectieKolom = new Label();
            m_cobSelectieOperator = new ComboBox();
            m_lblSelectieOperator = new Label();
            m_txbSelectieTekst = new TextBox();
            m_btnSelectieToevoegen = new Button();
            m_rtbSelectie = new RichTextBox();
            m_rtbOptie = new RichTextBox();
            m_gbxOptieCondities = new GroupBox();
            m_rbtOptieConditieEn = new RadioButton();
            m_rbtOptieConditieOf = new RadioButton();
            m_btnOpslaan = new Button();
            m_gbxOptieBestaandeSelectie = new GroupBox();
            m_rbtOptieBSOpheffen = new RadioButton();
            m_rbtOptieBSUitsluitenVan = new RadioButton();
            m_rbtOptieBSToevoegen = new RadioButton();
            m_lblOptieAantalRegelsWaarde = new Label();
            m_lblOptieAantalRegelsToelichting = new Label();
            m_cbxOptieNiet = new CheckBox();
            m_cbxOptieNegeerCase = new CheckBox();
            m_lblOptieToelichting = new Label();
            m_btnBeheerBladeren = new Button();
            m_lblBeheerToelichting = new Label();
            m_btnBeheerVerwijder = new Button();
            m_lbxBeheerBestand = new ListBox();
            m_btnVolgend = new Button();
            m_btnVorig = new Button();
            m_btnAnnuleren = new Button();
            m_tcPaginas.SuspendLayout();
            m_tpSelectie.SuspendLayout();
            m_tpOptie.SuspendLayout();
            m_tpBeheer.SuspendLayout();
            m_gbxOptieCondities.SuspendLayout();
            m_gbxOptieBestaandeSelectie.SuspendLayout();
            SuspendLayout();

            m_tcPaginas.Location = new Point(6, 6);
            m_tcPaginas.Size = new Size(596, 555);
            m_tcPaginas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_tcPaginas.TabPages.Add(m_tpSelectie);
            m_tcPaginas.TabPages.Add(m_tpOptie);
            m_tcPaginas.TabPages.Add(m_tpBeheer);
            m_tcPaginas.SelectedIndexChanged += TcPaginas_SelectedIndexChanged;

            // Pagina Selectie: kolom, operator en waarde van een voorwaarde.
            m_tpSelectie.Text = "Selectie";
            m_lblSelectieTekst.Text = "Voeg voorwaarden toe aan de selectie.";
            m_lblSelectieTekst.SetBounds(6, 6, 560, 23);
            m_lblSelectieKolom.Text = "Kolom";
            m_lblSelectieKolom.SetBounds(6, 35, 120, 23);
            m_cobSelectieKolom.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cobSelectieKolom.SetBounds(130, 35, 250, 23);
            m_lblSelectieOperator.Text = "Operator";
            m_lblSelectieOperator.SetBounds(6, 64, 120, 23);
            m_cobSelectieOperator.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cobSelectieOperator.SetBounds(130, 64, 250, 23);
            m_txbSelectieTekst.SetBounds(130, 93, 250, 23);
            m_btnSelectieToevoegen.Text = "Toevoegen";
            m_btnSelectieToevoegen.SetBounds(390, 92, 120, 25);
            m_btnSelectieToevoegen.Click += BtnSelectieToevoegen_Click;
            m_rtbSelectie.ReadOnly = true;
            m_rtbSelectie.SetBounds(6, 125, 560, 390);
            m_tpSelectie.Controls.AddRange(new Control[] { m_lblSelectieTekst, m_lblSelectieKolom, m_cobSelectieKolom, m_lblSelectieOperator,
                m_cobSelectieOperator, m_txbSelectieTekst, m_btnSelectieToevoegen, m_rtbSelectie });

            // Pagina Opties: en/of, niet, hoofdletters, bestaande selectie, bewaren.
            m_tpOptie.Text = "Opties";
            m_rtbOptie.ReadOnly = true;
            m_rtbOptie.SetBounds(6, 6, 560, 96);
            m_gbxOptieCondities.Text = "Voorwaarden";
            m_gbxOptieCondities.SetBounds(6, 108, 270, 90);
            m_rbtOptieConditieEn.Text = "Aan alle voorwaarden voldoen (en)";
            m_rbtOptieConditieEn.SetBounds(10, 22, 250, 24);
            m_rbtOptieConditieEn.Checked = true;
            m_rbtOptieConditieEn.CheckedChanged += Conditie_CheckedChanged;
            m_rbtOptieConditieOf.Text = "Aan een voorwaarde voldoen (of)";
            m_rbtOptieConditieOf.SetBounds(10, 52, 250, 24);
            m_gbxOptieCondities.Controls.AddRange(new Control[] { m_rbtOptieConditieEn, m_rbtOptieConditieOf });
            m_cbxOptieNiet.Text = "Voorwaarde omkeren (niet)";
            m_cbxOptieNiet.SetBounds(6, 214, 250, 24);
            m_gbxOptieBestaandeSelectie.Text = "Bestaande selectie";
            m_gbxOptieBestaandeSelectie.SetBounds(6, 244, 560, 100);
            m_rbtOptieBSOpheffen.Text = "Opheffen";
            m_rbtOptieBSOpheffen.SetBounds(10, 20, 200, 24);
            m_rbtOptieBSOpheffen.Checked = true;
            m_rbtOptieBSUitsluitenVan.Text = "Gevonden regels eruit halen";
            m_rbtOptieBSUitsluitenVan.SetBounds(10, 44, 200, 24);
            m_rbtOptieBSToevoegen.Text = "Gevonden regels toevoegen";
            m_rbtOptieBSToevoegen.SetBounds(10, 68, 200, 24);
            m_lblOptieAantalRegelsToelichting.Text = "Geselecteerde regels:";
            m_lblOptieAantalRegelsToelichting.SetBounds(240, 20, 150, 23);
            m_lblOptieAantalRegelsWaarde.Text = "0";
            m_lblOptieAantalRegelsWaarde.SetBounds(400, 20, 100, 23);
            m_gbxOptieBestaandeSelectie.Controls.AddRange(new Control[] { m_rbtOptieBSOpheffen, m_rbtOptieBSUitsluitenVan, m_rbtOptieBSToevoegen,
                m_lblOptieAantalRegelsToelichting, m_lblOptieAantalRegelsWaarde });
            m_cbxOptieNegeerCase.Text = "Hoofdletters negeren";
            m_cbxOptieNegeerCase.SetBounds(6, 350, 250, 24);
            m_lblOptieToelichting.Text = "Niet en hoofdletters gelden voor de voorwaarden die hierna worden toegevoegd.";
            m_lblOptieToelichting.SetBounds(6, 380, 560, 23);
            m_btnOpslaan.Text = "Bewaren...";
            m_btnOpslaan.SetBounds(446, 108, 120, 25);
            m_btnOpslaan.Click += BtnOpslaan_Click;
            m_tpOptie.Controls.AddRange(new Control[] { m_rtbOptie, m_gbxOptieCondities, m_cbxOptieNiet, m_gbxOptieBestaandeSelectie,
                m_cbxOptieNegeerCase, m_lblOptieToelichting, m_btnOpslaan });

            // Pagina Beheer: bewaarde selecties lezen of verwijderen.
            m_tpBeheer.Text = "Beheer";
            m_lblBeheerToelichting.Text = "Dubbelklik op een bewaarde selectie om haar te lezen.";
            m_lblBeheerToelichting.SetBounds(6, 6, 560, 23);
            m_lbxBeheerBestand.SetBounds(6, 35, 420, 440);
            m_lbxBeheerBestand.DoubleClick += LbxBeheerBestand_DoubleClick;
            m_btnBeheerBladeren.Text = "Bladeren...";
            m_btnBeheerBladeren.SetBounds(436, 35, 130, 25);
            m_btnBeheerBladeren.Click += BtnBeheerBladeren_Click;
            m_btnBeheerVerwijder.Text = "Verwijderen";
            m_btnBeheerVerwijder.SetBounds(436, 66, 130, 25);
            m_btnBeheerVerwijder.Click += BtnBeheerVerwijder_Click;
            m_tpBeheer.Controls.AddRange(new Control[] { m_lblBeheerToelichting, m_lbxBeheerBestand, m_btnBeheerBladeren, m_btnBeheerVerwijder });

            m_btnVorig.Text = "< Vorige";
            m_btnVorig.Enabled = false;
            m_btnVorig.SetBounds(290, 567, 100, 25);
            m_btnVorig.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_btnVorig.Click += BtnVorig_Click;
            m_btnVolgend.Text = "Volgende >";
            m_btnVolgend.SetBounds(396, 567, 100, 25);
            m_btnVolgend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_btnVolgend.Click += BtnVolgend_Click;
            m_btnAnnuleren.Text = "Annuleren";
            m_btnAnnuleren.DialogResult = DialogResult.Cancel;
            m_btnAnnuleren.SetBounds(502, 567, 100, 25);
            m_btnAnnuleren.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            ClientSize = new Size(608, 601);
            CancelButton = m_btnAnnuleren;
            Controls.Add(m_tcPaginas);
            Controls.Add(m_btnVorig);
            Controls.Add(m_btnVolgend);
            Controls.Add(m_btnAnnuleren);
            Name = "BwrKlmSelectieDlg";
            Text = "Selectiewizard";
            StartPosition = FormStartPosition.CenterParent;
            m_gbxOptieCondities.ResumeLayout(false);
            m_gbxOptieBestaandeSelectie.ResumeLayout(false);
            m_tpSelectie.ResumeLayout(false);
            m_tpOptie.ResumeLayout(false);
            m_tpBeheer.ResumeLayout(false);
            m_tcPaginas.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
