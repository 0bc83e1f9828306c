/*
 * Builds a multi-year maintenance report in a local ReportViewer from a private copy of the
 * cost-file properties. The constructor fills the fixed fields, loads the period list from 1 to
 * c_MaxPeriode and, through ZetMJOBJaren, a year-step list that holds only divisors of the chosen
 * period, then selects the stored values. The show button and the viewer's own refresh both call
 * ZetRapport. ZetRapport checks the report file and reads the data. It then lets
 * MaakRapportDataSource write the dialog values back into the copy and spread scenario amounts
 * over year columns, and finally sets the report parameters. The static MaakPlanning, FaseerOnd,
 * FaseerGroep and BepaalPlanningsconflictjaar form a separate chain: it fills each line's planned
 * years and, on request, moves them so lines of a higher hie level yield to lower ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using Infragistics.Win;
using Microsoft.Reporting.WinForms;

namespace TalviNix.UI.MJOBRapportage
{
    internal partial class BRapportTradMjob : BRapportBase
    {
        /// <summary>
        /// Upper bound shared by four things: the period list (1 to 50), the candidate year steps
        /// in ZetMJOBJaren, the jaar_1 to jaar_50 columns of the report table and the column walk
        /// in MaakRapportDataSource. Changing it changes all four together.
        /// </summary>
        private const int c_MaxPeriode = 50;

        /// <summary>
        /// Separate object built in the constructor. The dialog writes into it in
        /// MaakRapportDataSource and the scenarios are computed from it, so the eigenschappen
        /// object passed in is not changed here.
        /// </summary>
        private readonly BBrinkKostenbestandEigenschappen m_KostenbestandEigenschappenOnderhoud;
        /// <summary>
        /// Resolved from the IoC container when the form is created. It is only used to turn the
        /// surcharge factor into the string passed as opslagPercentageEindtotaal.
        /// </summary>
        private readonly IBStatics _statics = IoC.Resolve<IBStatics>();
        /// <summary>
        /// Starts as the current year, but the constructor replaces it with the year of the copy's
        /// peildatum; it is sent to the report as peiljaar.
        /// </summary>
        private readonly int _Peiljaar = DateTime.Now.Year;

        internal BRapportTradMjob(
            string klantnaam,
            string rapportNaam,
            Guid rapportid,
            string refNaam,
            string projectNaam,
            BBrinkKostenbestandEigenschappen eigenschappen,
            DataTable scenarioTable)
            : base(klantnaam, rapportNaam, rapportid, projectNaam, scenarioTable)
        {

            // Declared first but called last, because it needs the combo boxes made by
            // InitializeComponent and the stored period and year of the copy.
            void InitPeriode()
            {
                // Item i-1 holds the value i, so index 0 is period 1 and index 49 is period 50.
                var periodeList = new ValueListItem[c_MaxPeriode];
                for (var i = 1; i <= c_MaxPeriode; i++)
                {
                    periodeList[i - 1] = new ValueListItem(i);
                }
                uceOPeriode.Items.AddRange(periodeList);
                // A period has to be selected before ZetMJOBJaren, which leaves the year list
                // untouched while none is selected; period 1 gives only the year step 1.
                uceOPeriode.SelectedIndex = 0;

                ZetMJOBJaren();

                // Looks up the stored period among the items. When it is not between 1 and 50
                // nothing matches, and only a non-negative index below changes the selection, so
                // period 1 stays.
                var item = uceOPeriode.Items
                    .Cast<ValueListItem>()
                    .Where(item => (int)item.DataValue == m_KostenbestandEigenschappenOnderhoud._MJOBPeriode)
                    .FirstOrDefault();
                var index = uceOPeriode.Items.IndexOf(item);
                if (index >= 0)
                {
                    uceOPeriode.SelectedIndex = index;
                }

                // Runs only after the period is set, so it searches the year list as it stands
                // then (uceOPeriode_ValueChanged rebuilds it on a period change). A stored year
                // that does not divide the period is not found, and the step chosen by
                // ZetMJOBJaren stays.
                item = uceOMJOBJaar.Items
                    .Cast<ValueListItem>()
                    .Where(item => (int)item.DataValue == m_KostenbestandEigenschappenOnderhoud._MJOBJaar)
                    .FirstOrDefault();
                var jaarIndex = uceOMJOBJaar.Items.IndexOf(item);
                if (jaarIndex >= 0)
                {
                    uceOMJOBJaar.SelectedIndex = jaarIndex;
                }
            }

            // Creates the controls; every following line uses them, so it must run first.
            InitializeComponent();
            // These two boxes hold the index and surcharge as percentage text, read back through
            // Percentage2Double and Percentage2ParameterValue.
            this.MaakPercentageTextBoxes(new[] { m_ptbMJOBIndex, m_ptbMJOBOpslagen });
            Font = BForm.IxtavoDefaultFont;

            // kopie maken van de eigenschappen, die kunnen in dit rapport worden aangepast zonder dat dit algemeen effect heeft.
            m_KostenbestandEigenschappenOnderhoud = new BBrinkKostenbestandEigenschappen(
                eigenschappen._Identificatie,
                eigenschappen._Onderhoud,
                DateTime.Now.Year);

            txt_Kostenbestand.Text = refNaam;
            utePeildatum.Text = m_KostenbestandEigenschappenOnderhoud._Peildatum.ToShortDateString();
            uteWijzigdatum.Text = m_KostenbestandEigenschappenOnderhoud._Wijzigdatum.ToShortDateString();
            // The report's peiljaar comes from the cost file's peildatum, not from the current
            // year given to the copy's constructor.
            _Peiljaar = m_KostenbestandEigenschappenOnderhoud._Peildatum.Year;
            // MaakRapportDataSource parses this text back into the copy, so what the user types
            // here is the value the report uses.
            m_ptbMJOBIndex.Text = Double2Percentage(m_KostenbestandEigenschappenOnderhoud._MJOBIndex);
            uneMJOBOpleverJaar.Value = m_KostenbestandEigenschappenOnderhoud._MJOBOpleverJaar;
            m_ptbMJOBOpslagen.Text = Double2Percentage(m_KostenbestandEigenschappenOnderhoud._MJOBOpslagen);
            uneMJOBEindeExploitatieJaar.Value = m_KostenbestandEigenschappenOnderhoud._MJOBEindeExploitatie;

            // Runs last because it reads the copy's period and year and needs the controls.
            InitPeriode();
        }

        private void BRapportMJOB_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Any refresh from the viewer, including its own refresh button, first rebuilds data and
        /// parameters from the current dialog values; the refresh is never cancelled here.
        /// </summary>
        private void m_ReportViewer_ReportRefresh(object sender, CancelEventArgs e)
        {
            ZetRapport();
        }

        /// <summary>
        /// Data and parameters are set before RefreshReport so the render uses the current dialog
        /// values.
        /// </summary>
        private void m_btnToonRapport_Click(object sender, System.EventArgs e)
        {
            ZetRapport();
            m_ReportViewer.RefreshReport();
        }

        /// <summary>
        /// A new period changes which year steps are valid, so the year list is rebuilt from its
        /// divisors.
        /// </summary>
        private void uceOPeriode_ValueChanged(object sender, System.EventArgs e)
        {
            ZetMJOBJaren();
        }

        /// <summary>
        /// Appends to each line's planning the years opleveringsjaar plus one, two, three cycles
        /// and so on, up to but not including opleveringsjaar plus 100. Example: opleveringsjaar
        /// 2020 and cyclus 15 give 2035, 2050, 2065, 2080, 2095 and 2110. With faseren set, the
        /// years are then moved per group so they do not collide.
        /// </summary>
        internal static void MaakPlanning(List<BRapportDataRegel> dataRegels, int opleveringsjaar, bool faseren)
        {
            List<int> planning;
            foreach (var regel in dataRegels)
            {
                planning = regel._Planning;
                // Lines without a planning list get no years and take no part in phasing.
                if (planning == null)
                    continue;

                var cyclus = regel._Cyclus;
                // With a cycle of 0 the year would never grow and the loop below would not end, so
                // such lines keep an empty planning.
                if (cyclus == 0)
                    continue;

                var jaar = opleveringsjaar + cyclus;
                while (jaar < opleveringsjaar + 100)
                {
                    planning.Add(jaar);
                    jaar += cyclus;
                }
            }

            if (faseren)
            {
                var ondRegelGroep = new List<BRapportDataRegel>();

                // Start value, so the first line with a planning normally opens a new group.
                var vorigeBgrregelnr = -1;
                foreach (var regel in dataRegels)
                {
                    planning = regel._Planning;
                    if (planning == null)
                        continue;

                    // Groups are runs of consecutive lines with the same _BgrRegelNr. When the
                    // number changes, the group gathered so far is phased and emptied; a number
                    // that returns later starts a separate group.
                    if (vorigeBgrregelnr != regel._BgrRegelNr)
                    {
                        vorigeBgrregelnr = regel._BgrRegelNr;
                        if (ondRegelGroep.Count != 0)
                        {
                            FaseerOnd(ondRegelGroep);
                            ondRegelGroep.Clear();
                        }
                    }

                    // Lines with a negative _Hierarch are left out of phasing, but their
                    // _BgrRegelNr still counts for the group boundary above.
                    if (regel._Hierarch < 0)
                        continue;

                    ondRegelGroep.Add(regel);
                }

                // The last group has no following line to close it, so it is phased here.
                if (ondRegelGroep.Count != 0)
                {
                    FaseerOnd(ondRegelGroep);
                    ondRegelGroep.Clear();
                }
            }
        }

        /// <summary>
        /// Splits one group into subgroups by _HieGroep and phases each one. Each pass takes the
        /// _HieGroep of the last remaining line, moves every line with that value into groepRegels
        /// and records their highest _Hie. Passes repeat until ondRegels is empty, so the caller's
        /// list is emptied as well.
        /// </summary>
        private static void FaseerOnd(List<BRapportDataRegel> ondRegels)
        {
            var groepRegels = new List<BRapportDataRegel>();
            while (ondRegels.Count != 0)
            {
                int? grp = null;
                var maxhie = -1;
                // Walks backwards so RemoveAt only shifts items already visited. The lines land in
                // groepRegels in reverse order, which does not matter because FaseerGroep compares
                // only lines of different hie levels.
                for (var t = ondRegels.Count - 1; t >= 0; t--)
                {
                    var regel = ondRegels[t];
                    // The first line seen sets the subgroup, so every pass removes at least that
                    // line and the outer loop always ends.
                    if (grp == null)
                        grp = regel._HieGroep;
                    if (grp != regel._HieGroep)
                        continue;

                    if (maxhie < regel._Hie)
                        maxhie = regel._Hie;

                    groepRegels.Add(regel);
                    ondRegels.RemoveAt(t);
                }

                if (groepRegels.Count == 0)
                    continue;

                // maxhie stays -1 when all lines have a negative _Hie, and then FaseerGroep moves
                // nothing.
                FaseerGroep(groepRegels, maxhie);
                groepRegels.Clear();
            }
        }

        /// <summary>
        /// Moves planned years of each line at the current level out of the way of lower-level
        /// lines, whose years were settled in earlier passes and are final when used. Lines with a
        /// cycle of zero or less, and lines with a hie below 0, are never moved.
        /// </summary>
        private static void FaseerGroep(List<BRapportDataRegel> groepRegels, int maxhie)
        {
            // Levels are handled from hie 0 up to the highest. A line is checked only against
            // lines with a lower hie, so those are the ones it yields to.
            for (var hie = 0; hie <= maxhie; hie++)
            {
                foreach (var regel in groepRegels)
                {
                    var cyclus = regel._Cyclus;
                    if (cyclus <= 0 || regel._Hie != hie)
                        continue;

                    var planning = regel._Planning;
                    for (var i = 0; i < planning.Count; i++)
                    {
                        var jaar = planning[i];
                        int conflictJaar;
                        // Repeats because one move can land the year near another lower-level
                        // year. Each move pushes the year forward, and a result of 0 means no
                        // conflict is left.
                        while ((conflictJaar = BepaalPlanningsconflictjaar(groepRegels, hie, jaar, cyclus)) > 0)
                        {
                            // Puts the year one full cycle after the conflicting year. Example:
                            // cyclus 10, jaar 2030 and a lower-level year 2028 give delta 2028 +
                            // 10 - 2030 = 8, so the year becomes 2038.
                            var delta = conflictJaar + cyclus - jaar;
                            // All later years of the same line move by the same delta, which keeps
                            // their spacing; each is checked in turn as i advances.
                            for (var j = i; j < planning.Count; j++)
                            {
                                planning[j] += delta;
                            }
                            jaar = planning[i];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the latest year of any lower-hie line that lies too close to jaar, or 0 when
        /// there is none. A year jaarHigh conflicts when jaar lies from jaarHigh - cyclus/2
        /// (integer division) up to, but not including, jaarHigh + cyclus, using the cycle of the
        /// line being moved. Example: cyclus 10 and jaarHigh 2028 give the range 2023 to 2037.
        /// </summary>
        private static int BepaalPlanningsconflictjaar(List<BRapportDataRegel> groepRegels, int hie, int jaar, int cyclus)
        {
            var conflictmaxjaar = 0;
            foreach (var regel in groepRegels)
            {
                if (regel._Hie >= hie)
                    continue;

                var planningHigh = regel._Planning;
                foreach (var jaarHigh in planningHigh)
                {
                    if (jaar >= jaarHigh + cyclus) continue;
                    if (jaar < jaarHigh - cyclus / 2)
                        continue;
                    if (conflictmaxjaar < jaarHigh)
                        conflictmaxjaar = jaarHigh;
                }
            }
            // Returning the largest conflicting year lets the caller move past the windows of all
            // conflicting years in one step.
            return conflictmaxjaar;
        }

        /// <summary>
        /// Order matters. The data source is built before the parameters because
        /// MaakRapportDataSource copies the surcharge text into the copy, and the surcharge factor
        /// below is read from the copy.
        /// </summary>
        private void ZetRapport()
        {
            // m_RapportNaam is used as the report file path; without that file the method stops
            // after a message and the viewer keeps its state.
            if (!System.IO.File.Exists(m_RapportNaam))
            {
                MessageBox.Show("Rapport bestaat niet.", "Rapporten");
                return;
            }

            // The report is built only when m_RapportData is set after this call.
            LeesRapportData();
            if (m_RapportData == null)
            {
                MessageBox.Show("Geen gegevens voor het rapport beschikbaar.", "Rapporten");
                return;
            }

            m_ReportViewer.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
            var report = m_ReportViewer.LocalReport;
            report.ReportPath = m_RapportNaam;
            // Clearing first makes repeated runs replace the datasetMjob source instead of adding
            // to it.
            report.DataSources.Clear();
            m_ReportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            m_ReportViewer.ZoomPercent = 100;

            var rapportDS = MaakRapportDataSource();
            report.DataSources.Add(rapportDS);

            var parameterOpleveringsJaar = new Microsoft.Reporting.WinForms.ReportParameter()
            {
                Name = "opleveringsjaar"
            };
            parameterOpleveringsJaar.Values.Add(uneMJOBOpleverJaar.Value.ToString());
            var parameterEindeExploitatie = new Microsoft.Reporting.WinForms.ReportParameter()
            {
                Name = "eindeexploitatie"
            };
            parameterEindeExploitatie.Values.Add(uneMJOBEindeExploitatieJaar.Value.ToString());
            var parameterPeilJaar = new Microsoft.Reporting.WinForms.ReportParameter()
            {
                Name = "peiljaar"
            };
            parameterPeilJaar.Values.Add(_Peiljaar.ToString());
            var parameterIndex = new Microsoft.Reporting.WinForms.ReportParameter()
            {
                Name = "index"
            };
            parameterIndex.Values.Add(Percentage2ParameterValue(m_ptbMJOBIndex));
            var parameterProjectNaam = new Microsoft.Reporting.WinForms.ReportParameter()
            {
                Name = "projectnaam"
            };
            parameterProjectNaam.Values.Add(m_ProjectNaam);
            var parameterKlantNaam = new Microsoft.Reporting.WinForms.ReportParameter()
            {
                Name = "klantnaam"
            };
            parameterKlantNaam.Values.Add(m_Klantnaam);
            // Both lists hold int values as DataValue, which is why the casts work.
            var periode = (int)uceOPeriode.SelectedItem.DataValue;
            var mJobJaar = (int)uceOMJOBJaar.SelectedItem.DataValue;
            // Always a whole number because the year list only holds divisors of the period; for
            // example period 20 with step 5 gives 4 columns.
            var kolommen = periode / mJobJaar;
            // Turns the surcharge percentage into a factor of 1 plus the percentage divided by
            // 100, read from the copy that MaakRapportDataSource has just updated.
            double opslagPercMjob = 1 + m_KostenbestandEigenschappenOnderhoud._MJOBOpslagen / 100;
            // verbergTotalenInvesteringBouwkosten is the inverse of the totals checkbox, and
            // verbergDetails is always False.
            report.SetParameters(
                new Microsoft.Reporting.WinForms.ReportParameter[]
                {
                    parameterOpleveringsJaar,
                    parameterEindeExploitatie,
                    parameterPeilJaar,
                    parameterIndex,
                    parameterProjectNaam,
                    parameterKlantNaam,
                    new Microsoft.Reporting.WinForms.ReportParameter("Periode", periode.ToString()),
                    new Microsoft.Reporting.WinForms.ReportParameter("MJOBJaar", mJobJaar.ToString()),
                    new Microsoft.Reporting.WinForms.ReportParameter("aantalkolommen", kolommen.ToString()),
                    new Microsoft.Reporting.WinForms.ReportParameter("verbergTotalenInvesteringBouwkosten", (!chk_Weergeventotalen.Checked).ToString()),
                    new Microsoft.Reporting.WinForms.ReportParameter("contanteWaardeJaar", m_KostenbestandEigenschappenOnderhoud._ContanteWaardeJaar.ToString()),
                    new Microsoft.Reporting.WinForms.ReportParameter("opslagenInEindtotaal", chk_OpslagenInEindtotaal.Checked.ToString()),
                    new Microsoft.Reporting.WinForms.ReportParameter("opslagPercentageEindtotaal", _statics.DbGetalDouble2Str(opslagPercMjob)),
                    new Microsoft.Reporting.WinForms.ReportParameter("printNiveau2", chk_Begrotingsposten.Checked.ToString()),
                    new Microsoft.Reporting.WinForms.ReportParameter("verbergDetails", "False")
                });
        }

        /// <summary>
        /// Rebuilds the year-step list with every number from 1 to c_MaxPeriode that divides the
        /// chosen period; for period 12 that is 1, 2, 3, 4, 6 and 12.
        /// </summary>
        private void ZetMJOBJaren()
        {
            // Default when no year is selected; a failed parse below sets it to 0. Both cases lead
            // to the first entry being selected.
            int jaarSelection = 1;
            if (uceOPeriode.SelectedItem != null)
            {
                if (uceOMJOBJaar.SelectedItem != null)
                {
                    // Reads the current step before the list is cleared, so it can steer the new
                    // selection.
                    int.TryParse(uceOMJOBJaar.SelectedItem.ToString(), out jaarSelection);
                }
                // If the period text does not parse as a number, the year list is left as it was.
                if (int.TryParse(uceOPeriode.SelectedItem.ToString().ToString(), out int periode))
                {
                    uceOMJOBJaar.Items.Clear();
                    for (var i = 1; i <= c_MaxPeriode; i++)
                    {
                        if (periode % i == 0)
                        {
                            uceOMJOBJaar.Items.Add(i);
                        }
                    }
                    // When the old step exceeds the new period, the largest entry (the period
                    // itself) is selected; otherwise step 1 is selected, so an old step that still
                    // divides the new period is not kept. Example: step 10 then period 6 selects
                    // 6; step 2 then period 6 selects 1.
                    if (jaarSelection > periode)
                        uceOMJOBJaar.SelectedIndex = uceOMJOBJaar.Items.Count - 1;
                    else
                        uceOMJOBJaar.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Turns m_RapportData into the rows of the report table. It first writes the dialog values
        /// into the copy. For each source row it then copies the fields, adds scenario amounts per
        /// year column, tracks the hierarchy path and fills the totals; the result is sorted by
        /// bgrregelnr and ondregelnr.
        /// </summary>
        private ReportDataSource MaakRapportDataSource()
        {
            int rapportie = 1;
            // Must come before the scenarios are built, since each BRapportScenario receives the
            // copy and so these dialog values.
            m_KostenbestandEigenschappenOnderhoud._MJOBJaar = (int)uceOMJOBJaar.SelectedItem.DataValue;
            m_KostenbestandEigenschappenOnderhoud._MJOBPeriode = (int)uceOPeriode.SelectedItem.DataValue; ;
            m_KostenbestandEigenschappenOnderhoud._MJOBOpleverJaar = (int)uneMJOBOpleverJaar.Value;
            m_KostenbestandEigenschappenOnderhoud._MJOBIndex = Percentage2Double(m_ptbMJOBIndex.Text);
            m_KostenbestandEigenschappenOnderhoud._MJOBOpslagen = Percentage2Double(m_ptbMJOBOpslagen.Text);
            m_KostenbestandEigenschappenOnderhoud._MJOBEindeExploitatie = (int)uneMJOBEindeExploitatieJaar.Value; ;

            // rapportie is the deepest niveau that keeps its own niveau and carries
            // totaalBouwkosten: 1, or 2 when the budget-line checkbox is on.
            if (chk_Begrotingsposten.Checked)
                rapportie = 2;//maxniv = 2 is Hoofdstuk met begrotingsposten

            var vorigeBgrregelnr = -1;
            var rptTable = MaakRapportTabel();
            BRapportScenario vBrapportScenario = null;
            string hoofdstukcode = string.Empty;
            // maxPrevNiveau holds the niveau of the previous row; niveaus maps each niveau on the
            // current path to its bgrregelnr.
            int maxPrevNiveau = int.MinValue;
            var niveaus = new Dictionary<int, string>();
            foreach (DataRow vDataRow in m_RapportData.Rows)
            {
                var bedrag = 0.0;
                var contanteWaarde = 0.0;
                var vMjobCycl = 0;
                var ondCode = string.Empty;
                // A scenario is built on the first row with an ondcode in a run of rows sharing a
                // bgrregelnr, from all rows with that bgrregelnr. Later rows of the run reuse it,
                // but their bedrag and contanteWaarde stay 0.
                if (int.Parse(vDataRow["bgrregelnr"].ToString()) != vorigeBgrregelnr && vDataRow["ondcode"].ToString() != "")
                {
                    vBrapportScenario = new BRapportScenario(vDataRow, m_KostenbestandEigenschappenOnderhoud);//standaardscenario, met MJOBJaar en Periode uit de dialoog
                    vBrapportScenario.LeesStandaardScenario(MaakScenarioTabel(int.Parse(vDataRow["bgrregelnr"].ToString())));
                    bedrag = vBrapportScenario._MjobBedrag;
                    if (chk_OpslagenInEindtotaal.Checked)
                    {
                        // Takes the surcharge out of the present value when surcharges go into the
                        // grand total; for example 1100 with a 10 percent surcharge gives 1100 /
                        // 110 * 100 = 1000.
                        contanteWaarde = vBrapportScenario._ContanteWaarde / (100 + m_KostenbestandEigenschappenOnderhoud._MJOBOpslagen) * 100;
                    }
                    else
                    {
                        contanteWaarde = vBrapportScenario._ContanteWaarde;
                    }
                }
                else if (vDataRow["ondcode"].ToString() == "")
                {
                    // A row without ondcode drops the scenario. It and any later rows with the
                    // same bgrregelnr get no year amounts until a new bgrregelnr with an ondcode
                    // appears.
                    vBrapportScenario = null;
                }
                DataRow vRow = rptTable.NewRow();
                vRow["bgrregelnr"] = vDataRow["bgrregelnr"];
                vRow["ondregelnr"] = vDataRow["ondregelnr"];
                vRow["niveau"] = vDataRow["niveau"];
                vRow["bgrcode"] = vDataRow["bgrcode"];
                vRow["bgroms"] = vDataRow["bgroms"];

                ondCode = vDataRow["ondcode"].ToString();
                vRow["ondcode"] = ondCode;
                vRow["ondhoevh"] = vDataRow["ondhoevh"];
                vRow["ondeenh"] = vDataRow["ondeenh"];
                vRow["hndhoevh"] = vDataRow["hndhoevh"];
                vRow["hndcode"] = vDataRow["hndcode"];
                vRow["hndoms"] = vDataRow["hndoms"];
                vRow["hndeenh"] = vDataRow["hndeenh"];
                vRow["cyclus"] = vDataRow["cyclus"];
                vRow["bedrag"] = vDataRow["bedrag"];
                vRow["drktot"] = vDataRow["drktot"];
                // Only the handling whose code equals this row's hndcode adds amounts, so each row
                // shows just its own handling.
                if (vBrapportScenario != null)
                {
                    foreach (BRapportScenarioHandeling vScenarioHandeling in vBrapportScenario._OnderdeelKostenbestand._Handelingen)
                    {
                        if (vScenarioHandeling._Code != vDataRow["hndcode"].ToString())
                            continue;

                        if (vScenarioHandeling._MjobContanteWaarde.Any())
                        {

                            // uitvjaar is the year of the first present-value entry of the
                            // matching handling.
                            vMjobCycl = vScenarioHandeling._MjobContanteWaarde[0]._Jaar;
                            foreach (BRapportMjobContanteWaarde vMjobContanteWaarde in vScenarioHandeling._MjobContanteWaarde)
                            {
                                // Column rap covers years up to opleverjaar plus rap times the
                                // year step, and each amount goes into the first column whose end
                                // year it does not pass. Example: opleverjaar 2020, step 5 and an
                                // amount in 2027: column 1 ends in 2025 and column 2 in 2030, so
                                // jaar_2 gets it.
                                var MJOBJaar = m_KostenbestandEigenschappenOnderhoud._MJOBOpleverJaar;

                                // Amounts later than opleverjaar plus the period stop the walk
                                // without being added, and so do amounts past the end of column
                                // 50.
                                for (var rap = 1; rap <= c_MaxPeriode; rap++)
                                {
                                    MJOBJaar += m_KostenbestandEigenschappenOnderhoud._MJOBJaar;

                                    if (vMjobContanteWaarde._Jaar <= MJOBJaar)
                                    {
                                        double temp;
                                        // jaar_ cells start empty, and TryParse of the empty text
                                        // gives 0, so the first amount starts the sum.
                                        double.TryParse(vRow["jaar_" + rap.ToString()].ToString(), out temp);
                                        if (chk_OpslagenInEindtotaal.Checked)
                                        {
                                            // The same surcharge removal as for the present value,
                                            // applied to each amount.
                                            double bedragWithoutSurcharge = vMjobContanteWaarde._MjobBedrag /
                                                (100 + m_KostenbestandEigenschappenOnderhoud._MJOBOpslagen) * 100;
                                            temp += bedragWithoutSurcharge;
                                        }
                                        else
                                        {
                                            temp += vMjobContanteWaarde._MjobBedrag;
                                        }
                                        vRow["jaar_" + rap.ToString()] = temp;
                                        break;
                                    }
                                    else if (vMjobContanteWaarde._Jaar > m_KostenbestandEigenschappenOnderhoud._MJOBOpleverJaar  + m_KostenbestandEigenschappenOnderhoud._MJOBPeriode)
                                    {
                                        //je zit "te ver" vooruit, exit loop
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                var niveau = int.Parse(vRow["niveau"].ToString());
                var regelnr = int.Parse(vRow["ondregelnr"].ToString());
                vRow["uitvjaar"] = vMjobCycl;
                vRow["totaalBouwkosten"] = 0.0;
                vRow["totaalInvestering"] = 0.0;

                // When this row is not deeper than the previous one, entries from the previous
                // level down to this one are removed, so the path keeps only this row's ancestors
                // before its own level is added.
                if (maxPrevNiveau >= niveau)
                {
                    for (var nrp = maxPrevNiveau; nrp >= niveau; nrp--)
                    {
                        if (niveaus.ContainsKey(nrp))
                        {
                            niveaus.Remove(nrp);
                        }
                    }
                }
                if (!niveaus.ContainsKey(niveau))
                {
                    niveaus.Add(niveau, vDataRow["bgrregelnr"].ToString());
                }
                // For example niveaus {1: "10", 2: "14", 3: "15"} gives "10|14|", since only
                // levels up to 2 are used.
                string hierarchy = GeefHierarchy(niveaus, 2);

                // totaalBouwkosten comes from drktot only for rows at or above the reported depth;
                // rows with ondregelnr above 1 lose it again below.
                if (niveau <= rapportie)
                {
                    vRow["totaalBouwkosten"] = vDataRow["drktot"];
                }

                // Without budget lines, deeper rows are reported as level rapportie + 1, that is
                // 2, and the check below decides whether such a header row is shown.
                if (!chk_Begrotingsposten.Checked && niveau > rapportie)
                {
                    vRow["niveau"] = rapportie + 1;
                }

                // hoofdstukcode keeps the bgrcode of the most recent level-1 row and is written on
                // every following row.
                if (niveau == 1)
                {
                    hoofdstukcode = vDataRow["bgrcode"].ToString();
                }
                vRow["tonenInRegel"] = 1;
                // Only level-2 header rows (ondregelnr -1) are ever hidden, and only when budget
                // lines are off. The source row is passed so that its own niveau, not the reported
                // one, is checked.
                if (!chk_Begrotingsposten.Checked && (int)vRow["niveau"] == 2 && regelnr == -1)
                {
                    vRow["tonenInRegel"] = this.MoetNiveauTweeGetoondWorden(vDataRow);
                }

                vRow["hoofdstukcode"] = hoofdstukcode;
                vRow["hoofdstukoms"] = hierarchy;


                //Eindtotaal berekenen.
                if (regelnr == 1)
                {
                    // Only the row with ondregelnr 1 carries the scenario total and present value,
                    // so each scenario is counted once. A level-1 row also gets totaalInvestering
                    // as present value plus drktot.
                    vRow["totaal"] = bedrag;
                    vRow["contanteWaarde"] = contanteWaarde;
                    if (niveau == 1)
                        vRow["totaalInvestering"] = contanteWaarde + double.Parse(vDataRow["drktot"].ToString());
                }
                else
                {
                    vRow["totaal"] = 0.0;
                    vRow["contanteWaarde"] = 0.0;
                    vRow["totaalInvestering"] = 0.0;
                    // Rows with ondregelnr above 1 also lose totaalBouwkosten; rows with
                    // ondregelnr 0 or below keep it.
                    if (regelnr > 1)
                    {
                        vRow["totaalBouwkosten"] = 0.0;
                    }
                }
                rptTable.Rows.Add(vRow);
                vorigeBgrregelnr = int.Parse(vDataRow["bgrregelnr"].ToString());
                maxPrevNiveau = niveau;
            }

            rptTable.AcceptChanges();
            DataView vview = rptTable.DefaultView;
            // The view, not the table, is sorted and handed to the report under the name
            // datasetMjob.
            vview.Sort = "bgrregelnr, ondregelnr";
            return new ReportDataSource("datasetMjob", vview);
        }

        /// <summary>
        /// Joins the bgrregelnr of each level up to maxDiepte, lowest level first, each followed by
        /// "|"; an empty map gives an empty string.
        /// </summary>
        private string GeefHierarchy(Dictionary<int, string> niveaus, int maxDiepte)
        {
            string konstruktie = string.Empty;
            var orderedKeys = niveaus.Keys.OrderBy(n => n);
            foreach (var niveauKey in orderedKeys)
            {
                // Keys are sorted ascending, so the first key above maxDiepte ends the walk.
                if (niveauKey > maxDiepte)
                    break;

                konstruktie += niveaus.GetValueOrDefault(niveauKey) + "|";
            }

            return konstruktie;
        }

        /// <summary>
        /// Builds the empty table filled by MaakRapportDataSource. Columns without a type hold
        /// strings, and there is one jaar_ column for each step up to c_MaxPeriode.
        /// </summary>
        private DataTable MaakRapportTabel()
        {
            //Tabel voor het uiteindelijke rapport.
            var rptTable = new DataTable();
            rptTable.TableName = "RapportTabel";
            rptTable.Columns.Add("hoofdstukcode");
            rptTable.Columns.Add("hoofdstukoms");
            rptTable.Columns.Add("bgrregelnr", typeof(int));
            rptTable.Columns.Add("ondregelnr", typeof(int));
            rptTable.Columns.Add("niveau", typeof(int));
            rptTable.Columns.Add("bgrcode");
            rptTable.Columns.Add("bgroms");
            rptTable.Columns.Add("ondcode");
            rptTable.Columns.Add("ondhoevh", typeof(decimal));
            rptTable.Columns.Add("ondeenh");
            rptTable.Columns.Add("hndhoevh");
            rptTable.Columns.Add("hndcode");
            rptTable.Columns.Add("hndoms");
            rptTable.Columns.Add("hndeenh");
            rptTable.Columns.Add("cyclus", typeof(int));
            rptTable.Columns.Add("bedrag", typeof(decimal));
            rptTable.Columns.Add("drktot", typeof(decimal));
            rptTable.Columns.Add("totaal", typeof(decimal));
            rptTable.Columns.Add("uitvjaar", typeof(int));
            for (var kolom = 1; kolom <= c_MaxPeriode; kolom++)
            {
                rptTable.Columns.Add("jaar_" + kolom.ToString(), typeof(decimal));
            }
            rptTable.Columns.Add("contanteWaarde", typeof(decimal));
            rptTable.Columns.Add("totaalBouwkosten", typeof(decimal));
            rptTable.Columns.Add("totaalInvestering", typeof(decimal));
            rptTable.Columns.Add("tonenInRegel", typeof(int));
            return rptTable;
        }

        /// <summary>
        /// Returns a table with the schema of m_RapportData, holding only the rows whose bgrregelnr
        /// matches, for example through the filter "bgrregelnr = 14". It returns null when there is
        /// no data.
        /// </summary>
        private DataTable MaakScenarioTabel(int bgrregelnr)
        {
            DataTable vscenarioTable = null;

            if (m_RapportData is not null && m_RapportData.Rows.Count > 0)
            { // gekopieerd de RapportData tabel
                vscenarioTable = m_RapportData.Clone();

                foreach (var vRow in m_RapportData.Select((string.Format("bgrregelnr = {0}", bgrregelnr))))
                {
                    // voeg de data row toe aan de scenario tabel
                    vscenarioTable.ImportRow(vRow);
                }
            }
            return vscenarioTable;
        }

        /// <summary>
        /// Decides from the next source row whether a level-2 header is shown. It returns false
        /// when this row is level 2 and the next row is level 4 or deeper, or when the next row is
        /// another level-2 header (ondregelnr -1). The last row and every other case return true.
        /// </summary>
        private bool MoetNiveauTweeGetoondWorden(DataRow row)
        {
            //Wordt kijken naar de volgende rij in de datatabel of het niveau twee moet worden getoond of niet.
            bool hasChildLevels = true;
            var i = m_RapportData.Rows.IndexOf(row);
            if (i < m_RapportData.Rows.Count - 1)
            {
                var nextRow = m_RapportData.Rows[i + 1];
                // A next row at exactly level 3 is a direct child, so the header stays; a row
                // whose own niveau is not 2 is never hidden through this branch.
                if (int.Parse(nextRow["niveau"].ToString()) >= 3)
                {
                    if (int.Parse(row["niveau"].ToString()) == 2 && int.Parse(nextRow["niveau"].ToString()) >= 4)
                    {
                        hasChildLevels = false;
                    }
                }
                else
                {
                    if (int.Parse(nextRow["niveau"].ToString()) >= 2 && int.Parse(nextRow["ondregelnr"].ToString()) == -1)
                    {
                        hasChildLevels = false;
                    }
                }
            }

            return hasChildLevels;
        }
    }
}
