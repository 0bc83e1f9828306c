/*
 * Builds a net present value report for a cost file. The constructor fills the input controls from
 * the cost file's properties, and each show or refresh rebuilds the report from the current
 * inputs. ZetRapport checks the report file and its data, has LeesParameters copy the screen
 * values into fields, then has MaakRapportDataSource turn the data rows into one row per year, and
 * hands that data and the parameters to the local report. LeesParameters must run first, because
 * the calculation reads those fields and not the controls.
 */
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;
using Infragistics.Win;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TalviNix.UI.MJOBRapportage
{
    /// <summary>
    /// A report form that computes per-year costs and their net present value for a chosen number
    /// of years after the delivery year.
    /// </summary>
    internal class BRapportTradNettoContanteWaarde : BRapportBase
    {
        /// <summary>
        /// The number of period choices offered in the combo, from 1 up to this value. It also
        /// sizes the item array in InitPeriode.
        /// </summary>
        private const int c_MaxPeriode = 50;

        /// <summary>
        /// The properties of the cost file. They are read only while the constructor fills the
        /// controls.
        /// </summary>
        private readonly BBrinkKostenbestandEigenschappen m_KostenbestandEigenschappenOnderhoud;

        /// <summary>
        /// The reference year that amounts are indexed to. The constructor replaces this default
        /// with the year of the cost file's reference date.
        /// </summary>
        private readonly int _Peiljaar = DateTime.Now.Year;
        /// <summary>
        /// The fields below are set by LeesParameters and read by MaakRapportDataSource. This one
        /// is the year that net present value is computed against.
        /// </summary>
        private int m_Ncwjaar;
        /// <summary>
        /// The number of years after the delivery year that get a report row.
        /// </summary>
        private int m_Periode;
        /// <summary>
        /// The capital interest rate, kept as a whole-number percent such as 4 for 4%.
        /// </summary>
        private double m_Kapitaalrente;
        /// <summary>
        /// The VAT and surcharge percents, also kept as whole numbers. They are combined into one
        /// factor before indexation.
        /// </summary>
        private double m_Btw;
        private double m_Opslagen;

        internal BRapportTradNettoContanteWaarde(string klantnaam, string rapportNaam, Guid rapportid,
            string refNaam, string projectNaam, BBrinkKostenbestandEigenschappen eigenschappen, DataTable scenarioTable)
            : base(klantnaam, rapportNaam, rapportid, projectNaam, scenarioTable)
        {
            // InitializeComponent creates the controls, so it must run before any of them are
            // filled below.
            InitializeComponent();

            // Maak hier alle Procent-Textboxen percentageboxen
            MaakPercentageTextBoxes(
            [
                m_ptbContanteWaardeKapitaalRente,
                m_ptbContanteWaardePrognoseBTW,
                m_ptbMJOBIndex,
                m_ptbMJOBOpslagen
            ]);

            Font = BForm.IxtavoDefaultFont;

            m_KostenbestandEigenschappenOnderhoud = eigenschappen;

            txt_Kostenbestand.Text = refNaam;
            utePeildatum.Text = m_KostenbestandEigenschappenOnderhoud._Peildatum.ToShortDateString();
            uteWijzigdatum.Text = m_KostenbestandEigenschappenOnderhoud._Wijzigdatum.ToShortDateString();
            // This overrides the current-year default from the field initializer with the year of
            // the cost file's reference date.
            _Peiljaar = m_KostenbestandEigenschappenOnderhoud._Peildatum.Year;

            // Percent values from the cost file are shown as text here and parsed back with
            // Percentage2Double when the report is built.
            m_ptbMJOBIndex.Text = Double2Percentage(m_KostenbestandEigenschappenOnderhoud._MJOBIndex);
            uneMJOBOpleverJaar.Value = m_KostenbestandEigenschappenOnderhoud._MJOBOpleverJaar;
            m_ptbMJOBOpslagen.Text = Double2Percentage(m_KostenbestandEigenschappenOnderhoud._MJOBOpslagen);
            uneMJOBEindeExploitatieJaar.Value = m_KostenbestandEigenschappenOnderhoud._MJOBEindeExploitatie;
            uneContanteWaardeJaar.Value = m_KostenbestandEigenschappenOnderhoud._ContanteWaardeJaar;
            m_ptbContanteWaardeKapitaalRente.Text = Double2Percentage(m_KostenbestandEigenschappenOnderhoud._ContanteWaardeKapitaalRente);
            m_ptbContanteWaardePrognoseBTW.Text = Double2Percentage(m_KostenbestandEigenschappenOnderhoud._ContanteWaardePrognoseBTW);
            InitPeriode();

            // Hulpfuncties
            void InitPeriode()
            {
                // The list holds periods 1 through c_MaxPeriode. Item i - 1 holds the value i.
                var items = new ValueListItem[c_MaxPeriode];
                for (int i = 1; i <= c_MaxPeriode; ++i)
                {
                    items[i - 1] = new ValueListItem(i);
                }

                uceOPeriode.Items.AddRange(items);
                // The first item, a period of 1 year, is selected first. It stays selected when
                // the cost file's period is not in the list of 1 to 50.
                uceOPeriode.SelectedIndex = 0;

                // Zo korjeren dat de default in het rapport zichtbaar is
                var selectedItem = uceOPeriode.Items.Cast<ValueListItem>().Where(item => (int)item.DataValue == m_KostenbestandEigenschappenOnderhoud._MJOBPeriode
                    ).FirstOrDefault();
                // When no item matches the cost file's period, FirstOrDefault gives null and the
                // check below does not change the selection.
                var index = uceOPeriode.Items.IndexOf(selectedItem);
                if (index >= 0)
                {
                    uceOPeriode.SelectedIndex = index;
                }
            }
        }

        private void BRapportMJOB_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Refreshing from the viewer rebuilds the data, so edited inputs are picked up.
        /// </summary>
        private void m_ReportViewer_ReportRefresh(object sender, CancelEventArgs e)
        {
            // The viewer's own refresh only needs the data rebuilt. The button below also asks the
            // viewer to render the result.
            ZetRapport();
        }

        private void m_btnToonRapport_Click(object sender, EventArgs e)
        {
            ZetRapport();
            m_ReportViewer.RefreshReport();
        }

        #region Implementaties m_RapportData methoden
        /// <summary>
        /// Builds the report data and parameters from the current screen values. It stops with a
        /// message when the report file or its data is missing.
        /// </summary>
        private void ZetRapport()
        {
            // Controleer of het bestand bestaat
            if (!File.Exists(m_RapportNaam))
            {
                // Returns before the viewer is touched, so the viewer keeps whatever it showed
                // before.
                MessageBox.Show("Rapport bestaat niet.", "Rapporten");
                return;
            }

            // LeesRapportData fills m_RapportData, which is checked next and read row by row in
            // MaakRapportDataSource.
            LeesRapportData();

            if (m_RapportData == null)
            {
                MessageBox.Show("Geen gegevens voor het rapport beschikbaar.", "Rapporten");
                return;
            }

            // Dataset vullen...
            m_ReportViewer.ProcessingMode = ProcessingMode.Local;
            var lr = m_ReportViewer.LocalReport;
            lr.ReportPath = m_RapportNaam;
            // The data sources are cleared so that repeated clicks do not stack old datasets on
            // the report.
            lr.DataSources.Clear();

            // The parameters must be read before the data source is built, because the calculation
            // uses the m_ fields set here.
            LeesParameters();
            // m_Opleveringsjaar was set just above by LeesParameters. If the year editor does not
            // parse, it holds the current year.
            var ds = MaakRapportDataSource(m_Opleveringsjaar);

            lr.DataSources.Add(ds);

            // Schrijf de parameters
            var opleveringsjaar = new ReportParameter { Name = "opleveringsjaar" };
            // This parameter takes the editor's value as text, not the parsed m_Opleveringsjaar,
            // so the two can differ when the editor does not parse.
            opleveringsjaar.Values.Add(uneMJOBOpleverJaar.Value.ToString());
            var peiljaar = new ReportParameter { Name = "peiljaar" };
            peiljaar.Values.Add(_Peiljaar.ToString());
            var index = new ReportParameter { Name = "index" };
            index.Values.Add(Percentage2ParameterValue(m_ptbMJOBIndex));
            var projectnaam = new ReportParameter { Name = "projectnaam" };
            projectnaam.Values.Add(m_ProjectNaam);
            var klantnaam = new ReportParameter { Name = "klantnaam" };
            klantnaam.Values.Add(m_Klantnaam);
            var overige = new ReportParameter { Name = "overige" };
            string overigeTekst = string.Format(ProjectResources.TRNettoContanteWaardeOverigeParam,
                Percentage2Text(m_ptbContanteWaardeKapitaalRente),
                Percentage2Text(m_ptbMJOBOpslagen),
                uneContanteWaardeJaar.Value.ToString(),
                Percentage2Text(m_ptbContanteWaardePrognoseBTW)
            );
            // The resource text receives the interest rate, surcharge, net present value year and
            // VAT, in that order, as its four format arguments.
            overige.Values.Add(overigeTekst);

            // The parameter names must match the ones declared in the report definition at
            // m_RapportNaam.
            lr.SetParameters(
            [
                opleveringsjaar,
                peiljaar,
                index,
                projectnaam,
                klantnaam,
                overige
            ]);
        }

        private void LeesParameters()
        {
            // Empty or unreadable year fields fall back to the current calendar year.
            if (!int.TryParse(uneMJOBOpleverJaar.Value.ToString(), out m_Opleveringsjaar))
            {
                // The fallback year also becomes the base year for planning and for the row years,
                // for example 2021 to 2050 for a period of 30 with 2020 as the current year.
                m_Opleveringsjaar = DateTime.Today.Year;
            }

            // _Peiljaar is already an int, so this parse always succeeds and the fallback is never
            // taken.
            if (!int.TryParse(_Peiljaar.ToString(), out m_Peiljaar))
            {
                m_Peiljaar = DateTime.Today.Year;
            }

            if (!int.TryParse(uneContanteWaardeJaar.Value.ToString(), out m_Ncwjaar))
            {
                m_Ncwjaar = DateTime.Today.Year;
            }

            // SelectedItem is an item from the 1 to 50 list built in the constructor, so a parsed
            // value stays in that range.
            if (!int.TryParse(uceOPeriode.SelectedItem.ToString(), out m_Periode))
            {
                // When the selected item does not parse as a number, a period of 30 years is used.
                m_Periode = 30;
            }

            // All percentages are read from text as whole-number percents and divided by 100 where
            // they are used.
            m_IndexPerc = Percentage2Double(m_ptbMJOBIndex.Text);
            // Unparsable percent text is handled inside Percentage2Double. An interest of 0 here
            // means the discounting step gets 0.
            m_Kapitaalrente = Percentage2Double(m_ptbContanteWaardeKapitaalRente.Text);
            m_Btw = Percentage2Double(m_ptbContanteWaardePrognoseBTW.Text);
            m_Opslagen = Percentage2Double(m_ptbMJOBOpslagen.Text);
        }

        /// <summary>
        /// Builds one dataset row per year of the period, containing the surcharged, indexed and
        /// discounted cost totals.
        /// </summary>
        private ReportDataSource MaakRapportDataSource(int opleveringsjaar)
        {
            // Each data row is wrapped in a line object so that the planning and amounts can be
            // read as fields.
            var regels = new List<BRapportDataRegel>();
            foreach (DataRow row in m_RapportData.Rows)
            {
                regels.Add(new BRapportDataRegel(row));
            }
            // This fills _Planning on each line from the delivery year. The cost totals below read
            // that planning.
            BRapportTradMjob.MaakPlanning(regels, opleveringsjaar, faseren: true);

            // Bereken ncw-kosten
            var ncwJaarKosten = new List<BRapportNcwJaarKosten>();
            foreach (BRapportDataRegel regel in regels)
            {
                var jaren = regel._Planning;
                // Lines without planned years add no cost.
                if (jaren == null || !jaren.Any())
                    continue;

                // The amount of one line for one year is the base amount times both quantity
                // factors. It is added once for every year in the line's planning.
                var bedrag = regel._Bedrag * regel._HndHoevh * regel._OndHoevh;
                // For example, with base amount 1000 and factors 2 and 0.5, each planned year of
                // the line adds 1000.
                foreach (int jaar in jaren)
                {
                    // Amounts from several lines in the same year are combined through Toevoegen.
                    BRapportNcwJaarKosten.Toevoegen(jaar, bedrag, ncwJaarKosten);
                }
            }

            // pas opslag/btw toe en vul met lege jaren tot periode
            if (m_Btw + m_Opslagen != 0)
            {
                // The factor is applied to the yearly totals that come from the plan, before
                // indexation and discounting.
                double t = (1 + m_Opslagen / 100.0) * (1 + m_Btw / 100.0);
                // For example, with 10% surcharges and 21% VAT, t = 1.1 * 1.21 = 1.331, so a year
                // total of 1000 becomes 1331. The step is skipped when the two percents add up to
                // zero.
                foreach (var kosten in ncwJaarKosten)
                {
                    kosten.OpslagToepassen(t);
                }
            }
            // Every year of the period gets a zero-amount entry, so years without planned
            // maintenance still show as rows. These entries are added after the surcharge step,
            // but a factor does not change a zero amount.
            for (var jaar = m_Periode; jaar > 0; jaar--)
            {
                // The years run from the delivery year plus the period down to the delivery year
                // plus 1. For delivery year 2020 and period 3, that is 2023, 2022 and 2021.
                BRapportNcwJaarKosten.Toevoegen(m_Opleveringsjaar + jaar, 0.0, ncwJaarKosten);
            }

            // breng alle bedragen naar peiljaar
            var i = 1 + m_IndexPerc / 100.0;
            // With an index of 2%, i is 1.02. Each entry is indexed from its own year relative to
            // m_Peiljaar at that rate.
            foreach (var kosten in ncwJaarKosten)
            {
                kosten.Indexeren(m_Peiljaar, i);
            }

            // bereken ncw van alle jaren
            foreach (var kosten in ncwJaarKosten)
            {
                // Discounting runs after indexation, so net present value is computed on indexed
                // amounts at the capital interest rate, relative to m_Ncwjaar.
                kosten.BerekenNCWaarde(m_Kapitaalrente, m_Ncwjaar);
            }

            // hou alleen die kosten over die in de periode vallen, stop genoeg lege elementen in de lijst
            // en stuur dan door voor rapporteren
            ncwJaarKosten.RemoveAll(x => x._Jaar <= m_Opleveringsjaar || x._Jaar - m_Opleveringsjaar > m_Periode);
            // Rows go to the report in ascending year order, so row j holds year Opleveringsjaar +
            // j + 1 once the list is trimmed.
            ncwJaarKosten.Sort(VergelijkNcwJaarKosten);
            // With delivery year 2020 and period 3, the filter above removes 2020 and earlier and
            // 2024 and later, so it keeps 2021 to 2023.
            var regelsNcw = new List<BRapportNcwRegel>();
            // This indexing needs at least m_Periode entries. The zero padding added earlier puts
            // every year of the period in the list, so the filter cannot leave fewer than that.
            for (int j = 0; j < m_Periode; ++j)
            {
                // Each yearly entry becomes one report row. Entries past the first m_Periode are
                // not used.
                regelsNcw.Add(new BRapportNcwRegel(ncwJaarKosten[j]));
            }
            // The dataset name must match the one used in the report definition, or the report
            // finds no data for it.
            return new ReportDataSource("datasetNcw", regelsNcw.ToArray());
        }
        /// <summary>
        /// Null entries sort before any year. Non-null entries are ordered by year, ascending.
        /// </summary>
        private static int VergelijkNcwJaarKosten(BRapportNcwJaarKosten x, BRapportNcwJaarKosten y)
        {
            // The sort in MaakRapportDataSource puts only non-null entries through this comparer,
            // since Toevoegen builds the list. The null branches keep the comparison complete.
            if (x == null || y == null)
            {
                if (x == null && y == null)
                {
                    return 0;
                }
                if (x != null)
                {
                    return 1;
                }
                return -1;
            }

            return x._Jaar.CompareTo(y._Jaar);
        }
        #endregion

        #region .NET created code to lay out/destroy the ui
        /// <summary>
        /// The components container is disposed only on an explicit dispose, and the base class
        /// then disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Lays out three groups of inputs and the show button in the left panel and the report
        /// viewer in the right panel. The year editors accept 0 to 3000. Their design values are
        /// replaced by the cost file's values in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRapportTradNettoContanteWaarde));
            Infragistics.Win.Misc.UltraLabel ulKostenbestand = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulWijzigdatum = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulPeildatum = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulPeriodeJaar = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulEindeExploitatieJaar = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulOpleverjaar = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulPeriode = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulOpslagenStaartkosten = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulIndex = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulContanteWaardeJaar = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulContanteWaardeKapitaalRente = new Infragistics.Win.Misc.UltraLabel();
            Infragistics.Win.Misc.UltraLabel ulContanteWaardePrognoseBTW = new Infragistics.Win.Misc.UltraLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbMJOBContantewaarde = new System.Windows.Forms.GroupBox();
            this.m_ptbContanteWaardePrognoseBTW = new System.Windows.Forms.TextBox();
            this.m_ptbContanteWaardeKapitaalRente = new System.Windows.Forms.TextBox();
            this.uneContanteWaardeJaar = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.gbMJOBParameters = new System.Windows.Forms.GroupBox();
            this.uneMJOBEindeExploitatieJaar = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uceOPeriode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneMJOBOpleverJaar = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.m_ptbMJOBOpslagen = new System.Windows.Forms.TextBox();
            this.m_ptbMJOBIndex = new System.Windows.Forms.TextBox();
            this.gbKostenBestand = new System.Windows.Forms.GroupBox();
            this.uteWijzigdatum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utePeildatum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txt_Kostenbestand = new System.Windows.Forms.TextBox();
            this.m_btnToonRapport = new System.Windows.Forms.Button();
            this.m_ReportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbMJOBContantewaarde.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneContanteWaardeJaar)).BeginInit();
            this.gbMJOBParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneMJOBEindeExploitatieJaar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceOPeriode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMJOBOpleverJaar)).BeginInit();
            this.gbKostenBestand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteWijzigdatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePeildatum)).BeginInit();
            this.SuspendLayout();
            // 
            // ulKostenbestand
            // 
            resources.ApplyResources(ulKostenbestand, "ulKostenbestand");
            ulKostenbestand.Name = "ulKostenbestand";
            // 
            // ulWijzigdatum
            // 
            resources.ApplyResources(ulWijzigdatum, "ulWijzigdatum");
            ulWijzigdatum.Name = "ulWijzigdatum";
            // 
            // ulPeildatum
            // 
            resources.ApplyResources(ulPeildatum, "ulPeildatum");
            ulPeildatum.Name = "ulPeildatum";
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
            // ulContanteWaardeJaar
            // 
            resources.ApplyResources(ulContanteWaardeJaar, "ulContanteWaardeJaar");
            ulContanteWaardeJaar.Name = "ulContanteWaardeJaar";
            // 
            // ulContanteWaardeKapitaalRente
            // 
            resources.ApplyResources(ulContanteWaardeKapitaalRente, "ulContanteWaardeKapitaalRente");
            ulContanteWaardeKapitaalRente.Name = "ulContanteWaardeKapitaalRente";
            // 
            // ulContanteWaardePrognoseBTW
            // 
            resources.ApplyResources(ulContanteWaardePrognoseBTW, "ulContanteWaardePrognoseBTW");
            ulContanteWaardePrognoseBTW.Name = "ulContanteWaardePrognoseBTW";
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
            this.gbMJOBContantewaarde.Controls.Add(ulContanteWaardePrognoseBTW);
            this.gbMJOBContantewaarde.Controls.Add(ulContanteWaardeKapitaalRente);
            this.gbMJOBContantewaarde.Controls.Add(this.m_ptbContanteWaardePrognoseBTW);
            this.gbMJOBContantewaarde.Controls.Add(ulContanteWaardeJaar);
            this.gbMJOBContantewaarde.Controls.Add(this.m_ptbContanteWaardeKapitaalRente);
            this.gbMJOBContantewaarde.Controls.Add(this.uneContanteWaardeJaar);
            resources.ApplyResources(this.gbMJOBContantewaarde, "gbMJOBContantewaarde");
            this.gbMJOBContantewaarde.Name = "gbMJOBContantewaarde";
            this.gbMJOBContantewaarde.TabStop = false;
            // 
            // m_ptbContanteWaardePrognoseBTW
            // 
            this.m_ptbContanteWaardePrognoseBTW.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.m_ptbContanteWaardePrognoseBTW, "m_ptbContanteWaardePrognoseBTW");
            this.m_ptbContanteWaardePrognoseBTW.Name = "m_ptbContanteWaardePrognoseBTW";
            // 
            // m_ptbContanteWaardeKapitaalRente
            // 
            this.m_ptbContanteWaardeKapitaalRente.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.m_ptbContanteWaardeKapitaalRente, "m_ptbContanteWaardeKapitaalRente");
            this.m_ptbContanteWaardeKapitaalRente.Name = "m_ptbContanteWaardeKapitaalRente";
            // 
            // uneContanteWaardeJaar
            // 
            this.uneContanteWaardeJaar.FormatString = "###0";
            resources.ApplyResources(this.uneContanteWaardeJaar, "uneContanteWaardeJaar");
            this.uneContanteWaardeJaar.MaskInput = "{LOC}-nnnn";
            this.uneContanteWaardeJaar.MaxValue = 3000;
            this.uneContanteWaardeJaar.MinValue = 0;
            this.uneContanteWaardeJaar.Name = "uneContanteWaardeJaar";
            this.uneContanteWaardeJaar.PromptChar = ' ';
            this.uneContanteWaardeJaar.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.uneContanteWaardeJaar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
            this.uneContanteWaardeJaar.Value = 2014;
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
            this.uneMJOBEindeExploitatieJaar.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.uneMJOBEindeExploitatieJaar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
            this.uneMJOBEindeExploitatieJaar.Value = 2014;
            // 
            // uceOPeriode
            // 
            this.uceOPeriode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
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
            this.uneMJOBOpleverJaar.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.uneMJOBOpleverJaar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GdiPlus;
            this.uneMJOBOpleverJaar.Value = 2014;
            // 
            // m_ptbMJOBOpslagen
            // 
            resources.ApplyResources(this.m_ptbMJOBOpslagen, "m_ptbMJOBOpslagen");
            this.m_ptbMJOBOpslagen.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.m_ptbMJOBOpslagen.Name = "m_ptbMJOBOpslagen";
            // 
            // m_ptbMJOBIndex
            // 
            resources.ApplyResources(this.m_ptbMJOBIndex, "m_ptbMJOBIndex");
            this.m_ptbMJOBIndex.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.m_ptbMJOBIndex.Name = "m_ptbMJOBIndex";
            // 
            // gbKostenBestand
            // 
            resources.ApplyResources(this.gbKostenBestand, "gbKostenBestand");
            this.gbKostenBestand.Controls.Add(this.uteWijzigdatum);
            this.gbKostenBestand.Controls.Add(ulWijzigdatum);
            this.gbKostenBestand.Controls.Add(ulPeildatum);
            this.gbKostenBestand.Controls.Add(this.utePeildatum);
            this.gbKostenBestand.Controls.Add(ulKostenbestand);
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
            this.m_btnToonRapport.Click += new System.EventHandler(this.m_btnToonRapport_Click);
            // 
            // m_ReportViewer
            // 
            resources.ApplyResources(this.m_ReportViewer, "m_ReportViewer");
            this.m_ReportViewer.Name = "m_ReportViewer";
            this.m_ReportViewer.ServerReport.BearerToken = null;
            this.m_ReportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            this.m_ReportViewer.ReportRefresh += new System.ComponentModel.CancelEventHandler(this.m_ReportViewer_ReportRefresh);
            // 
            // BRapportTradNettoContanteWaarde
            // 
            this.AcceptButton = this.m_btnToonRapport;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "BRapportTradNettoContanteWaarde";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BRapportMJOB_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbMJOBContantewaarde.ResumeLayout(false);
            this.gbMJOBContantewaarde.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneContanteWaardeJaar)).EndInit();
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

        private IContainer components;

        private Microsoft.Reporting.WinForms.ReportViewer m_ReportViewer;
        private SplitContainer splitContainer1;
        private TextBox m_ptbMJOBOpslagen;
        private TextBox m_ptbMJOBIndex;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMJOBEindeExploitatieJaar;
        /// <summary>
        /// The period choice. It is a drop-down list, so only the items added in InitPeriode can be
        /// selected.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceOPeriode;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMJOBOpleverJaar;
        private Button m_btnToonRapport;
        private TextBox m_ptbContanteWaardePrognoseBTW;
        private TextBox m_ptbContanteWaardeKapitaalRente;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneContanteWaardeJaar;
        private GroupBox gbMJOBContantewaarde;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteWijzigdatum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePeildatum;
        private TextBox txt_Kostenbestand;
        private GroupBox gbKostenBestand;
        private GroupBox gbMJOBParameters;
        #endregion
    }
}
