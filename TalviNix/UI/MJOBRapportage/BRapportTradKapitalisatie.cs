/*
 * Builds a Windows Forms screen that turns a cost file's planned maintenance into a yearly
 * capitalisation schedule and shows it in a local report viewer. The constructor fills the input
 * controls from the cost file's properties and builds the period list. Either the show button or a
 * refresh in the viewer runs ZetRapport. ZetRapport first checks that the report file and its data
 * exist, then copies the inputs into the working fields through LeesParameters, builds the rows
 * through MaakRapportDataSource and sets the report parameters. The working fields are shared
 * state, so they must be read from the screen before the rows are built.
 */
namespace TalviNix.UI.MJOBRapportage
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using TalviNix.BL.Brink;
    using Infragistics.Win.UltraWinEditors;
    using Microsoft.Reporting.WinForms;
    using TalviNix.UI.Brink;

    internal class BRapportTradKapitalisatie : BRapportBase
    {
        /// <summary>
        /// Upper bound of the period drop-down, which offers the values 1 through 50.
        /// </summary>
        private const int c_MaxPeriode = 50;
        private readonly BBrinkKostenbestandEigenschappen m_KostenbestandEigenschappenOnderhoud;
        /// <summary>
        /// Base year for indexing and the value of the report's "peiljaar" parameter; the
        /// constructor always overwrites the current year with the year of the reference date.
        /// </summary>
        private readonly int _Peiljaar = DateTime.Now.Year;

        /// <summary>
        /// Working values copied from the screen by LeesParameters and read only by
        /// MaakRapportDataSource. The rates are whole percentages, so 3 means 3%. m_StartSaldo
        /// opens the first year, and m_EindSaldo is the target balance for the last year.
        /// </summary>
        private int m_Periode;
        private double m_CreditRente;
        private double m_DebetRente;
        private double m_Reservering;
        private double m_StartSaldo;
        private double m_EindSaldo;
        private double m_Btw;
        private double m_Opslagen;

        #region Init
        /// <summary>
        /// Fills every input control from the cost file's properties and shows refNaam in the
        /// read-only cost file box; the scenario table goes to the base class.
        /// </summary>
        internal BRapportTradKapitalisatie(string klantnaam, string rapportNaam, Guid rapportid, string refNaam, string projectNaam, BBrinkKostenbestandEigenschappen eigenschappen, DataTable scenarioTable)
            : base(klantnaam, rapportNaam, rapportid, projectNaam, scenarioTable)
        {
            InitializeComponent();

            MaakPercentageTextBoxes(new TextBox[] { m_ptbMJOBOpslagen, m_ptbMJOBIndex, m_ptbReserveringPrognoseBtw, m_ptbReserveringCreditRente, m_ptbReserveringDebetRente, m_ptbReserveringIndex});

            this.Font = BForm.IxtavoDefaultFont;

            m_KostenbestandEigenschappenOnderhoud = eigenschappen;
            this.txt_Kostenbestand.Text = refNaam;
            this.utePeildatum.Text = m_KostenbestandEigenschappenOnderhoud._Peildatum.ToShortDateString();
            this.uteWijzigdatum.Text = m_KostenbestandEigenschappenOnderhoud._Wijzigdatum.ToShortDateString();
            // The reference year comes from the cost file's reference date, replacing the current
            // year set in the field initialiser.
            _Peiljaar = m_KostenbestandEigenschappenOnderhoud._Peildatum.Year;
            this.uneMJOBOpleverJaar.Value = m_KostenbestandEigenschappenOnderhoud._MJOBOpleverJaar;
            this.m_ptbMJOBIndex.Text = BRapportBase.Double2Percentage(m_KostenbestandEigenschappenOnderhoud._MJOBIndex);
            this.m_ptbMJOBOpslagen.Text = BRapportBase.Double2Percentage(m_KostenbestandEigenschappenOnderhoud._MJOBOpslagen);
            this.uneMJOBEindeExploitatieJaar.Value = m_KostenbestandEigenschappenOnderhoud._MJOBEindeExploitatie;
            this.m_ptbReserveringIndex.Text = BRapportBase.Double2Percentage(m_KostenbestandEigenschappenOnderhoud._ReserveringIndex);
            this.m_ptbReserveringDebetRente.Text = BRapportBase.Double2Percentage(m_KostenbestandEigenschappenOnderhoud._ReserveringDebetRente);
            this.m_ptbReserveringCreditRente.Text = BRapportBase.Double2Percentage(m_KostenbestandEigenschappenOnderhoud._ReserveringCreditRente);
            this.m_ptbReserveringPrognoseBtw.Text = BRapportBase.Double2Percentage(m_KostenbestandEigenschappenOnderhoud._ReserveringPrognoseBtw);
            this.uneReserveringStartSaldo.Value = m_KostenbestandEigenschappenOnderhoud._ReserveringStartSaldo;
            this.uneReserveringEindSaldo.Value = m_KostenbestandEigenschappenOnderhoud._ReserveringEindSaldo;

            // Must run after the properties are stored above, because the local function reads the
            // stored period from them.
            InitPeriode();

            void InitPeriode()
            {
                // The period list offers 1 to c_MaxPeriode years.
                var periodeItems = new Infragistics.Win.ValueListItem[c_MaxPeriode];
                for (int i = 1; i <= c_MaxPeriode; ++i)
                {
                    periodeItems[i - 1] = new Infragistics.Win.ValueListItem(i);
                }
                this.uceOPeriode.Items.AddRange(periodeItems);
                // The first entry is selected first so a period from the cost file that is not in
                // the list still leaves a valid choice.
                this.uceOPeriode.SelectedIndex = 0;

                // Looks for the list item whose value equals the stored period. With a stored
                // period of 30 this finds index 29. With 60, nothing in the 1 to 50 list matches,
                // so the selection made above stays in place.
                var hoofdCode = this.uceOPeriode.Items.Cast<ValueListItem>()
                    .Where(item => (int)item.DataValue == m_KostenbestandEigenschappenOnderhoud._MJOBPeriode)
                    .FirstOrDefault();
                var index = this.uceOPeriode.Items.IndexOf(hoofdCode);
                if (index >= 0) this.uceOPeriode.SelectedIndex = index;
                
            }
        }

        #endregion

        #region Event-handlers

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent; it does nothing.
        /// </summary>
        private void BRapportMJOB_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A refresh from the viewer rebuilds the data and parameters from the current inputs.
        /// </summary>
        private void m_ReportViewer_ReportRefresh(object sender, CancelEventArgs e)
        {
            ZetRapport();
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Loads data, reads the on-screen parameters and fills the report; it stops with a message
        /// when the report file or its data is missing.
        /// </summary>
        void ZetRapport()
        {
            // m_RapportNaam is used as the path of the report definition file.
            if (!File.Exists(m_RapportNaam))
            {
                MessageBox.Show("Rapport bestaat niet.", "Rapporten");
                return;
            }

            // LeesRapportData is expected to fill m_RapportData; when it stays null, no report is
            // built.
            LeesRapportData();
            if (m_RapportData == null)
            {
                MessageBox.Show("Geen gegevens voor het rapport beschikbaar.", "Rapporten");
                return;
            }

            // Existing data sources are cleared, so repeated runs on the same viewer do not stack
            // up datasets.
            this.m_ReportViewer.ProcessingMode = ProcessingMode.Local;
            LocalReport localReport = this.m_ReportViewer.LocalReport;
            localReport.ReportPath = m_RapportNaam;
            localReport.DataSources.Clear();

            // Parameter-waarden inlezen uit de user-interface
            LeesParameters();
            // LeesParameters must run first, because MaakRapportDataSource reads the period, rates
            // and balances it sets.
            ReportDataSource ds = MaakRapportDataSource(m_Opleveringsjaar);
            localReport.DataSources.Add(ds);

            ReportParameter op = new ReportParameter { Name = "opleveringsjaar" };
            op.Values.Add(this.uneMJOBOpleverJaar.Value.ToString());

            ReportParameter pr = new ReportParameter { Name = "peiljaar" };
            pr.Values.Add(_Peiljaar.ToString());

            ReportParameter rd = new ReportParameter { Name = "index" };
            rd.Values.Add(BRapportBase.Percentage2ParameterValue(this.m_ptbMJOBIndex));

            ReportParameter pn = new ReportParameter { Name = "projectnaam" };
            pn.Values.Add(m_ProjectNaam);

            ReportParameter kn = new ReportParameter { Name = "klantnaam" };
            kn.Values.Add(m_Klantnaam);

            ReportParameter ov = new ReportParameter { Name = "overige" };
            // The seven values fill the resource format string by position: reservation index,
            // surcharges, start balance, end balance, debit rate, credit rate and VAT. The
            // placeholders must keep that order.
            string param = string.Format(ProjectResources.TRKapitalisatieOverigeParam,
                Percentage2Text(this.m_ptbReserveringIndex),
                Percentage2Text(this.m_ptbMJOBOpslagen),
                this.uneReserveringStartSaldo.Value.ToString(),
                this.uneReserveringEindSaldo.Value.ToString(),
                Percentage2Text(this.m_ptbReserveringDebetRente),
                Percentage2Text(this.m_ptbReserveringCreditRente),
                Percentage2Text(this.m_ptbReserveringPrognoseBtw));

            ov.Values.Add(param);
            // The names must match the parameters declared in the report definition.
            localReport.SetParameters(new ReportParameter[] { op, pr, rd, pn, kn, ov });
        }

        /// <summary>
        /// Copies the input fields into the working values; an unreadable year falls back to the
        /// current year, the period to 30 and the balances to 0.
        /// </summary>
        private void LeesParameters()
        {
            // A value that cannot be parsed as a year falls back to the current year.
            if (!int.TryParse(this.uneMJOBOpleverJaar.Value.ToString(), out m_Opleveringsjaar))
            {
                m_Opleveringsjaar = DateTime.Today.Year;
            }
            // _Peiljaar already holds the year of the reference date, so this parse only copies it
            // into m_Peiljaar.
            if (!int.TryParse(_Peiljaar.ToString(), out m_Peiljaar))
            {
                m_Peiljaar = DateTime.Today.Year;
            }
            // When nothing is selected, the null-conditional yields null, the parse fails and the
            // period becomes 30.
            if (!int.TryParse(uceOPeriode.SelectedItem?.ToString(), out m_Periode))
            {
                m_Periode = 30;
            }

            // Percentages are kept as percent numbers here and are divided by 100 where they are
            // applied.
            m_IndexPerc = BRapportBase.Percentage2Double(this.m_ptbMJOBIndex.Text);

            m_CreditRente = BRapportBase.Percentage2Double(this.m_ptbReserveringCreditRente.Text);
            m_DebetRente = BRapportBase.Percentage2Double(this.m_ptbReserveringDebetRente.Text);
            m_Reservering = BRapportBase.Percentage2Double(this.m_ptbReserveringIndex.Text);
            if (!double.TryParse(this.uneReserveringStartSaldo.Value.ToString(), out m_StartSaldo))
            {
                m_StartSaldo = 0.00;
            }
            if (!double.TryParse(this.uneReserveringEindSaldo.Value.ToString(), out m_EindSaldo))
            {
                m_EindSaldo = 0.00;
            }
            m_Btw = BRapportBase.Percentage2Double(this.m_ptbReserveringPrognoseBtw.Text);
            m_Opslagen = BRapportBase.Percentage2Double(this.m_ptbMJOBOpslagen.Text);
        }

        /// <summary>
        /// Builds the yearly capitalisation rows for the report: collects costs per year, applies
        /// surcharges, VAT and indexation, then finds the reservation that reaches the chosen end
        /// balance.
        /// </summary>
        private ReportDataSource MaakRapportDataSource(int opleveringsjaar)
        {
            // Ruwe gegevens verzamelen
            var rapportData = new List<BRapportDataRegel>();
            // Each data row becomes one line object before planning is added.
            foreach (DataRow row in m_RapportData.Rows)
            {
                rapportData.Add(new BRapportDataRegel(row));
            }

            // Per regel planning maken
            BRapportTradMjob.MaakPlanning(rapportData, opleveringsjaar, true);

            // Kosten per jaar bepalen
            var jaarKosten = new List<BRapportJaarKosten>();
            // Costs are keyed by year, so a line planned in 2025 and 2030 adds its cost to both of
            // those years.
            foreach (BRapportDataRegel regel in rapportData)
            {
                List<int> planning = regel._Planning;
                if (planning != null && planning.Count != 0)
                {
                    // Cost of one planned occurrence; it is added once for each year in the line's
                    // planning. Lines with no planning add nothing.
                    var jaarlijkseKosten = regel._Bedrag * regel._HndHoevh * regel._OndHoevh;
                    foreach (var jaar in planning)
                    {
                        BRapportJaarKosten.Toevoegen(jaar, jaarlijkseKosten, jaarKosten);
                    }
                }
            }

            // Inclusief BTW, opslagen
            if (m_Btw + m_Opslagen != 0)
            {
                // Surcharge and VAT compound rather than add: 10% and 21% give 1.10 × 1.21 =
                // 1.331. The block is skipped when both are zero, because the factor would then be
                // 1.
                double opslChBtw = (1 + m_Opslagen / 100) * (1 + m_Btw / 100);

                foreach (BRapportJaarKosten kosten in jaarKosten)
                {
                    kosten.OpslagToepassen(opslChBtw);
                }
            }

            // Extra regels toevoegen om aan de onderstaande sorteerdatum te voldoen
            for (int i = m_Periode; i > 0; --i)
            {
                // Adds a zero-cost entry for each year in the period, so years without planned
                // costs still get a row. With delivery year 2020 and a period of 3, this adds
                // 2023, 2022 and 2021.
                BRapportJaarKosten.Toevoegen(m_Opleveringsjaar + i, 0.00, jaarKosten);
            }

            // Indexeren
            double indx = 1.0 + m_IndexPerc / 100.0;
            // Every year is indexed relative to the reference year with the same factor; an index
            // of 2% gives a factor of 1.02.
            foreach (BRapportJaarKosten kosten in jaarKosten)
            {
                kosten.Indexeren(m_Peiljaar, indx);
            }

            // Controle of periodes overeenstemmen
            jaarKosten.RemoveAll(x => x._Jaar <= m_Opleveringsjaar || x._Jaar - m_Opleveringsjaar > m_Periode);

            // Sorteren op jaar
            jaarKosten.Sort(VergelijkJaarKosten);

            // Gemiddelde indexeren bruto onderhoudskosten
            var r = jaarKosten.Average(x => x._KostenNto);
            // NaN marks that no second guess exists yet. secondFormulaEquals holds the previous
            // gap between the computed and the target end balance, and formulaR holds the current
            // guess for the first year's reservation.
            double secondFormulaEquals = double.NaN;
            double formulaR = double.NaN;

            // Reservering en saldo
            double indR = 1.0 + m_Reservering / 100.0;
            // The search starts with the average net yearly cost as the first year's reservation,
            // with the start balance as its opening balance. It makes at most 21 passes.
            jaarKosten[0]._Reservering = r;
            jaarKosten[0]._Saldo = m_StartSaldo;

            // 1e vergelijking: hoe bereken ik een geldbedrag aan de hand van een vaste 'r' c.q. gemiddelde bruto nominaal kosten?
            // 2e vergelijking: hoe bereken ik 'r' aan de hand van een vaste EindReservering?
            // Beide vergelijkingen convergeren via een steeds kortere binaire zoekslag naar een geldelijke reserveringsbedrag.
            for (int j = 20; j >= 0; --j)
            {
                // Year order matters: each year opens with the previous year's end balance, and
                // its reservation is the previous one raised by the reservation index.
                for (int k = 0; k < m_Periode; ++k)
                {
                    // The first year keeps the reservation and opening balance set before the
                    // pass; only later years take theirs from the year before.
                    if (k != 0)
                    {
                        jaarKosten[k]._Saldo = jaarKosten[k - 1]._EindSaldo;
                        jaarKosten[k]._Reservering = jaarKosten[k - 1]._Reservering * indR;
                    }
                    // Runs after year k's opening balance and reservation are set, so it uses this
                    // pass's values.
                    jaarKosten[k].BerekenRente(m_CreditRente, m_DebetRente);
                }

                // Indexing m_Periode - 1 assumes jaarKosten holds at least m_Periode years after
                // the filter, which the padding loop below provides for every year in the period.
                var secondFormulaNew = jaarKosten[m_Periode - 1]._EindSaldo - this.m_EindSaldo;

                // kleine verschillen zijn prima
                const double maxDelta = 0.05;
                // An end balance within 0.05 of the target counts as reached; this can already
                // hold on the first pass with the average cost as reservation.
                if (Math.Abs(secondFormulaNew) < maxDelta)
                {
                    break;
                }

                // check de initiële waarde
                if (double.IsNaN(formulaR))
                {
                    // Begin van de eerste binaire zoekslag naar EindSaldo - lage initiële waarde r
                    secondFormulaEquals = secondFormulaNew;
                    // The second guess is 1% above the average cost, so the two starting points
                    // differ and the secant step has a nonzero base; with r = 1000 the second
                    // guess is 1010.
                    formulaR = r * 1.01; // Niet 100% maar 101% om onmiddellijke termination op convergentie mogelijk te maken
                }
                else
                {
                    // check Newton termination conditions:
                    const double minDelta = 0.0001;
                    // Stops when the end balance no longer changes between guesses, since the step
                    // would then divide by a near-zero difference.
                    if (Math.Abs(secondFormulaNew - secondFormulaEquals) < minDelta) // minDelta, miniscule stap
                    {
                        // We hebben een onvindbare waarde - kan gebeuren als de zoekrichting verkeerd staat
                        break;
                    }

                    // de volgende waarde voor F(r)
                    var newFormulaR = formulaR - (secondFormulaNew * (formulaR - r) / (secondFormulaNew - secondFormulaEquals)); //bereken de nieuwe waarde van r
                    // This is a secant step. If r = 1000 leaves a gap of -500 and 1010 leaves
                    // -400, the step gives 1010 - (-400 × 10 / 100) = 1050. The current guess then
                    // becomes the previous one.
                    r = formulaR; // vervang laatste waarde van r

                    secondFormulaEquals = secondFormulaNew; // Vervang 2e vergelijking en vul met nieuwe waarde
                    // The new guess is applied to the first year below, and the next pass
                    // recomputes every year from it.
                    formulaR = newFormulaR; // voeg de nieuwe waarde van r toe aan de vergelijking c.q. functie f(x)
                }

                // Tweede zoekslag naar EindSaldo
                jaarKosten[0]._Reservering = formulaR;
            }

            // Opvullen van tabel en overzicht
            var regels = new List<BRapportKapRegel>();
            // Only the first m_Periode years, in year order, become report rows.
            for (int j = 0; j < m_Periode; ++j)
            {
                regels.Add(new BRapportKapRegel(jaarKosten[j]));
            }

            // The dataset name must match the one used in the report definition.
            return new ReportDataSource("datasetKapitalisatie", regels.ToArray());
        }

        // Sorteerfunctie die compatibel is met null-waarden
        private static int VergelijkJaarKosten(BRapportJaarKosten? x, BRapportJaarKosten? y)
        {
            // Null entries sort before any real year, and two nulls count as equal.
            if (x == null || y == null)
            {
                if (x == null && y == null)
                {
                    // If x and y are null, they're equal.
                    return 0;
                }

                return x == null
                    ? -1  // If x is null and y is not null, y is greater.
                    : 1;  // If x is not null and y is null, x is greater.
            }

            // Non-null entries are ordered by year ascending, which the year-to-year balance chain
            // relies on.
            return x._Jaar.CompareTo(y._Jaar);
        }

        #endregion

        #region Buttons

        /// <summary>
        /// Sets the report up again before refreshing, so changed inputs take effect.
        /// </summary>
        private void m_btnToonRapport_Click(object sender, EventArgs e)
        {
            // The report is set up again from the current inputs before the viewer refreshes. If
            // ZetRapport stops with a message, the refresh still runs.
            ZetRapport();
            m_ReportViewer.RefreshReport();
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// Releases the designer container's components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Container for designer-created components; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ReportViewer m_ReportViewer;
        private SplitContainer splitContainer1;
        private Button m_btnToonRapport;
        private GroupBox gbKostenBestand;
        private TextBox txt_Kostenbestand;
        private GroupBox gbMJOBParameters;
        private TextBox m_ptbMJOBOpslagen;
        private TextBox m_ptbMJOBIndex;
        private GroupBox gbMJOBContantewaarde;
        private TextBox m_ptbReserveringPrognoseBtw;
        private TextBox m_ptbReserveringCreditRente;
        private TextBox m_ptbReserveringDebetRente;
        private TextBox m_ptbReserveringIndex;
        private UltraNumericEditor uneMJOBEindeExploitatieJaar;
        /// <summary>
        /// Filled with the periods 1 to 50 by the constructor's local function. Its selection is
        /// parsed as the period, with 30 used when nothing is selected.
        /// </summary>
        private UltraComboEditor uceOPeriode;
        private UltraNumericEditor uneMJOBOpleverJaar;
        private UltraNumericEditor uneReserveringStartSaldo;
        private UltraNumericEditor uneReserveringEindSaldo;
        private UltraTextEditor uteWijzigdatum;
        private UltraTextEditor utePeildatum;

        /// <summary>
        /// Creates the controls and applies their localized layout and text from the form's
        /// resources. The labels are kept as locals because no other code reads them. The year
        /// editors accept 0 to 3000 and start at 2014 until the constructor sets them. The show
        /// button is the form's accept button, so Enter runs the report. The viewer's refresh event
        /// is wired to rebuild the data.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRapportTradKapitalisatie));
            this.splitContainer1 = new SplitContainer();
            this.gbMJOBContantewaarde = new GroupBox();
            this.uneReserveringEindSaldo = new UltraNumericEditor();
            this.uneReserveringStartSaldo = new UltraNumericEditor();
            this.m_ptbReserveringPrognoseBtw = new TextBox();
            this.m_ptbReserveringCreditRente = new TextBox();
            this.m_ptbReserveringDebetRente = new TextBox();
            this.m_ptbReserveringIndex = new TextBox();
            this.gbMJOBParameters = new GroupBox();
            this.uneMJOBEindeExploitatieJaar = new UltraNumericEditor();
            this.uceOPeriode = new UltraComboEditor();
            this.uneMJOBOpleverJaar = new UltraNumericEditor();
            this.m_ptbMJOBOpslagen = new TextBox();
            this.m_ptbMJOBIndex = new TextBox();
            this.gbKostenBestand = new GroupBox();
            this.uteWijzigdatum = new UltraTextEditor();
            this.utePeildatum = new UltraTextEditor();
            this.txt_Kostenbestand = new TextBox();
            this.m_btnToonRapport = new Button();
            this.m_ReportViewer = new ReportViewer();
            Label label23 = new Label();
            Label label18 = new Label();
            Label label19 = new Label();
            Label label22 = new Label();
            Label label21 = new Label();
            Label label20 = new Label();
            UltraLabel ulPeriodeJaar = new UltraLabel();
            UltraLabel ulEindeExploitatieJaar = new UltraLabel();
            UltraLabel ulOpleverjaar = new UltraLabel();
            UltraLabel ulPeriode = new UltraLabel();
            UltraLabel ulOpslagenStaartkosten = new UltraLabel();
            UltraLabel ulIndex = new UltraLabel();
            UltraLabel ulPeildatum = new UltraLabel();
            UltraLabel ulWijzigdatum = new UltraLabel();
            UltraLabel ulKostenbestand = new UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbMJOBContantewaarde.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneReserveringEindSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneReserveringStartSaldo)).BeginInit();
            this.gbMJOBParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneMJOBEindeExploitatieJaar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOPeriode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMJOBOpleverJaar)).BeginInit();
            this.gbKostenBestand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteWijzigdatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePeildatum)).BeginInit();
            this.SuspendLayout();
            // 
            // label23
            // 
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(label19, "label19");
            label19.Name = "label19";
            // 
            // label22
            // 
            resources.ApplyResources(label22, "label22");
            label22.Name = "label22";
            // 
            // label21
            // 
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            // 
            // ulPeriodeJaar
            // 
            resources.ApplyResources(ulPeriodeJaar, "ulPeriodeJaar");
            ulPeriodeJaar.Name = "ulPeriodeJaar";
            // 
            // ulEindeExploitatieJaar
            // 
            resources.ApplyResources(ulEindeExploitatieJaar, "ulEindeExploitatieJaar");
            ulEindeExploitatieJaar.Name = "ulEindeExploitatieJaar";
            // 
            // ulOpleverjaar
            // 
            resources.ApplyResources(ulOpleverjaar, "ulOpleverjaar");
            ulOpleverjaar.Name = "ulOpleverjaar";
            // 
            // ulPeriode
            // 
            resources.ApplyResources(ulPeriode, "ulPeriode");
            ulPeriode.Name = "ulPeriode";
            // 
            // ulOpslagenStaartkosten
            // 
            resources.ApplyResources(ulOpslagenStaartkosten, "ulOpslagenStaartkosten");
            ulOpslagenStaartkosten.Name = "ulOpslagenStaartkosten";
            // 
            // ulIndex
            // 
            resources.ApplyResources(ulIndex, "ulIndex");
            ulIndex.Name = "ulIndex";
            // 
            // ulPeildatum
            // 
            resources.ApplyResources(ulPeildatum, "ulPeildatum");
            ulPeildatum.Name = "ulPeildatum";
            // 
            // ulWijzigdatum
            // 
            resources.ApplyResources(ulWijzigdatum, "ulWijzigdatum");
            ulWijzigdatum.Name = "ulWijzigdatum";
            // 
            // ulKostenbestand
            // 
            resources.ApplyResources(ulKostenbestand, "ulKostenbestand");
            ulKostenbestand.Name = "ulKostenbestand";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gbMJOBContantewaarde);
            this.splitContainer1.Panel1.Controls.Add(this.gbMJOBParameters);
            this.splitContainer1.Panel1.Controls.Add(this.gbKostenBestand);
            this.splitContainer1.Panel1.Controls.Add(this.m_btnToonRapport);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.m_ReportViewer);
            // 
            // gbMJOBContantewaarde
            // 
            this.gbMJOBContantewaarde.Controls.Add(this.uneReserveringEindSaldo);
            this.gbMJOBContantewaarde.Controls.Add(this.uneReserveringStartSaldo);
            this.gbMJOBContantewaarde.Controls.Add(label23);
            this.gbMJOBContantewaarde.Controls.Add(this.m_ptbReserveringPrognoseBtw);
            this.gbMJOBContantewaarde.Controls.Add(label18);
            this.gbMJOBContantewaarde.Controls.Add(this.m_ptbReserveringCreditRente);
            this.gbMJOBContantewaarde.Controls.Add(label19);
            this.gbMJOBContantewaarde.Controls.Add(this.m_ptbReserveringDebetRente);
            this.gbMJOBContantewaarde.Controls.Add(this.m_ptbReserveringIndex);
            this.gbMJOBContantewaarde.Controls.Add(label22);
            this.gbMJOBContantewaarde.Controls.Add(label21);
            this.gbMJOBContantewaarde.Controls.Add(label20);
            resources.ApplyResources(this.gbMJOBContantewaarde, "gbMJOBContantewaarde");
            this.gbMJOBContantewaarde.Name = "gbMJOBContantewaarde";
            this.gbMJOBContantewaarde.TabStop = false;
            // 
            // uneReserveringEindSaldo
            // 
            this.uneReserveringEindSaldo.FormatString = "n0";
            resources.ApplyResources(this.uneReserveringEindSaldo, "uneReserveringEindSaldo");
            this.uneReserveringEindSaldo.MaskInput = "{LOC}nnn,nnn,nnn";
            this.uneReserveringEindSaldo.Name = "uneReserveringEindSaldo";
            this.uneReserveringEindSaldo.NumericType = NumericType.Double;
            this.uneReserveringEindSaldo.PromptChar = ' ';
            // 
            // uneReserveringStartSaldo
            // 
            this.uneReserveringStartSaldo.FormatString = "n0";
            resources.ApplyResources(this.uneReserveringStartSaldo, "uneReserveringStartSaldo");
            this.uneReserveringStartSaldo.MaskInput = "{LOC}nnn,nnn,nnn";
            this.uneReserveringStartSaldo.Name = "uneReserveringStartSaldo";
            this.uneReserveringStartSaldo.NumericType = NumericType.Double;
            this.uneReserveringStartSaldo.PromptChar = ' ';
            // 
            // m_ptbReserveringPrognoseBtw
            // 
            this.m_ptbReserveringPrognoseBtw.Cursor = Cursors.IBeam;
            resources.ApplyResources(this.m_ptbReserveringPrognoseBtw, "m_ptbReserveringPrognoseBtw");
            this.m_ptbReserveringPrognoseBtw.Name = "m_ptbReserveringPrognoseBtw";
            // 
            // m_ptbReserveringCreditRente
            // 
            this.m_ptbReserveringCreditRente.Cursor = Cursors.IBeam;
            resources.ApplyResources(this.m_ptbReserveringCreditRente, "m_ptbReserveringCreditRente");
            this.m_ptbReserveringCreditRente.Name = "m_ptbReserveringCreditRente";
            // 
            // m_ptbReserveringDebetRente
            // 
            this.m_ptbReserveringDebetRente.Cursor = Cursors.IBeam;
            resources.ApplyResources(this.m_ptbReserveringDebetRente, "m_ptbReserveringDebetRente");
            this.m_ptbReserveringDebetRente.Name = "m_ptbReserveringDebetRente";
            // 
            // m_ptbReserveringIndex
            // 
            this.m_ptbReserveringIndex.Cursor = Cursors.IBeam;
            resources.ApplyResources(this.m_ptbReserveringIndex, "m_ptbReserveringIndex");
            this.m_ptbReserveringIndex.Name = "m_ptbReserveringIndex";
            // 
            // gbMJOBParameters
            // 
            this.gbMJOBParameters.Controls.Add(ulOpslagenStaartkosten);
            this.gbMJOBParameters.Controls.Add(ulIndex);
            this.gbMJOBParameters.Controls.Add(ulPeriodeJaar);
            this.gbMJOBParameters.Controls.Add(ulEindeExploitatieJaar);
            this.gbMJOBParameters.Controls.Add(ulOpleverjaar);
            this.gbMJOBParameters.Controls.Add(ulPeriode);
            this.gbMJOBParameters.Controls.Add(this.uneMJOBEindeExploitatieJaar);
            this.gbMJOBParameters.Controls.Add(this.uceOPeriode);
            this.gbMJOBParameters.Controls.Add(this.uneMJOBOpleverJaar);
            this.gbMJOBParameters.Controls.Add(this.m_ptbMJOBOpslagen);
            this.gbMJOBParameters.Controls.Add(this.m_ptbMJOBIndex);
            resources.ApplyResources(this.gbMJOBParameters, "gbMJOBParameters");
            this.gbMJOBParameters.Name = "gbMJOBParameters";
            this.gbMJOBParameters.TabStop = false;
            // 
            // uneMJOBEindeExploitatieJaar
            // 
            this.uneMJOBEindeExploitatieJaar.FormatString = "###0";
            resources.ApplyResources(this.uneMJOBEindeExploitatieJaar, "uneMJOBEindeExploitatieJaar");
            this.uneMJOBEindeExploitatieJaar.MaskInput = "{LOC}-nnnn";
            this.uneMJOBEindeExploitatieJaar.MaxValue = 3000;
            this.uneMJOBEindeExploitatieJaar.MinValue = 0;
            this.uneMJOBEindeExploitatieJaar.Name = "uneMJOBEindeExploitatieJaar";
            this.uneMJOBEindeExploitatieJaar.PromptChar = ' ';
            this.uneMJOBEindeExploitatieJaar.SpinButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
            this.uneMJOBEindeExploitatieJaar.TextRenderingMode = TextRenderingMode.GDI;
            this.uneMJOBEindeExploitatieJaar.Value = 2014;
            // 
            // uceOPeriode
            // 
            this.uceOPeriode.DropDownStyle = DropDownStyle.DropDown;
            resources.ApplyResources(this.uceOPeriode, "uceOPeriode");
            this.uceOPeriode.Name = "uceOPeriode";
            // 
            // uneMJOBOpleverJaar
            // 
            this.uneMJOBOpleverJaar.FormatString = "###0";
            resources.ApplyResources(this.uneMJOBOpleverJaar, "uneMJOBOpleverJaar");
            this.uneMJOBOpleverJaar.MaskInput = "{LOC}-nnnn";
            this.uneMJOBOpleverJaar.MaxValue = 3000;
            this.uneMJOBOpleverJaar.MinValue = 0;
            this.uneMJOBOpleverJaar.Name = "uneMJOBOpleverJaar";
            this.uneMJOBOpleverJaar.PromptChar = ' ';
            this.uneMJOBOpleverJaar.SpinButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
            this.uneMJOBOpleverJaar.TextRenderingMode = TextRenderingMode.GDI;
            this.uneMJOBOpleverJaar.Value = 2014;
            // 
            // m_ptbMJOBOpslagen
            // 
            resources.ApplyResources(this.m_ptbMJOBOpslagen, "m_ptbMJOBOpslagen");
            this.m_ptbMJOBOpslagen.Cursor = Cursors.IBeam;
            this.m_ptbMJOBOpslagen.Name = "m_ptbMJOBOpslagen";
            // 
            // m_ptbMJOBIndex
            // 
            resources.ApplyResources(this.m_ptbMJOBIndex, "m_ptbMJOBIndex");
            this.m_ptbMJOBIndex.Cursor = Cursors.IBeam;
            this.m_ptbMJOBIndex.Name = "m_ptbMJOBIndex";
            // 
            // gbKostenBestand
            // 
            resources.ApplyResources(this.gbKostenBestand, "gbKostenBestand");
            this.gbKostenBestand.Controls.Add(ulKostenbestand);
            this.gbKostenBestand.Controls.Add(this.uteWijzigdatum);
            this.gbKostenBestand.Controls.Add(this.utePeildatum);
            this.gbKostenBestand.Controls.Add(ulWijzigdatum);
            this.gbKostenBestand.Controls.Add(ulPeildatum);
            this.gbKostenBestand.Controls.Add(this.txt_Kostenbestand);
            this.gbKostenBestand.Name = "gbKostenBestand";
            this.gbKostenBestand.TabStop = false;
            // 
            // uteWijzigdatum
            // 
            resources.ApplyResources(this.uteWijzigdatum, "uteWijzigdatum");
            this.uteWijzigdatum.Name = "uteWijzigdatum";
            this.uteWijzigdatum.ReadOnly = true;
            // 
            // utePeildatum
            // 
            resources.ApplyResources(this.utePeildatum, "utePeildatum");
            this.utePeildatum.Name = "utePeildatum";
            this.utePeildatum.ReadOnly = true;
            // 
            // txt_Kostenbestand
            // 
            resources.ApplyResources(this.txt_Kostenbestand, "txt_Kostenbestand");
            this.txt_Kostenbestand.Name = "txt_Kostenbestand";
            this.txt_Kostenbestand.ReadOnly = true;
            // 
            // m_btnToonRapport
            // 
            resources.ApplyResources(this.m_btnToonRapport, "m_btnToonRapport");
            this.m_btnToonRapport.Name = "m_btnToonRapport";
            this.m_btnToonRapport.UseVisualStyleBackColor = true;
            this.m_btnToonRapport.Click += new EventHandler(this.m_btnToonRapport_Click);
            // 
            // m_ReportViewer
            // 
            resources.ApplyResources(this.m_ReportViewer, "m_ReportViewer");
            this.m_ReportViewer.Name = "m_ReportViewer";
            this.m_ReportViewer.ServerReport.BearerToken = null;
            this.m_ReportViewer.ZoomMode = ZoomMode.PageWidth;
            this.m_ReportViewer.ReportRefresh += new CancelEventHandler(this.m_ReportViewer_ReportRefresh);
            // 
            // BRapportTradKapitalisatie
            // 
            this.AcceptButton = this.m_btnToonRapport;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "BRapportTradKapitalisatie";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.BRapportMJOB_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbMJOBContantewaarde.ResumeLayout(false);
            this.gbMJOBContantewaarde.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneReserveringEindSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneReserveringStartSaldo)).EndInit();
            this.gbMJOBParameters.ResumeLayout(false);
            this.gbMJOBParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneMJOBEindeExploitatieJaar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOPeriode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMJOBOpleverJaar)).EndInit();
            this.gbKostenBestand.ResumeLayout(false);
            this.gbKostenBestand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteWijzigdatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePeildatum)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
