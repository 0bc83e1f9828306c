/*
 * Computes, for one component, the multi-year plan amount and the present value from a table of
 * actions with cycles. The constructors take the settings from the cost-file properties.
 * LeesStandaardScenario builds the component and its actions from a DataTable, then calls
 * BerekenenMjobBedragEnContanteWaarde. That method dereferences the component, so it must not run
 * before a scenario has been read. The calculation schedules each action at multiples of its
 * scenario cycle, then shifts clashing actions within each hierarchy group. It then applies
 * surcharge, index, VAT and discounting per year and sums the results. SchrijfScenario writes the
 * cycles as XML, and IsGewijzigd compares that XML with the scenario stored on a budget line.
 */
namespace TalviNix.UI.MJOBRapportage
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Xml.Linq;
    using TalviNix.BL;
    using TalviNix.BL.Brink;
    using TalviNix.DependencyConfiguration;

    /// <summary>
    /// scenario
    /// </summary>
    public class BRapportScenario
    {
        /// <summary>
        /// mjob kosten
        /// </summary>
        public double _MjobBedrag { get { return _afronden.Getal(m_MjobBedrag, 0); } }

        /// <summary>
        /// contante waarde
        /// </summary>
        public double _ContanteWaarde { get { return _afronden.Getal(m_ContanteWaarde, 0); } }

        /// <summary>
        /// onderdeel uit kostenbestand
        /// </summary>
        public BRapportScenarioOnderdeel _OnderdeelKostenbestand { get { return m_OnderdeelKostenbestand; } }

        /// <summary>
        /// All settings come from the cost-file properties passed to the constructor.
        /// </summary>
        private readonly int m_Looptijd;
        private readonly int m_Peiljaar;
        private readonly int m_Opleveringsjaar;
        private readonly double m_Index;
        private double m_MjobBedrag;
        private double m_ContanteWaarde;
        /// <summary>
        /// Interest percentage used to discount amounts to the present value year.
        /// </summary>
        private readonly double m_KaptiaalRente;
        private readonly int m_ContanteWaardeJaar;
        private readonly double m_BtwPercentage;
        private readonly double m_OpslagPercentage;
        private double m_Hoeveelheid;
        private readonly DataRow m_regel;
        private BRapportScenarioOnderdeel m_OnderdeelKostenbestand;
        private readonly BBrinkKostenbestandEigenschappen m_KostenbestandEigenschappen;

        /// <summary>
        /// Resolved from the container when the object is created. The two public amounts are
        /// rounded through it to 0 decimals.
        /// </summary>
        private readonly IBAfronden _afronden = IoC.Resolve<IBAfronden>();

        /// <summary>
        /// constructor, het scenario wordt in de regel-parameter gezocht;
        /// </summary>
        /// <param name="regel"></param>
        /// <param name="kostenbestandEigenschappen"></param>
        public BRapportScenario(DataRow regel, BBrinkKostenbestandEigenschappen kostenbestandEigenschappen)
        {
            // The row must hold the ondcode, ondeenh and ondhoevh columns, because
            // LeesStandaardScenario reads them later.
            m_regel = regel;

            m_KostenbestandEigenschappen = kostenbestandEigenschappen;
            m_Peiljaar = kostenbestandEigenschappen._Peildatum.Year;
            m_Opleveringsjaar = kostenbestandEigenschappen._MJOBOpleverJaar;
            m_Looptijd = kostenbestandEigenschappen._MJOBPeriode;
            m_Index = kostenbestandEigenschappen._MJOBIndex;
            m_KaptiaalRente = m_KostenbestandEigenschappen._ContanteWaardeKapitaalRente;
            m_ContanteWaardeJaar = m_KostenbestandEigenschappen._ContanteWaardeJaar;
            m_BtwPercentage = m_KostenbestandEigenschappen._ContanteWaardePrognoseBTW;
            m_OpslagPercentage = m_KostenbestandEigenschappen._MJOBOpslagen;
        }

        /// <summary>
        /// Scenario of a budget line (the budget grid, the maintenance report): the line's
        /// maintenance code, unit and quantity are the row the scenario is read for; the scenario
        /// stored on the line (OndKstScn) is what IsGewijzigd compares with.
        /// </summary>
        public BRapportScenario(IBegrotingsRegel regel, BBrinkKostenbestandEigenschappen kostenbestandEigenschappen)
            : this(AlsRij(regel), kostenbestandEigenschappen)
        {
            // Trimmed so that surrounding whitespace in the stored value does not make IsGewijzigd
            // report a change.
            m_OpgeslagenScenario = regel.GeefString(BBegrotingsRegel.EGegeven.OndKstScn, false).Trim();
        }

        /// <summary>
        /// With the DataRow constructor this stays empty. IsGewijzigd is then false until a
        /// scenario is read, and true afterwards, because the XML is then non-empty.
        /// </summary>
        private readonly string m_OpgeslagenScenario = string.Empty;

        private static DataRow AlsRij(IBegrotingsRegel regel)
        {
            // Builds a single-row table with the same three columns, so the budget-line
            // constructor can reuse the DataRow path and LeesStandaardScenario. The success flag
            // from GeefDouble is discarded.
            DataTable tabel = new DataTable();
            tabel.Columns.Add("ondcode", typeof(string));
            tabel.Columns.Add("ondeenh", typeof(string));
            tabel.Columns.Add("ondhoevh", typeof(double));
            tabel.Rows.Add(regel.GeefString(BBegrotingsRegel.EGegeven.OndCde, false).Trim(),
                regel.GeefString(BBegrotingsRegel.EGegeven.Eenheid, false).Trim(),
                regel.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _));
            return tabel.Rows[0];
        }

        /// <summary>
        /// The scenario as stored on the line (OndKstScn), in the XML the maintenance export reads
        /// (Scenario/Onderdeel/Handeling with Code and ScenarioCyclus).
        /// </summary>
        public string SchrijfScenario() =>
            m_OnderdeelKostenbestand == null ? string.Empty
            : new XElement("Scenario", new XElement("Onderdeel", m_OnderdeelKostenbestand._Handelingen.Select(h =>
                new XElement("Handeling", new XElement("Code", h._Code.Trim()), new XElement("ScenarioCyclus", h._ScenarioCyclus))))).ToString(SaveOptions.DisableFormatting);

        /// <summary>
        /// True when the scenario differs from the one stored on the line.
        /// </summary>
        public bool IsGewijzigd => SchrijfScenario() != m_OpgeslagenScenario;

        /// <summary>
        /// Het scenario wordt geladen uit scenario.
        /// </summary>
        /// <param name="scenario"></param>
        public void LeesStandaardScenario(DataTable scenario)
        {
            string code = m_regel["ondcode"].ToString();
            string eenheid = m_regel["ondeenh"].ToString();
            // Formats the value as text and parses it back in the current culture, which
            // round-trips within one culture.
            m_Hoeveelheid = double.Parse(m_regel["ondhoevh"].ToString());
            // Each scenario row becomes a new action, so cycles changed on an earlier component
            // object are discarded.
            m_OnderdeelKostenbestand = new BRapportScenarioOnderdeel(code, eenheid, m_Hoeveelheid, scenario);

            this.BerekenenMjobBedragEnContanteWaarde();
        }

        /// <summary>
        /// mjob-bedragen en ncw per regel (handeling) opbouwen
        /// </summary>
        public void BerekenenMjobBedragEnContanteWaarde()
        {
            // A second list holding the same action objects. FaseerHandelingen empties it, which
            // leaves the component's own list intact.
            List<BRapportScenarioHandeling> handelingen = new List<BRapportScenarioHandeling>();

            m_MjobBedrag = 0;
            m_ContanteWaarde = 0;
            foreach (BRapportScenarioHandeling handeling in m_OnderdeelKostenbestand._Handelingen)
            {
                // Clears earlier years and totals, so the method can be called again after a
                // scenario cycle changes.
                handeling.reset();
                // A cycle of 0 schedules nothing; it would otherwise never advance the loop below.
                if (handeling._MjobContanteWaarde != null && handeling._ScenarioCyclus != 0)
                {
                    double handelingBedrag = handeling._Bedrag
                        * handeling._Hoeveelheid
                        * m_OnderdeelKostenbestand._Hoeveelheid;

                    // For example, completion year 2020, period 10 and cycle 4 give years 2024,
                    // 2028, 2032 and 2036, all below 2040. VerwerkHandeling later counts only
                    // years up to 2030.
                    int jaar = m_Opleveringsjaar + handeling._ScenarioCyclus;
                    while (jaar < m_Opleveringsjaar + (m_Looptijd * 2))
                    {
                        handeling.ToevoegenMjobContanteWaarde(jaar, handelingBedrag);
                        jaar += handeling._ScenarioCyclus;
                    }
                }
                handelingen.Add(handeling);
            }

            // Phasing must come before the indexing and totals, because VerwerkHandeling filters
            // and indexes on each year's final, shifted value.
            this.FaseerHandelingen(handelingen);

            foreach (BRapportScenarioHandeling handeling in m_OnderdeelKostenbestand._Handelingen)
            {
                this.VerwerkHandeling(handeling);
                m_MjobBedrag += handeling._TotaalMjobBedrag;
                m_ContanteWaarde += handeling._TotaalContanteWaarde;
            }
        }

        /// <summary>
        /// Scanning from the end of the list, takes the hierarchy group of the last remaining
        /// action and moves every action of that group out. It records the highest _Hie in the
        /// group and phases that group alone. This repeats until the list is empty, so actions are
        /// only compared with others in the same group.
        /// </summary>
        private void FaseerHandelingen(List<BRapportScenarioHandeling> handelingen)
        {
            List<BRapportScenarioHandeling> gefaseerdeHandelingen = [];

            while (handelingen.Count != 0)
            {
                int? groep = null;
                int maxHie = -1;
                for (int i = handelingen.Count - 1; i >= 0; i--)
                {
                    BRapportScenarioHandeling handeling = handelingen[i];
                    if (groep == null)
                        groep = handeling._HieGroep;

                    if (groep == handeling._HieGroep)
                    {
                        if (maxHie < handeling._Hie)
                            maxHie = handeling._Hie;

                        gefaseerdeHandelingen.Add(handeling);
                        handelingen.RemoveAt(i);
                    }
                }
                if (gefaseerdeHandelingen.Count != 0)
                {
                    this.FaseerGroepHandeling(gefaseerdeHandelingen, maxHie);
                    gefaseerdeHandelingen.Clear();
                }
            }
        }

        private void FaseerGroepHandeling(List<BRapportScenarioHandeling> groepHandelingen, int maxhie)
        {
            //vanaf hoogste nivau controleren of handelingen onderling niet hoeven te faseren;
            //bij eerste conflict met ander onderdeel: de betreffende en alle volgende jaren voor de huidige handeling eruit halen;
            //bij het sluiten van de handeling weer zoeken naar conflicten met andere handelingen.
            for (int hie = 0; hie <= maxhie; hie++)
            {
                // Levels run upward from 0. An action at level hie is checked only against actions
                // with a lower _Hie, whose years are already settled.
                foreach (BRapportScenarioHandeling handeling in groepHandelingen)
                {
                    int cyclus = handeling._ScenarioCyclus;
                    if ((cyclus > 0) && (handeling._Hie == hie))
                    {
                        List<BRapportMjobContanteWaarde> mjobcontanteWaarde = handeling._MjobContanteWaarde;
                        for (int i = 0; i < mjobcontanteWaarde.Count; i++)
                        {
                            int jaar = mjobcontanteWaarde[i]._Jaar;
                            int conflictjaar;
                            // Repeats until no lower-level year conflicts. The shift applies to
                            // year i and all later years together, so their spacing stays one
                            // cycle apart.
                            while ((conflictjaar = BepaalPlanningsconflictjaar(groepHandelingen, hie, jaar, cyclus)) > 0)
                            {
                                // For example, cycle 10, year 2030 and conflict year 2028 give a
                                // shift of 2028 + 10 − 2030 = 8. Year i becomes 2038 and is
                                // checked again.
                                int cyclusverschil = conflictjaar + cyclus - jaar;
                                for (int j = i; j < mjobcontanteWaarde.Count; j++)
                                    mjobcontanteWaarde[j]._Jaar += cyclusverschil;

                                jaar = mjobcontanteWaarde[i]._Jaar;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A lower-level year hndJaar conflicts when jaar lies in [hndJaar − cycle/2, hndJaar +
        /// cycle), using integer division. It returns the latest conflicting year, or 0 when there
        /// is none. For example, with cycle 7 and hndJaar 2028, years 2025 to 2034 conflict.
        /// </summary>
        private int BepaalPlanningsconflictjaar(List<BRapportScenarioHandeling> handelingen, int hie, int jaar, int cyclus)
        {
            int conflictjaar = 0;

            foreach (BRapportScenarioHandeling handeling in handelingen)
            {
                if (handeling._Hie < hie)
                {
                    foreach (BRapportMjobContanteWaarde mjobcontanteWaarde in handeling._MjobContanteWaarde)
                    {
                        int hndJaar = mjobcontanteWaarde._Jaar;
                        if ((jaar < hndJaar + cyclus) && (jaar >= hndJaar - (cyclus / 2)) && (conflictjaar < hndJaar))
                            conflictjaar = hndJaar;
                    }
                }
            }
            // 0 serves as the no-conflict value, and the caller's loop stops on it.
            return conflictjaar;
        }

        /// <summary>
        /// toe te passen opslag toepassen op kosten en mjob-bedrag berekenen en toepassen op mjob
        /// </summary>
        /// <param name="handeling"></param>
        private void VerwerkHandeling(BRapportScenarioHandeling handeling)
        {
            // Years after the completion year plus the period are skipped. They do not count
            // towards either total.
            if ((handeling._MjobContanteWaarde != null) && (handeling._MjobContanteWaarde.Count != 0))
            {
                int peildatum_opleveringsjaar = m_Opleveringsjaar - m_Peiljaar;
                double indexFactor = 1 + (m_Index / 100d);
                foreach (BRapportMjobContanteWaarde mjobContanteWaarde in handeling._MjobContanteWaarde)
                {
                    if (mjobContanteWaarde._Jaar <= (m_Opleveringsjaar + m_Looptijd))
                    {
                        int periode;

                        // The surcharge mutates the stored cost before indexing. That is why
                        // BerekenenMjobBedragEnContanteWaarde rebuilds the years each time, so the
                        // surcharge is not applied twice.
                        if (m_OpslagPercentage != 0d)
                        {
                            double opslagFactor = 1 + (m_OpslagPercentage / 100d);
                            mjobContanteWaarde.ToepassenOpslagMjobBedrag(opslagFactor);
                        }

                        // For example, reference year 2018, completion year 2020 and year 2024
                        // give a period of 2 + 4 = 6, so the cost is multiplied by indexFactor^6.
                        periode = peildatum_opleveringsjaar + (mjobContanteWaarde._Jaar - m_Opleveringsjaar);
                        // The amount is added to the year's own total, which starts at 0 because
                        // every year object is new after the reset.
                        mjobContanteWaarde.BerekenenMjobBedrag(periode, indexFactor);
                        handeling._TotaalMjobBedrag += mjobContanteWaarde._MjobBedrag;

                        // Skipped when both percentages are zero; then the factor would be 1.
                        if (m_BtwPercentage + m_OpslagPercentage != 0d)
                        {
                            // Opslag wordt apart gerekend, vdaar eerst kosten * opslag, daarover BTW rekenen.
                            double contanteWaardeFactor = (1 + (m_OpslagPercentage / 100d)) * (1 + (m_BtwPercentage / 100d));
                            // For example, a 10% surcharge and 21% VAT give 1.1 × 1.21 = 1.331.
                            mjobContanteWaarde.ToepassenOpslagContanteWaarde(contanteWaardeFactor);
                        }

                        // Must run after the surcharge step, because it reads the surcharged cost.
                        // It must also run before the discounting, which uses the indexed value.
                        // The exponent, year minus reference year, equals the period used above.
                        mjobContanteWaarde.ToepassenIndexContanteWaarde(m_Peiljaar, indexFactor);
                        // Uses mid-year discounting towards the present value year set in the
                        // cost-file properties.
                        mjobContanteWaarde.BerekenenContanteWaarde(m_KaptiaalRente, m_ContanteWaardeJaar);
                        handeling._TotaalContanteWaarde += mjobContanteWaarde._ContanteWaarde;
                    }
                }
            }
        }

    }
}
