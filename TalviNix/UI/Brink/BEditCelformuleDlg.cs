/*
 * Lets the user edit one cell formula of a BMeetstaat and checks it before the dialog closes. The
 * caller sets _RekenFormule. OnLoad then builds the function table, fills both combo boxes and
 * shows that formula, converted by the sheet to user format and then to local function names.
 * Picking a function or column inserts its text around the operand at the caret. On OK the text is
 * translated back to standard names and validated by the sheet, which writes the calculation form
 * back into m_RekenFormule. A validation error keeps the dialog open and is shown in red.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Dialoog voor de functie "Celformule Wijzigen"
    /// </summary>
    public class BEditCelformuleDlg : BDialog
    {
        #region Properties
        /// <summary>
        /// De celformule in rekenformaat
        /// </summary>
        public string _RekenFormule
        {
            get { return m_RekenFormule; }
            set { m_RekenFormule = value; }
        }

        /// <summary>
        /// Reading translates the text box from local function names to standard names, and writing
        /// does the reverse. Both build the translation first, so the property works even before
        /// InitFuncties has run.
        /// </summary>
        private string _GebruikersFormule
        {
            get
            {
                MaakFormuleVertaling();
                return m_FormuleVertaling.VertaalFormuleNaarStd(m_NumtbFormule.Text);
            }
            set
            {
                MaakFormuleVertaling();
                m_NumtbFormule.Text = m_FormuleVertaling.VertaalFormuleNaarLokaal(value);
            }
        }
        #endregion Properties

        #region Private constants
        /// <summary>
        /// Row indexes into m_Functies: 3 and 4 are pi and e, and 14 and 15 are afronden1 and
        /// afronden2; row 0 is the header. These must change if rows in InitFuncties are inserted
        /// or reordered.
        /// </summary>
        private const int c_FuncPie = 3;
        private const int c_FuncE = 4;
        private const int c_FunAfronden1 = 14;
        private const int c_FunAfronden2 = 15;
        #endregion Private constants

        #region Private attributes
        private readonly BMeetstaat m_Meetstaat;
        private readonly IMeetstaatModel m_Model;

        private readonly int m_KolomNr;
        private readonly int m_RegelNr;

        /// <summary>
        /// Each row holds the local name, the text written after the name, and the text written
        /// after the operand. InitFuncties fills it.
        /// </summary>
        private string[,] m_Functies;
        /// <summary>
        /// Calculation form of the formula: the input read by OnLoad and, after a successful OK,
        /// the validated result.
        /// </summary>
        private string m_RekenFormule;

        private BFormuleVertaling m_FormuleVertaling;

        private IContainer components;
        private TextBox m_NumtbFormule;
        private Label m_NumstFuncties;
        private Label m_NumstKolommen;
        private ComboBox m_NumcbFuncties;
        private ComboBox m_NumcbKolommen;
        private Button cm_Annuleren;
        private Button cm_Ok;
        private Label m_lblFoutmelding;

        private readonly ILogger<BEditCelformuleDlg> _logger = IoC.ResolveLogger<BEditCelformuleDlg>();
        #endregion Private attributes

        #region Constructors
        public BEditCelformuleDlg(BMeetstaat meetstaat, int kolomNr, int regelNr)
        {
            InitializeComponent();

            m_Meetstaat = meetstaat;
            m_Model = meetstaat._Model;
            m_KolomNr = kolomNr;
            m_RegelNr = regelNr;
            // Cleared so that no designer text shows before the first validation.
            m_lblFoutmelding.Text = string.Empty;
        }
        #endregion Constructors

        #region Protected methods
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Filling needs sheet data, so it is skipped when the form is open in the designer.
            if (this.IsInDesignMode())
                return;

            // InitFuncties must run before VerversFunctiesCombo, which reads m_Functies;
            // _RekenFormule must already be set when the dialog loads.
            InitFuncties();
            VerversFunctiesCombo();
            VerversKolommenCombo();
            _GebruikersFormule = m_Meetstaat.FormuleInGebruikersformat(m_RekenFormule);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Protected methods

        #region Private methods
        /// <summary>
        /// Vul de combobox m_NumcbFuncties met de beschikbare functies.
        /// </summary>
        private void VerversFunctiesCombo()
        {
            m_NumcbFuncties.Items.Clear();
            m_NumcbFuncties.BeginUpdate();
            for (int i = 0; i < m_Functies.GetLength(0); i++)
            {
                var f = m_Functies[i, 0];
                m_NumcbFuncties.Items.Add(f);
            }
            m_NumcbFuncties.EndUpdate();
            // Selecting the header in code does not raise SelectionChangeCommitted, the only event
            // wired to the insert handler, so nothing is inserted here.
            m_NumcbFuncties.SelectedIndex = 0;
            m_NumcbFuncties.Enabled = true;
        }

        /// <summary>
        /// Vul de combobox m_NumcbKolommen met de beschikbare kolommen.
        /// </summary>
        private void VerversKolommenCombo()
        {
            List<string> lstKolomnamen;

            m_NumcbKolommen.Items.Clear();
            m_NumcbKolommen.Items.Add(ProjectResources.BRB0123);

            // The combo is enabled for any valid column index. Column names are offered only when
            // that column is a BMeetstaatGetalKolom that calculates a cumulative value; otherwise
            // only the header item is present.
            if (0 <= m_KolomNr && m_KolomNr < m_Model._Kolommen.Count)
            {
                if (m_Model._Kolommen[m_KolomNr] is BMeetstaatGetalKolom  oldKolom &&
                    oldKolom._MeetstaatRekenen  == EMeetstaatRekenen.meetstaatCummulatieveWaarde)
                {
                    lstKolomnamen = m_Model.GeldigeKolomnamenInCelformule(oldKolom._Naam);
                    m_NumcbKolommen.Items.AddRange(lstKolomnamen.ToArray());
                }
                m_NumcbKolommen.Enabled = true;
            }

            if (m_NumcbKolommen.Items.Count > 0)
                m_NumcbKolommen.SelectedIndex = 0;
        }

        /// <summary>
        /// Kolom of functie geselecteerd, voeg de naam toe aan de formulestring
        /// </summary>
        private void OnComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_NumtbFormule.Enabled)
                {
                    ComboBox cb = (ComboBox)sender;
                    int selStart = m_NumtbFormule.SelectionStart;
                    int itemIndex = cb.SelectedIndex;

                    if (itemIndex > 0) //0e item is de koptekst
                    {
                        string ops = "@+-*/()^<>=()";
                        string origFormula = m_NumtbFormule.Text;
                        string itemText = cb.SelectedItem.ToString();
                        if (sender == m_NumcbFuncties)
                        {
                            // Compared against translated names, because InitFuncties localised
                            // column 0. A match replaces the inserted name with a resource text.
                            if (itemText == m_Functies[c_FunAfronden1, 0] ||
                                itemText == m_Functies[c_FunAfronden2, 0])
                            {
                                // patch bij het toevoegen van Afronden1 of Afronden2; zonder AFRONDEN().
                                itemText = ProjectResources.BRB081315;
                            }
                        }

                        // start and end bound the operand around the caret: start stops on the
                        // operator before it (or at 0) and end on the operator after it (or at the
                        // text length). Example: in "a+b" with the caret at 2, start becomes 1
                        // (the '+') and end becomes 3.
                        int start = selStart;
                        int end = selStart;
                        if (selStart < origFormula.Length)
                        {
                            // geselecterde tekst is ";;;)(;()"
                            if (end > 0 && ";;;)(;()".IndexOf(origFormula.Substring(end - 1, 2)) > -1)
                            {
                                // Taken when the character before the caret and the one at it form
                                // a pair found in the pattern string, such as ";;" or "()".
                                start = end - 1;
                            }
                            else
                            {
                                // start bepalen
                                while (start > 0)
                                {
                                    if (ops.IndexOf(origFormula[start]) < 0)
                                        start--;
                                    else
                                        break;
                                }

                                // end bepalen
                                while (end < origFormula.Length)
                                {
                                    if (ops.IndexOf(origFormula[end]) < 0)
                                        end++;
                                    else
                                        break;
                                }
                            }
                            // Controle ivm selectie ")" of ";;"
                            if (start == end)
                            {
                                // Reached when the caret sits on an operator. For a ')' or ';'
                                // that follows a ';', start steps back onto that ';'.
                                if ((start > 0) && ((origFormula[start] == ')' && origFormula[start - 1] == ';') ||
                                    (origFormula[start] == ';' && origFormula[start - 1] == ';')))
                                {
                                    start--;
                                }
                            }
                        }

                        string eerste = string.Empty;
                        string middel = string.Empty;
                        string laatste = string.Empty;
                        // Splits the text into eerste (kept before the insertion), middel (the
                        // operand, which becomes a function's argument) and laatste (kept after).
                        // When start is 0 the whole text goes to laatste, so the insertion lands
                        // in front. When no character follows start, all of it goes to eerste. An
                        // empty formula with a function whose local name is max thus gives
                        // "max(;)" with the caret at 4.
                        if (origFormula.Length > start + 1)
                        {
                            if (start == 0)
                            {
                                laatste = origFormula;
                            }
                            else
                            {
                                if (end - start - 1 > 0)
                                {
                                    eerste = origFormula.Substring(0, start + 1);
                                    middel = origFormula.Substring(start + 1, end - start - 1);
                                }
                                else
                                {
                                    eerste = origFormula.Substring(0, start);
                                    middel = string.Empty;
                                }

                                laatste = origFormula.Substring(end);
                            }
                        }
                        else
                        {
                            eerste = origFormula;
                        }
                        if (cb == m_NumcbFuncties)
                        {
                            string text = m_Functies[itemIndex, 1];
                            string textMiddle = m_Functies[itemIndex, 2];

                            // pi and e take no argument, so the caret offset also counts the
                            // closing text plus one instead of stopping right after the opening
                            // text.
                            if ((itemText == m_Functies[c_FuncPie, 0]) || (itemText == m_Functies[c_FuncE, 0]))
                                selStart = eerste.Length + itemText.Length + text.Length + textMiddle.Length + 1;
                            else
                                selStart = eerste.Length + itemText.Length + text.Length;

                            // Example: "a+b" with the caret at 2 and max gives eerste "a+", middel
                            // "b" and laatste "", so the result is "a+max(b;)" with the caret at
                            // 6, just before b.
                            origFormula = eerste + itemText + text + middel + textMiddle + laatste;
                        }
                        else
                        {
                            // A column name goes in front of the operand, which stays in place;
                            // the caret lands right after the name.
                            origFormula = eerste + itemText + middel + laatste;
                            selStart = eerste.Length + itemText.Length;
                        }

                        m_NumtbFormule.Focus();
                        // Setting Text raises TextChanged, which clears any error message that is
                        // showing.
                        m_NumtbFormule.Text = origFormula;
                        m_NumtbFormule.SelectionStart = selStart;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown to the user instead of escaping the event handler.
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMelding(ex.Message, TraceLevel.Error);
            }
        }

        /// <summary>
        /// Voeg functies toe aan de array m_Functies (en verander op basis van talen eventueel de namen).
        /// </summary>
        private void InitFuncties()
        {
            m_Functies = new string[,]
            {
                {ProjectResources.BRB0123,  "",    "" },
                {"max",         "(",   ";)" },
                {"min",         "(",   ";)" },
                {"pi",          "(",   ")" },
                {"e",           "(",   ")" },
                {"wortel",      "(",   ")" },
                {"cos",         "(",   ")" },
                {"sin",         "(",   ")" },
                {"tan",         "(",   ")" },
                {"abs",         "(",   ")" },
                {"int",         "(",   ")" },
                {"log",         "(",   ")" },
                {"ln",          "(",   ")" },
                {"als",         "(",   ";;)" },
                {"afronden1",   "(",   ")" },
                {"afronden2",   "(",   ";)" },
                {"omhoog",      "(",   ";)" },
                {"omlaag",      "(",   ";)" },
                {"nietnul",     "(",   ")" }
            };
            // Wegens de AFRONDEN-patch de functienamen ook hier vertalen.
            MaakFormuleVertaling();
            // Column 0 is translated so that the combo items and the comparisons in
            // OnComboBox_SelectedIndexChanged use local names; the header row passes through the
            // translation too.
            for (int i = m_Functies.GetLength(0) - 1; i >= 0; i--)
            {
                m_Functies[i, 0] = m_FormuleVertaling.VertaalFunctienaamNaarLokaal(m_Functies[i, 0]);
            }
        }

        private void MaakFormuleVertaling()
        {
            // Created once and shared by _GebruikersFormule and InitFuncties. AFRONDEN1 and
            // AFRONDEN2 get the local name of AFRONDEN with 1 or 2 appended, and they are added
            // only when AFRONDEN is in the list.
            if (m_FormuleVertaling == null)
            {
                List<BBrinkFormule.BFunctienaamVertaling> functienamenlijst = BFormuleElement_Functie.GeefFunctienamenlijst();
                BBrinkFormule.BFunctienaamVertaling funcAfronden = functienamenlijst.Find(x => x._NaamStd == "AFRONDEN");
                if (funcAfronden != null)
                {
                    functienamenlijst.Add(new BBrinkFormule.BFunctienaamVertaling("AFRONDEN1", funcAfronden._NaamLokaal + "1"));
                    functienamenlijst.Add(new BBrinkFormule.BFunctienaamVertaling("AFRONDEN2", funcAfronden._NaamLokaal + "2"));
                }
                m_FormuleVertaling = BFormuleVertaling.Create(functienamenlijst, _lanraVan.Language.Value);
            }
        }

        /// <summary>
        /// De tekst in de formule is gewijzigd.
        /// </summary>
        private void m_NumtbFormule_TextChanged(object sender, EventArgs e)
        {
            // Any edit hides the previous validation message until OK is pressed again.
            m_lblFoutmelding.Text = string.Empty;
        }

        private void cm_Ok_Click_EditCelformule(object sender, EventArgs e)
        {
            string foutmelding;

            // Validates the standard-name form for this column, passing the row number plus one.
            // The out argument stores the calculation form in m_RekenFormule, which the caller
            // reads through _RekenFormule.
            foutmelding = m_Meetstaat.GeldigeFormule(m_KolomNr, m_RegelNr + 1, _GebruikersFormule, out m_RekenFormule);
            if (!string.IsNullOrEmpty(foutmelding))
            {
                m_lblFoutmelding.Text = foutmelding;
                // Returns without setting DialogResult, so the dialog stays open for correction.
                return;
            }

            DialogResult = DialogResult.OK;
            Cm_Ok_Click(sender, e);
        }

        /// <summary>
        /// Both combo boxes use SelectionChangeCommitted, which only a user choice raises. cm_Ok is
        /// the AcceptButton, so Enter also validates, and cm_Annuleren closes with Cancel without
        /// validation.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BEditCelformuleDlg));
            m_NumtbFormule = new TextBox();
            m_NumstFuncties = new Label();
            m_NumstKolommen = new Label();
            m_NumcbFuncties = new ComboBox();
            m_NumcbKolommen = new ComboBox();
            cm_Annuleren = new Button();
            cm_Ok = new Button();
            m_lblFoutmelding = new Label();
            SuspendLayout();
            // 
            // m_NumtbFormule
            // 
            resources.ApplyResources(m_NumtbFormule, "m_NumtbFormule");
            m_NumtbFormule.Name = "m_NumtbFormule";
            m_NumtbFormule.TextChanged += new EventHandler(m_NumtbFormule_TextChanged);
            // 
            // m_NumstFuncties
            // 
            resources.ApplyResources(m_NumstFuncties, "m_NumstFuncties");
            m_NumstFuncties.Name = "m_NumstFuncties";
            // 
            // m_NumstKolommen
            // 
            resources.ApplyResources(m_NumstKolommen, "m_NumstKolommen");
            m_NumstKolommen.Name = "m_NumstKolommen";
            // 
            // m_NumcbFuncties
            // 
            resources.ApplyResources(m_NumcbFuncties, "m_NumcbFuncties");
            m_NumcbFuncties.Name = "m_NumcbFuncties";
            m_NumcbFuncties.SelectionChangeCommitted += new EventHandler(OnComboBox_SelectedIndexChanged);
            // 
            // m_NumcbKolommen
            // 
            resources.ApplyResources(m_NumcbKolommen, "m_NumcbKolommen");
            m_NumcbKolommen.Name = "m_NumcbKolommen";
            m_NumcbKolommen.SelectionChangeCommitted += new EventHandler(OnComboBox_SelectedIndexChanged);
            // 
            // cm_Annuleren
            // 
            resources.ApplyResources(cm_Annuleren, "cm_Annuleren");
            cm_Annuleren.DialogResult = DialogResult.Cancel;
            cm_Annuleren.Name = "cm_Annuleren";
            // 
            // cm_Ok
            // 
            resources.ApplyResources(cm_Ok, "cm_Ok");
            cm_Ok.Name = "cm_Ok";
            cm_Ok.Click += new EventHandler(cm_Ok_Click_EditCelformule);
            // 
            // m_lblFoutmelding
            // 
            resources.ApplyResources(m_lblFoutmelding, "m_lblFoutmelding");
            m_lblFoutmelding.ForeColor = Color.Red;
            m_lblFoutmelding.Name = "m_lblFoutmelding";
            // 
            // BEditCelformuleDlg
            // 
            _RegSubKey = "EditCelformuleDlg";
            AcceptButton = cm_Ok;
            resources.ApplyResources(this, "$this");
            CancelButton = cm_Annuleren;
            Controls.Add(m_lblFoutmelding);
            Controls.Add(cm_Ok);
            Controls.Add(cm_Annuleren);
            Controls.Add(m_NumstFuncties);
            Controls.Add(m_NumstKolommen);
            Controls.Add(m_NumcbFuncties);
            Controls.Add(m_NumcbKolommen);
            Controls.Add(m_NumtbFormule);
            FormBorderStyle = FormBorderStyle.Sizable;
            Name = "BEditCelformuleDlg";
            ShowIcon = false;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion Private methods
    }
}
